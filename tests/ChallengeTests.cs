using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Challenge set 1 from the menu's challenge button: the level selector, a level's help window, its
/// enemies, stars and the next level; the level-1 hand tutorial; the boss levels.</summary>
public class ChallengeTests : HostTest
{
	#region jobs
	[Fact]
	public void AnOpenLevelIsPlayedToItsStarsAndItsContinueLoadsTheNextLevel()
	{
		TutorialAlreadySeen();
		Assert.Contains("scene: loading", Run("tap challenge", "wait 1", "tap levelTile1", "wait 1"));
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL, Run("tap 640 360", "wait 1"));

		// First play: the help window, time stopped, the level's weapons lit, its health.
		GameObject help = host.FindActive("helpwindow(Clone)");
		Assert.NotNull(help);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, host.FindActive("pistolicon").GetComponent<Image>().color.a);
		Assert.True(host.FindActive("bazookaicon").GetComponent<Image>().color.a < 1f);
		Assert.Equal("100", host.FindActive("helphealth").GetComponent<Text>().text);
		Run("tap beginbtn");
		Assert.Equal(1f, Time.timeScale);
		Run("wait 0.1");
		Assert.Null(host.FindActive("helpwindow(Clone)"));

		// The enemies stand where ChallangeModeData puts them (they have walked a few frames since).
		int[] x = ChallangeModeData.CHALLENGE_1.LEVEL1.enemyPositions;
		int[] y = ChallangeModeData.CHALLENGE_1.LEVEL1.enemyPositionsY;
		Game game = Find<Game>();
		Vector2[] expected = x.Select((col, i) => new Vector2(Utility.convertEnemyGridPosXToProperPosition(col, "enemy", EnumData.WAVE_DIR.RIGHT),
			game.getLaneByLaneNo(y[i] + 1).GetWorldYCoord())).OrderBy(v => v.y).ThenBy(v => v.x).ToArray();
		Vector2[] placed = Models().Select(m => (Vector2)m.position).OrderBy(v => v.y).ThenBy(v => v.x).ToArray();
		Assert.Equal(expected.Length, placed.Length);
		for (int i = 0; i < expected.Length; i++) {
			Assert.Equal(expected[i].y, placed[i].y, 2);
			Assert.InRange(expected[i].x - placed[i].x, 0f, 0.5f);
		}

		// The help button opens the window again, which stops time until it is closed.
		Run("tap helpbutton(Clone)");
		Assert.NotNull(host.FindActive("helpwindow(Clone)"));
		Assert.Equal(0f, Time.timeScale);
		Run("tap beginbtn");
		Assert.Equal(1f, Time.timeScale);

		Assert.True(PlayUntil(() => host.FindActive("levelcompletemenu001") != null, 60f));
		Assert.Equal(3, PlayerPrefs.GetInt("C_level1Stars"));
		Assert.Equal("false", PlayerPrefs.GetString("C_level2Locked"));
		Assert.Equal(1, PlayerPrefs.GetInt(Constants.C_ACHIEVEMENTS.PP_CHAL_COUNT));
		Assert.Equal(3, new[] { "star1", "star2", "star3" }.Count(s => host.FindActive(s) != null));

		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL, Run("tap continuebtn", "wait 1"));
		Assert.Equal(2, Utility.getDataSave().getActiveLevelNo());
		Assert.NotNull(host.FindActive("helpwindow(Clone)"));
	}

	[Fact]
	public void LevelOnesFirstPlayTeachesMovingTheCoinTheWeaponsTheMonsterAndTheAmmoThenItsWaveComes()
	{
		Run("wait 2", "tap challenge", "wait 1", "tap levelTile1", "wait 1", "tap 640 360", "wait 1", "tap beginbtn", "wait 0.5");
		Assert.Equal("SWIPE  UP", HandText());
		Run("swipe up", "wait 1");
		Assert.Equal("Swipe  Down", HandText());
		Run("swipe down", "wait 1");
		Assert.Equal("Long  Swipe  UP ", HandText());
		Run("swipe up 600", "wait 1");
		Assert.Equal("Long  Swipe  DOWN ", HandText());
		Run("swipe down 600", "wait 0.2");
		Assert.Equal("GREAT!", HandText());
		Assert.Empty(Models());

		Run("wait 5");
		Assert.Equal("TAP  ON  THE  COIN", HandText());
		Run("tap coin(Clone)", "wait 3");
		Assert.Equal("SWIPE LEFT/RIGHT  TO  SWITCH  WEAPONS", HandText());
		Run("swipe left", "wait 1", "swipe right", "wait 1.4");
		Assert.Equal("ACTIVATING  WEAPONS", HandText());
		Run("wait 1");
		Assert.Equal("Tap  anywhere  to  shoot  bullets.", HandText());
		Assert.Equal("TutMonster", Find<AbstractEnemy>().name);

		Assert.True(PlayUntil(() => host.FindActive("ammocardl1001") != null, 10f));
		Run("wait 0.2");
		Assert.Equal("TAP  TO  COLLECT  AMMO", HandText());
		Assert.NotEqual("true", PlayerPrefs.GetString("swipetutshown"));
		Run("tap ammocardl1001", "wait 2");
		Assert.Equal("true", PlayerPrefs.GetString("swipetutshown"));
		Assert.Equal(ChallangeModeData.CHALLENGE_1.LEVEL1.enemyPositions.Length, Models().Count(m => m.parent.name.StartsWith("skeletonWave")));
	}

	[Fact]
	public void TheLevel10BossSwaysStrikesWithItsBoltLosesItsBarToHitsAndItsDeathCompletesTheLevel()
	{
		OpenLevels(10);
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL, Run("tap challenge", "wait 1", "tap levelTile10", "wait 1"));
		Run("tap beginbtn", "wait 0.5");
		Transform boss = Models().Single(m => m.parent.name == Constants.C_ENEMY.NAMES.BOSS_L10);
		Assert.Equal("BOSS  LEVEL", host.FindActive("levelno").GetComponent<Text>().text);
		Image bar = GameObject.FindGameObjectWithTag("bosshealthbar").GetComponent<Image>();
		Assert.Equal(1f, bar.fillAmount);
		float y0 = boss.position.y;
		Run("wait 2");
		Assert.NotEqual(y0, boss.position.y);

		// The bolt comes down where the player stood when the attack began (10 to 15 s in, then 1 s).
		HealthManager health = GameObject.FindGameObjectWithTag("Player").GetComponent<HealthManager>();
		int before = health.health;
		Transform pool = PoolManager.Pools["pooleffects"].transform;
		for (int i = 0; i < 60 && pool.Find("bossl10_bolt001") == null; i++) {
			Run("wait 0.25");
		}
		Transform bolt = pool.Find("bossl10_bolt001");
		Assert.NotNull(bolt);
		Run("wait 0.2");
		Assert.True(health.health <= before - Constants.C_ENEMY.ATTACKPWR.FIREBALL_BIG);

		Assert.True(PlayUntil(() => bar.fillAmount < 0.9f, 15f, boss: true));
		Assert.True(PlayUntil(() => host.FindActive("levelcompletemenu001") != null, 90f, boss: true));
		Assert.Null(GameObject.Find(Constants.C_ENEMY.NAMES.BOSS_L10));
		Assert.Equal(3, PlayerPrefs.GetInt("C_level10Stars"));
		Assert.Equal("false", PlayerPrefs.GetString("C_level11Locked"));
	}
	#endregion

	#region rules
	[Fact]
	public void TheSelectorShowsLocksAndStarsAndALockedLevelStartsNothing()
	{
		Run("wait 2");
		PlayerPrefs.SetInt("C_level1Stars", 2);
		Run("tap challenge", "wait 1");
		Transform tile1 = host.FindActive("levelTile1").transform.GetChild(0);
		Assert.Equal(2, Shown(tile1).Count(c => c.name == "star(Clone)"));
		Assert.Equal(1, Shown(tile1).Count(c => c.name == "emptystar(Clone)"));
		Assert.DoesNotContain(Shown(tile1), c => c.name == "lock(Clone)");
		Transform tile2 = host.FindActive("levelTile2").transform.GetChild(0);
		Assert.Contains(Shown(tile2), c => c.name == "lock(Clone)");

		Assert.DoesNotContain("scene:", Run("tap levelTile2", "wait 2"));
		Assert.Equal(SceneBuilder.LEVEL_SELECTOR, Application.loadedLevelName);
	}

	// Level 41 sends a bat: it flies to a sheep and carries it off, and the level won gives 2 stars.
	[Fact]
	public void ABatTakesASheepAndTheLevelWonGivesTwoStars()
	{
		OpenLevels(41);
		// Unlimited ammo, as a player would take for this level.
		BuyAndSetUnlimitedAmmo();
		Run("tap challenge", "wait 1", "tap levelTile41", "wait 1", "tap 640 360", "wait 1", "tap beginbtn");
		Assert.Equal(Constants.C_GAME_CONSTANTS.TOTAL_SHEEPS, UnityEngine.Object.FindObjectsOfType<Sheep>().Length);
		Assert.True(PlayUntil(() => host.FindActive("levelcompletemenu001") != null, 120f));
		Assert.Equal(Constants.C_GAME_CONSTANTS.TOTAL_SHEEPS - 1, UnityEngine.Object.FindObjectsOfType<Sheep>().Length);
		Assert.Equal(2, PlayerPrefs.GetInt("C_level41Stars"));
		Assert.NotNull(host.FindActive("chaboom001"));
		Assert.NotNull(host.FindActive("star2"));
		Assert.Null(host.FindActive("star3"));
	}

	// Levels 53 and 54 place every enemy they list: each has a lane as well as a column.
	[Fact]
	public void EveryEnemyOfLevels53And54IsPlaced()
	{
		foreach (int level in new[] { 53, 54 }) {
			OpenLevels(level);
			Run("tap challenge", "wait 1", "tap levelTile" + level, "wait 1", "tap 640 360", "wait 1", "tap beginbtn", "wait 0.1");
			Assert.Equal(Find<Game>().getChallengeEnemyPosX().Length, Models().Length);
		}
	}

	[Fact]
	public void AnEnemyCrossingShowsTheFailedMenuAndRestartsIn2SecondsUnlessCancelled()
	{
		TutorialAlreadySeen();
		Run("tap challenge", "wait 1", "tap levelTile1", "wait 1", "tap 640 360", "wait 1", "tap beginbtn");
		Assert.True(WaitFor(() => host.FindActive("gameovermenucha001") != null, 90f));
		Run("wait 0.5");
		Assert.StartsWith("Restarting in", host.FindActive("restartingin").GetComponent<Text>().text);
		Assert.Contains("scene: " + Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL, Run("wait 2"));

		// The level again (it is still the first play of it), then the restart cancelled.
		Run("wait 1", "tap beginbtn");
		Assert.True(WaitFor(() => host.FindActive("gameovermenucha001") != null, 90f));
		Run("tap cancelrestartbtn");
		Assert.DoesNotContain("scene:", Run("wait 4"));
		Assert.NotNull(host.FindActive("gameovermenucha001"));
	}
	#endregion

	#region helpers
	/// <summary>A second start after the level-1 tutorial was done with swipes.</summary>
	void TutorialAlreadySeen()
	{
		Run("wait 2");
		PlayerPrefs.SetString("swipetutshown", "true");
		Restart();
		Run("wait 2");
	}

	/// <summary>A second start with the levels up to n done (n open, n+1 locked).</summary>
	void OpenLevels(int n)
	{
		Run("wait 2");
		for (int i = 2; i <= n; i++) {
			PlayerPrefs.SetString("C_level" + i + "Locked", "false");
		}
		PlayerPrefs.SetInt(Constants.C_ACHIEVEMENTS.PP_CHAL_COUNT, n - 1);
		PlayerPrefs.SetString("swipetutshown", "true");
		Restart();
		Run("wait 2");
	}

	string HandText()
	{
		GameObject text = host.FindActive("handtext");
		return text != null ? text.GetComponent<Text>().text : null;
	}

	/// <summary>The models of the enemies in play (each the first child of its enemy object).</summary>
	static Transform[] Models()
	{
		return UnityEngine.Object.FindObjectsOfType<AbstractEnemy>().Where(e => e.transform.childCount > 0)
			.Select(e => e.transform.GetChild(0)).Where(m => m.gameObject.activeInHierarchy).ToArray();
	}

	/// <summary>The active children.</summary>
	static Transform[] Shown(Transform t)
	{
		return Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).ToArray();
	}

	bool WaitFor(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.5f) {
			Run("wait 0.5");
		}
		return done();
	}

	/// <summary>Plays as a player would: out of ammo, a swipe to the next weapon; else to the lane of the
	/// nearest enemy on screen (or of the boss) and a tap to shoot; until done or the time is up.</summary>
	bool PlayUntil(Func<bool> done, float seconds, bool boss = false)
	{
		for (float t = 0; t < seconds && !done(); t += 0.3f) {
			GameObject p = GameObject.FindGameObjectWithTag("Player");
			ShootableWeapon weapon = p != null ? p.GetComponent<player>().getCurrentShootWeapon() : null;
			Transform target = Models().Where(m => m.position.x < 8.5f)
				.OrderBy(m => boss && m.parent.name.StartsWith("boss") ? 0 : 1).ThenBy(m => m.position.x).FirstOrDefault();
			if (weapon != null && weapon.getAmmoCount() <= 0) {
				Run("swipe right");
			} else if (p != null && target != null) {
				float dy = target.position.y + 0.5f - p.transform.position.y;
				Run(dy > 0.4f ? "swipe up" : dy < -0.4f ? "swipe down" : "tap 900 400");
			}
			Run("wait 0.3");
		}
		return done();
	}
	#endregion
}
