/*
 * Prepares a game session for the mode in m_mode, runs the level-1 hand tutorial, shows
 * weapon-drop messages and drives the pause and resume UI. gameInitialization configures the state
 * machine and then runs initializeStuff, which resets defaults, builds the lane, registers
 * notification observers and starts waves (or the tutorial) differently for each mode. Tutorial
 * steps are chained with Invoke: createChallengeWave can start setTutorialLevel1, monsterTutOver
 * schedules showAmmoTut and helpTextFinalCheck, and AmmoTutOver schedules startWavesTutOver, which
 * starts the enemy wave. The fields hand, handHelpText, pauseMenu and weaponDropMessage hold
 * pooled instances from the "pooleffects" pool that several methods reuse and despawn. Pausing
 * spawns a mode-specific menu and sets Time.timeScale to 0, and toggleState switches the state
 * machine between running and paused.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using PathologicalGames;
using UnityEngine.UI;


public partial class Game : MonoBehaviour {

    //============================================================METHODS==================================================
    private void showTapBulletsMSG()
    {
        if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
        {
            PoolManager.Pools["pooleffects"].Despawn(handHelpText);

        }

        handHelpText = PoolManager.Pools["pooleffects"].Spawn("handtuttext", new Vector3(instPos.x / 6, 0, 0), Quaternion.identity);
        handHelpText.transform.GetChild(0).GetComponent<Text>().text = "Tap  anywhere  to  shoot  bullets.";
        
    }
    public bool isMonsterTutOver()
    {
        return monsterTutOver_b;
    }
    /// <summary>
    /// Ends the monster step. pos must be stored before the Invoke calls because showAmmoTut reads
    /// monsterTutPos. Invoke runs on scaled time, so a pause (timeScale 0) delays both callbacks.
    /// </summary>
    public void monsterTutOver(Vector3 pos)
    {
        monsterTutOver_b = true;
        
        if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
        {
            PoolManager.Pools["pooleffects"].Despawn(handHelpText);

        }

        monsterTutPos = pos;
        Invoke("showAmmoTut", 0.1f);
        // 1.8 s later this removes whatever helper text is out then, which includes the "TAP TO
        // COLLECT AMMO" text that showAmmoTut spawns at 0.1 s.
        Invoke("helpTextFinalCheck", 1.8f);
    }
    /// <summary>
    /// Runs its body at most once, and only on level 1, because ammoTutOverBool is set inside the
    /// guard.
    /// </summary>
    public void AmmoTutOver()
    {
        if (!ammoTutOverBool && m_levelNo == 1)
        {
            if (PoolManager.Pools["pooleffects"].IsSpawned(hand))
            {
                PoolManager.Pools["pooleffects"].Despawn(hand);
            }
            if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
            {
                PoolManager.Pools["pooleffects"].Despawn(handHelpText);
            }

            ammoTutOverBool = true;

            // The PlayerPrefs key matches the current input mode. createChallengeWave reads the
            // same key, so the tutorial is skipped on later level-1 starts only for the mode it
            // was finished in.
            bool isSwipeOn = Utility.getDataSave().isSwipeOn();
            if (isSwipeOn)
            {
                PlayerPrefs.SetString("swipetutshown", "true");
            }
            else
            {
                PlayerPrefs.SetString("touchtutshown", "true");
            }
            PlayerPrefs.Save();

            
            // The enemy wave begins 1.5 s after the tutorial ends, through startWavesTutOver.
            Invoke("startWavesTutOver", 1.5f);   
        }
    }
    private void showAmmoTut()
    {



        if (PoolManager.Pools["pooleffects"].IsSpawned(hand))
        {
            PoolManager.Pools["pooleffects"].Despawn(hand);
        }

        // Offsets the hand from the stored monster position. With instPos (50, 40) the hand shifts
        // by (-1, +1) from monsterTutPos.
        Vector2 pos = new Vector2(monsterTutPos.x - instPos.x / 50, monsterTutPos.y + instPos.y/ 40);
        hand = PoolManager.Pools["pooleffects"].Spawn("hand", pos, Quaternion.identity);
        var anim = hand.GetComponent<Animator>();
        // The helper text and the animation flags are set only when the hand has an Animator.
        if (anim)
        {
            if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
            {
                PoolManager.Pools["pooleffects"].Despawn(handHelpText);
            }

            handHelpText = PoolManager.Pools["pooleffects"].Spawn("handtuttext", new Vector3(instPos.x / 6, 0, 0), Quaternion.identity);
            handHelpText.transform.GetChild(0).GetComponent<Text>().text = "TAP  TO  COLLECT  AMMO";

            // Clears every swipe flag so that "tap" is the only true animation bool.
            anim.SetBool("longswipeup", false);

            anim.SetBool("swipeup", false);

            anim.SetBool("swipedown", false);

            anim.SetBool("longswipedown", false);

            anim.SetBool("tap", true); 
        }
    }

    private void helpTextFinalCheck() {
        if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
        {
            PoolManager.Pools["pooleffects"].Despawn(handHelpText);

        }

    }
    /// <summary>
    /// Starts the enemy challenge wave once the tutorial is over. The wave type is stored before
    /// activation, just as in the non-tutorial path of createChallengeWave.
    /// </summary>
    private void startWavesTutOver() {
        Debug.LogError("hehehe");
        

            m_waveType_challenge = EnumData.WAVE_TYPE.ENEMY;
            _waveManager.activateChallengeWave(EnumData.WAVE_TYPE.ENEMY);
    
    }

    public bool isCoinTutDone()
    {
        return coinTutDone;
    }
    /// <summary>
    /// Shows the swipe-to-switch-weapons hint. coinTutDone is set first, so isCoinTutDone reports
    /// true as soon as this runs.
    /// </summary>
    private void showWeaponsSwipeHelp() {
        coinTutDone = true;

        hand = PoolManager.Pools["pooleffects"].Spawn("hand", new Vector3(-instPos.x / 25, -instPos.y / 10, 0), Quaternion.identity);
        var anim = hand.GetComponent<Animator>();


        handArrow2 = PoolManager.Pools["pooleffects"].Spawn("handarrow2", new Vector3(instPos.x / 15, -instPos.y / 5, 0), Quaternion.identity);
        // The arrow is turned 90 degrees about its own forward axis.
        handArrow2.transform.Rotate(handArrow2.transform.forward, 90);
        
        
        

        if (anim)
        {


            if (PoolManager.Pools["pooleffects"].IsSpawned(handHelpText))
            {
                PoolManager.Pools["pooleffects"].Despawn(handHelpText);
            }

            handHelpText = PoolManager.Pools["pooleffects"].Spawn("handtuttext", new Vector3(instPos.x / 6, 0, 0), Quaternion.identity);
            handHelpText.transform.GetChild(0).GetComponent<Text>().text = "SWIPE LEFT/RIGHT  TO  SWITCH  WEAPONS";

  
            // "weaponsswitch" is the only animation bool left true.
            anim.SetBool("weaponsswitch", true);

            anim.SetBool("swipeup", false);

            anim.SetBool("swipedown", false);

            anim.SetBool("longswipeup", false);

            anim.SetBool("longswipedown", false);

            anim.SetBool("tap", false);
        }
    
    }

    /// <summary>
    /// Starts the first level-1 tutorial step. Weapons are switched on first. The swipeOn field
    /// chooses between the tap and the swipe variant.
    /// </summary>
    private void setTutorialLevel1() {

        _player.GetComponent<player>().setWeaponsOnOff(true);

        if (!swipeOn) {
            // Tap variant: the hand sits at y = instPos.y/2 - instPos.y/17 and the text at
            // instPos.y/4. With instPos.y = 68, the hand is at y = 30 and the text at y = 17.
            hand = PoolManager.Pools["pooleffects"].Spawn("hand", new Vector3(-instPos.x / 16, (instPos.y/2) - (instPos.y/17), 0), Quaternion.identity);
           if ( hand) {
               var anim = hand.GetComponent<Animator>();
               handHelpText = PoolManager.Pools["pooleffects"].Spawn("handtuttext", new Vector3(0, (instPos.y / 2) - (instPos.y / 4), 0), Quaternion.identity);
               handHelpText.transform.GetChild(0).GetComponent<Text>().text = "TAP  TO  MOVE";
               if (anim) {
                   anim.SetBool("swipeup", false);
                   anim.SetBool("tap", true);
               }
            }
        }
        else {

            // Swipe variant: the arrow and text are spawned even if the hand is missing. Only the
            // hand's animation depends on the Animator.
            hand = PoolManager.Pools["pooleffects"].Spawn("hand", new Vector3(-instPos.x / 25, -instPos.y / 10, 0), Quaternion.identity);

            handArrow = PoolManager.Pools["pooleffects"].Spawn("handarrow", new Vector3(-instPos.x / 15, 0, 0), Quaternion.identity);

            handHelpText = PoolManager.Pools["pooleffects"].Spawn("handtuttext", new Vector3(instPos.x / 6, 0, 0), Quaternion.identity);
            handHelpText.transform.GetChild(0).GetComponent<Text>().text = "SWIPE  UP";


            if (hand) {
                var anim = hand.GetComponent<Animator>();
                if (anim) {
                    anim.SetBool("swipeup", true);
                }
            }



        }
        
    }
    
    
    /// <summary>
    /// Boss levels start the boss wave at once. Any other type on level 1 runs the tutorial unless
    /// the input mode's PlayerPrefs flag equals "true".
    /// </summary>
    public void createChallengeWave() {
        string wType = getChallengeWaveType();


        if (wType == "boss")
        {
            m_waveType_challenge = EnumData.WAVE_TYPE.BOSS;
            _waveManager.activateChallengeWave(EnumData.WAVE_TYPE.BOSS);
        }
        else {
            string showTut="";
            if (Utility.getDataSave().isSwipeOn()) {
                showTut = PlayerPrefs.GetString("swipetutshown");
            }
            else {
                showTut = PlayerPrefs.GetString("touchtutshown");
            }

            // A key that was never written does not read as "true", so a first run shows the
            // tutorial. On this path no wave starts here; startWavesTutOver starts it once
            // AmmoTutOver runs.
            if (m_levelNo == 1 && showTut != "true")
            {
                // Resets the tutorial step counter before the first step is shown.
                Utility.getDataSave().setHandTutStepsDone(0);
                setTutorialLevel1();
            }
            else
            {
                
                Debug.LogError("ewww");
                m_waveType_challenge = EnumData.WAVE_TYPE.ENEMY;
                _waveManager.activateChallengeWave(EnumData.WAVE_TYPE.ENEMY);
                
            }
        }


    }


    public void oneFenceRemoved()
    {
        Utility.getDataSave().killCountOnFenceRemoved();
    }

    /// <summary>
    /// The state machine is configured before the mode-specific setup runs.
    /// </summary>
    void gameInitialization()
    {
        
		fsmSetup();
		initializeStuff();	
    }
	

    /// <summary>
    /// Party defaults reset the wave lists, the resume-countdown flags and the singletons. Unlike
    /// setDefaults, this does not create the bullet destroyer; the party branches of
    /// initializeStuff create it themselves.
    /// </summary>
    void setPartyModeDefaults() {
        waveStrength = new List<int>();
        waveDifficulty = new List<int>();
        _enumData = EnumData.Instance;
        

        oneSecOver = false;
        twoSecOver = false;
        threeSecOver = false;
        showResumeScreen = false;
       

        _dictionaryData = DictionaryData.Instance;
      
        m_soundSystem = SoundSystem.Instance;
        
        m_gameOver = false;
        Vector2 pos = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width + Screen.width / 20, Screen.height * 2f));

    }
  

    /// <summary>
    /// Resets the per-session lists, countdown flags and singleton references, and creates the
    /// bullet destroyer.
    /// </summary>
    void setDefaults() {
        waveStrength = new List<int>();
        waveDifficulty = new List<int>();
        zombieWaveDifficulty = new List<int>();
        m_weaponTimeIntervalList = new List<int>();
        m_weaponsScriptedList = new List<string>();
        _enumData = EnumData.Instance;

        oneSecOver = false;
        twoSecOver = false;
        threeSecOver = false;
        showResumeScreen = false;
        _dictionaryData = DictionaryData.Instance;
        m_soundSystem = SoundSystem.Instance;

        m_gameOver = false;

        // The loaded prefab reference is replaced by its instantiated copy.
        bulletDestroyer = Resources.Load(Constants.C_Paths.BULLET_DESTROYER) as GameObject;
        // Places the object just past the right edge. On a 1000 px wide screen the pixel x is
        // 1050, which is then converted to world space. The y scale is the world y of twice the
        // screen height, so the object spans the full height.
        Vector2 pos = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width + Screen.width / 20, Screen.height * 2f));
        bulletDestroyer = Instantiate(bulletDestroyer, new Vector3(pos.x, 0, 0), Quaternion.identity) as GameObject;
        bulletDestroyer.gameObject.transform.localScale = new Vector3(1, pos.y, 1);

    }
  

	/// <summary>
	/// The machine starts in StatePreStart with this Game as its owner.
	/// </summary>
	void fsmSetup(){
		//building finite state machine
		_gameFSM =  new FiniteStateMachine<Game>();
		_gameFSM.Configure(this, StatePreStart.Instance);
	}
    /// <summary>
    /// Refreshes the one-player party score UI, then uses SendMessage to call updateScores with the
    /// player number on every component of this GameObject.
    /// </summary>
    public void updatePartyModeScores(int playerNo) {
        GetComponent<OnePlayerPartyUI>().scoreGUIUpdate();
        this.gameObject.SendMessage("updateScores", playerNo); //to the views
    }
    

    public void updateMultiplayerP1Score() {

        
        GetComponent<twoPlayer>().updateP1Score();
    } 

    /// <summary>
    /// Places the fog at x = 0.7 × instPos.x (instPos.x/2 + instPos.x/5) and y = instPos.y/2. It is
    /// rotated 90 degrees about this object's right axis.
    /// </summary>
    void showFog()
    {
        GameObject fog = Utility.loadResource(Constants.C_Paths.EFFECT_WHITE_CLOUD);
        Vector3 topRight = new Vector3(instPos.x/2 + instPos.x/5, instPos.y/2, 0);

        Instantiate(fog, topRight, Quaternion.AngleAxis(90, transform.right));
    }
    /// <summary>
    /// Does nothing when _player is not set.
    /// </summary>
    public void setChallengeHealth() {
        if (_player) {
            int health = getChallengeStartingHealth();

            _player.GetComponent<player>().setHealthTo(health);
        }
          

    }
    /// <summary>
    /// Fog levels are 16–17, 25, 31–37, 53–55 and 60. For example, 30 returns false and 31 returns
    /// true.
    /// </summary>
    bool isFogLvl(int no) {
        if ((no > 15 && no <= 17) || no == 25 ||(no>30 && no < 38) || (no >= 53 && no <= 55) || no == 60)
        {
            return true;
        }
        return false;
    }
    

    void initializeStuff()
    {
       

        // Challenge mode: the fog check runs before the lane is built. createChallengeWave runs
        // last, after prefabs, components and observers are ready.
        if (m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {
            showSpeedBtn();
            setDefaults();

            m_dataSave.setGamePaused(false);
            if (m_levelNo >0 && isFogLvl(m_levelNo)) {
                showFog();
            }

            initializeLane();

         
            loadPrefabs();
            enableComponents();
            setNotifications();
            createChallengeWave();
		}
		else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
        {
            // Party multiplayer builds the bullet destroyer inline instead of through setDefaults.
            // It registers its two observers directly rather than through setNotifications.
            bulletDestroyer = Resources.Load(Constants.C_Paths.BULLET_DESTROYER) as GameObject;
            Vector2 pos = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width + Screen.width / 20, Screen.height * 2f));
            bulletDestroyer = Instantiate(bulletDestroyer, new Vector3(pos.x, 0, 0), Quaternion.identity) as GameObject;
            bulletDestroyer.gameObject.transform.localScale = new Vector3(1, pos.y, 1);


            m_bombTimeIntervalList = new List<int>();

            Vector3 topMid = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 20, Screen.height - Screen.height / 12));

            setPartyModeDefaults();

            m_dataSave.setOnResumeNoPauseFlag(true);
            m_dataSave.setGamePaused(false);

            initializeLane();
            loadPauseBtn();
            // Pausing is disabled after the pause button has been loaded.
            m_dataSave.disablePause(true);

            enablePartymodeComponents();

            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.justCrossedTheLine);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.resumeGame);
        }
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            bulletDestroyer = Resources.Load(Constants.C_Paths.BULLET_DESTROYER) as GameObject;
            Vector2 pos = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width + Screen.width / 20, Screen.height * 2f));
            bulletDestroyer = Instantiate(bulletDestroyer, new Vector3(pos.x, 0, 0), Quaternion.identity) as GameObject;
            bulletDestroyer.gameObject.transform.localScale = new Vector3(1, pos.y, 1);


            m_bombTimeIntervalList = new List<int>();

            Vector3 topMid = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 20, Screen.height - Screen.height / 12));

            setPartyModeDefaults();

            m_dataSave.setOnResumeNoPauseFlag(true);
            m_dataSave.setGamePaused(false);

            initializeLane();
            loadPauseBtn();
            m_dataSave.disablePause(true);

            // Only single-player party mode creates the next-wave detector and fills the wave
            // tables.
            _nextWaveDetector = Resources.Load(Constants.C_Paths.NEXT_WAVE_DETECTOR) as GameObject;
            _nextWaveDetector = Instantiate(_nextWaveDetector) as GameObject;


            enablePartymodeComponents();
            // The tables are looked up by the keys "WAVE1".."WAVEn" and "Level1".."Leveln", where
            // n is the dictionary's Count. If any key in that range is missing, the indexer throws
            // KeyNotFoundException.
            for (int i = 0; i < EnumData.WAVE_STRENGTH_D.Count; i++)
            {
                waveStrength.Add(EnumData.WAVE_STRENGTH_D["WAVE" + (i + 1).ToString()]);

            }
            for (int i = 0; i < EnumData.WAVE_DIFFICULTY_D.Count; i++)
            {
                waveDifficulty.Add(EnumData.WAVE_DIFFICULTY_D["Level" + (i + 1).ToString()]);

            }
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.justCrossedTheLine);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.resumeGame);
        }
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {
            setDefaults();
            showSpeedBtn();

            m_dataSave.setGamePaused(false);


            initializeLane();

           
            loadPrefabs();
            enableComponents();
            setNotifications();

          
            //=========================INIT wave STRENGTH and DIFFICULTY===========
            for (int i = 0; i < EnumData.WAVE_STRENGTH_D.Count; i++)
            {
                waveStrength.Add(EnumData.WAVE_STRENGTH_D["WAVE" + (i + 1).ToString()]);

            }
            for (int i = 0; i < EnumData.WAVE_DIFFICULTY_D.Count; i++)
            {
                waveDifficulty.Add(EnumData.WAVE_DIFFICULTY_D["Level" + (i + 1).ToString()]);

            }
          
            // With the tutorial on, the first wave is not started here.
            if (!m_dataSave.isTutorialOn())
            {
                activateNextWave();
            }
		}
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
        {
            // Hardcore loads no lane prefabs. It spawns the weapon select menu, and waves start
            // later through activateHardcoreWaveManually.
            setDefaults();
            
            m_dataSave.setGamePaused(false);
           

            initializeLane();


            setNotifications();

      
            //=========================INIT wave STRENGTH and DIFFICULTY===========
            for (int i = 0; i < EnumData.WAVE_STRENGTH_D.Count; i++)
            {
                waveStrength.Add(EnumData.WAVE_STRENGTH_D["WAVE" + (i + 1).ToString()]);

            }
            for (int i = 0; i < EnumData.WAVE_DIFFICULTY_D.Count; i++)
            {
                waveDifficulty.Add(EnumData.WAVE_DIFFICULTY_D["Level" + (i + 1).ToString()]);

            }
            PoolManager.Pools["pooleffects"].Spawn("weaponselectmenu");
        }

	}
    public void activateHardcoreWaveManually() {
             
        activateNextWave();
    }
    public void alreadyHaveIt() {
        _player.GetComponent<player>().addAmmoToActiveWeapon(0);
    }
    /// <summary>
    /// Does nothing while a drop message is already out, so repeated calls within 2.5 s have no
    /// effect. The icon (child 1) is hidden and the text (child 2) is set before the timed despawn.
    /// </summary>
    public void maxWeaponMessage() {
        if (weaponDropMessage == null) {
            weaponDropMessage = PoolManager.Pools["pooleffects"].Spawn("currentWeaponDropMessage");

            GameObject img = weaponDropMessage.GetComponent<RectTransform>().GetChild(1).gameObject;
            img.SetActive(false);

            Text text = weaponDropMessage.GetComponent<RectTransform>().GetChild(2).GetComponent<Text>();
            text.text = "WEAPON LIMIT REACHED, UPGRADE FOR MORE!";
            Invoke("destroyDropMessage", 2.5f);
        }
    }
    /// <summary>
    /// Shows a drop message and drops the active weapon. The drop happens in both branches,
    /// including when only one weapon is held. Nothing happens if a message is already out.
    /// </summary>
    public void dropCurrentWeapon() {
        Debug.Log("dropping weapon");
        if (weaponDropMessage == null)
        {
            weaponDropMessage = PoolManager.Pools["pooleffects"].Spawn("currentWeaponDropMessage");

           int weaponsNo = Utility.getPlayer().getWeaponCount();
            if (weaponsNo == 1)
            {
                Debug.Log("1 weapon");
                GameObject img = weaponDropMessage.GetComponent<RectTransform>().GetChild(1).gameObject;
                img.SetActive(false);

                Text text = weaponDropMessage.GetComponent<RectTransform>().GetChild(2).GetComponent<Text>();
                text.text = "ONLY WEAPON";
            }
            else
            {
                Debug.Log(">1 weapon");
                Image img = weaponDropMessage.GetComponent<RectTransform>().GetChild(1).GetComponent<Image>();
                if (img)
                {
                    // A pooled message can come back with the icon still active. The sprite is set
                    // only when the icon is inactive.
                    if (!img.IsActive())
                    {
                        img.gameObject.SetActive(true);
                        Debug.Log("eyyee");


                        string weapName = _player.GetComponent<player>().getCurrentShootWeapon().getName();

                        // For a weapon named "laser", the resource path is
                        // "textures/weapontiles/lasertile". Resources.Load returns null if no
                        // sprite exists there.
                        string spriteName = "textures/weapontiles/" + weapName + "tile";
                        Debug.Log(spriteName);
                        img.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(spriteName);
                    }
                }

                Text text = weaponDropMessage.GetComponent<RectTransform>().GetChild(2).GetComponent<Text>();
                text.text = "DROPPING WEAPON";
            }

            Invoke("destroyDropMessage", 2.5f);
            Utility.getPlayer().dropActiveWeapon();
            
        }
        else
        {
            Debug.Log("something wrong with drop message pooling");
        }
    }
    /// <summary>
    /// Clears the field after despawning so that maxWeaponMessage and dropCurrentWeapon can spawn a
    /// new message.
    /// </summary>
    void destroyDropMessage() {
        if (weaponDropMessage)
        {
            PoolManager.Pools["pooleffects"].Despawn(weaponDropMessage); 
            weaponDropMessage = null;
        }
    }
    /// <summary>
    /// Runs only in PARTY mode. The party time must be set before init, and waves start after init.
    /// </summary>
    public void initPartyMode(Constants.PARTY_MODE_TYPES t)
    {

        if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            OnePlayerParty spmp = GetComponent<OnePlayerParty>();

            spmp.setPartyTime(t);
            
            spmp.init();
            startPartyWaves();
        }
    }

    /// <summary>
    /// Runs only in PARTY_MULTIPLAYER mode. The round count is set before init.
    /// </summary>
    public void initMultiplayerMode(Constants.MULTIPLAYER_TYPES t) {

   
        if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
        {
            twoPlayer tpm = GetComponent<twoPlayer>();

            tpm.setRounds(t);

            tpm.init();
            
        }
    }

    /// <summary>
    /// Infinite, challenge and hardcore modes each subscribe to justCrossedTheLine. Every caller
    /// also subscribes to resumeGame.
    /// </summary>
    private void setNotifications()
    {
        if (m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.justCrossedTheLine);
        }
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.justCrossedTheLine);
        }
        else if (m_mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
        {
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.justCrossedTheLine);
        }

        NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.resumeGame);

    }

    /// <summary>
    /// Hides the banner, clears the paused flag, removes the pause menu and shows the resume
    /// countdown. Time scale is not restored in this method.
    /// </summary>
    public void resumeGameActionStart()
    {
        revmobAds.Instance.hideBannerAd();
        m_gamePaused = false;
        hidePauseWindow();

        showResumingGameScreen();
       

        
    }
    public void preStartGameActionStart(){
		
	}
    /// <summary>
    /// The IsSpawned check skips a menu instance that has already gone back to the pool.
    /// </summary>
    public void hidePauseWindow() {
        if (pauseMenu)
        {
            if (PoolManager.Pools["pooleffects"].IsSpawned(pauseMenu.transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(pauseMenu.transform);
            }
           

        }

    }
    public void hideGameOverWindow() {
        if (gameoverMenu)
        {

            if (PoolManager.Pools["pooleffects"].IsSpawned(gameoverMenu.transform))
                PoolManager.Pools["pooleffects"].Despawn(gameoverMenu.transform);
                
        }

    }

    /// <summary>
    /// Resets the countdown timer and flags so the next resume counts from zero. The mode is read
    /// from m_dataSave, not from m_mode.
    /// </summary>
    public void pauseGameActionStart() {

        resumedTime = 0;
        oneSecOver = false;
        twoSecOver = false;
        threeSecOver = false;
        string fMode = m_dataSave.getGameMode();
        if (fMode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {

            // The menu is spawned before the data update because the update finds the menu's UI by
            // tag.
            Transform pause_menu_t = PoolManager.Pools["pooleffects"].Spawn("pausemenu", new Vector3(0, -.5f, 0), Quaternion.identity);
            pauseMenu = pause_menu_t.gameObject;
            hideStuffOnScreen();
            soudnAndMusicToggle();
            updatePauseData();

        }
        else if (fMode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {

            Transform pause_menu_t = PoolManager.Pools["pooleffects"].Spawn("pausemenucha", new Vector3(0, -.5f, 0), Quaternion.identity);
            pauseMenu = pause_menu_t.gameObject;
            hideStuffOnScreen();
            pauseMenu = pause_menu_t.gameObject;
            soudnAndMusicToggle();
            updatePauseDataChallenge();

        }
        else if (fMode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
        {
            Transform pause_menu_t = PoolManager.Pools["pooleffects"].Spawn("pausemenu", new Vector3(0, -.5f, 0), Quaternion.identity);
            pauseMenu = pause_menu_t.gameObject;
            hideStuffOnScreen();

            soudnAndMusicToggle();
            updatePauseData_HARDCORE();
        }
        else if (fMode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER || fMode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            // Both party modes use the "pausemenuhardcore" prefab and skip the screen-hiding and
            // data updates.
            Transform pause_menu_t = PoolManager.Pools["pooleffects"].Spawn("pausemenuhardcore", new Vector3(0, -.5f, 0), Quaternion.identity);
            pauseMenu = pause_menu_t.gameObject;
        }
        
        hidePlayerOnScreen();
        // Setting timeScale to 0 last freezes scaled-time updates and any pending Invoke callbacks
        // until the scale is restored.
        Time.timeScale = 0;


    }

    void updatePauseDataChallenge() {
        if (pauseMenu)
        {
            // FindGameObjectWithTag returns one active object with the tag, so the tag must be
            // unique while the menu is open.
            GameObject coins = GameObject.FindGameObjectWithTag("currentcoins");

            if (coins)
            {
                string coinsCurr = m_dataSave.getCurrentCoinCount().ToString();

                coins.GetComponent<Text>().text = coinsCurr;
            }

           }
    }

    /// <summary>
    /// Each toggle image is enabled exactly when its setting is off. Nothing changes unless both
    /// tagged objects are found.
    /// </summary>
    private void soudnAndMusicToggle() {
        GameObject musicT = GameObject.FindGameObjectWithTag("musictoggle");
        GameObject soundT = GameObject.FindGameObjectWithTag("soundtoggle");

        if (soundT && musicT)
        {
            if (!m_dataSave.isMusicOn())
            {
                musicT.GetComponent<Image>().enabled = true;
            }
            else
            {
                musicT.GetComponent<Image>().enabled = false;
            }

            if (!m_dataSave.isSoundsOn())
            {
                soundT.GetComponent<Image>().enabled = true;
            }
            else
            {
                soundT.GetComponent<Image>().enabled = false;
            }
        }
    }

    void updatePauseData() {
        if (pauseMenu)
        {
            GameObject coins = GameObject.FindGameObjectWithTag("currentcoins");
            GameObject highScore = GameObject.FindGameObjectWithTag("currentscorepause");
            GameObject OverallHighScore = GameObject.FindGameObjectWithTag("highscore");

            if (highScore && coins)
            {
                string hScoreCurr = m_dataSave.getCurrentHighScore().ToString();
                string coinsCurr = m_dataSave.getCurrentCoinCount().ToString();
                string ohScore = m_dataSave.getHighScore().ToString();
                highScore.GetComponent<Text>().text = hScoreCurr;
                coins.GetComponent<Text>().text = coinsCurr;
                OverallHighScore.GetComponent<Text>().text = ohScore;
				
            }
        }
    }
    /// <summary>
    /// Uses the hardcore score getters for both the session and overall scores; the coin count is
    /// the shared one.
    /// </summary>
    void updatePauseData_HARDCORE() {
        if (pauseMenu)
        {
            GameObject coins = GameObject.FindGameObjectWithTag("currentcoins");
            GameObject highScore = GameObject.FindGameObjectWithTag("currentscorepause");
            GameObject OverallHighScore = GameObject.FindGameObjectWithTag("highscore");


            if (highScore && coins)
            {

                string hScoreCurr = m_dataSave.getCurrentHighScore_HARDCORE().ToString();
                string coinsCurr = m_dataSave.getCurrentCoinCount().ToString();
                string ohScore = m_dataSave.getHighScore_HARDCORE().ToString();
                Debug.Log(ohScore);
                highScore.GetComponent<Text>().text = hScoreCurr;
                coins.GetComponent<Text>().text = coinsCurr;
                OverallHighScore.GetComponent<Text>().text = ohScore;
            }
        }
    }
    /// <summary>
    /// Marks the game as paused and sets the time scale to 0 through Utility.
    /// </summary>
    void pauseMenuVisible()
    {
        m_gamePaused = true;
        Utility.setTimeScaleTo(0f);

    }
	/// <summary>
	/// Despawns the game-over menu directly, without the IsSpawned check that hideGameOverWindow
	/// makes.
	/// </summary>
	public void hideGameOverMenu(){
		if (gameoverMenu) {
            PoolManager.Pools["pooleffects"].Despawn(gameoverMenu.transform);
           
		}
	}

	/// <summary>
	/// Despawns at most one menu; the pause menu takes precedence over the game-over menu.
	/// </summary>
	public void backToMainMenu(){
        if (pauseMenu) {
            PoolManager.Pools["pooleffects"].Despawn(pauseMenu.transform);
           
		} 
        else if (gameoverMenu)
        {
            PoolManager.Pools["pooleffects"].Despawn(gameoverMenu.transform);
            
        }

    }
    /// <summary>
    /// Ignored while the resume countdown shows or after game over. On the pause path the flag is
    /// set here. On the resume path this method does not clear it; resumeGameActionStart does.
    /// </summary>
    public void toggleState()
    {
        if (!showResumeScreen && !m_gameOver)
        {
            if (m_gamePaused == true)
            {
                _gameFSM.ChangeState(STATE_GAME_RUNNING.Instance);
            }
            else
            {
                _gameFSM.ChangeState(StateGamePaused.Instance);
                m_gamePaused = true;

            }
        }
    }
    /// <summary>
    /// True while the resume countdown screen is up.
    /// </summary>
    public bool isCountDownOn()
    {
        return showResumeScreen;
    }


}
