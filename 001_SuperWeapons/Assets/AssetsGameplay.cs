// The game's Assets table, entries for play (survival and hardcore, and what every game mode shares): the player,
// the enemy models, the bullets and ammo of every weapon, the enemies' fireballs, the weapon cards, sky coins, spin
// cards and ammo cards, the next-wave detector and the bullet destroyer, the in-play HUD (health, coins, weapon bar,
// pause and speed buttons, resume countdown) and the pooled pause, save-me, game-over, coin-multiplier and hardcore
// weapon-choice menus. Pooled effects that only show something go back to the pool by themselves (despawnauto).
//
// Trigger pairs (a pair needs a trigger on one side and a Rigidbody2D on one side): bullets, fireballs, enemies,
// cards, coins and the wave particle carry the bodies; the player, the fence, the left edge, the detector and the
// bullet destroyer are still triggers.
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;
using Constants;

public static partial class AssetsTable
{
	static readonly bool gameplayEntries = Register(() => {
		// The player: tag Player, layer player, a trigger on the root (fireballs look for player and HealthManager
		// on the object they hit) covering the lane it stands on (it stands instPos.y/20 above the lane), the
		// Animator, child 0 the hand the weapons hang on (the muzzle at the lane's height), the gun positions,
		// the contact trigger (playertrigger) and the lane collider prefab. `player` starts disabled
		// (Game.enableComponents turns it on).
		Add(C_Paths.PLAYER_PREFAB, () => {
			GameObject g = Prefab(C_Paths.PLAYER_PREFAB);
			g.tag = "Player";
			g.layer = LayerMask.NameToLayer("player");
			BoxCollider2D box = AddBox(g, 0.8f, 0.8f);
			box.offset = new Vector2(0f, -0.4f);
			box.isTrigger = true;
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Animator>();
			GameObject hand = Child(g, "hand");
			hand.transform.localPosition = new Vector3(0.6f, -0.5f, 0f);
			foreach (string pos in new[] { "chaingunpos", "electricgunpos", "plasmagunpos" }) {
				Child(g, pos).transform.localPosition = hand.transform.localPosition;
			}
			GameObject contact = Child(g, "playertrigger");
			BoxCollider2D cbox = AddBox(contact, 0.8f, 0.8f);
			cbox.offset = new Vector2(0f, -0.4f);
			cbox.isTrigger = true;
			contact.AddComponent<playertrigger>();
			GameObject lane = GameObject.NewAsset("lanecollider");
			lane.layer = LayerMask.NameToLayer("Ignore Raycast");
			AddBox(lane, 0.2f, 0.2f).isTrigger = true;
			player p = g.AddComponent<player>();
			p.m_laneColliders = lane;
			p.enabled = false;
			return g;
		});
		Add(C_Paths.NEXT_WAVE_DETECTOR, () => {
			GameObject g = Prefab(C_Paths.NEXT_WAVE_DETECTOR);
			AddBox(g, 1f, 1f).isTrigger = true;
			g.AddComponent<nextWaveDetector>().enabled = false;
			return g;
		});
		Add(C_Paths.BULLET_DESTROYER, () => {
			GameObject g = Prefab(C_Paths.BULLET_DESTROYER);
			g.layer = LayerMask.NameToLayer("ammoDestroyer");
			AddBox(g, 1f, 1f).isTrigger = true;
			return g;
		});

		// Enemy models: the walking body the enemy's script instantiates under itself (bullets reach the
		// HealthManager through the collider's parent); child 0 is the muzzle of its fireballs.
		EnemyModel(C_Paths.ENEMY_SKELETON_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_SKELETON_L2_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_DINO_L1_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_DINO_L2_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_4LEGMONSTER_L1_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_4LEGMONSTER_L2_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_HALFHUMAN_L1_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_HALFHUMAN_L2_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_SLIME_PREFAB, "enemy");
		EnemyModel(C_Paths.ENEMY_SUKAR_PREFAB, "enemy");
		EnemyModel(C_Paths.ZOMBIE_ADDAM_PREFAB, "enemy");
		EnemyModel(C_Paths.ZOMBIE_BANDAGE_PREFAB, "enemy");
		EnemyModel(C_Paths.ZOMBIE_BRAIN_PREFAB, "enemy");
		EnemyModel(C_Paths.ZOMBIE_GIRL_PREFAB, "enemy");
		// The bat flies by its own script (Bats) toward a sheep.
		Add(C_Paths.ENEMY_BAT_PREFAB, () => {
			GameObject g = Prefab(C_Paths.ENEMY_BAT_PREFAB);
			Body(g);
			AddBox(g, 0.8f, 0.6f).isTrigger = true;
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Animator>();
			g.AddComponent<Bats>();
			return g;
		});

		// The flamethrower's flame: a long trigger reaching right from the muzzle, switched on and off by its script.
		Add(C_Paths.BULLET_FLAMETHROWER_PREFAB, () => {
			GameObject g = Prefab(C_Paths.BULLET_FLAMETHROWER_PREFAB);
			BoxCollider2D box = AddBox(g, 6f, 0.8f);
			box.offset = new Vector2(3f, 0f);
			box.isTrigger = true;
			g.AddComponent<FlamethrowerAmmo>();
			return g;
		});

		// Pooled shots: a body moved by the velocity the gun gives (the rocket flies by its own), a small trigger,
		// the hit script, and bulletDestroyer (back to the pool past the right edge).
		Bullet("pistolbullet", b => b.AddComponent<defaultAmmo>());
		Bullet("chainbullet", b => b.AddComponent<ChaingunAmmo>());
		Bullet("plasma", b => b.AddComponent<plasmaAmmo>());
		Bullet("electric", b => b.AddComponent<ElectricAmmo>());
		Bullet("rocketpe", b => {
			b.AddComponent<rocketLauncherAmmo>();
			b.GetComponent<Rigidbody2D>().velocity = new Vector2(15f, 0f);
		});
		// Enemy shots, tagged by size (Utility.isEnemyBullet).
		Bullet("fireballsmall", b => { b.tag = "fireballsmall"; b.AddComponent<FireBallSmall>(); });
		Bullet("fireballmedium", b => { b.tag = "fireballmedium"; b.AddComponent<FireballMedium>(); });
		Bullet("fireballbig", b => { b.tag = "fireballbig"; b.AddComponent<FireBallBig>(); });

		// Ammo cards dropped by enemies: a tap (Utility.touchAction, by tag) takes them.
		for (int i = 1; i <= 3; i++) {
			int level = i;
			AddPool("ammocardl" + level, () => {
				GameObject g = Prefab("ammocardl" + level);
				g.tag = "ammol" + level;
				AddBox(g, 0.8f, 0.8f);
				g.AddComponent<SpriteRenderer>();
				g.AddComponent<ammo>();
				return g;
			});
		}

		// Weapon cards falling from the sky (BasicWeaponCard puts them on the cards layer and moves the body).
		foreach (string path in new[] {
			C_Paths.BASIC_WEAPON_CARD_PISTOL_GUN, C_Paths.BASIC_WEAPON_CARD_PLASMA_GUN, C_Paths.BASIC_WEAPON_CARD_CHAIN_GUN,
			C_Paths.BASIC_WEAPON_CARD_ROCKET_GUN, C_Paths.BASIC_WEAPON_CARD_ELECTRIC_GUN, C_Paths.BASIC_WEAPON_CARD_FLAME_GUN,
			C_Paths.BASIC_WEAPON_CARD_GRAVITY_GUN, C_Paths.BASIC_WEAPON_CARD_BAZOOKA }) {
			string p = path;
			Add(p, () => {
				GameObject g = Prefab(p);
				Body(g);
				AddBox(g, 1f, 1f);
				g.AddComponent<SpriteRenderer>();
				return g;
			});
		}
		Add(C_Paths.SPIN_CARD, () => {
			GameObject g = Prefab(C_Paths.SPIN_CARD);
			g.tag = "spincard";
			Body(g);
			AddBox(g, 1f, 1f);
			g.AddComponent<SpriteRenderer>();
			return g;
		});
		Add(SKY_ITEMS.coinSky, () => {
			GameObject g = Prefab(SKY_ITEMS.coinSky);
			g.tag = "coin";
			g.layer = LayerMask.NameToLayer("itemCollectable");
			Body(g);
			AddBox(g, 0.8f, 0.8f);
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Coin>();
			return g;
		});

		// HUD.
		Add(C_Paths.healthBar, () => {
			GameObject g = Prefab(C_Paths.healthBar);
			RectOf(g);
			GameObject heart = Child(g, "heart");
			heart.tag = "heartsign";
			heart.AddComponent<Image>();
			heart.AddComponent<Animator>();
			GameObject health = Child(g, "health");
			health.tag = "healthbar";
			AddText(health, C_PLAYER.STARTING_HEALTH_NORMAL.ToString());
			return g;
		});
		Add(C_Paths.DAMAGE_EFFECT, () => {
			GameObject g = Prefab(C_Paths.DAMAGE_EFFECT);
			g.AddComponent<CanvasGroup>();
			return g;
		});
		Add(C_Paths.CURRENT_COIN_COUNT_PREFAB, () => {
			GameObject g = Prefab(C_Paths.CURRENT_COIN_COUNT_PREFAB);
			RectOf(g);
			// The sign and the value sit in a box (child 0): TwoPlayerPartyUI reads the value as child 1 of child 0.
			GameObject box = UiChild(g, "coinbox");
			GameObject sign = Child(box, "coinsign");
			sign.tag = "coinsign";
			sign.AddComponent<Image>();
			sign.AddComponent<Animator>();
			GameObject coins = Child(box, "coins");
			coins.tag = "currenttotalcoincount";
			AddText(coins, "0");
			return g;
		});
		// The weapon bar: child 0 the tile's place, child 1 the ammo count, then the button that drops the weapon
		// in hand (Game.dropCurrentWeapon, which nothing in the code calls).
		Add("Prefabs/GameplayUI/weaponbar", () => {
			GameObject g = Prefab("Prefabs/GameplayUI/weaponbar");
			RectOf(g);
			Child(g, "tile");
			AddText(Child(g, "ammo"), "0");
			ButtonChild(g, "drop", () => Utility.getGame().dropCurrentWeapon());
			return g;
		});
		Add(C_Paths.OUT_OF_AMMO_MSG, () => {
			GameObject g = Prefab(C_Paths.OUT_OF_AMMO_MSG);
			RectOf(g);
			AddText(Child(g, "outofammotext"), "OUT OF AMMO");
			return g;
		});
		Add(C_Paths.PAUSE_BTN, () => UiButton(C_Paths.PAUSE_BTN, () => Utility.getGame().showPauseMenu()));
		// The buff buttons: speed-up and slow-mo.
		Add(C_Paths.speedupBtn, () => {
			GameObject g = Prefab(C_Paths.speedupBtn);
			RectOf(g);
			ButtonChild(g, "speedup", () => Utility.getGame().speedUp());
			ButtonChild(g, "slowmo", () => Utility.getGame().slowMoUp());
			return g;
		});
		// The resume countdown: child 0 the number (Game.Update writes 2, then 1).
		Add(C_Paths.RESUME_COUNTDOWN, () => {
			GameObject g = Prefab(C_Paths.RESUME_COUNTDOWN);
			RectOf(g);
			GameObject number = UiChild(g, "countdown");
			number.AddComponent<tk2dTextMesh>().text = "3";
			return g;
		});
		// The hardcore notice: its close button sits two levels below the notice it closes.
		Add(C_Paths.hardcoremodenotice, () => {
			GameObject g = Prefab(C_Paths.hardcoremodenotice);
			RectOf(g);
			GameObject panel = UiChild(g, "noticepanel");
			AddText(Child(panel, "noticetext"), "HARDCORE: one weapon, no weapon drops, no healing. Coins are multiplied.");
			GameObject close = ButtonChild(panel, "closenotice", null);
			hardcorenoticeclosebtn closer = close.AddComponent<hardcorenoticeclosebtn>();
			close.GetComponent<Button>().onClick.AddListener(closer.closeHardcoreModeNotice);
			return g;
		});
		// Pooled menus of play.
		AddPool("pausemenu", () => {
			GameObject g = MenuWithScores("pausemenu");
			Image music = ButtonChild(g, "musictoggle", null).GetComponent<Image>();
			music.gameObject.tag = "musictoggle";
			Image sound = ButtonChild(g, "soundtoggle", null).GetComponent<Image>();
			sound.gameObject.tag = "soundtoggle";
			ButtonChild(g, "resume", () => Utility.getGame().showPauseMenu());
			ButtonChild(g, "restart", () => LeaveRun(Application.loadedLevelName));
			ButtonChild(g, "home", () => LeaveRun(C_SCENE_NAMES.Menu));
			return g;
		});
		AddPool("gameovermenu", () => {
			GameObject g = MenuWithScores("gameovermenu");
			ButtonChild(g, "restart", () => LeaveRun(Application.loadedLevelName));
			ButtonChild(g, "home", () => LeaveRun(C_SCENE_NAMES.Menu));
			return g;
		});
		// Save me: watch an ad, or skip to game over (both buttons' parent is the pooled dialog).
		AddPool("saveme", () => {
			GameObject g = Prefab("saveme");
			RectOf(g);
			AddText(Child(g, "savemetext"), "SAVE ME?");
			GameObject watch = ButtonChild(g, "watchad", null);
			watchadscript w = watch.AddComponent<watchadscript>();
			watch.GetComponent<Button>().onClick.AddListener(w.Clicked);
			GameObject skip = ButtonChild(g, "skip", null);
			skipadsscript s = skip.AddComponent<skipadsscript>();
			skip.GetComponent<Button>().onClick.AddListener(s.Clicked);
			return g;
		});
		// The coin multiplier offer: it goes by itself after 3 s; its button (child of the offer) uses one.
		AddPool("coinmultipliermsg", () => {
			GameObject g = Prefab("coinmultipliermsg");
			RectOf(g);
			g.AddComponent<coinmultipliermsgcanvas>();
			AddText(Child(g, "coinmultipliertext"), "USE COIN MULTIPLIER x5");
			GameObject use = ButtonChild(g, "usemultiplier", null);
			coimultipliermsg m = use.AddComponent<coimultipliermsg>();
			use.GetComponent<Button>().onClick.AddListener(m.coinMultiplierMsgClicked);
			return g;
		});
		// Hardcore: one button per weapon of the coin table; a choice sets the weapon and closes the menu.
		AddPool("weaponselectmenu", () => {
			GameObject g = Prefab("weaponselectmenu");
			RectOf(g);
			foreach (string weapon in HARDCORE_MODE_COIN_TABLE.HARDCORE_COIN_TABLE.Keys) {
				string w = weapon;
				ButtonChild(g, w, () => {
					Utility.getGame().setHardcoreWeapon(w);
					// The menu is the parent of the button clicked.
					PoolManager.Pools["pooleffects"].Despawn(GameObject.Find(w).transform.parent);
				});
			}
			return g;
		});
		AddPool("getready", () => {
			GameObject g = Prefab("getready");
			RectOf(g);
			AddText(Child(g, "getreadytext"), "GET READY");
			g.AddComponent<getready>();
			return g;
		});
		AddPool("nextwavecoming", () => {
			GameObject g = Prefab("nextwavecoming");
			RectOf(g);
			AddText(Child(g, "nextwavetext"), "NEXT WAVE COMING");
			return g;
		});
		// Messages the game writes into and takes down itself (their root is a RectTransform the game keeps).
		AddPool("scorebox", () => {
			GameObject g = Prefab("scorebox");
			RectOf(g);
			AddText(Child(g, "scoretext"), string.Empty);
			return g;
		});
		AddPool("quicktip", () => {
			GameObject g = Prefab("quicktip");
			RectOf(g);
			GameObject box = UiChild(g, "quicktipbox");
			AddText(Child(box, "quicktiptext"), string.Empty);
			return g;
		});
		// The drop message: child 1 the weapon's tile, child 2 the text.
		AddPool("currentWeaponDropMessage", () => {
			GameObject g = Prefab("currentWeaponDropMessage");
			RectOf(g);
			Child(g, "dropbackground");
			Child(g, "droptile").AddComponent<Image>();
			AddText(Child(g, "droptext"), string.Empty);
			return g;
		});
		// Effects that only show: back to the pool after 1.5 s.
		foreach (string effect in new[] { "pistolpe", "smokelight", "smoke", "bulletout", "muzzle2", "bullethiteffect",
			"boomboom", "enemydead1", "enemydead2", "enemydead3", "enemyhit", "woodhit", "woodhitbig", "burntground",
			"simplebombpe", "redexplosion", "bloodheavy", "enemyelectric", "enemygroundelectric", "electriccoll",
			"stretcheffect", "gravitygunfire", "fireworks", "zombiedead" }) {
			string e = effect;
			AddPool(e, () => {
				GameObject g = Prefab(e, true);
				g.AddComponent<despawnauto>();
				return g;
			});
		}
	});

	/// <summary>A walking enemy model: tag, layer enemies, a body that does not fall, a trigger, the renderer and
	/// Animator its script drives, enemyVelocity, and child 0 the muzzle.</summary>
	static void EnemyModel(string path, string tag)
	{
		Add(path, () => {
			GameObject g = Prefab(path);
			g.tag = tag;
			g.layer = LayerMask.NameToLayer("enemies");
			Body(g);
			AddBox(g, 0.8f, 0.9f).isTrigger = true;
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Animator>();
			g.AddComponent<enemyVelocity>();
			Child(g, "muzzle").transform.localPosition = new Vector3(-0.5f, 0f, 0f);
			return g;
		});
	}

	/// <summary>A pooled shot: a body, a small trigger, then what the setup adds.</summary>
	static void Bullet(string name, System.Action<GameObject> setup)
	{
		AddPool(name, () => {
			GameObject g = Prefab(name);
			Body(g);
			AddBox(g, 0.3f, 0.3f).isTrigger = true;
			g.AddComponent<SpriteRenderer>();
			setup(g);
			if (!g.name.StartsWith("fireball")) {
				g.AddComponent<bulletDestroyer>();
			}
			return g;
		});
	}

	/// <summary>A Rigidbody2D that moves only by its velocity.</summary>
	static Rigidbody2D Body(GameObject g)
	{
		Rigidbody2D b = g.AddComponent<Rigidbody2D>();
		b.gravityScale = 0f;
		return b;
	}

	static GameObject UiButton(string path, UnityEngine.Events.UnityAction onClick)
	{
		GameObject g = Prefab(path);
		RectOf(g);
		g.AddComponent<Image>();
		g.AddComponent<Button>().onClick.AddListener(onClick);
		return g;
	}

	/// <summary>A UI button child (RectTransform, Image, Button) whose click calls onClick (null: none yet).</summary>
	static GameObject ButtonChild(GameObject parent, string name, UnityEngine.Events.UnityAction onClick)
	{
		GameObject b = UiChild(parent, name);
		b.AddComponent<Image>();
		Button button = b.AddComponent<Button>();
		if (onClick != null) {
			button.onClick.AddListener(onClick);
		}
		return b;
	}

	/// <summary>A pooled menu with its Animator and the run's score, coins and best (the tags Game fills).</summary>
	static GameObject MenuWithScores(string name)
	{
		GameObject g = Prefab(name);
		RectOf(g);
		g.AddComponent<Animator>();
		AddText(Child(g, "score"), "0").gameObject.tag = "currentscorepause";
		AddText(Child(g, "coins"), "0").gameObject.tag = "currentcoins";
		AddText(Child(g, "best"), "0").gameObject.tag = "highscore";
		return g;
	}

	/// <summary>Leaving a run from the pause or game-over menu (as Game.continueToNextChallenge leaves the last
	/// challenge): time back to normal, the run's coins banked (DataSave.saveStatsData), the pool cleared, then the
	/// scene loaded.</summary>
	static void LeaveRun(string scene)
	{
		Utility.setTimeScaleTo(1);
		Utility.getDataSave().saveStatsData();
		Utility.getDataSave().resetCurrentCoins();
		PoolManager.Pools["pooleffects"].DespawnAll();
		Utility.Instance.loadLevel(scene);
		if (scene == C_SCENE_NAMES.Menu) {
			Utility.Instance.resetStack();
		}
	}
}
