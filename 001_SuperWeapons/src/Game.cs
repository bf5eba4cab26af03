/*
 * Game session state and helpers for a Unity MonoBehaviour. It counts combos, toggles pause, and
 * shows ads that also pause play. It also applies weapon damage to the boss health bar, sends
 * game-over and party-completion checks to the current mode, and loads challenge-mode level data
 * into per-level monster counts and a total. Pause helpers share m_gamePaused, m_gameOver and the
 * countdown check, so they only pause during live play. setChallengeModeDataSet2 must run before
 * getChallengeWaveStrength returns a meaningful total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public partial class Game : MonoBehaviour {
	bool adRemoved=false;
	Transform hand;
	Transform handHelpText;
	Transform handArrow;
	bool coinTutDone=false;
	Transform handArrow2;

	bool monsterTutOver_b=false;

	/// <summary>
	/// Pre-increments, so the first call after resetCombo returns 1. The on-screen message is
	/// requested before the new count is returned.
	/// </summary>
	public int incrementComboCount()
	{
		currentComboCount++;
		
		showComboMessageOnScreen ();
		
		return currentComboCount;
	}
	public void showComboMessageOnScreen()
	{
		
	}
	public void showPlayer()
	{
		_player.SetActive (true);
	}
	public void showBannerAds()
	{
		revmobAds.Instance.showBannerAd ();
	}
	public void hideBannerAds()
	{
		revmobAds.Instance.hideBannerAd ();
	}
	/// <summary>
	/// Both branches set the "ads clicked" flag and pause the game. Only the branch where Unity Ads
	/// is initialized and ready shows an ad, hides the banner and increments the ad counter.
	/// Passing null to isReady and Show uses the default placement.
	/// </summary>
	public void showPlayerAds()
	{
		    Debug.LogError ("should show ads outer");
				if(Advertisement.isReady(null) && Advertisement.isInitialized){
					Debug.LogError ("should show ads");
					Utility.getDataSave().setShowAdsClickedTo(true);
					Advertisement.Show(null);
					Utility.getGame().pauseRunningGame();
				revmobAds.Instance.hideBannerAd();
				Utility.getDataSave().incAdsClicked();	
				}else{
					Utility.getDataSave().setShowAdsClickedTo(true);
					Utility.getGame().pauseRunningGame();
				}
			}
	/// <summary>
	/// Only CHALLENGE, INFINITE and HARCORE have a no-ammo game over. Any other mode, such as
	/// PARTY, makes this call do nothing.
	/// </summary>
	public void gameOverNoAmmo()
	{
		if(m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE){
			gameOverCha();
		}else if(m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE || m_mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE){
			gameOverNoAmmo_I_H();
		}
	}
	
	/// <summary>
	/// Returns the elapsed Duration of the vp_Timer handle, or 0 when no handle has been assigned
	/// yet.
	/// </summary>
	public float getGameTime()
	{
		if (gameTimehandle != null) {
			return gameTimehandle.Duration;
		}
		return 0;
	}
	public void resetCombo()
	{
		currentComboCount = 0;
	}
	
	public bool isGameOver()
	{
		return m_gameOver;
	}
	
	/// <summary>
	/// Toggles pause. It pauses only during live play: not paused, no countdown running, not game
	/// over. When already paused, the flag is cleared before resumeGame is called. During a
	/// countdown or after game over with no pause active, nothing happens.
	/// </summary>
	public void showPauseMenu()
	{
		if (!m_gamePaused && !isCountDownOn() && !m_gameOver) {
			pauseRunningGame ();
		}
		else if(m_gamePaused)
		{
			m_gamePaused = false;
			resumeGame();
		}
	}
	/// <summary>
	/// Same guard as showPauseMenu, but it never resumes, so repeated calls are harmless once
	/// paused.
	/// </summary>
	public void justPauseGame()
	{
		if (!m_gamePaused && !isCountDownOn() && !m_gameOver) {
			pauseRunningGame ();
		}
	}
	/// <summary>
	/// A finished game always counts as over. Otherwise PARTY mode asks OnePlayerParty, and every
	/// other mode asks twoPlayer. Both components are expected on the same GameObject as Game.
	/// </summary>
	public bool isPartyOver()
	{
		if(isGameOver())
		{
			return true;
		}
		
		if(m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
			return GetComponent<OnePlayerParty>().isPartyComplete();
		else
			return GetComponent<twoPlayer>().isPartyComplete();
		
	}
	
	/// <summary>
	/// Each hit removes power / bossTotalHealth from the bar's fill. For example, power 20 and
	/// total 400 remove 0.05 per hit, so from a full bar the 20th hit brings the fill to about 0.
	/// The boss is told to "setDead" once the fill is at or below 0.02, which covers float rounding
	/// just above zero. The bar is looked up by tag on every call.
	/// </summary>
	public void reduceBossHealth(GameObject g)
	{
		//decrease boss health
		int power = (Utility.getPlayer()).getCurrentShootWeapon ().getWeaponPower ();
		inf_enemybar = GameObject.FindGameObjectWithTag("bosshealthbar");
		Image _healthBar = inf_enemybar.GetComponent<Image>();
		if(_healthBar) 
		{
			_healthBar.fillAmount -= (float)power/(float)bossTotalHealth;
			Debug.Log(_healthBar.fillAmount);
			if (_healthBar.fillAmount <= 0.02f) 			
				   g.SendMessage ("setDead");			
		}
	}
	public int getBossHealth()
	{
		return bossTotalHealth;
	}

	public Wavemanager getWaveManager(){
		return _waveManager;
	}

	/// <summary>
	/// Set only by setChallengeModeDataSet2; it stays 0 until that has run.
	/// </summary>
	public int getChallengeWaveStrength()
	{
		return challenge_enemyCount;
	}
	
	/// <summary>
	/// Only levels 1 and 2 of CHALLENGE_2 are handled. For any other level, every field keeps its
	/// previous value, yet the total below is still recomputed from those old values.
	/// </summary>
	private void setChallengeModeDataSet2(int level)
	{
		
		
		switch (level) {
		case 1:
			l1Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl1EnemyCount;
			l2Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl2EnemyCount;
			l3Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl3EnemyCount; 
			l4Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl4EnemyCount;
			l5Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl5EnemyCount;
			l6Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl6EnemyCount;
			l7Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl7EnemyCount;
			l8Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl8EnemyCount;
			l9Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl9EnemyCount;
			l10Monsters = ChallangeModeData.CHALLENGE_2.LEVEL1.lvl10EnemyCount;
			challenge_upgradeLvls = ChallangeModeData.CHALLENGE_2.LEVEL1.upgradeLvls;
			challenge_weapons = ChallangeModeData.CHALLENGE_2.LEVEL1.weaponsList;
			challenge_weaponBoxLength = ChallangeModeData.CHALLENGE_2.LEVEL1.weaponBoxLength;
			challenge_startingHealth = ChallangeModeData.CHALLENGE_2.LEVEL1.startHealth;
			
			challenge_enemy_posX = ChallangeModeData.CHALLENGE_2.LEVEL1.enemyPositions;
			challenge_enemy_posY = ChallangeModeData.CHALLENGE_2.LEVEL1.enemyPositionsY;
			break;
		case 2:
			l1Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl1EnemyCount;
			l2Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl2EnemyCount;
			l3Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl3EnemyCount; 
			l4Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl4EnemyCount;
			l5Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl5EnemyCount;
			l6Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl6EnemyCount;
			l7Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl7EnemyCount;
			l8Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl8EnemyCount;
			l9Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl9EnemyCount;
			l10Monsters = ChallangeModeData.CHALLENGE_2.LEVEL2.lvl10EnemyCount;
			challenge_upgradeLvls = ChallangeModeData.CHALLENGE_2.LEVEL2.upgradeLvls;
			challenge_weapons = ChallangeModeData.CHALLENGE_2.LEVEL2.weaponsList;
			challenge_weaponBoxLength = ChallangeModeData.CHALLENGE_2.LEVEL2.weaponBoxLength;
			challenge_startingHealth = ChallangeModeData.CHALLENGE_2.LEVEL2.startHealth;
			challenge_enemy_posX = ChallangeModeData.CHALLENGE_2.LEVEL2.enemyPositions;
			challenge_enemy_posY = ChallangeModeData.CHALLENGE_2.LEVEL2.enemyPositionsY;
			break;
		}
		// The total is rebuilt from the l-fields after the switch. It sums l1 through l10, so
		// l9Monsters and l10Monsters also count towards getChallengeWaveStrength.
		challenge_enemyCount = l1Monsters + l2Monsters + l3Monsters + l4Monsters + l5Monsters + l6Monsters + l7Monsters + l8Monsters + l9Monsters + l10Monsters;
	}
	
	bool m_gameOver;
	List<AbstractEnemy> _enemiesInHouse;
	int _noOfLanesInLevel;
	ArrayList _laneList;
	GameObject bulletDestroyer;
	string m_currTheme;
	private GameObject pauseBtn;
	
	//Constants _constant;
	EnumData _enumData;
	DictionaryData _dictionaryData;
	
	/// <summary>
	/// Static, so the value is shared by every Game instance and persists across scene loads.
	/// </summary>
	public static bool GAME_RUNNING;
	
	public infiniteModeUI _gui_Infinite ;
	
	public CountDown _gui_CountDown;
	
	Transform savemeTransform;
	
	private bool cheatModeOn = false;
	float startCha_RestartTime;
	
	GameObject playerBag;
	GameObject pauseMenu;

	GameObject gameoverMenu;
	GameObject m_mainBackground;
	
	Transform challengeCompleteMenu;
	
	private FiniteStateMachine<Game> _gameFSM;
	
	SoundSystem m_soundSystem;
	
	private int enemiesKilledInLastMin;
	
	private Vector3 monsterTutPos;
	private Vector3 m_batPos;
	
	GameObject _player;
	player __player ;
	
	GameObject _nextWaveDetector;
	
	GameObject helpWindow;
	private List<GameObject> sheepList;
	
	public Wavemanager _waveManager;

    /// <summary>
    /// Static wave tables shared by all Game instances rather than held per session.
    /// </summary>
    public static List<int> waveStrength  ;
	public static List<int> waveDifficulty ;
	public static List<int> zombieWaveDifficulty;
 	
	int currentChallengeNo;
	
	private DataSave m_dataSave;
	
	//challenge mode
	Transform[] challangeStars_CC;
	
	GameObject resumeScreen;
	/// <summary>
	/// Set by pauseRunningGame and cleared by showPauseMenu just before resumeGame. The pause
	/// helpers read it to decide whether to pause or resume.
	/// </summary>
	private bool m_gamePaused ;
	private float resumedTime = 0.0f;
	private float deltaResumedTime = 0.0f;
	private bool oneSecOver = false;
	private bool twoSecOver = false;
	private bool threeSecOver = false;
	private bool showResumeScreen = false;
	
	
	/// <summary>
	/// Reassigned on each reduceBossHealth call from the "bosshealthbar" tag lookup.
	/// </summary>
	GameObject inf_enemybar;
	GameObject enemyInHouseBar;
	public float padding = 10.0f;
	
	Text nextWaveNumberText;
	
	GameObject helpBtn;
	
	bool autoRestartUpdateOn = false;
	Text autoRestartText;
	
	/// <summary>
	/// Raised by incrementComboCount and cleared by resetCombo.
	/// </summary>
	int currentComboCount = 0;
	
	private string m_mode ;
	
	vp_Timer gameTime ;
	/// <summary>
	/// Null until a game timer is started; getGameTime treats null as zero elapsed time.
	/// </summary>
	vp_Timer.Handle gameTimehandle ;
	
	Transform achievementBlock;
	string achievementBlockText ;
	string achievementBlockIcon;
	
	//infinite difficulty setting
	float hardcore_multiplier;
	
	string hardcoreWeaponSelected;
	
	bool m_coin_on_mp ;

	int m_levelNo;

	float lastWaveTimeRecord = 0.0f;
	
	float m_timeplayed = 0;
	float m_startTime;
	
	/// <summary>
	/// Enemy counts for monster levels 1 to 10, filled from the challenge data. Their sum becomes
	/// challenge_enemyCount.
	/// </summary>
	int l1Monsters;
	int l2Monsters;
	int l3Monsters;
	int l4Monsters;
	int l5Monsters;
	int l6Monsters;
	int l7Monsters;
	int l8Monsters;
	int l9Monsters;
	int l10Monsters;
	
	/// <summary>
	/// These arrays are assigned by reference from ChallangeModeData, so changing an element here
	/// also changes the shared level data.
	/// </summary>
	string[] challenge_weapons;
	int[] challenge_upgradeLvls;
	int[] challenge_enemy_posX;
	int[] challenge_enemy_posY;
	int challenge_weaponBoxLength;
	int challenge_startingHealth;
	int challenge_enemyCount;
	int m_current_challengeDiff ;
	List<int> m_weaponTimeIntervalList ;
	
	List<int> m_bombTimeIntervalList ;
	
	List<string> m_weaponsScriptedList;
	bool m_challengeDiamondGenerated;
	
	EnumData.WAVE_TYPE m_waveType_challenge;
	
	float deltaRes = 0;
	
	int m_no_of_weaponsGenerated = 0;
	int m_no_of_weaponsCollected = 0;
	
	GameObject hardcoreMsg;
	Vector2 instPos;
	
	bool m_gameStarted = false;
	
	int spinWheelsGenerated = 0;
	
	/// <summary>
	/// Divisor for the boss bar's per-hit damage in reduceBossHealth; getBossHealth returns it
	/// unchanged.
	/// </summary>
	int bossTotalHealth = 0;
	
	Transform nextwaveBanner;
	
	int currentScriptedWeaponNo = 0;
	int currentScriptedBombNo = 0;
	
	bool ammoTutOverBool = false;

	Transform weaponDropMessage;
	bool swipeOn = false;

	int survivalHighScore = 0;
	int hardcoreHighScore=0;
	int partyHighScore=0;
	int challengeBest=0;
	Text m_guestHighScoreText ;

	bool tut_step1=false;
	bool tut_step2=false;
	bool tut_step3=false;
	bool tut_step4=false;
	int tut_step_current;
	int tut_step2_enemiesKilled = 0;
	Transform point1;
	Transform point2;
	Transform text1;
	Transform text2;
	bool fukingMonsterTutShown=false;
	List<GameObject> coinsList;
	Transform quicktip;

	List<Transform> cardsTRLIST;
	Transform scoremessage ;
	GameObject guestBestScore;

	int currentModeBestScore;
	string currentModePic;
	string currentModeName;
}
