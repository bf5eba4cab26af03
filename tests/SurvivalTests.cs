using System.Linq;
using Constants;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Survival and hardcore runs from the menu, through the location selector, the
/// loading screen and the game scene, played with taps, swipes and waits.</summary>
public class SurvivalTests : HostTest
{
	// An empty spot on the right of the screen: a tap there fires (nothing to pick up there).
	const string FIRE = "tap 1200 700";

	[Fact]
	public void WavesWalkInShotsKillAndAnEnemyAtTheLeftEdgeEndsTheRunWithANewBest()
	{
		StartSurvival();
		Assert.Equal("1", Shown("currentwaveno"));
		GameObject[] wave1 = Enemies();
		Assert.NotEmpty(wave1);
		Assert.All(wave1, e => Assert.True(e.transform.position.x > 5f));
		Run("wait 2");
		Assert.All(wave1, e => Assert.True(e.transform.position.x < 7.5f));

		int kills = KillAll(wave1);
		DataSave ds = Utility.getDataSave();
		int skeleton = C_HISCORE.MONSTER_SCORE_TABLE[C_ENEMY.NAMES.SKELETON];
		Assert.Equal(kills * skeleton, ds.getCurrentHighScore());
		Assert.Equal((kills * C_ENEMY.COIN_VALUE.SKELETON).ToString(), Shown("coins"));

		// The last kill brings the next wave once the wave gap has passed.
		Assert.True(WaitFor(() => Shown("currentwaveno") == "2", 12f));
		Assert.NotEmpty(Enemies());

		// Nobody shoots now: an enemy reaches the left edge and the run ends.
		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 40f));
		Assert.Equal((kills * skeleton).ToString(), Shown("score"));
		Assert.Equal((kills * C_ENEMY.COIN_VALUE.SKELETON).ToString(), Shown("coins"));
		Assert.Equal((kills * skeleton).ToString(), Shown("best"));
		Assert.Equal(kills * skeleton, PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE"));
	}

	[Fact]
	public void TheFirstRunTeachesWithFivePracticeSkeletonsThenWavesCome()
	{
		Run("wait 2", "tap survival", "wait 1", "tap " + C_LOCATION_SELECTOR_SURVIVAL.locationArr[0], "wait 1", "tap 640 360", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString("GLOBAL_TUTORIAL_SURVIVAL"));
		Assert.Single(Enemies());
		Assert.Null(Object.FindObjectOfType<Wave>());

		// The practice skeletons come one by one on the bottom lane: shot down there until "get ready".
		Run("swipe down 400", "wait 0.5");
		var seen = new System.Collections.Generic.HashSet<int>();
		for (int i = 0; i < 100 && host.FindActive("getready001") == null; i++) {
			Run(FIRE, "wait 0.3");
			foreach (SimpleMovingEnemy e in Object.FindObjectsOfType<SimpleMovingEnemy>()) {
				Assert.Equal("TutMonster", e.name);
				seen.Add(e.GetInstanceID());
			}
		}
		Assert.Equal(5, seen.Count);
		Assert.NotNull(host.FindActive("getready001"));
		Assert.Equal("false", PlayerPrefs.GetString("GLOBAL_TUTORIAL_SURVIVAL"));
		Assert.True(WaitFor(() => Object.FindObjectOfType<Wave>() != null, 6f));
		Assert.Equal("1", Shown("currentwaveno"));
		Assert.Null(host.FindActive("gameovermenu001"));
	}

	// Practice skeletons still walking when wave 1 comes are not handed the wave's skeletons.
	[Fact]
	public void PracticeSkeletonsLeftAliveKeepOneModelWhenTheWaveComes()
	{
		Run("wait 2", "tap survival", "wait 1", "tap " + C_LOCATION_SELECTOR_SURVIVAL.locationArr[0], "wait 1", "tap 640 360", "wait 25");
		Assert.NotNull(Object.FindObjectOfType<Wave>());
		SimpleMovingEnemy[] practice = Object.FindObjectsOfType<SimpleMovingEnemy>().Where(e => e.name == "TutMonster").ToArray();
		Assert.NotEmpty(practice);
		Assert.All(practice, e => Assert.Equal(1, e.transform.childCount));
	}

	[Fact]
	public void SwipesStepAndJumpLanesAndWithTouchControlsATapOnTheLeftMovesThePlayer()
	{
		StartSurvival();
		float above = Utility.getScreenWidthFromWorldZero().y / 20;
		float[] lanes = Utility.getGame().getLanes().Cast<Lane>().Select(l => l.GetWorldYCoord()).ToArray();
		Assert.Equal(0f, PlayerY(), 2);
		Run("swipe up 100", "wait 0.5");
		Assert.Equal(lanes[4] + above, PlayerY(), 2);
		Run("swipe down 100", "wait 0.5");
		Assert.Equal(lanes[3] + above, PlayerY(), 2);
		Run("swipe up 400", "wait 1");
		Assert.Equal(lanes[5] + above, PlayerY(), 2);
		Run("swipe down 400", "wait 1");
		Assert.Equal(lanes[0] + above, PlayerY(), 2);
		Assert.Equal(200f, Player().getCurrentShootWeapon().getAmmoCount());

		// Touch controls (the settings screen's input mode): a tap on the left moves the player to that height,
		// a tap on the right fires and does not move.
		Run("tap pausebtn", "tap home", "wait 1", "tap settings", "wait 1", "tap inputmode", "key escape", "wait 1");
		Assert.Equal("false", PlayerPrefs.GetString("SWIPEON"));
		Run("tap survival", "wait 1", "tap " + C_LOCATION_SELECTOR_SURVIVAL.locationArr[0], "wait 1", "tap 640 360", "wait 1");
		Run("tap 200 540", "wait 1");
		Assert.Equal(Utility.PixelSpaceToWorldSpaceY(540), PlayerY(), 2);
		Run(FIRE, "wait 1");
		Assert.Equal(Utility.PixelSpaceToWorldSpaceY(540), PlayerY(), 2);
		Assert.Equal(199f, Player().getCurrentShootWeapon().getAmmoCount());
	}

	[Fact]
	public void ShotsSpendAmmoCardsAreCollectedByATapAndWeaponsAreSwitchedAndDropped()
	{
		StartSurvival();
		ShootableWeapon pistol = Player().getCurrentShootWeapon();
		Assert.Equal(C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL, pistol.getName());
		Run(FIRE, "wait 0.3", FIRE, "wait 0.3", FIRE, "wait 0.3");
		Assert.Equal(197f, pistol.getAmmoCount());
		// The bar shows the count as the last shot left.
		Assert.Equal("198", Shown("ammo"));

		// Waves are cleared until a weapon card falls; ammo cards dropped on the way are taken.
		int ammoTaken = 0;
		GameObject card = null;
		for (int wave = 1; wave <= 8 && card == null; wave++) {
			Assert.True(WaitFor(() => Enemies().Length > 0, 20f));
			foreach (GameObject e in Enemies().OrderBy(e => e.transform.position.x)) {
				if (KillOne(e) && host.FindActive("ammocardl1001") != null) {
					float before = pistol.getAmmoCount();
					Run("tap ammocardl1001");
					Assert.Equal(before + EnumData.WEAPON_UPGRADE_AMMO_CHART_L1[pistol.getName()], pistol.getAmmoCount());
					Assert.Null(host.FindActive("ammocardl1001"));
					ammoTaken++;
				}
				card = FallingWeaponCard();
				if (card != null) {
					break;
				}
			}
		}
		Assert.True(ammoTaken > 0, "no ammo card was dropped");
		// Besides the cards after waves, survival drops one every 50 s.
		Assert.True(Utility.getGame().IsInvoking("addWeaponsToGame"));
		Assert.True(card != null, "no weapon card fell");

		// The card is named after its weapon ("chainguncard").
		string newWeapon = card.name.Replace("(Clone)", "").Replace("card", "");
		Run("tap " + card.name, "wait 0.5");
		Assert.Equal(newWeapon, Player().getCurrentShootWeapon().getName());
		Assert.Equal(2, Player().getBag().getWeaponCountInBag());
		// The first weapon picked up tells how to switch, with time stopped until it is closed.
		Assert.Equal("Swipe Left/Right to switch weapons.", Shown("message"));
		Assert.Equal(0f, Time.timeScale);
		Run("tap ok");
		Assert.Equal(1f, Time.timeScale);

		Run("swipe left 400", "wait 0.5");
		Assert.Equal(C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL, Player().getCurrentShootWeapon().getName());
		Run("swipe right 400", "wait 0.5");
		Assert.Equal(newWeapon, Player().getCurrentShootWeapon().getName());

		Run("tap drop", "wait 0.5");
		Assert.Equal("DROPPING WEAPON", Shown("droptext"));
		Assert.Equal(C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL, Player().getCurrentShootWeapon().getName());
		Assert.Equal(1, Player().getBag().getWeaponCountInBag());
	}

	[Fact]
	public void SkyCoinsAndKillCoinsWithTheMultiplierAreBankedWhenTheRunIsLeft()
	{
		// One coin multiplier bought.
		StartSurvival(C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR, 1);
		Assert.True(WaitFor(() => host.FindActive("usemultiplier") != null, 2f));
		Run("tap usemultiplier");
		Assert.Equal(0, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR));
		Assert.Null(host.FindActive("coinmultipliermsg001"));

		KillOne(Enemies().OrderBy(e => e.transform.position.x).First());
		Assert.Equal((5 * C_ENEMY.COIN_VALUE.SKELETON).ToString(), Shown("coins"));

		// A coin falls from the sky about 10 s in; a tap takes it (times the multiplier).
		Assert.True(WaitFor(() => Object.FindObjectOfType<Coin>() != null, 15f));
		Run("wait 1", "tap coin");
		Assert.Equal((5 * C_ENEMY.COIN_VALUE.SKELETON + 5).ToString(), Shown("coins"));
		int runCoins = Utility.getDataSave().getCurrentCoinCount();

		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 40f));
		Assert.Equal(runCoins.ToString(), Shown("coins"));
		Assert.Equal(0, Unibiller.GetCurrencyBalance("gold"));
		Assert.Contains("scene: Menu", Run("tap home", "wait 1"));
		Assert.Equal(runCoins, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal(runCoins, PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT));
		Assert.Equal(runCoins.ToString(), Shown("coinsvalue"));
	}

	[Fact]
	public void FireballsAndContactTakeHealthDeathOffersSaveMeAndGodModeStopsDamage()
	{
		StartSurvival();
		GameObject enemy = Enemies().OrderBy(e => e.transform.position.x).First();
		GoToLaneOf(enemy.transform.position.y);
		Assert.True(WaitFor(() => Shown("health") != "100", 30f));
		int health = int.Parse(Shown("health"));
		Assert.True(health == 100 - C_ENEMY.ATTACKPWR.FIREBALL_SMALL || health == 100 - 15, "health " + health);

		// Low on health (taken as if hit before), the next hit kills: the save-me dialog stops the game.
		Player().GetComponent<HealthManager>().decPlayerHealthBy(health - 1);
		Assert.True(WaitFor(() => host.FindActive("saveme001") != null, 30f));
		Assert.Equal(0f, Time.timeScale);
		Run("tap watchad");
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shownCount);
		Assert.Equal(1, Utility.getDataSave().getNoOfTimesAdsClicked());
		Assert.NotNull(host.FindActive("pausemenu001"));

		// Skipping the ad ends the run.
		StartSurvival();
		GoToLaneOf(Enemies().OrderBy(e => e.transform.position.x).First().transform.position.y);
		Player().GetComponent<HealthManager>().decPlayerHealthBy(99);
		Assert.True(WaitFor(() => host.FindActive("saveme001") != null, 30f));
		Run("tap skip", "wait 1");
		Assert.Null(host.FindActive("saveme001"));
		Assert.NotNull(host.FindActive("gameovermenu001"));

		// After three watched ads death is offered no save-me: the run ends.
		StartSurvival();
		for (int i = 0; i < 3; i++) {
			Utility.getDataSave().incAdsClicked();
		}
		Player().GetComponent<HealthManager>().decPlayerHealthBy(100);
		Run("wait 1");
		Assert.NotNull(host.FindActive("gameovermenu001"));
		Assert.Null(host.FindActive("saveme001"));

		// God mode on (settings): enemies walk through the player and their fireballs do nothing.
		StartSurvival(C_SETTINGS.godmode, "true");
		player godly = Player();
		GoToLaneOf(Enemies().OrderBy(e => e.transform.position.x).First().transform.position.y);
		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 40f));
		Assert.Equal(100, godly.getHealth());
	}

	[Fact]
	public void ThePauseButtonAndTheBackKeyPauseAndResumeCountsDown()
	{
		StartSurvival();
		KillOne(Enemies().OrderBy(e => e.transform.position.x).First());
		Run("tap pausebtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Utility.getDataSave().getCurrentHighScore().ToString(), Shown("score"));
		Assert.Equal("1", Shown("coins"));
		Assert.Null(host.FindActive("player"));
		GameObject enemy = Enemies().First();
		Vector3 at = enemy.transform.position;
		Run("wait 2");
		Assert.Equal(at, enemy.transform.position);

		Run("tap resume", "wait 0.1");
		Assert.Null(host.FindActive("pausemenu001"));
		Assert.NotNull(host.FindActive("player"));
		Run("wait 1");
		Assert.Equal("2", host.FindActive("countdown").GetComponent<tk2dTextMesh>().text);
		Run("wait 1");
		Assert.Equal("1", host.FindActive("countdown").GetComponent<tk2dTextMesh>().text);
		Run("wait 1.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(host.FindActive("countdown"));
		Run("wait 1");
		Assert.NotEqual(at, enemy.transform.position);

		Run("key escape");
		Assert.NotNull(host.FindActive("pausemenu001"));
		Run("key escape", "wait 3.2");
		Assert.Equal(1f, Time.timeScale);

		// The app going to the background pauses.
		Object.FindObjectOfType<Utility>().SendMessage("OnApplicationPause", true);
		Assert.NotNull(host.FindActive("pausemenu001"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void HardcoreRunsWithTheChosenWeaponAloneMultipliesCoinsAndEndsWhenAmmoRunsOut()
	{
		Run("wait 2", "tap hardcore", "wait 1");
		Assert.Contains(Shown("tip1"), C_TIPS.hardcoreTips);
		Run("tap 640 360", "wait 1");
		Assert.Equal(C_SCENE_NAMES.HARCORE, Application.loadedLevelName);
		Assert.NotNull(host.FindActive("weaponselectmenu001"));
		Assert.Null(GameObject.FindGameObjectWithTag("Player"));
		Run("key escape");
		Assert.Null(host.FindActive("pausemenu001"));

		string chaingun = C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN;
		Run("tap " + chaingun, "wait 1");
		Assert.Null(host.FindActive("weaponselectmenu001"));
		Assert.NotNull(host.FindActive("hardcoremodenotice"));
		Run("tap closenotice", "wait 2");
		Assert.Null(host.FindActive("hardcoremodenotice"));
		Assert.NotNull(host.FindActive("getready001"));
		Assert.Equal(chaingun, Player().getCurrentShootWeapon().getName());
		Assert.Equal(1, Player().getBag().getWeaponCountInBag());
		Assert.True(WaitFor(() => Enemies().Length > 0, 3f));

		KillOne(Enemies().OrderBy(e => e.transform.position.x).First());
		float factor = HARDCORE_MODE_COIN_TABLE.HARDCORE_COIN_TABLE[chaingun];
		Assert.Equal(((int)(C_ENEMY.COIN_VALUE.SKELETON * factor)).ToString(), Shown("coins"));
		int score = Utility.getDataSave().getCurrentHighScore_HARDCORE();
		Assert.Equal(C_HISCORE.MONSTER_SCORE_TABLE[C_ENEMY.NAMES.SKELETON], score);

		// Firing on (into an empty lane) until the only weapon is empty: the run ends.
		Run("swipe up 400", "wait 1");
		ShootableWeapon gun = Player().getCurrentShootWeapon();
		for (int i = 0; i < 30 && host.FindActive("gameovermenu001") == null; i++) {
			Run(FIRE, "wait 0.8");
		}
		Assert.Equal(0f, gun.getAmmoCount());
		Assert.NotNull(host.FindActive("outofammo"));
		Assert.NotNull(host.FindActive("gameovermenu001"));
		Assert.Equal(score.ToString(), Shown("score"));
		Assert.Equal(score.ToString(), Shown("best"));
		Assert.Equal(score, PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE_HARDCORE"));
		Assert.Equal(0, PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE"));
	}

	[Fact]
	public void BoughtSpeedAndSlowMoAreUsedUpByARunAndTheirButtonsChangeTheTimeScale()
	{
		StartSurvival(C_UNLOCKS.C_COIN_SPEED_ON_FOR, 2, C_SETTINGS.speed, "true", C_UNLOCKS.C_COIN_SLOWMO_ON_FOR, 2, C_SETTINGS.slowmo, "true");
		Assert.Equal(1, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_SPEED_ON_FOR));
		Assert.Equal(1, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_SLOWMO_ON_FOR));

		Run("tap speedup");
		Assert.Equal(1.3f, Time.timeScale);
		Run("wait 7");
		Assert.Equal(1.3f, Time.timeScale);
		Run("wait 1");
		Assert.Equal(1f, Time.timeScale);

		Run("tap slowmo");
		Assert.Equal(0.5f, Time.timeScale);
		Run("wait 9.5");
		Assert.Equal(0.5f, Time.timeScale);
		Run("wait 1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheWaveMarkerLeavingTheDetectorBringsTheNextWaveWhileEnemiesRemain()
	{
		StartSurvival();
		GameObject[] wave1 = Enemies();
		Assert.True(WaitFor(() => Shown("currentwaveno") == "2", 40f));
		Assert.True(wave1.All(e => e != null));
		Assert.True(Enemies().Length > wave1.Length);
	}

	[Fact]
	public void ARunBelowTheBestKeepsTheBest()
	{
		StartSurvival("GLOBAL_HIGH_SCORE", 1000);
		KillOne(Enemies().OrderBy(e => e.transform.position.x).First());
		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 40f));
		Assert.Equal(C_HISCORE.MONSTER_SCORE_TABLE[C_ENEMY.NAMES.SKELETON].ToString(), Shown("score"));
		Assert.Equal("1000", Shown("best"));
		Assert.Equal(1000, PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE"));
	}

	#region helpers
	/// <summary>A second start (after a first that made the save) with the tutorial done and the given saved
	/// values (key, value pairs), then the menu, survival, the first location and the loading screen's tap: the
	/// run has begun.</summary>
	void StartSurvival(params object[] prefs)
	{
		Run("wait 2");
		PlayerPrefs.SetString("GLOBAL_TUTORIAL_SURVIVAL", "false");
		for (int i = 0; i < prefs.Length; i += 2) {
			if (prefs[i + 1] is int) {
				PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			} else {
				PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
			}
		}
		Restart();
		Run("wait 2", "tap survival", "wait 1", "tap " + C_LOCATION_SELECTOR_SURVIVAL.locationArr[0], "wait 1", "tap 640 360", "wait 1");
		Assert.Equal(C_SCENE_NAMES.InfiniteMode, Application.loadedLevelName);
	}

	string Shown(string name)
	{
		GameObject g = host.FindActive(name);
		Assert.True(g != null, name + " is not shown");
		return g.GetComponent<Text>().text;
	}

	static GameObject[] Enemies()
	{
		return GameObject.FindGameObjectsWithTag("enemy");
	}

	/// <summary>Frames until the condition holds (checked every 0.5 s), at most the given seconds.</summary>
	bool WaitFor(System.Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds; t += 0.5f) {
			if (condition()) {
				return true;
			}
			host.Wait(0.5f);
		}
		return condition();
	}

	static player Player()
	{
		return GameObject.FindGameObjectWithTag("Player").GetComponent<player>();
	}

	/// <summary>The lane (index into Game.getLanes) nearest to a height.</summary>
	static int LaneAt(float y)
	{
		var lanes = Utility.getGame().getLanes().Cast<Lane>().Select(l => l.GetWorldYCoord()).ToList();
		return lanes.IndexOf(lanes.OrderBy(l => Mathf.Abs(l - y)).First());
	}

	/// <summary>Short swipes up or down until the player's gun is in the lane of the given height.</summary>
	void GoToLaneOf(float y)
	{
		int target = LaneAt(y);
		for (int i = 0; i < 8; i++) {
			int at = LaneAt(Player().transform.GetChild(0).position.y);
			if (at == target) {
				return;
			}
			Run(at < target ? "swipe up 100" : "swipe down 100", "wait 0.3");
		}
	}

	/// <summary>Goes to the enemy's lane and fires until it dies; false when it was gone already.</summary>
	bool KillOne(GameObject e)
	{
		if (e == null) {
			return false;
		}
		GoToLaneOf(e.transform.position.y);
		for (int i = 0; i < 20 && e != null; i++) {
			Run(FIRE, "wait 0.3");
		}
		Assert.True(e == null, "an enemy survived the shots");
		return true;
	}

	/// <summary>Goes to each enemy's lane and fires until it dies; returns the kills.</summary>
	int KillAll(GameObject[] enemies)
	{
		return enemies.OrderBy(e => e.transform.position.x).Count(KillOne);
	}

	static float PlayerY()
	{
		return Player().transform.position.y;
	}

	/// <summary>A weapon card's falling model still on the screen.</summary>
	static GameObject FallingWeaponCard()
	{
		BasicWeaponCard c = Object.FindObjectsOfType<BasicWeaponCard>()
			.FirstOrDefault(w => w.transform.childCount > 0 && w.transform.GetChild(0).gameObject.activeInHierarchy && w.transform.GetChild(0).position.y > -4f);
		return c != null ? c.transform.GetChild(0).gameObject : null;
	}
	#endregion
}
