// The game's Assets table, entries for the challenge levels: the help window and its button, the level and
// boss bars, the level-complete and challenge game-over menus (with the children their code fills and the
// buttons wired to the Game methods they were for), the boss models, the boss bolt, the level bombs, the
// star effects and the level-1 hand tutorial's prefabs.
using UnityEngine;
using UnityEngine.UI;
using Constants;

public static partial class AssetsTable
{
	static readonly bool challengeEntries = Register(() => {
		// The help window (Game.showHelpWindow): child 0 holds the weapon icons (child 0, an Image per
		// weapon, dim until the level allows it) and the starting health (child 1). Its begin button, a
		// child of the window, closes it and starts the level (challengehelpwindow).
		Add(C_Paths.HELP_WINDOW, () => {
			GameObject g = Prefab(C_Paths.HELP_WINDOW);
			RectOf(g);
			GameObject panel = UiChild(g, "helppanel");
			GameObject icons = UiChild(panel, "weaponicons");
			// The order showHelpWindow reads them in.
			string[] weapons = {
				C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN, C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER,
				C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER, C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN,
				C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN, C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN,
				C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL, C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN };
			foreach (string w in weapons) {
				GameObject icon = UiChild(icons, w + "icon");
				icon.AddComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
			}
			GameObject health = UiChild(panel, "helphealth");
			AddText(health, "0");
			GameObject begin = UiChild(g, "beginbtn");
			challengehelpwindow close = begin.AddComponent<challengehelpwindow>();
			begin.AddComponent<Button>().onClick.AddListener(close.destroyChallengeHelpWindow);
			return g;
		});
		// The help button of a challenge (Game.showHelpButton): reopens the help window.
		Add(C_Paths.HELP_BUTTON, () => UiButton(C_Paths.HELP_BUTTON, () => Utility.getGame().helpButtonClicked()));

		// The level bar (Game.loadPrefabs): child 0 the label, "LEVEL NO: n" or "BOSS LEVEL".
		Add(C_Paths.BAR_BACKGROUND_LEVEL_NO_TEXTURE, () => {
			GameObject g = Prefab(C_Paths.BAR_BACKGROUND_LEVEL_NO_TEXTURE);
			RectOf(g);
			GameObject label = UiChild(g, "levelno");
			AddText(label, string.Empty);
			return g;
		});
		// The boss bar: the fill Image tagged bosshealthbar (Game.reduceBossHealth lowers it), and child 3
		// the boss icon (Wave.createBoss sets its sprite).
		Add(C_Paths.BAR_BOSS_TEXTURE, () => {
			GameObject g = Prefab(C_Paths.BAR_BOSS_TEXTURE);
			RectOf(g);
			string[] parts = { "bossbarback", "bossbarfill", "bossbarframe", "bossicon" };
			foreach (string p in parts) {
				GameObject c = UiChild(g, p);
				c.AddComponent<Image>();
			}
			g.transform.GetChild(1).gameObject.tag = "bosshealthbar";
			return g;
		});

		// The boss models (BossEnemyLvlNN.createBossLNN): a child of the boss object, which holds the
		// HealthManager; bullets hit the model's collider by its tag and layer. No bullet counts a
		// bossl40 or bossl50 tag (BaseBullet), so the level-40 and level-50 models carry bossl30's.
		ChaBossModel(C_Paths.ENEMY_BOSSL10_PREFAB, C_ENEMY.NAMES.BOSS_L10);
		ChaBossModel(C_Paths.ENEMY_BOSSL20_PREFAB, C_ENEMY.NAMES.BOSS_L20);
		ChaBossModel(C_Paths.ENEMY_BOSSL30_PREFAB, C_ENEMY.NAMES.BOSS_L30);
		ChaBossModel(C_Paths.ENEMY_BOSSL40_PREFAB, C_ENEMY.NAMES.BOSS_L30);
		ChaBossModel(C_Paths.ENEMY_BOSSL50_PREFAB, C_ENEMY.NAMES.BOSS_L30);

		// The boss bolt: a strike at the player's height whose collider is live for 0.2 s
		// (bosslightingweapon); it goes back to the pool after 1.5 s. It carries the body of its pair with
		// the player.
		AddPool("bossl10_bolt", () => {
			GameObject g = Prefab("bossl10_bolt");
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Rigidbody2D>().gravityScale = 0f;
			AddBox(g, 1.5f, 1.5f).isTrigger = true;
			g.AddComponent<bosslightingweapon>();
			g.AddComponent<despawnauto>();
			return g;
		});
		// The bombs laid on lanes of levels 21, 24, 29 and 32 (Game.addBombToLevel).
		AddPool("fakebombcha", () => {
			GameObject g = Prefab("fakebombcha");
			g.tag = "fakebombcha";
			g.AddComponent<SpriteRenderer>();
			AddBox(g, 0.8f, 0.8f).isTrigger = true;
			g.AddComponent<fakebombcha>();
			return g;
		});

		// The level-complete menu (Game.challengeComplete): an Animator, the coins (tag currentcoins),
		// the three stars at children 2 to 4, and the continue button.
		AddPool("levelcompletemenu", () => {
			GameObject g = Prefab("levelcompletemenu");
			RectOf(g);
			g.AddComponent<Animator>();
			AddText(UiChild(g, "levelcompletetitle"), "LEVEL COMPLETE");
			GameObject coins = UiChild(g, "levelcoins");
			coins.tag = "currentcoins";
			AddText(coins, "0");
			for (int i = 1; i <= 3; i++) {
				UiChild(g, "star" + i).AddComponent<Image>();
			}
			ButtonChild(g, "continuebtn", () => Utility.getGame().continueToNextChallenge());
			return g;
		});
		// The challenge game-over menu (Game.showGameOverChaGUI): an Animator, the coins, the button that
		// stops the automatic restart, one that restarts now, and last the "Restarting in" label.
		AddPool("gameovermenucha", () => {
			GameObject g = Prefab("gameovermenucha");
			RectOf(g);
			g.AddComponent<Animator>();
			AddText(UiChild(g, "levelfailedtitle"), "LEVEL FAILED");
			GameObject coins = UiChild(g, "gameovercoins");
			coins.tag = "currentcoins";
			AddText(coins, "0");
			ButtonChild(g, "cancelrestartbtn", () => Utility.getGame().cancelAutoRestartCha());
			ButtonChild(g, "restartbtn", () => Utility.getGame().restartIn2Sec());
			AddText(UiChild(g, "restartingin"), string.Empty);
			return g;
		});

		// The level-1 hand tutorial (Game.setTutorialLevel1 and its steps): the hand with the Animator
		// whose bools show the gesture, its text (child 0), and the two arrows.
		AddPool("hand", () => {
			GameObject g = Prefab("hand");
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Animator>();
			return g;
		});
		AddPool("handtuttext", () => {
			GameObject g = Prefab("handtuttext");
			RectOf(g);
			AddText(UiChild(g, "handtext"), string.Empty);
			return g;
		});
		AddPool("handarrow", () => SpriteAsset("handarrow"));
		AddPool("handarrow2", () => SpriteAsset("handarrow2"));
	});

	static void ChaBossModel(string path, string tag)
	{
		Add(path, () => {
			GameObject g = Prefab(path);
			g.tag = tag;
			g.layer = LayerMask.NameToLayer("enemies");
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<Animator>();
			Rigidbody2D body = g.AddComponent<Rigidbody2D>();
			body.gravityScale = 0f;
			body.isKinematic = true;
			AddBox(g, 2f, 3f).isTrigger = true;
			return g;
		});
	}
}
