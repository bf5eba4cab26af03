/*
 * Game-side helpers for gameplay that runs alongside waves. They spawn weapon and spin cards,
 * schedule coin and spin-wheel drops from periodic callbacks, and set up each game mode and its
 * background in Awake. They also show and update the guest best-score panel, whose Text reference
 * is cached so the updateGuestScoreLeft variants can rewrite it as the score changes. OnDestroy
 * writes play time back to DataSave, cancels every pending vp_Timer and returns all "pooleffects"
 * objects to the pool, so delayed coin or card callbacks cannot fire after the scene ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using PathologicalGames;

public partial class Game : MonoBehaviour {

    /// <summary>
    /// Returns the wave type stored for the current challenge; this file only reads it.
    /// </summary>
    public EnumData.WAVE_TYPE getWaveType_Challenge () {
        return m_waveType_challenge;
    }
    /// <summary>
    /// Counts weapons picked up from boxes; the count lives in m_no_of_weaponsCollected.
    /// </summary>
    public void incrementWeaponCollectedFromBox (){
        m_no_of_weaponsCollected++;
    }

    /// <summary>
    /// Builds the spin card on a fresh GameObject. Only pos.x and pos.y reach createWheelCard, so
    /// any z in pos is ignored.
    /// </summary>
    protected void createSpinCard(Vector3 pos) {
		GameObject card = new GameObject("Spin Card");
		
		SpinCard spinCard =  card.AddComponent<SpinCard>();
		if (spinCard) {
			spinCard.createWheelCard (pos.x,pos.y);
		}
	}
	

    /// <summary>
    /// Creates a bazooka card only in INFINITE mode; in every other mode the call does nothing and
    /// no GameObject is made.
    /// </summary>
    protected void createBazookaWeaponCard(Vector3 pos)
    {
        if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE) { 
            GameObject card = new GameObject("BasicWeaponCard");
            BasicWeaponCard weaponCard = card.AddComponent<BasicWeaponCard>();
            weaponCard.createCard (pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN);
        }
    }
    /// <summary>
    /// Only in INFINITE mode, maps the weapon name in _level to a card of that weapon.
    /// </summary>
    protected void createBasicWeaponCard(string _level, Vector3 pos)
    {
        if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE){ 
            GameObject card = new GameObject("BasicWeaponCard");
            BasicWeaponCard weaponCard = card.AddComponent<BasicWeaponCard>();

            // The GameObject and BasicWeaponCard already exist at this point, so a name matching
            // no branch below still leaves a card object with no createCard call, and only the
            // error log follows.
            if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN);

            }
            else if (_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL)
            {
                weaponCard.createCard(pos, Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL);

            }
            else {
                Debug.LogError("Card created with incorrect weapon Type");
            }
        }
    }
    private void deepgrow () {
        SoundSystem.playDeepGrowSound();
    }
    private void monstercomingsound()
    {
        SoundSystem.playMonsterComingSound();
    }
    /// <summary>
    /// In INFINITE mode each call heals the player by 2 and schedules one coin after a random
    /// delay. In CHALLENGE mode it schedules only the coin. Other modes get nothing.
    /// </summary>
    void every10SecRepeat () {

        if (m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE) {
            if (_player)
            {
                _player.GetComponent<player>().increaseHealthBy(2);
            }
            // time sets the coin delay; timeForSpin is drawn on every call even when no spin wheel
            // follows.
            int time = ExtRandom<int>.getRandomNo(1, 4);
            int timeForSpin = ExtRandom<int>.getRandomNo(1, 15);
            vp_Timer.In(time, addCoinToGame);
            // The counter is checked before it is incremented, so values 0, 1 and 2 pass. Within
            // this file, that limits a game to three scheduled spin wheels, since Awake is the
            // only other place that touches the counter.
            if (ExtRandom<int>.Chance(10, 100) && spinWheelsGenerated <=2)
            {
                spinWheelsGenerated++;
                vp_Timer.In(timeForSpin, addSpinWheelToGame);
            }
           
        }
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {   
            int time = ExtRandom<int>.getRandomNo(1, 4);
            vp_Timer.In(time, addCoinToGame);
        }
    }
    /// <summary>
    /// Turns on the coin drops made by every8Sec in multiplayer and party play.
    /// </summary>
    public void enableCoinMP() {
        m_coin_on_mp = true;
    }
    public void disableCoinMP()
    {
        // Clearing the flag makes any every8Sec call already scheduled do nothing. CancelInvoke
        // then drops pending Invoke or InvokeRepeating calls of that method on this component.
        m_coin_on_mp = false;
        CancelInvoke("every8Sec");
    }
    /// <summary>
    /// In PARTY mode one coin is scheduled; in any other mode two independent coins are scheduled,
    /// one per multiplayer side, each with its own random delay.
    /// </summary>
    void every8Sec() {
        if (m_coin_on_mp) {
            if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
            {
                int time = ExtRandom<int>.getRandomNo(1, 4);
                vp_Timer.In(time, addCoinToGameParty);
            }
            else {
                int time1 = ExtRandom<int>.getRandomNo(1, 4);
                int time2 = ExtRandom<int>.getRandomNo(1, 4);

                vp_Timer.In(time1, addCoinToMulti1);
                vp_Timer.In(time2, addCoinToMulti2);
            }
        }
    }
    /// <summary>
    /// Counted kills are flushed and reset by every60SecRepeat.
    /// </summary>
    public void incEnemiesKilledInLastMin () {
        enemiesKilledInLastMin++;    
    }
    /// <summary>
    /// Saves the kills since the previous call, then restarts the count, so each saved value covers
    /// one interval rather than a running total.
    /// </summary>
    void every60SecRepeat() {
        Utility.getDataSave().setEnemiesKilledInLastMin(enemiesKilledInLastMin);
        enemiesKilledInLastMin = 0;
    }
    public void startPartyWaves() {
        activateNextPartyWave();
    }
    private void showMultiplayerTutorial() {
       
    }
    public int getCurrentTutStep () {
        return tut_step_current;
    }
    /// <summary>
    /// Spawns from the "pooleffects" pool, so despawnAllCards-style cleanup and OnDestroy's
    /// DespawnAll also reclaim it.
    /// </summary>
    private void addBombToLevel (Vector3 pos) {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fakebombcha", pos, Quaternion.identity);
    }
    /// <summary>
    /// Spikes are instantiated from a Resources prefab rather than pooled, so Destroy after 20
    /// seconds is what removes them.
    /// </summary>
    private void addSpikesToLevel (Vector3 pos) {
        GameObject spike = Utility.loadResource(Constants.C_Paths.SPIKE_PREFAB);
        spike = Instantiate(spike, pos, Quaternion.identity) as GameObject;
        Destroy(spike, 20.0f);
    }

  
   
    /// <summary>
    /// Sets up a set-1 challenge: the level number comes from DataSave, boss health is chosen for
    /// boss levels, and the background is picked by level.
    /// </summary>
    private void setChallengeDataForSet1 () {
        m_mode = Constants.C_GAME_CONSTANTS.MODES.CHALLENGE;
        m_levelNo = m_dataSave.getActiveLevelNo(); 
        setChallengeModeData(m_levelNo);

        // Only multiples of ten up to 60 assign bossTotalHealth; any other level keeps whatever
        // value the field already had.
        if (m_levelNo == 10)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L10;
        }
        else if (m_levelNo == 20)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L20;
        }
        else if (m_levelNo == 30)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L30;
        }
        else if (m_levelNo == 40)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L40;
        }
        else if (m_levelNo == 50)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L50;
        }
        else if (m_levelNo == 60)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L50;
        }

        // Boss levels are matched first; the range checks below then cover the rest. Levels under
        // 30 get FOREST and 30 to 59 get NATURE; a level of 61 or more matches no branch and no
        // background is made here.
        if (m_levelNo == 10 || m_levelNo == 20 || m_levelNo == 30) {
            // The x offset pushes the background half a screen plus a thirtieth left of world
            // zero; with instPos.x = 30 that is -15 - 1 = -16.
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
            
        } else if (m_levelNo == 40 || m_levelNo == 50 || m_levelNo == 60) {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.NATURE);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
           
        }
        else if (m_levelNo < 30) {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
           
        }
        else if (m_levelNo < 60) {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.NATURE);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
            
        }
    }



  

    /// <summary>
    /// Set-2 challenges use only FOREST and CITY backgrounds. Levels 10, 20 and 30 also set boss
    /// health, levels below 10 use FOREST, and other levels below 30 use CITY; 31 and above create
    /// no background here.
    /// </summary>
    private void setChallengeDataForSet2() {
        m_mode = Constants.C_GAME_CONSTANTS.MODES.CHALLENGE;
        m_levelNo = m_dataSave.getActiveLevelNo(); //now level no is the challenge no

        setChallengeModeDataSet2(m_levelNo);
        if (m_levelNo == 10)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L10;
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
        else if (m_levelNo == 20)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L20;
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.CITY);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;

        }
        else if (m_levelNo == 30)
        {
            bossTotalHealth = Constants.C_ENEMY.HEALTH.BOSS_L30;
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.CITY);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
        else if (m_levelNo < 10)
        {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
        else if (m_levelNo < 30)
        {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.CITY);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;

        }
    }

    public void setAdShownTo(bool val) {
      
    }
    /// <summary>
    /// Resets per-game state before anything else runs. It then prepares ads, clears the per-game
    /// counters in DataSave, and branches on the saved game mode to set m_mode, add mode components
    /// and instantiate the background.
    /// </summary>
    void Awake () {
        // -1 marks "no best score known"; the updateGuestScoreLeft methods skip any update while
        // their best score is below zero.
        currentModeBestScore = -1;
        coinTutDone = false;
        savemeTransform = null;
        swipeOn = Utility.getDataSave().isSwipeOn();
        currentModePic = string.Empty;
        fukingMonsterTutShown = false;
        ammoTutOverBool = false;
        currentModeName = string.Empty;
        tut_step1 = false;
        autoRestartUpdateOn = false;
        startCha_RestartTime = 2.0f;
        m_startTime = Time.time;
        m_gameStarted = false;
        lastWaveTimeRecord = 0.0f;
        tut_step2 = false;
        m_coin_on_mp = false;
        tut_step_current = 0;
        hardcoreWeaponSelected = string.Empty;
        hardcore_multiplier = 0.0f;
        tut_step3 = false;
        tut_step2_enemiesKilled = 0;
        nextwaveBanner = null;
        tut_step4 = false;
        quicktip = null;
        spinWheelsGenerated = 0;
        cardsTRLIST = new List<Transform>();
        sheepList = new List<GameObject>();
        scoremessage = null;
        challengeCompleteMenu = null;
        m_gamePaused = false;
        weaponDropMessage = null;
        achievementBlockText = string.Empty;
        enemiesKilledInLastMin = 0;
        m_no_of_weaponsGenerated = 0;
        challengeCompleteMenu = null;
        achievementBlock = null;
        m_currTheme = string.Empty;

        adRemoved = false;
        revmobAds.Instance.hideBannerAd();
        // adRemoved ends up as DataSave's flag, whatever the false assignment above set.
        adRemoved = Utility.getDataSave().isAdsRemoved();

        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }


        MasterAudio.FadeAllPlaylistsToVolume(1, 0.0f);

        // Recentres the camera on x and y while keeping its z depth, so world zero matches the
        // screen centre used by instPos offsets.
        Camera.main.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);

        coinsList = new List<GameObject>();
        currentChallengeNo = -1;

        currentScriptedWeaponNo = 0;
        currentScriptedBombNo = 0;
        currentScriptedWeaponNo = 0;
        currentComboCount = 0;
        // DataSave is found by GameObject name, so the scene must contain an object named exactly
        // "DataSave" carrying that component.
        m_dataSave = GameObject.Find("DataSave").GetComponent<DataSave> ();
        challenge_enemyCount = -1;
        if (m_dataSave) {

            m_dataSave.setActiveMiniGame(string.Empty);
            
            m_dataSave.resetLocalKills();
            m_dataSave.resetCurrentWavesSurvived();
            m_dataSave.resetCurrentWavesSurvivedNoHit();
            m_dataSave.resetCurentScore();
            m_dataSave.resetCurrentCoins();
			m_dataSave.resetSheepsKilled ();

            float deviceRes = m_dataSave.getIdealScreenRes ();
            float currentRes = m_dataSave.getCurrentScreenRes ();
            // deltaRes is ideal minus current resolution, so a smaller current screen gives a
            // positive value.
            deltaRes = deviceRes - currentRes;
        }

        // instPos is read here, before any mode branch, because every background position below is
        // derived from it.
        instPos = Utility.getScreenWidthFromWorldZero ();
        Utility.setTimeScaleTo (1.0f);
        int challengeSet = m_dataSave.getChallengeSet ();

        if (m_dataSave.getGameMode () == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE) {

            addAchievementDotifications();
            // Challenge set 1 uses its own data; any other set number goes to the set-2 setup.
            if (challengeSet == 1) {
               
                setChallengeDataForSet1();

               

            } else {
                setChallengeDataForSet2();
               

            }
        }


        else if (m_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER) {

            m_mode = Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER;
            // Two-player party uses the twoPlayer component and a background centred at world
            // zero, unlike the offset used by the other modes.
            gameObject.AddComponent<twoPlayer>();
            Vector3 pos = new Vector3(0, 0, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.MULTIPLAYER);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
        else if (m_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            m_mode = Constants.C_GAME_CONSTANTS.MODES.PARTY;
            gameObject.AddComponent<OnePlayerParty>();
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mainBackground = Utility.loadResource(Constants.BG.CITY);
            m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
        else if (m_dataSave.getGameMode () == Constants.C_GAME_CONSTANTS.MODES.INFINITE) {
            // Save-me usage is reset only for survival games.
            m_dataSave.resetSaveMeUsed_LOCAL();
            

            addAchievementDotifications();
            // With the tutorial on, this branch sets neither m_mode nor a background.
            if (m_dataSave.isTutorialOn() == false)
            {
                m_mode = Constants.C_GAME_CONSTANTS.MODES.INFINITE;
                m_levelNo = -1;
                Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
                m_currTheme = Utility.getDataSave().getSurvivalModeLocation();

                // An unrecognised location string matches no branch, leaving m_mainBackground
                // unset.
                if (m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.NATURE)
                {
                    m_mainBackground = Utility.loadResource(Constants.BG.NATURE);
                    m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;
                }
                else if (m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.FOREST) {
                    m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
                    m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;

                }
                else if (m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.CITY) {
                    m_mainBackground = Utility.loadResource(Constants.BG.CITY);
                    m_mainBackground = Instantiate(m_mainBackground, pos, Quaternion.identity) as GameObject;

                }
            }
        } else if (m_dataSave.getGameMode () == Constants.C_GAME_CONSTANTS.MODES.HARCORE) {
            Vector3 pos = new Vector3(-instPos.x / 2 - instPos.x / 30, -4.126f, 0);
            m_mode = Constants.C_GAME_CONSTANTS.MODES.HARCORE;
            m_mainBackground = Utility.loadResource (Constants.BG.NATURE);
            m_mainBackground = Instantiate (m_mainBackground, pos, Quaternion.identity) as GameObject;
        }
    }


    public string getHardCoreWeapon () {
        return hardcoreWeaponSelected;
    }

    /// <summary>
    /// Returns each tracked card to the pool if it is still spawned. The IsSpawned check skips
    /// cards that were already despawned, such as by despawnCardIn. The list itself keeps its
    /// entries.
    /// </summary>
    public void despawnAllCards () {

        if (cardsTRLIST.Count > 0)
        {
            for (int i = 0; i < cardsTRLIST.Count; i++)
            {
                Transform cardtr = cardsTRLIST[i];
                if (PoolManager.Pools["pooleffects"].IsSpawned(cardtr))
                {
                    PoolManager.Pools["pooleffects"].Despawn(cardtr);
                }
            }
        }
    }

    /// <summary>
    /// Takes object so it can be passed as a callback argument, then casts to Transform. A null
    /// argument skips the despawn through the Unity null check, and a non-Transform argument throws
    /// InvalidCastException.
    /// </summary>
    void despawnCardIn (object obj) {


        Transform cardTr = (Transform)obj;
        if (cardTr) {

            if (PoolManager.Pools["pooleffects"].IsSpawned(cardTr)) {
                PoolManager.Pools["pooleffects"].Despawn(cardTr);

            }

        }

    }

    /// <summary>
    /// Shows how far the survival score is from the best. With best 500 and score 320 the text is
    /// "-180"; once the score passes the best, with score 620, the text becomes "+620", the score
    /// itself rather than the margin.
    /// </summary>
    public void updateGuestScoreLeft(int score)
    {
        if (m_guestHighScoreText)
        {
            if (survivalHighScore >= 0)
            {
                int left = survivalHighScore - score;
                if (left >= 0)
                {
                    m_guestHighScoreText.text = "-" + left.ToString();
                }
                else
                {
                    m_guestHighScoreText.text = "+" + score.ToString();
                }
            }
        }

    }

    /// <summary>
    /// Same display rule as updateGuestScoreLeft, measured against hardcoreHighScore.
    /// </summary>
    public void updateGuestScoreLeft_HARDCORE(int score)
    {
        if (m_guestHighScoreText)
        {
            if (hardcoreHighScore >= 0)
            {
                int left = hardcoreHighScore - score;
                if (left >= 0)
                {
                    m_guestHighScoreText.text = "-" + left.ToString();
                }
                else
                {
                    m_guestHighScoreText.text = "+" + score.ToString();
                }
            }
        }

    }

    /// <summary>
    /// Same display rule, measured against partyHighScore.
    /// </summary>
    public void updateGuestScoreLeft_PARTY(int score)
    {
        if (m_guestHighScoreText)
        {

            if (partyHighScore >= 0)
            {
                int left = partyHighScore - score;
                if (left >= 0)
                {
                    m_guestHighScoreText.text = "-" + left.ToString();
                }
                else
                {
                    m_guestHighScoreText.text = "+" + score.ToString();
                }
            }
        }
    }


    /// <summary>
    /// Teardown order: play time and flags go to DataSave first. vp_Timer.CancelAll then stops
    /// delayed callbacks such as addCoinToGame, and DespawnAll empties the shared pool before the
    /// heartbeat sound stops.
    /// </summary>
    void OnDestroy()
    {
        m_dataSave.setTimeSpentInGame(getGameTime());

        Utility.getSocialManager().resetFriendIndices();
        m_dataSave.setHighScoreMessageShown(false);
        nextwaveBanner = null;
        m_dataSave.onGameOrStoreKill();
        // cancel all pending timers
        vp_Timer.CancelAll();
		m_dataSave.disablePause (false);

        PoolManager.Pools["pooleffects"].DespawnAll();







        SoundSystem.stopHeartbeatsound();
    }

    /// <summary>
    /// Receives the remaining multiplier count boxed as object, so the argument must be a boxed
    /// int. The gameObject check stops a late callback from spawning after this object is
    /// destroyed.
    /// </summary>
    void showMultiplierLeftMSG(object leftMutipliers) {
        if (gameObject)
        {
            int multipliersLeft = (int)leftMutipliers;
            if (multipliersLeft > 0)
            {
                Vector3 pos = new Vector3(0, -instPos.y / 2 + instPos.y/9, 0);
                Transform coinMsgTr = PoolManager.Pools["pooleffects"].Spawn("coinmultipliermsg", pos, Quaternion.identity);
                // The position is set again after Spawn so the message sits at this spot whatever
                // position the pooled instance held before.
                coinMsgTr.position = pos;
            }
        }
    }

    /// <summary>
    /// Builds the guest best-score panel for survival. The prefab must have a RectTransform as
    /// child 0, holding the Text as its child 0 and the picture as child 1. The Text is cached in
    /// m_guestHighScoreText for later score updates.
    /// </summary>
    void showBestScoreGuestInfinite()
    {

        Vector3 pos = new Vector3(-instPos.x / 2 + instPos.x / 80, instPos.y / 12, 0);

        guestBestScore = Utility.loadResource(Constants.C_Paths.guestBestScore);

        int survivalHighScore_l = m_dataSave.getHighScore();  
        survivalHighScore = survivalHighScore_l;
        guestBestScore = Instantiate(guestBestScore, pos, Quaternion.identity) as GameObject;

        RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();

        if (tr)
        {
            Text text = tr.GetChild(0).GetComponent<Text>();
            if (text)
            {
                m_guestHighScoreText = text;
                text.text = survivalHighScore_l.ToString();
            } 
            GameObject pic = tr.GetChild(1).gameObject;
            // The picture is downloaded only when a picture URL is set and DataSave reports a
            // connection.
            if (pic && currentModePic != string.Empty && m_dataSave.getConnected())
            {
                // Started by name because StartCoroutine with a string passes a single object
                // argument, which is why loadPic takes object.
                StartCoroutine("loadPic", pic);
            }
        }
    }

    /// <summary>
    /// Sheep are queued here and handed out in order by getSheepPos.
    /// </summary>
    public void addSheep(GameObject sheep)
    {
        sheepList.Add(sheep);
    }
    public void updateSheepList(GameObject sheep) {
        sheepList.Remove (sheep);
    }
    /// <summary>
    /// Returns Vector3.zero both when the list is empty and when the first sheep has been
    /// destroyed; the entry is removed in either case.
    /// </summary>
    public Vector3 getSheepPos()
    {
        if (sheepList.Count > 0)
        {
            Vector3 pos = Vector3.zero;
            if (sheepList[0]) {
                pos = sheepList[0].transform.position;
            }
            sheepList.RemoveAt(0); //same sheep might be retrieved as ont may gets killed before the another ont is retrieved from the list, so better to retrieve it rampant
            return pos;
        }
        return Vector3.zero;
    }
    public Vector3 getBatPos() {
        return m_batPos;
    }


    /// <summary>
    /// Hardcore version of the guest panel, seeded from the saved hardcore high score.
    /// </summary>
    void showBestScoreGuestHardcore()
    {
        Vector3 pos = new Vector3(-instPos.x / 2 + instPos.x / 80, instPos.y / 12, 0);

        guestBestScore = Utility.loadResource(Constants.C_Paths.guestBestScore);

        int score = m_dataSave.getHighScore_HARDCORE();
        hardcoreHighScore = score;
        guestBestScore = Instantiate(guestBestScore, pos, Quaternion.identity) as GameObject;

        RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();

        if (tr)
        {
            Text text = tr.GetChild(0).GetComponent<Text>();
            if (text)
            {
                m_guestHighScoreText = text;
                text.text = score.ToString();
            }
            GameObject pic = tr.GetChild(1).gameObject;
            if (pic && currentModePic != string.Empty && m_dataSave.getConnected())
            {
                StartCoroutine("loadPic", pic);
            }
        }
    }


    /// <summary>
    /// Challenge version of the guest panel; its "score" is the active level number, also kept in
    /// challengeBest.
    /// </summary>
    void showBestScoreGuestChallenge()
    {
        Vector3 pos = new Vector3(-instPos.x / 2 + instPos.x / 80, instPos.y / 12, 0);

        guestBestScore = Utility.loadResource(Constants.C_Paths.guestBestScore);

        int score = m_dataSave.getActiveLevelNo();
        challengeBest = score;
        guestBestScore = Instantiate(guestBestScore, pos, Quaternion.identity) as GameObject;

        RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();

        if (tr)
        {
            Text text = tr.GetChild(0).GetComponent<Text>();
            if (text)
            {
                m_guestHighScoreText = text;
                text.text = score.ToString();
            }
            GameObject pic = tr.GetChild(1).gameObject;
            if (pic && currentModePic != string.Empty && m_dataSave.getConnected())
            {
                StartCoroutine("loadPic", pic);
            }
        }
    }

    /// <summary>
    /// Party version of the guest panel, seeded from player 1's saved party best.
    /// </summary>
    void showBestScoreGuestParty()
    {
        Vector3 pos = new Vector3(-instPos.x / 2 + instPos.x / 80, instPos.y / 12, 0);

        guestBestScore = Utility.loadResource(Constants.C_Paths.guestBestScore);

        int score = m_dataSave.getPlayer1BestScore_Party();
        partyHighScore = score;
        guestBestScore = Instantiate(guestBestScore, pos, Quaternion.identity) as GameObject;

        RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();

        if (tr)
        {
            Text text = tr.GetChild(0).GetComponent<Text>();
            if (text)
            {
                m_guestHighScoreText = text;
                text.text = score.ToString();
            }
            GameObject pic = tr.GetChild(1).gameObject;
            if (pic && currentModePic != string.Empty && m_dataSave.getConnected())
            {
                StartCoroutine("loadPic", pic);
            }
        }
    }
   

    /// <summary>
    /// Downloads currentModePic and puts it on the picture's Image. The 4x4 DXT1 texture is only a
    /// container; LoadImageIntoTexture replaces its size and contents with the downloaded image.
    /// The sprite uses the full texture with a centred pivot.
    /// </summary>
    IEnumerator loadPic(object pic)
    {
        GameObject __pic = (GameObject)pic;
        Texture2D texture = new Texture2D(4, 4, TextureFormat.DXT1, false);
        WWW www = new WWW(currentModePic);
        yield return www;
        www.LoadImageIntoTexture(texture);
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        if (image)
        {
            __pic.GetComponent<Image>().sprite = image;
        }
    }

    public int getCurrentModeBestScore()
    {
        return currentModeBestScore;
    }

    /// <summary>
    /// Setting the same value again clears the shown flag for the high-score message. The score is
    /// copied into all three per-mode best fields, so whichever updateGuestScoreLeft variant runs
    /// compares against it, and the panel text is refreshed if the panel exists.
    /// </summary>
    public void setCurrentModeBestScore(int score)
    {
        if (score == currentModeBestScore)
        {
            m_dataSave.setHighScoreMessageShown(false);
        }
        currentModeBestScore = score;
        survivalHighScore = score;
        partyHighScore = score;
        hardcoreHighScore = score;
        if (guestBestScore)
        {
            RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();
            if (tr)
            {
                Text text = tr.GetChild(0).GetComponent<Text>();
                if (text)
                {
                    m_guestHighScoreText = text;
                    text.text = currentModeBestScore.ToString();
                }
            }
        }
    }

    /// <summary>
    /// The URL is stored and loaded only while the panel exists. Unlike the show methods, this path
    /// does not check the connection flag.
    /// </summary>
    public void setCurrentModePic(string _pic)
    {
        if (guestBestScore)
        {
            currentModePic = _pic;
            RectTransform tr = guestBestScore.transform.GetChild(0).GetComponent<RectTransform>();

            GameObject pic = tr.GetChild(1).gameObject;
            if (pic && currentModePic != string.Empty)
            {
                StartCoroutine("loadPic", pic);
            }
        }
    }

    /// <summary>
    /// The name is kept only while a guest panel exists; otherwise the call is ignored.
    /// </summary>
    public void setCurrentModeFriendName(string _name)
    {
        if (guestBestScore)
        {
            currentModeName = _name;
        }
    }

    /// <summary>
    /// Ignored while help is already open or the game is paused. Otherwise it opens help, hides
    /// on-screen items and sets timeScale to 0, which also holds back scaled-time Invoke calls
    /// until time resumes.
    /// </summary>
    public void helpButtonClicked () {
        if (helpWindow == false && m_gamePaused == false) {
            m_dataSave.disablePause(true);
            showHelpWindow();
            hideStuffOnScreen();
            m_gamePaused = true;
            Time.timeScale = 0;
        }
    }
    public bool isGamePaused () {
        return m_gamePaused;
    }
    void showHelpButton () {
        helpBtn = Utility.loadResource(Constants.C_Paths.HELP_BUTTON);
        // Places the button at 3/8 of the screen width right of centre and 13/30 of the height
        // above it; the two-argument Vector3 leaves z at 0.
        helpBtn = Instantiate(helpBtn, new Vector3(instPos.x/2 -instPos.x/8, instPos.y/2 - instPos.y/15), Quaternion.identity) as GameObject;
        Invoke("hideHelpBtn", 5.0f);
    }
}
