// The game's Assets table, entries for the party modes (one player: OnePlayerParty; two players: twoPlayer): the
// weapon and monster selectors, the round (party length) selector, the party cards, the time and score bars, the
// round banners, the results window, the placed `_m` turrets and the shots they fire.
using System;
using UnityEngine;
using UnityEngine.UI;
using Constants;

public static partial class AssetsTable
{
	// The cards a selector offers; a pick's name is its card's tag and the last part of its card's path.
	// (The lane bomb is left out: twoPlayer arms nothing for it and PartyModeCard has no cost for it.)
	public static readonly string[] PARTY_WEAPON_CARDS = {
		"instantbombcard", "timebombcard", "areabombcard", "meteorbombcard", "chainguncard",
		"rocketlaunchercard", "plasmaguncard", "electricguncard", "gravityguncard" };
	public static readonly string[] PARTY_MONSTER_CARDS = {
		"skeletonmonstercard", "dinomonstercard", "halfhumanmonstercard", "fourlegmonstercard", "sukarmonstercard",
		"zombiebandagemonstercard", "zombiegirlmonstercard", "zombieaddammonstercard", "zombiebrainmonstercard" };
	public const string PARTY_CARDS_FOLDER = "prefabs/partymodecards/";

	static readonly bool partyEntries = Register(() => {
		// Selectors: the panel holds the list (a Toggle per card, named by it, then the "ok" button as the
		// list's last child) and, as its last child, the count label (Text at child 0).
		Add(C_Paths.weaponselectorp1, () => Selector(C_Paths.weaponselectorp1, PARTY_WEAPON_CARDS, toggle => {
			selectweaponp1 s = toggle.gameObject.AddComponent<selectweaponp1>();
			toggle.onValueChanged.AddVoidPersistentListener(s.weaponClicked);
		}, ok => {
			selectweaponp1 s = ok.gameObject.AddComponent<selectweaponp1>();
			ok.onClick.AddListener(s.weaponSuccSelected);
		}));
		Add(C_Paths.monsterselectorp2, () => Selector(C_Paths.monsterselectorp2, PARTY_MONSTER_CARDS, toggle => {
			selectmonsterp2 s = toggle.gameObject.AddComponent<selectmonsterp2>();
			toggle.onValueChanged.AddVoidPersistentListener(s.monsterClicked);
		}, ok => {
			selectmonsterp2 s = ok.gameObject.AddComponent<selectmonsterp2>();
			ok.onClick.AddListener(s.monsterSuccSelected);
		}));

		// The round selector is also the one-player party's length window: each button calls both Game
		// methods, and each acts only in its own mode (1, 3 or 5 rounds; 1, 3 or 5 minutes).
		Add(C_Paths.roundselector, () => {
			GameObject g = Prefab(C_Paths.roundselector);
			RectOf(g);
			g.AddComponent<Animator>();
			string[] names = { "one", "three", "five" };
			int[] counts = { 1, 3, 5 };
			for (int i = 0; i < names.Length; i++) {
				int n = counts[i];
				GameObject b = UiChild(g, names[i]);
				b.AddComponent<Image>();
				b.AddComponent<Button>().onClick.AddListener(() => {
					Game game = Utility.getGame();
					game.initPartyMode((PARTY_MODE_TYPES)n);
					game.initMultiplayerMode((MULTIPLAYER_TYPES)n);
				});
				UiChild(b, "label").AddComponent<Text>().text = n.ToString();
			}
			return g;
		});

		foreach (string card in PARTY_WEAPON_CARDS) {
			string c = card;
			Add(PARTY_CARDS_FOLDER + c, () => PartyCard(c, "cardmp"));
		}
		foreach (string card in PARTY_MONSTER_CARDS) {
			string c = card;
			Add(PARTY_CARDS_FOLDER + c, () => PartyCard(c, "cardmp2"));
		}

		// Bars: the round/party clock (tag timeleft) and the two players' points.
		Add("prefabs/bars/timehud", () => {
			GameObject g = Prefab("prefabs/bars/timehud");
			RectOf(g);
			GameObject t = UiChild(g, "timeleft");
			t.tag = "timeleft";
			t.AddComponent<Text>();
			return g;
		});
		Add("prefabs/bars/scorehud", () => {
			GameObject g = Prefab("prefabs/bars/scorehud");
			RectOf(g);
			GameObject p1 = UiChild(g, "player1score");
			p1.tag = "player1score_party";
			p1.AddComponent<Text>().text = "0";
			GameObject p2 = UiChild(g, "player2score");
			p2.tag = "player2score_party";
			p2.AddComponent<Text>().text = "0";
			return g;
		});

		// Banners whose Text is child 1.
		Add(C_Paths.nextround, () => Banner(C_Paths.nextround));
		Add(C_Paths.roundWinnerMessageOBJ, () => Banner(C_Paths.roundWinnerMessageOBJ));

		// Results (tag partyoverresults): child 1 holds ten score slots (Text at child 0 of each: player 1
		// and player 2 of round 1, then of round 2, ...) and, as its last child, the winner's Text.
		Add(C_Paths.PARTY_RESULTS, () => {
			GameObject g = Prefab(C_Paths.PARTY_RESULTS);
			RectOf(g);
			g.tag = "partyoverresults";
			g.AddComponent<Animator>();
			UiChild(g, "title").AddComponent<Text>().text = "RESULTS";
			GameObject scores = UiChild(g, "scores");
			for (int i = 0; i < 10; i++) {
				GameObject slot = UiChild(scores, "p" + (i % 2 + 1) + "round" + (i / 2 + 1));
				UiChild(slot, "points").AddComponent<Text>().text = "0";
			}
			GameObject winner = UiChild(scores, "winner");
			winner.tag = "partywinner";
			winner.AddComponent<Text>();
			return g;
		});

		// Placed turrets: a trigger box (the scripts set the layer weaponm and the tag), the muzzle at
		// child 0, and the life bar (weaponbar_mp, named for the weapon; its Image at child 0).
		Add(C_Paths.WEAPON_CHAINGUN_PREFAB_MP, () => Turret(C_Paths.WEAPON_CHAINGUN_PREFAB_MP, C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN));
		Add(C_Paths.WEAPON_ROCKETLAUNCHER_PREFAB_MP, () => Turret(C_Paths.WEAPON_ROCKETLAUNCHER_PREFAB_MP, C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER));
		Add(C_Paths.WEAPON_PLASMAGUN_PREFAB_MP, () => Turret(C_Paths.WEAPON_PLASMAGUN_PREFAB_MP, C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN));
		Add(C_Paths.WEAPON_ELECTRIC_GUN_PREFAB_MP, () => Turret(C_Paths.WEAPON_ELECTRIC_GUN_PREFAB_MP, C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN));
		Add(C_Paths.WEAPON_GRAVITYGUN_PREFAB_MP, () => Turret(C_Paths.WEAPON_GRAVITYGUN_PREFAB_MP, C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN));

		// The turrets' shots (Bullet: a body, a trigger, back to the pool past the right edge): rocketammo_m is the
		// one shot script that needs no player (party modes have none), a fixed hit; the guns give their shot its
		// velocity, the rocket flies at the guns' shot speed.
		Bullet("chainbullet_m", b => b.AddComponent<rocketammo_m>());
		Bullet("plasmaammo_m", b => b.AddComponent<rocketammo_m>());
		Bullet("electricammo_m", b => b.AddComponent<rocketammo_m>());
		Bullet("rocketpe_m", b => {
			b.AddComponent<rocketammo_m>();
			b.GetComponent<Rigidbody2D>().velocity = new Vector2(15f, 0f);
		});
	});

	static GameObject Selector(string path, string[] cards, Action<Toggle> wireToggle, Action<Button> wireOk)
	{
		GameObject g = Prefab(path);
		RectOf(g);
		GameObject list = UiChild(g, "cards");
		foreach (string card in cards) {
			wireToggle(UiChild(list, card).AddComponent<Toggle>());
		}
		Button ok = UiChild(list, "ok").AddComponent<Button>();
		ok.gameObject.AddComponent<Image>();
		ok.interactable = false;
		wireOk(ok);
		GameObject count = UiChild(g, "selected");
		UiChild(count, "count").AddComponent<Text>().text = "0";
		return g;
	}

	/// <summary>A party card: tag cardmp (player 1) or cardmp2 (player 2); child 1 is what a touch picks, tagged
	/// with the card's name, with its PartyModeCard and the fill Image; the last child is the armed marker.</summary>
	static GameObject PartyCard(string name, string tag)
	{
		GameObject g = Prefab(PARTY_CARDS_FOLDER + name);
		RectOf(g);
		g.tag = tag;
		UiChild(g, "icon").AddComponent<Image>();
		GameObject card = UiChild(g, "card");
		card.tag = name;
		card.AddComponent<Image>().fillAmount = 0f;
		card.AddComponent<PartyModeCard>();
		AddBox(card, 1.2f, 1.2f);
		UiChild(g, "armed").SetActive(false);
		return g;
	}

	static GameObject Banner(string path)
	{
		GameObject g = Prefab(path);
		RectOf(g);
		UiChild(g, "background").AddComponent<Image>();
		UiChild(g, "message").AddComponent<Text>();
		return g;
	}

	static GameObject Turret(string path, string barName)
	{
		GameObject g = Prefab(path);
		g.AddComponent<SpriteRenderer>();
		AddBox(g, 1f, 1f).isTrigger = true;
		Child(g, "muzzle").transform.localPosition = new Vector3(0.6f, 0f, 0f);
		GameObject bar = UiChild(g, barName);
		bar.AddComponent<weaponbar_mp>();
		UiChild(bar, "fill").AddComponent<Image>();
		return g;
	}
}
