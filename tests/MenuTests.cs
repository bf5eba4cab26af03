using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Constants;

/// <summary>Achievements, store, settings, spin wheel, weapons, leaderboard, guest, Facebook, push,
/// banners and messages, from the menu through the screens and the survival runs.</summary>
public class MenuTests : HostTest
{
	// An achievement reached in play shows its banner, then shows as done on the Achievements screen.
	[Fact]
	public void AnAchievementReachedInPlayShowsItsBannerAndIsDoneOnTheScreen()
	{
		SecondStart();
		// One coin short of the 5000 coins achievement: the first coin of the run reaches it.
		EarnCoins(4999);
		StartSurvival();
		Assert.True(Play(() => PlayerPrefs.GetString(C_ACHIEVEMENTS.A_collect_5000coins) == "true", 40f));
		Assert.Equal(C_ACHIEVEMENTS.S_A_COLLECT_5000COINS.text, Shown("achievementtext"));
		Run("wait 2.5");
		Assert.Null(host.FindActive("achievementtext"));

		Run("key escape", "tap home", "wait 1", "tap achievements", "wait 1");
		Assert.Equal(Color.green, host.FindActive("ach_collect_5000coins").GetComponent<Text>().color);
		Assert.NotEqual(Color.green, host.FindActive("ach_collect_10000coins").GetComponent<Text>().color);
		Assert.Equal("1", Shown("achievementsdonevalue"));
		// A tap shows the description for a while.
		Run("tap ach_collect_5000coins");
		Assert.Equal(1f, host.FindActive("ach_collect_5000coinsdescription").GetComponent<Text>().color.a);
	}

	// The kill, wave and run-coin achievements whose notifications once missed their handlers on Game: each
	// counter reaching its threshold in play shows its own banner.
	[Fact]
	public void KillWaveAndRunCoinAchievementsShowTheirBannersInPlay()
	{
		// Rocket kills from earlier starts count: one short of the achievement before this start.
		Run("wait 2");
		PlayerPrefs.SetInt(C_ACHIEVEMENTS.PP_ROCKET_KILLS, C_ACHIEVEMENTS.V_A_ROCKET_KILLS_1 - 1);
		SecondStart();
		StartSurvival();
		DataSave ds = Utility.getDataSave();
		var reached = new (Action count, string text)[] {
			(() => { for (int i = 0; i < C_ACHIEVEMENTS.V_A_KILL_REQD_1; i++) ds.incrementTotalEnemiesKilled(); }, C_ACHIEVEMENTS.S_A_KILL_100_ENEMIES.text),
			(() => { for (int i = C_ACHIEVEMENTS.V_A_KILL_REQD_1; i < C_ACHIEVEMENTS.V_A_SERIOUSLY_KILL; i++) ds.incrementTotalEnemiesKilled(); }, C_ACHIEVEMENTS.S_A_KILL_5000_ENEMIES.text),
			(() => { for (int i = 0; i < C_ACHIEVEMENTS.V_A_SURVIVE_REQD10; i++) ds.setWavesSurvived(1); }, C_ACHIEVEMENTS.S_A_SURVIVE_10WAVES.text),
			(() => { for (int i = 0; i < C_ACHIEVEMENTS.V_A_SURVIVE_REQD_NO_HIT; i++) ds.incWavesSurvivedNoHit(1); }, C_ACHIEVEMENTS.S_A_10_WAVES_WO_HIT.text),
			(() => ds.incNoOfCoinsCollected(C_ACHIEVEMENTS.V_A_COLLECT_REQD_COINS1000), C_ACHIEVEMENTS.S_A_COLLECT_LOCAL_1000COINS.text),
			(() => ds.incNoOfEnemyKilledWithRocket(1), C_ACHIEVEMENTS.S_A_KILL_100_ROCKET.text),
		};
		foreach (var r in reached) {
			r.count();
			Run("wait 0.2");
			Assert.Equal(r.text, Shown("achievementtext"));
			Run("wait 2.5");
		}
	}

	// The unlimited-ammo setting, once bought and set, is still on after a restart.
	[Fact]
	public void UnlimitedAmmoSetStaysOnAfterARestart()
	{
		SecondStart();
		BuyAndSetUnlimitedAmmo();
		Restart();
		Run("wait 2");
		Assert.Equal("true", Utility.getDataSave().isUnlimitedAmmoOn());
	}

	// A coin purchase takes its price off the gold balance and the label, saves the unlock and the
	// consumable, and says so; the in-game store does the same from play.
	[Fact]
	public void StoreAndInGameStoreCoinPurchasesTakeTheCoinsAndSaveTheUnlock()
	{
		SecondStart();
		EarnCoins(1500);
		Run("tap store", "wait 1");
		Assert.Equal("1500", Shown("storecoinsvalue"));
		Run("tap " + C_UNLOCKS.CCC_COIN_M5X, "wait 1");
		Assert.Equal("Purchase successful.", Shown("message"));
		Assert.Equal(500m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal("500", Shown("storecoinsvalue"));
		Assert.Equal("true", PlayerPrefs.GetString(C_UNLOCKS.UU_COIN_MULTIPLIER5X));
		Assert.Equal(5, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR));
		Run("tap ok", "key escape", "wait 1");

		StartSurvival();
		Run("tap ingamestorebtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("500", Shown("ingamestorecoins"));
		Run("tap " + C_UNLOCKS.CCC_SPRINT, "wait 1");
		Assert.Equal("Purchase successful.", Shown("message"));
		Assert.Equal(0m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal("0", Shown("ingamestorecoins"));
		Assert.Equal(20, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_SPEED_ON_FOR));
		Run("tap ok", "tap closestore", "wait 1");
		Assert.Null(host.FindActive("ingamestore"));
		Assert.Equal(1f, Time.timeScale);
	}

	// Store rules: too few coins says so, takes nothing, and the list is usable again once the box is closed;
	// an item for money answers unpaid, in the store and in the "more coins" box of play (which then ends the
	// run).
	[Fact]
	public void TooFewCoinsAndAMoneyItemUnpaidBuyNothing()
	{
		SecondStart();
		EarnCoins(100);
		Run("tap store", "wait 1", "tap " + C_UNLOCKS.CCC_COIN_M5X, "wait 1");
		Assert.Equal("Not Enough Coins", Shown("message"));
		CanvasGroup list = GameObject.FindGameObjectWithTag("storeitemlist").GetComponent<CanvasGroup>();
		Assert.False(list.interactable);
		Run("tap ok", "wait 1");
		Assert.True(list.interactable);
		Assert.Equal(100m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal("false", PlayerPrefs.GetString(C_UNLOCKS.UU_COIN_MULTIPLIER5X));

		Run("tap removeads", "wait 1");
		Assert.Equal("Purchase Unsuccessful.", Shown("message"));
		Assert.Equal("false", PlayerPrefs.GetString(C_UNLOCKS.UU_REMOVEADS));
		Run("tap ok", "key escape", "wait 1");

		StartSurvival();
		Run("tap morecoinsbtn", "tap morecoinsyes", "wait 1");
		Assert.Equal("Purchase Unsuccessful.", Shown("message"));
		Assert.Equal(100m, Unibiller.GetCurrencyBalance("gold"));
		Assert.NotNull(host.FindActive("gameovermenu001"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Utility.getDataSave().isWaitingForCoins_DIRECT());
	}

	// A setting is usable once unlocked, saved on leaving and used in the next run; sound and music off
	// are applied on the screens of the next start.
	[Fact]
	public void SettingsAreUsableWhenUnlockedSavedOnLeavingAndUsedInTheNextRun()
	{
		SecondStart();
		Run("tap settings", "wait 1");
		Assert.False(host.FindActive(C_SETTINGS.SPEED).GetComponent<Toggle>().interactable);
		Run("key escape", "wait 1");
		EarnCoins(500);
		Run("tap store", "wait 1", "tap " + C_UNLOCKS.CCC_SPRINT, "wait 1", "tap ok", "key escape", "wait 1");
		Run("tap settings", "wait 1", "tap " + C_SETTINGS.SPEED, "tap " + C_SETTINGS.TIPS, "key escape", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString(C_SETTINGS.speed));
		Assert.Equal("false", PlayerPrefs.GetString(C_SETTINGS.tips));
		Run("tap soundtoggle", "tap musictoggle");

		Restart();
		Run("wait 2");
		Assert.True(SoundManager.muted);
		Assert.True(MasterAudio.playlistsPaused);
		Assert.True(GameObject.FindGameObjectWithTag("musictoggle").GetComponent<Image>().enabled);
		Assert.Equal("false", Utility.getDataSave().isTipsOn());
		// The speed-up is on: the run spends one of the 20 bought.
		StartSurvival();
		Assert.Equal(19, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_SPEED_ON_FOR));
	}

	// A spin card collected in survival adds a spin; on the wheel a swipe spins it, the segment under the
	// needle pays its prize, and with no spins left it says so.
	[Fact]
	public void ASpinCardFromSurvivalSpinsTheWheelAndThePrizeLandsInTheGoldBalance()
	{
		SecondStart();
		StartSurvival();
		GameObject card = null;
		for (int run = 0; run < 8 && card == null; run++) {
			WaitFor(() => (card = GameObject.FindGameObjectWithTag("spincard")) != null || host.FindActive("gameovermenu001") != null, 60f);
			if (card == null) {
				Run("tap restart", "wait 1");
			}
		}
		Assert.NotNull(card);
		Run("tap " + card.name);
		Assert.Equal(1, Utility.getDataSave().getSpinCardsCount());

		Run("key escape", "tap home", "wait 1", "tap spinwheel", "wait 1");
		Assert.Equal("1", Shown("spincount"));
		Run("swipe right 200");
		Assert.Equal("0", Shown("spincount"));
		Assert.True(Find<spinwheel>().GetComponent<Rigidbody2D>().angularVelocity > 600f);
		Run("wait 15");
		Assert.Equal(1, Utility.getDataSave().getPrizesWonInSpinCards());
		// The prize of the segment under the needle: coins (in both ledgers) or the 5x multiplier.
		Vector3 tip = Find<spinneedle>().transform.position;
		string under = Find<spinwheel>().transform.Cast<Transform>().OrderBy(s => Vector3.Distance(s.position, tip)).First().name;
		int gold = (int)Unibiller.GetCurrencyBalance("gold");
		Assert.Equal(under == "coinmultiplier" ? 0 : int.Parse(under.Replace("coins", string.Empty)), gold);
		Assert.Equal(under == "coinmultiplier" ? 5 : 0, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR));
		Assert.Equal(gold, PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT));
		Assert.Equal("0 spin cards left", Shown("message"));
		Run("tap ok", "key escape", "wait 1");
		Assert.Equal(gold.ToString(), Shown("coinsvalue"));
	}

	// A tap on a weapon shows its preview; the secret bazooka says "Locked" until it is bought (paid here
	// by the test's own call).
	[Fact]
	public void WeaponsScreenShowsThePreviewAndTheBazookaIsLockedUntilBought()
	{
		SecondStart();
		Run("tap weapons", "wait 1", "tap pistolbig");
		Assert.NotNull(host.FindActive("pistolbig(Clone)"));
		Run("tap chaingunbig");
		Assert.NotNull(host.FindActive("chaingunbig(Clone)"));
		Assert.Null(host.FindActive("pistolbig(Clone)"));
		Run("tap bazookabig");
		Assert.Equal("Locked", Shown("message"));
		Assert.Null(host.FindActive("bazookabig(Clone)"));
		Run("tap ok", "key escape", "wait 1");

		Unibiller.answerPaid = true;
		Run("tap store", "wait 1", "tap secretweaponandcheats", "wait 1", "tap ok", "key escape", "wait 1");
		Run("tap weapons", "wait 1", "tap bazookabig");
		Assert.NotNull(host.FindActive("bazookabig(Clone)"));
	}

	// The score of a run is sent and ranked best first on its mode's tab, in the next start too; an empty board
	// says so.
	[Fact]
	public void LeaderboardRanksTheScoreSentAfterARunPerTab()
	{
		SecondStart();
		// Another player's best on the server.
		new com.shephertz.app42.paas.sdk.csharp.ServiceAPI("key", "secret").BuildScoreBoardService()
			.SaveUserScore(C_SOCIAL.APP42_GAME_NAME_SURVIVAL, "rival", 1, new ScoreSavedCallback());
		StartSurvival();
		Assert.True(Play(() => host.FindActive("gameovermenu001") != null, 90f));
		int best = PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE");
		Assert.True(best > 1);

		Restart();
		Run("wait 2", "tap leaderboard", "wait 1");
		Assert.Equal(PlayerPrefs.GetString("USERNAME"), RowText(1, 1));
		Assert.Equal(best.ToString(), RowText(1, 2));
		Assert.Equal("rival", RowText(2, 1));
		Assert.Null(host.FindActive("row3"));

		Run("tap hardcoreleaderboardbtn", "wait 1");
		Assert.Equal("No records found.", Shown("message"));
		Assert.Null(host.FindActive("row1"));
		Assert.Equal(0f, Time.timeScale);
		Run("tap ok");
		Assert.Equal(1f, Time.timeScale);
		Run("tap survivalleaderboardbtn", "wait 1");
		Assert.Equal(best.ToString(), RowText(1, 2));
	}

	// Leaderboard rule: offline, a run's best is saved but not sent.
	[Fact]
	public void OfflineARunsBestIsNotSent()
	{
		SecondStart();
		Application.internetReachability = NetworkReachability.NotReachable;
		Run("wait 1");
		StartSurvival();
		Assert.True(Play(() => host.FindActive("gameovermenu001") != null, 90f));
		Assert.True(PlayerPrefs.GetInt("GLOBAL_HIGH_SCORE") > 0);
		Run("tap home", "wait 1", "tap leaderboard", "wait 1");
		Assert.Equal("No records found.", Shown("message"));
	}

	// The guest is created on the server and named on the menu; push registers it with the device
	// token it saves.
	[Fact]
	public void TheGuestIsCreatedNamedAndSubscribedToPush()
	{
		Run("wait 2");
		string guest = PlayerPrefs.GetString("USERNAME");
		Assert.Equal(guest, Shown("guestname"));
		Assert.Equal("true", PlayerPrefs.GetString("GUESTCREATED"));
		Assert.NotEmpty(PlayerPrefs.GetString("PUSH_DEVICE_TOKEN"));
	}

	// Login goes on to the invite, which pays 50 coins per friend invited; a share from play logs in and
	// posts; logout clears the saved details.
	[Fact]
	public void FacebookLoginInvitesFriendsForCoinsSharesAndLogsOut()
	{
		SecondStart();
		Run("tap leaderboard", "wait 1", "tap ok");
		// The friends chosen in the request dialog.
		File.WriteAllLines(Path.Combine(dataDir, "fbfriends.txt"), new[] { "friend1", "friend2", "friend3" });
		Run("tap fblogin", "wait 1");
		Assert.Equal("Great, you got 150 coins.", Shown("message"));
		Assert.Equal(150m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal(FB.UserId, PlayerPrefs.GetString("D_FACEBOOK_USER_ID"));
		Run("tap ok", "tap fblogout", "wait 1");
		Assert.False(FB.IsLoggedIn);
		Assert.Equal(C_SOCIAL.FB_GARBAGE_VALUE, PlayerPrefs.GetString("D_FACEBOOK_USER_ID"));

		Run("key escape", "wait 1");
		StartSurvival();
		Run("tap fbshare", "wait 1");
		Assert.True(FB.IsLoggedIn);
		Assert.True(Utility.getDataSave().isPlayerTryingToShare());
	}

	// The menu and the game over show a banner, none once "remove ads" is bought (paid here by the test's
	// own call).
	[Fact]
	public void BannersShowUntilAdsAreRemoved()
	{
		SecondStart();
		Assert.Equal(1, RevMobBanner.showingCount);
		StartSurvival();
		Assert.Equal(0, RevMobBanner.showingCount);
		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 60f));
		Assert.Equal(1, RevMobBanner.showingCount);
		Run("tap home", "wait 1");

		Unibiller.answerPaid = true;
		Run("tap store", "wait 1", "tap removeads", "wait 1");
		Assert.Equal("Purchase successful.", Shown("message"));
		Run("tap ok", "key escape", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString(C_UNLOCKS.UU_REMOVEADS));
		Assert.Equal(0, RevMobBanner.showingCount);
		StartSurvival();
		Assert.True(WaitFor(() => host.FindActive("gameovermenu001") != null, 60f));
		Assert.Equal(0, RevMobBanner.showingCount);
	}

	// A message box shows its text and its button closes it (one at a time: a second call while one is
	// up shows none); a weapon card picked up in play shows its quick tip when tips are on, and none when off.
	[Fact]
	public void MessageBoxesCloseAndQuickTipsShowOnlyWhenTipsAreOn()
	{
		SecondStart();
		Run("tap weapons", "wait 1", "tap bazookabig", "tap bazookabig");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<emergencymsg>());
		Assert.Equal("Locked", Shown("message"));
		Run("tap ok", "wait 1");
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<emergencymsg>());
		Run("key escape", "wait 1");

		StartSurvival();
		string weapon = CollectWeaponCard();
		Assert.Equal("New weapon: " + weapon, Shown("quicktiptext"));

		Run("key escape", "tap home", "wait 1", "tap settings", "wait 1", "tap " + C_SETTINGS.TIPS, "key escape", "wait 1");
		StartSurvival();
		CollectWeaponCard();
		Assert.Null(host.FindActive("quicktiptext"));
	}

	#region helpers
	// An empty spot on the right of the screen: a tap there fires.
	const string FIRE = "tap 1200 700";

	/// <summary>A second start of the game (after a first that made the save), with the survival tutorial done.</summary>
	void SecondStart()
	{
		Run("wait 2");
		PlayerPrefs.SetString("GLOBAL_TUTORIAL_SURVIVAL", "false");
		Restart();
		Run("wait 2");
	}

	/// <summary>From the menu: survival, the first location, the loading screen's tap.</summary>
	void StartSurvival()
	{
		Run("tap survival", "wait 1", "tap " + C_LOCATION_SELECTOR_SURVIVAL.locationArr[0], "wait 1", "tap 640 360", "wait 1");
		Assert.Equal(C_SCENE_NAMES.InfiniteMode, Application.loadedLevelName);
	}

	/// <summary>Coins as the game adds them (both ledgers: the saved count and the gold balance).</summary>
	static void EarnCoins(int coins)
	{
		Utility.getDataSave().incAndSaveCoins(coins);
	}

	string Shown(string name)
	{
		GameObject g = host.FindActive(name);
		Assert.True(g != null, name + " is not shown");
		return g.GetComponent<Text>().text;
	}

	string RowText(int row, int child)
	{
		GameObject g = host.FindActive("row" + row);
		Assert.True(g != null, "row" + row + " is not shown");
		return g.transform.GetChild(child).GetComponent<Text>().text;
	}

	/// <summary>Frames until the condition holds (checked every 0.5 s), at most the given seconds.</summary>
	bool WaitFor(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds; t += 0.5f) {
			if (condition()) {
				return true;
			}
			host.Wait(0.5f);
		}
		return condition();
	}

	/// <summary>Plays (again after each game over) until a weapon card falls into sight, and taps it; returns the
	/// weapon's name.</summary>
	string CollectWeaponCard()
	{
		Transform card = null;
		for (int run = 0; run < 8 && card == null; run++) {
			Play(() => (card = UnityEngine.Object.FindObjectsOfType<BasicWeaponCard>().Where(c => c.transform.childCount > 0)
				.Select(c => c.transform.GetChild(0)).FirstOrDefault(c => Mathf.Abs(c.position.y) < 4.5f)) != null
				|| host.FindActive("gameovermenu001") != null, 120f);
			if (card == null) {
				Run("tap restart", "wait 1");
			}
		}
		Assert.NotNull(card);
		string name = card.name.Replace("card(Clone)", string.Empty);
		Run("tap " + card.name);
		return name;
	}

	/// <summary>Plays survival until the condition holds: moves to the lane of the nearest enemy and fires.</summary>
	bool Play(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds; t += 0.3f) {
			if (condition()) {
				return true;
			}
			GameObject enemy = GameObject.FindGameObjectsWithTag("enemy").OrderBy(e => e.transform.position.x).FirstOrDefault();
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			if (enemy != null && player != null) {
				float dy = enemy.transform.position.y - player.transform.GetChild(0).position.y;
				if (Mathf.Abs(dy) > 0.6f) {
					Run(dy > 0 ? "swipe up 100" : "swipe down 100");
				}
			}
			Run(FIRE, "wait 0.3");
		}
		return condition();
	}
	#endregion
}
