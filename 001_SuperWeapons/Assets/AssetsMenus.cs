// The game's Assets table, entries for the start and the menu screens: the prefabs that the Menu scene's
// dataLoader instantiates, the header back button, the menu's coin and spin labels, the level and location
// selector tiles, and the store and achievement counters.
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

public static partial class AssetsTable
{
	static readonly bool menuEntries = Register(() => {
		// dataLoader's prefab fields (dataLoader.Start instantiates and names them).
		Add(DATA_SAVE, () => {
			GameObject g = Prefab(DATA_SAVE);
			g.tag = "DataSave";
			g.AddComponent<DataSave>();
			return g;
		});
		Add(SOUND_SYSTEM, () => {
			GameObject g = Prefab(SOUND_SYSTEM);
			g.AddComponent<SoundSystem>();
			return g;
		});
		Add(REVMOB_ADS, () => {
			GameObject g = Prefab(REVMOB_ADS);
			g.AddComponent<revmobAds>();
			return g;
		});
		Add(SOCIAL_MANAGER, () => {
			GameObject g = Prefab(SOCIAL_MANAGER);
			g.tag = "socialManager";
			g.AddComponent<SocialManager>();
			return g;
		});
		Add(CHALLENGE_MODE_DATA, () => {
			GameObject g = Prefab(CHALLENGE_MODE_DATA);
			g.AddComponent<ChallangeModeData>();
			return g;
		});
		Add(POOL_EFFECTS, () => {
			GameObject g = Prefab(POOL_EFFECTS);
			SpawnPool pool = g.AddComponent<SpawnPool>();
			pool.poolName = "pooleffects";
			// Kept across scene loads: dataLoader makes it once, and the selectors despawn it all before
			// a level loads.
			pool.dontDestroyOnLoad = true;
			return g;
		});
		Add(FB_MANAGER, () => {
			GameObject g = Prefab(FB_MANAGER);
			g.AddComponent<FBManager>();
			return g;
		});
		// CONSTANTS has no entry: the Constants object is a blank placeholder.

		// The header back button of every screen: tag backBtn, a renderer, a box to touch, and child 0
		// holding the pressed look (Utility.exchangeRendererVisiblity swaps the two).
		Add(Constants.C_NEW_UI.headerBackBtn, () => {
			GameObject g = Prefab(Constants.C_NEW_UI.headerBackBtn);
			g.tag = "backBtn";
			g.AddComponent<SpriteRenderer>();
			AddBox(g, 1f, 1f);
			GameObject pressed = Child(g, "pressed");
			pressed.AddComponent<SpriteRenderer>().enabled = false;
			return g;
		});

		// Menu labels whose value Text sits at child 0 of child 0 (MainMenuUI.setData, StoreTile.Awake,
		// AchievementManager.Awake).
		Add(Constants.C_MAIN_MENU.homeCoinsLabel, () => ValueLabel(Constants.C_MAIN_MENU.homeCoinsLabel, "coins"));
		Add(Constants.C_MAIN_MENU.spinButtonLabel, () => ValueLabel(Constants.C_MAIN_MENU.spinButtonLabel, "spins"));
		// The store's count Text is also the one a coin purchase updates (DataSave.reduceCoinsBy_MENU: tag storecoincounttop).
		Add(Constants.C_Paths.storeCoinCount, () => {
			GameObject g = ValueLabel(Constants.C_Paths.storeCoinCount, "storecoins");
			g.transform.GetChild(0).GetChild(0).gameObject.tag = "storecoincounttop";
			return g;
		});
		Add(Constants.C_Paths.achievementsCount, () => ValueLabel(Constants.C_Paths.achievementsCount, "achievementsdone"));

		// Level selector tiles (LevelTile.Awake/init): the tile sprite is what a tap picks, tagged levelTile;
		// the level number is a tk2dTextMesh.
		Add(Constants.C_LEVEL_SELECTOR.tilePath, () => LevelTileSprite(Constants.C_LEVEL_SELECTOR.tilePath));
		Add(Constants.C_LEVEL_SELECTOR2.tilePath, () => LevelTileSprite(Constants.C_LEVEL_SELECTOR2.tilePath));
		Add(Constants.C_LEVEL_SELECTOR.lockPath, () => SpriteAsset(Constants.C_LEVEL_SELECTOR.lockPath));
		Add(Constants.C_LEVEL_SELECTOR2.lockPath, () => SpriteAsset(Constants.C_LEVEL_SELECTOR2.lockPath));
		Add(Constants.C_LEVEL_SELECTOR.starPath, () => SpriteAsset(Constants.C_LEVEL_SELECTOR.starPath));
		Add(Constants.C_LEVEL_SELECTOR.emptystarPath, () => SpriteAsset(Constants.C_LEVEL_SELECTOR.emptystarPath));
		Add(Constants.C_LEVEL_SELECTOR.levelLabelPath, () => {
			GameObject g = Prefab(Constants.C_LEVEL_SELECTOR.levelLabelPath);
			g.AddComponent<tk2dTextMesh>();
			return g;
		});

		// Location selector tiles (LocationTile.init loads "prefabs/locations/location" + n): an Animator
		// on the root, and the image a tap picks, tagged locationtile, whose RectTransform grandparent is
		// the LocationTile. The image is named after the location.
		for (int i = 0; i < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS; i++) {
			int n = i;
			string path = "prefabs/locations/location" + (n + 1);
			Add(path, () => {
				GameObject g = Prefab(path);
				RectOf(g);
				g.AddComponent<Animator>();
				GameObject image = UiChild(g, Constants.C_LOCATION_SELECTOR_SURVIVAL.locationArr[n]);
				image.tag = "locationtile";
				image.AddComponent<SpriteRenderer>();
				AddBox(image, 4f, 4f);
				return g;
			});
		}
	});

	/// <summary>A label whose value Text is child 0 of child 0, named NAME + "value".</summary>
	static GameObject ValueLabel(string path, string name)
	{
		GameObject g = Prefab(path);
		RectOf(g);
		GameObject box = UiChild(g, name + "box");
		GameObject value = UiChild(box, name + "value");
		AddText(value, "0");
		return g;
	}

	static GameObject SpriteAsset(string path)
	{
		GameObject g = Prefab(path);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	static GameObject LevelTileSprite(string path)
	{
		GameObject g = SpriteAsset(path);
		g.tag = "levelTile";
		AddBox(g, 1.5f, 1.5f);
		return g;
	}

	/// <summary>The object's RectTransform (UI objects have one in place of a plain Transform).</summary>
	public static RectTransform RectOf(GameObject g)
	{
		RectTransform r = g.GetComponent<RectTransform>();
		if (r == null) {
			r = g.AddComponent<RectTransform>();
		}
		return r;
	}
}
