using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Constants;

/// <summary>Jobs 18-28: achievements, store, settings, spin wheel, weapons, leaderboard, guest, Facebook, push,
/// banners and messages, through the host's screens.</summary>
public class MenuTests : HostTest
{
	string TextOf(string name)
	{
		GameObject g = host.FindActive(name);
		Assert.True(g != null, "no active " + name);
		return g.GetComponent<Text>().text;
	}

	/// <summary>Coins as the game adds them (both ledgers: the saved count and the gold balance).</summary>
	static void EarnCoins(int coins)
	{
		Utility.getDataSave().incAndSaveCoins(coins);
	}

	// Job 19: a coin purchase takes its price off the gold balance and the label, saves the unlock and the
	// consumable, and says so.
	[Fact]
	public void StoreCoinPurchaseTakesTheCoinsAndSavesTheUnlock()
	{
		Run("wait 2");
		EarnCoins(1200);
		Run("tap store", "wait 1");
		Assert.Equal("1200", TextOf("storecoinsvalue"));
		Run("tap " + C_UNLOCKS.CCC_SPRINT, "wait 1");
		Assert.Equal("Purchase successful.", TextOf("message"));
		Assert.Equal(700m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal("700", TextOf("storecoinsvalue"));
		Assert.Equal("true", PlayerPrefs.GetString(C_UNLOCKS.UU_SPRINT));
		Assert.Equal(20, PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_SPEED_ON_FOR));
		Run("tap ok", "wait 1");
		Assert.Null(host.FindActive("storeoknotogglemsgbox"));
	}

	// Job 19, rules: too few coins says so, takes nothing, and the list is usable again once the box is closed;
	// a money item answers unpaid.
	[Fact]
	public void StoreTooFewCoinsAndAMoneyItemUnpaidBuyNothing()
	{
		Run("wait 2");
		EarnCoins(100);
		Run("tap store", "wait 1", "tap " + C_UNLOCKS.CCC_COIN_M5X, "wait 1");
		Assert.Equal("Not Enough Coins", TextOf("message"));
		CanvasGroup list = GameObject.FindGameObjectWithTag("storeitemlist").GetComponent<CanvasGroup>();
		Assert.False(list.interactable);
		Run("tap ok", "wait 1");
		Assert.True(list.interactable);
		Assert.Equal(100m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal("false", PlayerPrefs.GetString(C_UNLOCKS.UU_COIN_MULTIPLIER5X));

		Run("tap removeads", "wait 1");
		Assert.Equal("Purchase Unsuccessful.", TextOf("message"));
		Assert.Equal("false", PlayerPrefs.GetString(C_UNLOCKS.UU_REMOVEADS));
		Assert.Equal(100m, Unibiller.GetCurrencyBalance("gold"));
	}

	// Job 20: a setting is usable once unlocked, saved on leaving and used in the next run; sound and music off
	// are applied on the screens of the next start.
	[Fact]
	public void SettingsAreUsableWhenUnlockedSavedOnLeavingAndUsedNextRun()
	{
		Run("wait 2", "tap settings", "wait 1");
		Assert.False(host.FindActive(C_SETTINGS.UNLIMITED_AMMO).GetComponent<Toggle>().interactable);
		Run("key escape", "wait 1");
		EarnCoins(10000);
		Run("tap store", "wait 1", "tap " + C_SETTINGS.UNLIMITED_AMMO, "wait 1", "tap ok", "key escape", "wait 1");
		Run("tap settings", "wait 1", "tap " + C_SETTINGS.UNLIMITED_AMMO, "tap " + C_SETTINGS.TIPS, "key escape", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString(C_SETTINGS.infiniteammo));
		Assert.Equal("false", PlayerPrefs.GetString(C_SETTINGS.tips));
		Run("tap soundtoggle", "tap musictoggle");

		Restart();
		Run("wait 2");
		Assert.Equal("true", Utility.getDataSave().isUnlimitedAmmoOn());
		Assert.Equal("false", Utility.getDataSave().isTipsOn());
		Assert.True(SoundManager.muted);
		Assert.True(MasterAudio.playlistsPaused);
		Assert.True(GameObject.FindGameObjectWithTag("musictoggle").GetComponent<Image>().enabled);
	}

	// Job 21: a swipe spins the wheel, the segment under the needle pays its prize, and with no spins left it
	// says so.
	[Fact]
	public void ASwipeSpinsTheWheelAndItsPrizeLandsInTheGoldBalance()
	{
		Run("wait 2");
		Utility.getDataSave().spinCardsIncDec(1);
		Run("tap spinwheel", "wait 1");
		Assert.Equal("1", TextOf("spincount"));
		Run("swipe right 200");
		Assert.Equal("0", TextOf("spincount"));
		Assert.True(Find<spinwheel>().GetComponent<Rigidbody2D>().angularVelocity > 600f);
		Run("wait 15");
		Assert.Equal(1, Utility.getDataSave().getPrizesWonInSpinCards());
		// The prize: coins (in both ledgers) or the 5x multiplier.
		int gold = (int)Unibiller.GetCurrencyBalance("gold");
		int multiplier = PlayerPrefs.GetInt(C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR);
		Assert.True(multiplier == 0 && (gold == 500 || gold == 1000 || gold == 10000) || multiplier == 5 && gold == 0);
		Assert.Equal(gold, PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT));
		Assert.Equal("0 spin cards left", TextOf("message"));
		Run("tap ok", "key escape", "wait 1");
		Assert.Equal(gold.ToString(), TextOf("coinsvalue"));
	}

	// Job 22: a tap on a weapon shows its preview; the secret bazooka is locked until bought.
	[Fact]
	public void WeaponsScreenShowsThePreviewAndTheBazookaIsLocked()
	{
		Run("wait 2", "tap weapons", "wait 1", "tap pistolbig");
		Assert.NotNull(host.FindActive("pistolbig(Clone)"));
		Run("tap chaingunbig");
		Assert.NotNull(host.FindActive("chaingunbig(Clone)"));
		Assert.Null(host.FindActive("pistolbig(Clone)"));
		Run("tap bazookabig");
		Assert.Equal("Locked", TextOf("message"));
		Assert.Null(host.FindActive("bazookabig(Clone)"));
	}

	// Job 23: the scores sent are ranked best first on their mode's tab; an empty board says so.
	[Fact]
	public void LeaderboardListsTheScoresSentBestFirstPerTab()
	{
		Run("wait 2");
		// Other players' best scores on the server, and this player's run.
		var board = new com.shephertz.app42.paas.sdk.csharp.ServiceAPI("k", "s").BuildScoreBoardService();
		board.SaveUserScore(C_SOCIAL.APP42_GAME_NAME_SURVIVAL, "rival", 500, new ScoreSavedCallback());
		Utility.getDataSave().setGameMode(C_GAME_CONSTANTS.MODES.INFINITE);
		Utility.getSocialManager().SavePlayerScore(800);
		Run("tap leaderboard", "wait 1");
		Assert.Equal(Utility.getDataSave().getPlayerGuestUserName(), host.FindActive("row1").transform.GetChild(1).GetComponent<Text>().text);
		Assert.Equal("800", host.FindActive("row1").transform.GetChild(2).GetComponent<Text>().text);
		Assert.Equal("rival", host.FindActive("row2").transform.GetChild(1).GetComponent<Text>().text);
		Assert.Null(host.FindActive("row3"));

		Run("tap hardcoreleaderboardbtn", "wait 1");
		Assert.Equal("No records found.", TextOf("message"));
		Assert.Null(host.FindActive("row1"));
		Run("tap ok");
		Assert.Equal(1f, Time.timeScale);
	}

	// Jobs 24 and 26: the guest is created on the server once and named on the menu; push registers it and
	// subscribes it to the channel.
	[Fact]
	public void GuestAccountIsCreatedAndSubscribedToPush()
	{
		Run("wait 2");
		string guest = PlayerPrefs.GetString("USERNAME");
		Assert.Equal(guest, TextOf("guestname"));
		Assert.Equal("true", PlayerPrefs.GetString("GUESTCREATED"));
		Assert.Equal(guest + " subscribed to channel androidpush", pushChannelSubCallback.response);
	}

	// Job 25: login goes on to the invite, which pays 50 coins per friend invited; logout clears the details.
	[Fact]
	public void FacebookLoginInvitesFriendsForCoinsAndLogoutClears()
	{
		Run("wait 2", "tap leaderboard", "wait 1", "tap ok");
		FB.Friends = new List<string> { "friend1", "friend2", "friend3" };
		Run("tap fblogin", "wait 1");
		Assert.Equal("Great, you got 150 coins.", TextOf("message"));
		Assert.Equal(150m, Unibiller.GetCurrencyBalance("gold"));
		Assert.Equal(FB.UserId, PlayerPrefs.GetString("D_FACEBOOK_USER_ID"));
		Run("tap ok", "tap fblogout", "wait 1");
		Assert.False(FB.IsLoggedIn);
		Assert.Equal(C_SOCIAL.FB_GARBAGE_VALUE, PlayerPrefs.GetString("D_FACEBOOK_USER_ID"));
	}

	// Job 27: the menu shows a banner, and none once "remove ads" is bought (paid here by the test itself).
	[Fact]
	public void BannerShowsOnTheMenuUntilAdsAreRemoved()
	{
		Run("wait 2");
		Assert.Equal(1, RevMobBanner.showingCount);
		Unibiller.answerPaid = true;
		Run("tap store", "wait 1", "tap removeads", "wait 1");
		Assert.Equal("Purchase successful.", TextOf("message"));
		Run("tap ok", "key escape", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString(C_UNLOCKS.UU_REMOVEADS));
		Assert.Equal(0, RevMobBanner.showingCount);
	}
}
