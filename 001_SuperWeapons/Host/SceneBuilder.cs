// The start: what each scene holds when loaded (Application.SceneBuilder). The editor's scene files are not
// here; a scene is the few objects its scripts look up (by name, tag or field) or that carry the scene's
// scripts, and the buttons whose clicks call what the code shows they were for.
//
// Other files add to it (partial class):
//   - BuildGameScene(name, ref built): the game scenes (InfiniteMode, CHALLANGE_MODE_LEVEL, the boss level,
//     HARCORE, PARTY, MULTIPLAYER); until it builds them they are a camera only.
using System;
using UnityEngine;
using UnityEngine.UI;
using Constants;

public static partial class SceneBuilder
{
	// Scene names that no constant gives (README lists them).
	public const string SPLASH = "Splash";
	public const string LOCATION_SELECTOR = "LocationSelector";
	public const string LEVEL_SELECTOR = "LevelSelector";
	public const string SPIN_WHEEL = "SpinWheel";
	// The game's own literal for the tips screen that Utility.loadLevel goes through.
	public const string LOADING = "loading";

	static partial void BuildGameScene(string name, ref bool built);

	public static void Build(string name)
	{
		Console.WriteLine("scene: " + name);
		bool built = false;
		BuildGameScene(name, ref built);
		if (!built) {
			built = BuildStartScene(name);
		}
		if (!built) {
			MainCamera();
		}
	}

	static bool BuildStartScene(string name)
	{
		if (name == SPLASH) {
			Splash();
		} else if (name == C_SCENE_NAMES.Menu) {
			Menu();
		} else if (name == LOADING) {
			Loading();
		} else if (name == C_SCENE_NAMES.SETTINGS) {
			Settings();
		} else if (name == C_SCENE_NAMES.STORE) {
			Store();
		} else if (name == C_SCENE_NAMES.WEAPONS) {
			Weapons();
		} else if (name == C_SCENE_NAMES.ACHIEVEMENT_CENTER) {
			Achievements();
		} else if (name == C_SCENE_NAMES.LeaderBoard) {
			Leaderboard();
		} else if (name == LOCATION_SELECTOR) {
			MainCamera();
			new GameObject("locationSelector").AddComponent<locationselector>();
		} else if (name == LEVEL_SELECTOR) {
			MainCamera();
			Place<LevelSelector>("levelSelector", s => s.background = Sprite("background"));
		} else if (name == SPIN_WHEEL) {
			SpinWheel();
		} else {
			return false;
		}
		return true;
	}

	#region scenes
	public static void Splash()
	{
		MainCamera();
		new GameObject("splash").AddComponent<splashscreen>();
	}

	/// <summary>The menu: the camera, the dataLoader with its prefabs (MainMenuUI and InternetChecker
	/// disabled until dataLoader.Start enables them), the guest name and the menu's buttons.</summary>
	public static void Menu()
	{
		MainCamera();
		MainMenuUI menuUI = Place<MainMenuUI>("mainMenuUI", c => c.enabled = false);
		InternetChecker checker = Place<InternetChecker>("internetChecker", c => c.enabled = false);
		Place<dataLoader>("dataLoader", d => {
			d.m_dataSave = Asset(AssetsTable.DATA_SAVE);
			d.m_constants = Asset(AssetsTable.CONSTANTS);
			d.m_soundSystem = Asset(AssetsTable.SOUND_SYSTEM);
			d.revMobAds = Asset(AssetsTable.REVMOB_ADS);
			d.m_socialManager = Asset(AssetsTable.SOCIAL_MANAGER);
			d.m_challengeModeData = Asset(AssetsTable.CHALLENGE_MODE_DATA);
			d.m_poolEffects = Asset(AssetsTable.POOL_EFFECTS);
			d.m_facebookManager = Asset(AssetsTable.FB_MANAGER);
			d.m_mainmenuUI = menuUI;
			d.m_internetChecker = checker;
		});

		GameObject canvas = Canvas("menu");
		// After the dataLoader, so its Start finds the DataSave made there.
		Label(canvas, "guestname", "Guest").gameObject.AddComponent<GuestName>();

		// Data-centre screens: Utility.touchAction on the button's own tag.
		DataCentreButton(canvas, "settings", C_DATA_CENTER.characterBioLabelTag);
		DataCentreButton(canvas, "store", C_DATA_CENTER.clothingLabelTag);
		DataCentreButton(canvas, "weapons", C_DATA_CENTER.weaponsLabelTag);
		DataCentreButton(canvas, "achievements", C_DATA_CENTER.achievementLabelTag);
		DataCentreButton(canvas, "leaderboard", C_DATA_CENTER.leaderBoardTag);

		// Modes. Survival picks a location first (LocationTile sets the mode); the challenge levels are
		// set 1 (LevelSelector and LevelTile read DataSave.getChallengeSet; LevelTile sets the mode).
		Button(canvas, "survival", () => Utility.Instance.loadLevel(LOCATION_SELECTOR));
		Button(canvas, "challenge", () => {
			Utility.getDataSave().setChallengeModeType(1);
			Utility.Instance.loadLevel(LEVEL_SELECTOR);
		});
		Button(canvas, "hardcore", () => StartMode(C_GAME_CONSTANTS.MODES.HARCORE, C_SCENE_NAMES.HARCORE));
		Button(canvas, "party", () => StartMode(C_GAME_CONSTANTS.MODES.PARTY, C_SCENE_NAMES.PARTY));
		Button(canvas, "multiplayer", () => StartMode(C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER, C_SCENE_NAMES.MULTIPLAYER));
		Button(canvas, "spinwheel", () => Utility.Instance.loadLevel(SPIN_WHEEL));

		// Music and sound on/off: the overlay Image (tags musictoggle/soundtoggle) shows when off, as
		// MainMenuUI.Start sets it; the click calls the setters that nothing else calls.
		Button(canvas, "musictoggle", () => {
			DataSave ds = Utility.getDataSave();
			ds.setMusicTo(!ds.isMusicOn());
			GameObject.FindGameObjectWithTag("musictoggle").GetComponent<Image>().enabled = !ds.isMusicOn();
			if (!ds.isMusicOn()) {
				MasterAudio.PauseAllPlaylists();
			}
		}).gameObject.tag = "musictoggle";
		Button(canvas, "soundtoggle", () => {
			DataSave ds = Utility.getDataSave();
			ds.setSoundsTo(!ds.isSoundsOn());
			GameObject.FindGameObjectWithTag("soundtoggle").GetComponent<Image>().enabled = !ds.isSoundsOn();
			if (!ds.isSoundsOn()) {
				SoundManager.Mute();
			}
		}).gameObject.tag = "soundtoggle";
		GameObject.FindGameObjectWithTag("musictoggle").GetComponent<Image>().enabled = false;
		GameObject.FindGameObjectWithTag("soundtoggle").GetComponent<Image>().enabled = false;
	}

	/// <summary>A mode with no selector: its mode is set, then Utility.loadLevel goes through "loading".</summary>
	static void StartMode(string mode, string scene)
	{
		Utility.getDataSave().setGameMode(mode);
		Utility.Instance.loadLevel(scene);
	}

	/// <summary>The tips screen: the transitionscene object with the tips panel (children 1..4 hold the
	/// tips), the objective and the controls texts. A touch anywhere goes on.</summary>
	public static void Loading()
	{
		MainCamera();
		GameObject canvas = Canvas("loadingcanvas");
		GameObject tips = Ui("tips", canvas);
		for (int i = 0; i < 5; i++) {
			Label(tips, "tip" + i, i == 0 ? "TIPS" : string.Empty);
		}
		Text objective = Label(canvas, "objective", string.Empty);
		Text controls = Label(canvas, "controls", string.Empty);
		transitionscene t = new GameObject("transition").AddComponent<transitionscene>();
		t.tips = tips;
		t.objective = objective.gameObject;
		t.controls = controls.gameObject;
	}

	/// <summary>Settings: the canvas tagged gamesettingscanvas whose children 1..5 hold a Toggle named by
	/// its setting, and child 6 the input mode label (child 0 of child 0); a click on it switches swipe
	/// and touch (DataSave.setSwipeTo, which nothing else calls).</summary>
	public static void Settings()
	{
		MainCamera();
		GameObject canvas = Canvas("settingscanvas");
		canvas.tag = "gamesettingscanvas";
		Label(canvas, "title", "SETTINGS");
		string[] toggles = { C_SETTINGS.TIPS, C_SETTINGS.UNLIMITED_AMMO, C_SETTINGS.SPEED, C_SETTINGS.SLOWMO, C_SETTINGS.GOD_MODE };
		for (int i = 0; i < toggles.Length; i++) {
			GameObject row = Ui("setting" + (i + 1), canvas);
			GameObject toggle = Ui(toggles[i], row);
			toggle.AddComponent<Toggle>();
		}
		Button inputMode = Button(canvas, "inputmode", null);
		GameObject box = Ui("inputmodebox", inputMode.gameObject);
		Text label = Label(box, "inputmodelabel", string.Empty);
		inputMode.onClick.AddListener(() => {
			DataSave ds = Utility.getDataSave();
			ds.setSwipeTo(!ds.isSwipeOn());
			label.text = ds.isSwipeOn() ? "SWIPE" : "TOUCH";
		});
		new GameObject("gameSettings").AddComponent<GameSettings>();
	}

	/// <summary>Store: StoreTile and its item list (tag storeitemlist, a CanvasGroup the message boxes flip). An
	/// item per priced unlock: its title (child 0), icon (1), price (2: coins, or the money price in cents shown
	/// in dollars) and the buy button named by the unlock (3), whose click is DataSave.checkForUnlock with the
	/// item's price.</summary>
	public static void Store()
	{
		MainCamera();
		GameObject items = Canvas("storeitems");
		items.tag = "storeitemlist";
		items.AddComponent<CanvasGroup>();
		foreach (string key in C_UNLOCKS.unlockList) {
			if (!C_UNLOCKS.UNLOCK_TO_COST.ContainsKey(key)) {
				continue;
			}
			string unlock = key;
			int cost = C_UNLOCKS.UNLOCK_TO_COST[key];
			GameObject item = Ui("item" + key, items);
			Label(item, "title", key.ToUpper());
			Ui("icon", item).AddComponent<Image>();
			Label(item, "price", cost % 10 == 0 ? cost + " COINS" : "$" + (cost / 100f).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			Button(item, unlock, () => Utility.getDataSave().checkForUnlock(unlock, cost));
		}
		Place<StoreTile>("store", s => s.storeItems = items);
	}

	/// <summary>Weapons: WeaponTile and a button per weapon, named for its prefabs/gunsbig prefab.</summary>
	public static void Weapons()
	{
		MainCamera();
		new GameObject("weaponTile").AddComponent<WeaponTile>();
		GameObject canvas = Canvas("weaponlist");
		string[] weapons = {
			C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL, C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN,
			C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER, C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN,
			C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN, C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN,
			C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER, "bazooka" };
		foreach (string w in weapons) {
			Button b = Button(canvas, w + "big", null);
			weaponclicked clicked = b.gameObject.AddComponent<weaponclicked>();
			b.onClick.AddListener(clicked.onWeaponClicked);
		}
	}

	/// <summary>Achievements: per name of C_ACHIEVEMENTS.achievementTestNameList a panel (tag ach_in_scene,
	/// Image) holding the Text of that name (a click shows its description, child 0), then the manager.</summary>
	public static void Achievements()
	{
		MainCamera();
		GameObject canvas = Canvas("achievementlist");
		foreach (string name in C_ACHIEVEMENTS.achievementTestNameList) {
			GameObject panel = Ui(name + "panel", canvas);
			panel.tag = "ach_in_scene";
			panel.AddComponent<Image>();
			Text title = Label(panel, name, name);
			Text description = Label(title.gameObject, name + "description", string.Empty);
			description.color = new Color(1f, 1f, 1f, 0f);
			achievementClicked clicked = title.gameObject.AddComponent<achievementClicked>();
			title.gameObject.AddComponent<Button>().onClick.AddListener(clicked.achclicked);
		}
		new GameObject("achievementManager").AddComponent<AchievementManager>();
	}

	/// <summary>Leaderboard: the LeaderBoard object (tag leaderboard) and its window: child 0 the scroll
	/// view with the rows (picture, name, score), child 1 the scrollbar, then the greeting and the four
	/// tab buttons.</summary>
	public static void Leaderboard()
	{
		MainCamera();
		GameObject window = Canvas("leaderboardwindow");
		GameObject scroll = Ui("scroll", window);
		scroll.AddComponent<ScrollRect>();
		GameObject content = Ui("content", scroll);
		int rows = Math.Max(10, C_SOCIAL.APP42_MAX_COUNT_LEADERBOARD);
		for (int i = 0; i < rows; i++) {
			GameObject row = Ui("row" + (i + 1), content);
			Ui("pic", row).AddComponent<Image>();
			Label(row, "name", string.Empty);
			Label(row, "score", string.Empty);
			row.SetActive(false);
		}
		Ui("scrollbar", window).AddComponent<Scrollbar>();
		Text greeting = Label(window, "greeting", string.Empty);
		Ui("pic", greeting.gameObject).AddComponent<Image>();
		greeting.gameObject.SetActive(false);
		foreach (string tab in new[] { "survivalleaderboardbtn", "challengeleaderboardbtn", "hardcoreleaderboardbtn", "partyleaderboardbtn" }) {
			Button b = Button(window, tab, null);
			Leaderboardbtnclicked clicked = b.gameObject.AddComponent<Leaderboardbtnclicked>();
			b.onClick.AddListener(clicked.onLeaderBoardBtnClicked);
		}
		Place<LeaderBoard>("leaderboard", l => {
			l.gameObject.tag = "leaderboard";
			l.windowCanvas = window;
		});
		// Facebook, beside the window: login, which goes on to the invite (FBManager.loginToFacebook_leaderBoard),
		// and logout.
		GameObject facebook = Canvas("facebook");
		Button(facebook, "fblogin", () => FBManager.Instance.loginToFacebook_leaderBoard(Utility.getLeaderboard()));
		Button(facebook, "fblogout", () => FBManager.Instance.logoutFromFacebook());
	}

	/// <summary>Spin wheel: the wheel (spinwheel, a Rigidbody2D to turn, a collider to touch), its segments round
	/// the rim (colliders named by their prize, four of each, side by side), the needle above it (spinneedle on a
	/// trigger that the rim's segments pass), the spin count and the cost label (tag coinsspincard).</summary>
	public static void SpinWheel()
	{
		MainCamera();
		GameObject canvas = Canvas("spincanvas");
		Text spins = Label(canvas, "spincount", string.Empty);
		Label(canvas, "spincost", string.Empty).gameObject.tag = "coinsspincard";
		spinwheel wheel = Place<spinwheel>("wheel", w => {
			GameObject g = w.gameObject;
			Rigidbody2D body = g.AddComponent<Rigidbody2D>();
			body.gravityScale = 0f;
			// Slow enough that a wheel under 30 degrees/s still reaches its next segment.
			body.angularDrag = 0.5f;
			BoxCollider2D box = g.AddComponent<BoxCollider2D>();
			box.size = new Vector2(4f, 4f);
			string[] prizes = { "coinmultiplier", "10000coins", "1000coins", "500coins" };
			for (int i = 0; i < 16; i++) {
				GameObject segment = new GameObject(prizes[i % prizes.Length]);
				segment.transform.parent = g.transform;
				float a = i * Mathf.PI * 2f / 16f;
				segment.transform.localPosition = new Vector3(2.5f * Mathf.Sin(a), 2.5f * Mathf.Cos(a), 0f);
				// Apart, and small enough with the needle's tip that the needle touches one at a time, the one under it.
				segment.AddComponent<CircleCollider2D>().radius = 0.4f;
			}
			w.wheel = g;
			w.spinCountText = spins;
		});
		GameObject pointer = new GameObject("needle");
		pointer.transform.position = new Vector3(0f, 2.9f, 0f);
		CircleCollider2D tip = pointer.AddComponent<CircleCollider2D>();
		tip.radius = 0.2f;
		tip.isTrigger = true;
		spinneedle needle = pointer.AddComponent<spinneedle>();
		needle._spinwheel = wheel;
		wheel._needle = needle;
	}
	#endregion

	#region in play
	/// <summary>What a game scene holds for the screens' jobs: the in-game store button (the store pauses the
	/// game), the "more coins" button and the Facebook share button.</summary>
	static partial void GameSceneExtras(string sceneName, GameObject game)
	{
		GameObject hud = Canvas("screenshud");
		Button(hud, "ingamestorebtn", InGameStore);
		Button(hud, "morecoinsbtn", MoreCoins);
		// Sharing needs a login first: the login goes on to share (FBManager's reason "sharing").
		Button(hud, "fbshare", () => {
			FBManager.Instance.setReasonForLogin("sharing");
			if (FBManager.Instance.isFbLoginOn()) {
				FBManager.Instance.shareScoreOnFB();
			} else {
				FBManager.Instance.loginToFBFromScratch();
			}
		});
	}

	/// <summary>The in-game store, opened over the paused game: the panel (tag ingamestoreitemlist) with the gold
	/// balance (the Text a coin purchase updates, tag storecoincounttop), a button per consumable named by its
	/// unlock (ingamestore.buyFromInGameStore) and the close button (ingamestore.closeInGameStore).</summary>
	public static void InGameStore()
	{
		if (GameObject.FindGameObjectWithTag("ingamestoreitemlist")) {
			return;
		}
		Time.timeScale = 0f;
		GameObject panel = Canvas("ingamestore");
		panel.tag = "ingamestoreitemlist";
		panel.AddComponent<CanvasGroup>();
		Text coins = Label(panel, "ingamestorecoins", ((int)Unibiller.GetCurrencyBalance("gold")).ToString());
		coins.gameObject.tag = "storecoincounttop";
		foreach (string key in new[] { C_UNLOCKS.CCC_COIN_M5X, C_UNLOCKS.CCC_COIN_M10X, C_UNLOCKS.CCC_SPRINT, C_UNLOCKS.CCC_SLOWMO }) {
			Button b = Button(panel, key, null);
			b.onClick.AddListener(b.gameObject.AddComponent<ingamestore>().buyFromInGameStore);
		}
		Button close = Button(panel, "closestore", null);
		close.onClick.AddListener(close.gameObject.AddComponent<ingamestore>().closeInGameStore);
	}

	/// <summary>The "more coins" box over the paused game: its buttons (moreCoinMsg, children of the box they
	/// close) buy coins, give up, go to the store or share.</summary>
	public static void MoreCoins()
	{
		Time.timeScale = 0f;
		GameObject box = Canvas("morecoinsbox");
		Label(box, "morecoinstext", "NOT ENOUGH COINS");
		Button yes = Button(box, "morecoinsyes", null);
		yes.onClick.AddListener(yes.gameObject.AddComponent<moreCoinMsg>().MoreCoins_YES);
		Button no = Button(box, "morecoinsno", null);
		no.onClick.AddListener(no.gameObject.AddComponent<moreCoinMsg>().MoreCoins_NO);
		Button store = Button(box, "morecoinsstore", null);
		store.onClick.AddListener(store.gameObject.AddComponent<moreCoinMsg>().MoreCoins_STORE);
		Button share = Button(box, "morecoinsshare", null);
		share.onClick.AddListener(share.gameObject.AddComponent<moreCoinMsg>().FB_SHARE);
	}
	#endregion

	#region parts
	/// <summary>The main camera: tagged MainCamera, orthographic, size 5, at (0, 0, -10).</summary>
	public static Camera MainCamera()
	{
		GameObject g = new GameObject("Main Camera");
		g.tag = "MainCamera";
		Camera cam = g.AddComponent<Camera>();
		cam.orthographic = true;
		cam.orthographicSize = 5f;
		g.transform.position = new Vector3(0f, 0f, -10f);
		return cam;
	}

	/// <summary>A prefab of the Assets table (the one Resources gives for the key).</summary>
	public static GameObject Asset(string key)
	{
		return Resources.Load(key) as GameObject;
	}

	/// <summary>A scene object carrying T whose fields are set before its Awake runs (as a scene's
	/// serialized fields are): built as an asset, then instantiated.</summary>
	public static T Place<T>(string name, Action<T> setup) where T : Component
	{
		GameObject asset = GameObject.NewAsset(name);
		T c = asset.AddComponent<T>();
		setup(c);
		GameObject g = (GameObject)UnityEngine.Object.Instantiate(asset);
		g.name = name;
		return g.GetComponent<T>();
	}

	/// <summary>A root UI object (RectTransform) at the middle of the screen.</summary>
	public static GameObject Canvas(string name)
	{
		GameObject g = new GameObject(name);
		AssetsTable.RectOf(g);
		return g;
	}

	public static GameObject Ui(string name, GameObject parent)
	{
		GameObject g = new GameObject(name);
		AssetsTable.RectOf(g);
		g.transform.parent = parent.transform;
		return g;
	}

	public static Text Label(GameObject parent, string name, string text)
	{
		Text t = Ui(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static GameObject Sprite(string name)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	/// <summary>A button whose click calls onClick (null: none yet).</summary>
	public static Button Button(GameObject parent, string name, UnityEngine.Events.UnityAction onClick)
	{
		Button b = Ui(name, parent).AddComponent<Button>();
		b.gameObject.AddComponent<Image>();
		if (onClick != null) {
			b.onClick.AddListener(onClick);
		}
		return b;
	}

	/// <summary>A menu button tagged with a data-centre tag: Utility.touchAction loads its screen.</summary>
	static void DataCentreButton(GameObject parent, string name, string tag)
	{
		Button b = Button(parent, name, null);
		GameObject g = b.gameObject;
		g.tag = tag;
		b.onClick.AddListener(() => Utility.touchAction(g));
	}
	#endregion
}
