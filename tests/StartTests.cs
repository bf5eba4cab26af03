/*
 * Start-up tests: the first start writes save defaults and a guest name, a second start on the
 * same folder keeps them, menu buttons reach their screens and back, and a mode passes through
 * loading.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : HostTest
{
	[Fact]
	public void FirstStartInitialisesTheSaveAndASecondStartKeepsItAndCountsThePlay()
	{
		// Run returns the host's output, in which the asserts look for the scene reached.
		Assert.Contains("scene: Menu", Run("wait 2"));
		Assert.Equal("false", PlayerPrefs.GetString("C_level1Locked"));
		Assert.Equal("true", PlayerPrefs.GetString("C_level2Locked"));
		string guest = PlayerPrefs.GetString("USERNAME");
		Assert.StartsWith("Guest-", guest);
		// Fourteen characters: the six of "Guest-" plus eight more.
		Assert.Equal(14, guest.Length);
		int played = PlayerPrefs.GetInt("TOTAL_TIMES_PLAYED");

		// Gold put only into the balance must still appear in the menu's coin label after the
		// restart.
		Unibiller.CreditBalance("gold", 1234);
		Restart();
		Run("wait 2");
		Assert.Equal(guest, PlayerPrefs.GetString("USERNAME"));
		// Each start counts one play, so the second start adds exactly one.
		Assert.Equal(played + 1, PlayerPrefs.GetInt("TOTAL_TIMES_PLAYED"));
		Assert.Equal("1234", host.FindActive("coinsvalue").GetComponent<Text>().text);
	}

	[Fact]
	public void MenuButtonsReachTheirScreensAndBackReturnsThroughTheStack()
	{
		Run("wait 2");
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.SETTINGS, Run("tap settings", "wait 1"));
		Assert.Contains("scene: Menu", Run("key escape", "wait 1"));
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.STORE, Run("tap store", "wait 1"));
		Assert.Contains("scene: Menu", Run("tap backbtn", "wait 1"));
		foreach (var (button, scene) in new[] { ("weapons", Constants.C_SCENE_NAMES.WEAPONS),
				("achievements", Constants.C_SCENE_NAMES.ACHIEVEMENT_CENTER), ("leaderboard", Constants.C_SCENE_NAMES.LeaderBoard) }) {
			Assert.Contains("scene: " + scene, Run("tap " + button, "wait 1"));
			Assert.Contains("scene: Menu", Run("key escape", "wait 1"));
		}
		// Escape on the menu itself, with no screen to go back to, quits the host.
		Run("key escape", "wait 1");
		Assert.True(host.Quit);
	}

	[Fact]
	public void AGameModeGoesThroughTheLoadingScreensTipsToItsScene()
	{
		Run("wait 2");
		Assert.Contains("scene: loading", Run("tap hardcore", "wait 1"));
		transitionscene screen = Find<transitionscene>();
		// Children 1 to 4 of the tips object must each hold a tip.
		for (int i = 1; i <= 4; i++) {
			Assert.False(string.IsNullOrEmpty(screen.tips.transform.GetChild(i).GetComponent<Text>().text));
		}
		Assert.False(string.IsNullOrEmpty(screen.controls.GetComponent<Text>().text));
		// A tap mid-screen leaves the loading screen for the mode's scene.
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.HARCORE, Run("tap 640 360", "wait 1"));
	}
}
