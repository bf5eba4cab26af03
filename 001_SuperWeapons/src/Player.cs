/*
 * Drives the player character of a lane-based shooter: it reads saved settings, builds lane data,
 * the weapon bag and the health UI for the active game mode, then reacts to gestures passed to its
 * public handlers. A touch release either readies the current weapon or tweens the player to the
 * touched height, vertical swipes step or jump between lane heights taken from the Game's lanes,
 * and horizontal swipes cycle weapons in the bag. Movement runs as HOTween tweens: movementLocked
 * is set when a tween starts and cleared by its completion callback, while
 * movementLockedBySomething is an outside lock that blocks new moves. Health, the damage overlay,
 * low-health audio, ammo messages and play statistics are routed through HealthManager, DataSave,
 * SoundSystem and the UI objects created in Start. Awake must run before Start, because Start
 * relies on _dataSave and instPos, and setLanePosArray needs the m_gamePlay found inside a mode
 * branch.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Linq;
using System.Collections.Generic;
using KGFUtils;
using System;
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;
using System.Collections.Generic;


/// <summary>
/// A MonoBehaviour, so Unity calls Awake, Start, Update, OnTriggerEnter2D and OnDestroy; the
/// gesture handlers such as setTouchUp, screenTouched, simpleTap and updateSwipe are public and
/// take EasyTouch Gesture objects.
/// </summary>
public class player:MonoBehaviour {

    #region ShootableWeapons
    /// <summary>
    /// Set true in every mode branch of Start and toggled by disableMovement and enableMovement.
    /// </summary>
    private bool movementOn;


    /// <summary>
    /// Public, so Unity serializes it and the Inspector can override the 0.2 default.
    /// </summary>
    public float m_playerMovementTime = 0.2f;
    /// <summary>
    /// Starts true in Awake and becomes false only in setDead.
    /// </summary>
    private bool isAlive;
    private bool swipeOn;
    /// <summary>
    /// Set by healthDamage and cleared by resetPlayerDamaged or setPlayerDamaged(false);
    /// isPlayerDamaged reports it.
    /// </summary>
    private bool damagedInWave;
    /// <summary>
    /// Assigned only in setDefaultCurrentShootWeapon, which then calls InstantiateWeapon on it.
    /// </summary>
    private ShootableWeapon m_defaultShootWeapon;
    /// <summary>
    /// The live out-of-ammo message instance; while it exists zeroAmmoShootWeaponCheck spawns no
    /// second one, and a weapon switch that lands on a weapon with ammo destroys it.
    /// </summary>
    private GameObject outOfAmmoMsg;

    /// <summary>
    /// Puts every per-instance flag into a known state before Start, because Start and the gesture
    /// handlers read these flags without resetting them.
    /// </summary>
    private void Awake() {
        damageEffectOn = false;
        damagedInWave = false;
        itsSwipeOnly = false;
        swipeRightTutDone = false;
        swipeLeftTutDone = false;
        lastTime = 0;
        currTime = 0;
        // Chooses the control scheme: with swipes on, vertical swipes move between lanes and any
        // qualifying touch release fires; with swipes off, only releases on the right part of the
        // screen fire and other releases move the player.
        swipeOn = Utility.getDataSave().isSwipeOn();
        lowHealthmodeOn = false;
        movementLockedBySomething = false;
        godModePatternMade = false;
        switchBtnactive = true;


        // 15 is only the starting capacity, not a limit; the stack collects swipe characters for
        // comparison with godModePattern and is emptied by clearCheatStack.
        swipesStack = new Stack<char>(15);

        isAlive = true;
        
        _dataSave = Utility.getDataSave();
        // Unity objects convert to false when missing or destroyed; in that case instPos stays
        // Vector2.zero, which collapses the lane offset instPos.y / 20 and the touch clamp limits
        // in setTouchUp to zero.
        if (_dataSave) {
            screen_ratio = _dataSave.getScreenResolution();
            // Used as world-space screen extents: x as the width and y as the height, for lane
            // offsets, clamp limits and the health bar corner.
            instPos = Utility.getScreenWidthFromWorldZero();
        }
       
        if (Utility.getDataSave().isPlayerMovementAuto()) {
            m_autoMovementOn = true;
        } else {
            m_autoMovementOn = false;
        }
        // Every mode branch of Start lowers this to 0.3.
        swipeTouchDelta = 2.0f;

        movementLocked = false;
    }

    /// <summary>
    /// Needs a 2D trigger collider on the player; only objects on the itemCollectable layer tagged
    /// coin are removed on contact, and any other tag on that layer is ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D _coll) {
        if (_coll.gameObject.layer == LayerMask.NameToLayer("itemCollectable")) {
            if (_coll.tag == "coin") {
                Destroy(_coll.gameObject);
            }
        }
    }

    /// <summary>
    /// Posts the all-weapons notification only when the count is exactly 7 at the moment of the
    /// call, so a bag that jumps past 7 between calls posts nothing.
    /// </summary>
    public void gotNewWeapon() {
        int weaponCount = _bag.getWeaponCountInBag();
        
        if(weaponCount == 7){

            NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.A_equip_all_weapons);

        }

    }

    /// <summary>
    /// Reads a different bag counter from the one gotNewWeapon checks.
    /// </summary>
    public int getWeaponCount()
    {
        int count = _bag.getWeaponCountHack();
        return count;

    }

    /// <summary>
    /// The weapon that fires, shows and has its ammo mirrored in the active weapon box; nearly
    /// every input handler dereferences it, so it must be set through setDefaultCurrentShootWeapon,
    /// setChallengeModeWeapons or switchShootWeaponTo before gestures arrive.
    /// </summary>
    private ShootableWeapon m_currentShootWeapon;
    private Weapon m_activeWeapon;
    /// <summary>
    /// Created by fsmInit, which the party multiplayer branch of Start does not call, so getFSM
    /// returns null in that mode.
    /// </summary>
    private FiniteStateMachine<player> m_playerFSM;
    /// <summary>
    /// Added in Start for every mode except party multiplayer; getHealth reads this field while
    /// increaseHealthBy and healthDamage look the component up with GetComponent.
    /// </summary>
    private HealthManager _healthManager;
    /// <summary>
    /// An outside lock set through movementOnOff and setPlayerFiringHeavyWeapon: while true,
    /// setTouchUp ignores releases entirely and lane swipes start no tween.
    /// </summary>
    private bool movementLockedBySomething;
    #endregion
    /// <summary>
    /// Left empty because Unity constructs the component itself; all setup belongs in Awake and
    /// Start.
    /// </summary>
    public player() {
    }

    public FiniteStateMachine<player> getFSM() {
        return m_playerFSM;
    }

    public void trickAction() {
       
    }

    

    //private Constants m_constant;

    private int playerCurrentPosYIndex = 0;

    private string m_startPos = string.Empty;

    /// <summary>
    /// Picked in Start from the speed setting and used as a divisor for tween durations; a larger
    /// factor moves faster in both swipe and touch movement.
    /// </summary>
    private float m_movementFactor = 0;

    

    /// <summary>
    /// World Y of each non-null lane in the order Game.getLanes returns them; null lanes are
    /// skipped, so an index here can differ from the lane's index in Game.
    /// </summary>
    private List<float> laneYposList;


    /// <summary>
    /// Holds one instantiated collider per lane, filled by setInitialLaneColl.
    /// </summary>
    private System.Collections.ArrayList m_laneCollidersArray;

    /// <summary>
    /// The last gesture passed to updateSwipe while the game was running.
    /// </summary>
    private Gesture m_gesture;


    private playerBag _bag;

    private int activeAvatarId;

    /// <summary>
    /// Update raises this after 5 seconds without input and calls setPlayerToIdle; touch releases
    /// and swipes clear it.
    /// </summary>
    private bool m_playerIdle = false;
    private float player_idle_time = 0;
    private bool closeToEnemy;
    /// <summary>
    /// Gates firing in setTouchUp; level 1 of challenge mode starts with it false until the
    /// matching tutorial is marked shown.
    /// </summary>
    private bool weaponsEnabled;
    /// <summary>
    /// True after a hit leaves health at 20 or below; it keeps the heartbeat sound playing and the
    /// music faded until a heal ends it.
    /// </summary>
    private bool lowHealthmodeOn;

    private EnumData.HANDS_POWER _playerHandsPower;

    private infiniteModeUI gui_infinite;

    /// <summary>
    /// True while a movement tween runs and during the fall and death animations; screenTouched
    /// fires continuous weapons only while it is false.
    /// </summary>
    private bool movementLocked;

    /// <summary>
    /// Sets the player up according to the saved game mode: each branch loads resources, finds the
    /// Game, builds lane colliders, creates the bag and health UI, registers notifications and
    /// loads starting weapons, and the tutorial flag and lane heights follow after the branches.
    /// </summary>
    private void Start() {
        player_idle_time = 0;
        m_playerIdle = false;
        movementLocked = false;

        int num_children = gameObject.transform.childCount;

        // Reads the level through Utility.getDataSave directly, before the _dataSave check below.
        _levelNo = Utility.getDataSave().getActiveLevelNo();

        // The bool cast uses Unity's object check, so a destroyed DataSave also counts as missing
        // and is fetched again.
        if (!(bool)_dataSave)
        {
            _dataSave = Utility.getDataSave();
        }
        // The speed setting changes only the factor; every tween duration formula divides by it.
        if (_dataSave.isSpeedOn())
        {
            m_movementFactor = Constants.C_PLAYER.MOVEMENT_FACTOR_SPEED;
        }
        else
        {
            m_movementFactor = Constants.C_PLAYER.MOVEMENT_FACTOR_NORMAL;
        }

        // Infinite mode: full setup with the larger weapon carry limit and the default weapons.
        if (_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {
            // Must come before showHealthBar, which instantiates the prefabs loaded here.
            loadResources();
            swipeTouchDelta = 0.3f;
            lastTouchDownPos = Vector2.zero;
            currentWeaponCarryCount = Constants.C_GAME_CONSTANTS.MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE;
            NotificationCenter.DefaultCenter.AddObserver(this, "infiniteGUICreated");
            // The Game object is found by its tag; laneInit, setLanePosArray and the pause and
            // game-over checks all depend on it.
            m_gamePlay = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();
            // The bag particle point sits Screen.width / 15 pixels from the left and Screen.height
            // / 14 below the top, using integer division; on 1920x1080 that is pixel (128, 1003)
            // before conversion to world space.
            bagPE_Position = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 15, Screen.height - Screen.height / 14));
            _playerHandsPower = EnumData.HANDS_POWER.BASIC;
            closeToEnemy = false;
            weaponsEnabled = true;
            // laneInit runs after m_gamePlay is set because it reads the Game's lanes.
            laneInit();
            fsmInit();
            // The first check creates a bag when the field is empty; the second creates one when
            // no active object named playerBag exists, and since GameObject.Find skips inactive
            // objects, an inactive bag object also leads to a new bag that replaces the field.
            if (_bag == null)
            {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }

            if (!GameObject.Find("playerBag"))
            {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }
            _bag.tag = "playerBagContainer";
            // Health starts at the normal starting value in every mode that adds a HealthManager;
            // challenge mode adjusts it afterwards through setChallengeHealth.
            _healthManager = base.gameObject.AddComponent<HealthManager>();
            _healthManager.setStartingHealth(Constants.C_PLAYER.STARTING_HEALTH_NORMAL);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.playerDead);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON);
            movementOn = true;
            // enableComponents turns this infiniteModeUI on, so it must be fetched first.
            gui_infinite = Utility.getInfModeGUIManager().GetComponent<infiniteModeUI>();

            enableComponents();
           
            // Needs instPos from Awake and the prefabs from loadResources.
            showHealthBar();
            // The active weapon box is initialised before weapons go into the bag.
            _bag.getActiveWeaponBox().init();
            _bag.addDefaultWeaponsToBag();
            // Deferred by 0.1 s; setInitialAmmo dereferences m_currentShootWeapon, which has to be
            // assigned by then.
            Invoke("setInitialAmmo", 0.1F);
            
        }

        else if (_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE) {
            loadResources();
            swipeTouchDelta = 0.3f;
            lastTouchDownPos = Vector2.zero;
            currentWeaponCarryCount = Constants.C_GAME_CONSTANTS.MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE;
            NotificationCenter.DefaultCenter.AddObserver(this, "infiniteGUICreated");
            m_gamePlay = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();
            bagPE_Position = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 15, Screen.height - Screen.height / 14));
            _playerHandsPower = EnumData.HANDS_POWER.BASIC;
            closeToEnemy = false;
            weaponsEnabled = true;
            
            // On level 1, weapons stay off unless PlayerPrefs records the tutorial for the active
            // control scheme as exactly "true"; GetString returns an empty string for a missing
            // key, so a first play keeps weapons off.
            if (_levelNo == 1)
            {
                string showTouchTut = PlayerPrefs.GetString("touchtutshown");
                string showSwipeTut = PlayerPrefs.GetString("swipetutshown");
                weaponsEnabled = false;
                if (Utility.getDataSave().isSwipeOn() && showSwipeTut == "true")
                {
                    weaponsEnabled = true;
                }
                if(!Utility.getDataSave().isSwipeOn() && showTouchTut == "true")
                {
                    weaponsEnabled = true;
                }
            }
            Debug.Log("weaponss enabled from player");
            laneInit();
            fsmInit(); 
            if (_bag == null)
            {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }

            if (!GameObject.Find("playerBag"))
            {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }
            _bag.tag = "playerBagContainer";
            _healthManager = base.gameObject.AddComponent<HealthManager>();
            _healthManager.setStartingHealth(Constants.C_PLAYER.STARTING_HEALTH_NORMAL);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.playerDead);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON);
            movementOn = true;
            gui_infinite = Utility.getInfModeGUIManager().GetComponent<infiniteModeUI>();

            enableComponents();

            showHealthBar();
            _bag.getActiveWeaponBox().init();
            // Weapons, their upgrade levels and the box length all come from the Game for this
            // challenge.
            _bag.addChallengeWeaponsToBag(m_gamePlay.getChallengeWeapons(), m_gamePlay.getChallengeUpgradeLvls() ,m_gamePlay.getChallengeWeaponBoxLength());
            Invoke("setInitialAmmo", 0.1F);
            // Runs after the HealthManager has been added and given its starting health.
            m_gamePlay.setChallengeHealth();
            }


        else if (_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.HARCORE) {
            loadResources();
            swipeTouchDelta = 0.3f;
            lastTouchDownPos = Vector2.zero;
            currentWeaponCarryCount = Constants.C_GAME_CONSTANTS.MAXIMUM_PLAYER_SHOOT_WEAPONS_SMALL;
            NotificationCenter.DefaultCenter.AddObserver(this, "infiniteGUICreated");
            currentWeaponCarryCount = Constants.C_GAME_CONSTANTS.MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE;
            m_gamePlay = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();
            bagPE_Position = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 15, Screen.height - Screen.height / 14));
            _playerHandsPower = EnumData.HANDS_POWER.BASIC;
            closeToEnemy = false;
            weaponsEnabled = true;
            laneInit();
            fsmInit();
            if (_bag == null) {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }

            if (!GameObject.Find("playerBag")) {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }
            _bag.tag = "playerBagContainer";
            _healthManager = base.gameObject.AddComponent<HealthManager>();
            _healthManager.setStartingHealth(Constants.C_PLAYER.STARTING_HEALTH_NORMAL);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.playerDead);
            NotificationCenter.DefaultCenter.AddObserver(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON);
            movementOn = true;
            gui_infinite = Utility.getInfModeGUIManager().GetComponent<infiniteModeUI>();

            enableComponents();

            showHealthBar();
            _bag.getActiveWeaponBox().init();
            // The bag receives only the one weapon the Game picked for hardcore.
            _bag.addHardcoreWeaponToBag(Utility.getGame().getHardCoreWeapon());
            Invoke("setInitialAmmo", 0.1F);
        }
        else if (_dataSave.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER) {
            swipeTouchDelta = 0.3f;
            lastTouchDownPos = Vector2.zero;
            NotificationCenter.DefaultCenter.AddObserver(this, "infiniteGUICreated");
            m_gamePlay = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();
            bagPE_Position = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 15, Screen.height - Screen.height / 14));
            laneInit();
            if (_bag == null) {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }

            if (!GameObject.Find("playerBag")) {
                _bag = new GameObject("playerBag").AddComponent<playerBag>();
            }
            _bag.tag = "playerBagContainer";           
            gui_infinite = Utility.getInfModeGUIManager().GetComponent<infiniteModeUI>();
            enableComponents();
            showHealthBar();
            _bag.getActiveWeaponBox().init();
        }
        

        // Copies the tutorial setting once; later changes to the saved setting do not reach tutOn.
        if (_dataSave.isTutModeOn()) {
            tutOn = true;
        } else {
            tutOn = false;
        }
        
        // Runs for every mode, and needs m_gamePlay from a branch above or from the Inspector.
        setLanePosArray();
    }


    private bool godModePatternMade = false;
    private char[] godModePattern = new [] {
        'a',
        's',
        'd'
    }; //a-> left, s-> bottom, d-> right
    
    private Stack<char> swipesStack;

    /// <summary>
    /// Rebuilds laneYposList from the Game's lanes, skipping nulls, then places the player at index
    /// 3, the fourth entry, without checking that the list holds at least four heights.
    /// </summary>
    private void setLanePosArray() {

        laneYposList = new List<float>();

        ArrayList lanes = m_gamePlay.getLanes();

        for (int i = 0; i < lanes.Count; i++) {
            
            Lane lane = (Lane)lanes[i];
            if (lane != null) {
                laneYposList.Add(lane.GetWorldYCoord());
            }
        }
        playerCurrentPosYIndex = 3;
    }

    /// <summary>
    /// Pushes the current weapon's ammo, truncated to int, into the active weapon box; it is the
    /// target of the delayed Invoke in Start.
    /// </summary>
    private void setInitialAmmo() {
        _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
    }

    /// <summary>
    /// Holds the loaded prefab after loadResources and the scene instance after showHealthBar.
    /// </summary>
    private GameObject m_healthBar;
    private GameObject m_damageEffect;

    private CanvasGroup m_damageEffectCG;
    /// <summary>
    /// The object tagged healthbar whose Text component shows the health number.
    /// </summary>
    private GameObject m_healthValue;

    /// <summary>
    /// Stored in Awake from the saved screen resolution.
    /// </summary>
    private float screen_ratio;

    private Vector2 instPos;

    /// <summary>
    /// Prefab cloned once per lane by setInitialLaneColl; public so it can be set in the Inspector.
    /// </summary>
    public GameObject m_laneColliders;

    /// <summary>
    /// Public, but Start overwrites it with the Game found by tag in every mode branch.
    /// </summary>
    public Game m_gamePlay;

    /// <summary>
    /// Copied from the saved auto-movement setting in Awake.
    /// </summary>
    bool m_autoMovementOn = false;

    /// <summary>
    /// Converts the value to world Y and accepts it when it is strictly below h/2 - h/PLAYER_MIN_Y
    /// and at or above -h/2 + h/PLAYER_MAX_Y, h being the world screen height; with h = 10 and both
    /// constants at 10 the band is -4 up to, but not including, 4.
    /// </summary>
    private bool YIsOnPlayField(float yCord) {
        float yCoordInPixel = Utility.PixelSpaceToWorldSpaceY(yCord);
        

        Vector2 screenWorld = Utility.getScreenWidthFromWorldZero();

        float minLimit = screenWorld.y / 2 - (screenWorld.y/Constants.C_GAME_CONSTANTS.PLAYER_MIN_Y);
        float maxLimit = -screenWorld.y / 2 + (screenWorld.y / Constants.C_GAME_CONSTANTS.PLAYER_MAX_Y);



        if (yCoordInPixel < minLimit && yCoordInPixel >= maxLimit) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the lane height nearest to yPos and adds the same instPos.y / 20 offset lane moves
    /// use; with lanes -2, 0 and 2 and yPos 0.7 it picks 0. OrderBy is stable, so a tie keeps the
    /// earlier lane, and First throws on an empty list.
    /// </summary>
    private float getClosestPos(float yPos) {
        
        float closestPos = (from x in laneYposList orderby Mathf.Abs(x - yPos) select x).First();
        float closestYpos = closestPos;
        closestPos += instPos.y / 20;
        return closestPos;
    }

    /// <summary>
    /// Handles the end of a touch: nothing happens when an object was picked, movement is locked
    /// from outside, or the game is paused or over; otherwise the release either readies the
    /// current weapon or moves the player.
    /// </summary>
    public void setTouchUp(Gesture _gesture)
    {
        
        if (_gesture.pickObject == null && !movementLockedBySomething && !m_gamePlay.isGamePaused() && !m_gamePlay.isGameOver())
        {

            // Resets the idle state so Update's 5 s idle timer starts over on every accepted
            // release.
            m_playerIdle = false;
            base.GetComponent<Animator>().SetBool("idle", false);
            player_idle_time = 0;
            if (m_playerIdle && !itsSwipeOnly)
            {
                setPlayerToAttackIdle();
            }

            Vector2 touchPos = Utility.PixelSpaceToWorldSpaceXY(_gesture.position);
            // Clamps the touch Y between -h/2 + h/PLAYER_MIN_Y and h/2 - h/PLAYER_MAX_Y with h =
            // instPos.y; with h = 10 and both constants at 10, a touch at world Y 4.6 becomes 4.
            touchPos = new Vector2(touchPos.x, Mathf.Clamp(touchPos.y, -instPos.y / 2 + (instPos.y / Constants.C_GAME_CONSTANTS.PLAYER_MIN_Y), instPos.y / 2 - (instPos.y / Constants.C_GAME_CONSTANTS.PLAYER_MAX_Y)));
            


            float playerYpos = touchPos.y - base.transform.position.y;

            // Moves of 0.4 world units or less are ignored further down.
            float touchYdif = Mathf.Abs(touchPos.y - base.transform.position.y);
            
               
            // In swipe mode every qualifying release only readies the weapon; the movement branch
            // below is never reached, because lanes change through updateSwipe.
            if (this.swipeOn)
            {
                 
                if(weaponsEnabled)
                {
                    string weaponName = m_currentShootWeapon.getName();
                    
                    
                    // itsSwipeOnly marks a release that ends a swipe, and such a release must not
                    // fire.
                    if ((bool)m_currentShootWeapon && !itsSwipeOnly)
                    {
                        
                        _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
                        // SendMessage without options requires a receiver, so Unity logs an error
                        // if no component on the weapon object has ReadyToShoot.
                        m_currentShootWeapon.SendMessage("ReadyToShoot");
                        m_currentShootWeapon.setAnimationState(true);
                    }
                }
                
            }
            else if (!swipeOn && _gesture.IsInRect(new Rect(Screen.width / 2.2f, 0, Screen.width, Screen.height), false) && weaponsEnabled)
            {

                string weaponName = m_currentShootWeapon.getName();
                
                if ((bool)m_currentShootWeapon && !itsSwipeOnly)
                {
                    _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
                    m_currentShootWeapon.SendMessage("ReadyToShoot");
                    m_currentShootWeapon.setAnimationState(true);
                }

            }

            else if (touchYdif > 0.4f)
            {
                Debug.Log("attackingggg");
                
                base.GetComponent<Animator>().SetBool("attackidle", false);
                movePlayerToTouchPos(touchPos.y, touchYdif);
            }

        }
        // Cleared on every release, even an ignored one, so the swipe flag set by updateSwipe
        // lasts only until the touch ends.
        itsSwipeOnly = false;
        


    }

    /// <summary>
    /// Only the flamethrower counts as continuous here.
    /// </summary>
    private bool continousWeaponInHand()
    {
        if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Drives continuous fire while a touch is held: with no movement tween running and a
    /// continuous weapon in hand, a touch on the right half, x at least 960 on a 1920 px screen,
    /// sends ContinuousShoot.
    /// </summary>
    public void screenTouched(Gesture _gesture)
    {
        if(movementLocked == false )
        {
            
                if (continousWeaponInHand() && _gesture.pickObject == null)
                {
                    // Returning from idle puts the player into the attack-idle and attacking
                    // animations before firing.
                    if (m_playerIdle  && !itsSwipeOnly)
                    {
                        setPlayerToAttackIdle();
                        setplayerAniToAttacking(true);
                    }
                    if (_gesture.IsInRect(new Rect(Screen.width / 2, 0, Screen.width, Screen.height), false))
                    {
                        m_currentShootWeapon.SendMessage("ContinuousShoot", SendMessageOptions.DontRequireReceiver);
                    }

                }
            
            
        }

    }

    private bool isPlayerFiringContinuousWeapon()
    {
        if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only the chaingun counts as heavy, which is what makes setPlayerFiringHeavyWeapon lock
    /// movement.
    /// </summary>
    private bool isPlayerFiringHeavyWeapon()
    {
        if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Passing true locks movement and false unlocks it.
    /// </summary>
    public void movementOnOff(bool val)
    {
        movementLockedBySomething = val;
    }

    /// <summary>
    /// Locks movement for time seconds while the chaingun is in hand; Invoke does not cancel
    /// earlier calls, so the first scheduled unlock clears the lock even if a later call asked for
    /// longer.
    /// </summary>
    public void setPlayerFiringHeavyWeapon(float time)
    {
        if (isPlayerFiringHeavyWeapon())
        {
            movementLockedBySomething = true;
            Invoke("unlockmovementLockedBySomething", time);
        }
        else
        {
            //dont care
        }
    }

    private void unlockmovementLockedBySomething()
    {
        movementLockedBySomething = false;
    }

    /**
     * 
     * -ve for down,+ve for up (decrease and increasing lane )
     * 
     * 
     * */
    private void movePlayerByLane(int no)
    {
        // Kills any running move so the new tween starts from where the player is now; the change
        // sound plays only when a move was interrupted.
        if (HOTween.IsTweening(base.transform)) {

            HOTween.Kill(base.transform);
            SoundSystem.playMovementChangeSound();
        }

        // An argument of 1 or -1 steps one lane up or down, 2 and -2 jump to the last or first
        // entry; every case also needs itsSwipeOnly, which updateSwipe sets before calling.
        if (no == 1 && itsSwipeOnly)
        {
            // Bounds check: no step past the last lane entry.
            if (playerCurrentPosYIndex < (laneYposList.Count - 1))
            {
                playerCurrentPosYIndex++;
                // The index has already changed, so a locked swipe still moves the stored lane
                // without moving the transform.
                if (!movementLockedBySomething) {
                    // The flamethrower stops firing whenever the player starts a move.
                    if (isPlayerFiringContinuousWeapon()) {
                        m_currentShootWeapon.SendMessage("stopShootingContWeapon");
                    }
                    movementLocked = true;
                    // The duration works out to fixedDeltaTime * 10 / (factor / 5); with
                    // fixedDeltaTime 0.02 and a factor of 5 that is 0.02 * 10 / 1 = 0.2 s, the
                    // same for every single-lane step.
                    float delayfactor = m_movementFactor / 5;
                    // The instPos.y / 20 offset is added to every lane target, matching
                    // getClosestPos.
                    float newYpos = laneYposList[playerCurrentPosYIndex] + instPos.y / 20;
                    SoundSystem.playPlayerMoveSound();
                    setPlayerMoving(true);
                    int currhandTut = Utility.getDataSave().getHandTut();
                    // Level 1 hand tutorial: each move type completes a fixed step only when the
                    // tutorial is at that step and not yet shown, step 0 for up, 1 for down, 2 for
                    // the jump up and 3 for the jump down.
                    if(_levelNo == 1 && currhandTut == 0 && ! Utility.getDataSave().isSwipeTutShown())
                    {
                        Utility.getDataSave().incHandTutStepsDone(1);
                        Utility.getGame().stepComplete();
                    }

                    // The tween rewrites position with z fixed at 1.0, and its completion callback
                    // releases movementLocked.
                    HOTween.To(base.transform, Time.fixedDeltaTime * 10 / delayfactor, new TweenParms().Prop("position", new Vector3(base.transform.position.x, newYpos, 1.0f)).OnComplete(movementStepComplete));
                }
            }
        }
        else if (no == -1 && itsSwipeOnly)
        {
            // A down step needs a lane below, so index 0 stops it.
            if (playerCurrentPosYIndex >= 1)
            {
                playerCurrentPosYIndex--;
                if (!movementLockedBySomething) {
                    if (isPlayerFiringContinuousWeapon()) {
                        m_currentShootWeapon.SendMessage("stopShootingContWeapon");
                    }
                    float newYpos = laneYposList[playerCurrentPosYIndex] + instPos.y / 20;
                    movementLocked = true;
                    float delayfactor = m_movementFactor / 5;
                    SoundSystem.playPlayerMoveSound();
                    setPlayerMoving(true);
                    int currhandTut = Utility.getDataSave().getHandTut();
                    if (_levelNo == 1 && currhandTut == 1 && !Utility.getDataSave().isSwipeTutShown()) {
                        Debug.Log("swipe down");
                        Utility.getDataSave().incHandTutStepsDone(1);
                        Utility.getGame().stepComplete();
                    }
                    HOTween.To(base.transform, Time.fixedDeltaTime * 10 / delayfactor, new TweenParms().Prop("position", new Vector3(base.transform.position.x, newYpos, 1.0f)).OnComplete(movementStepComplete));
                }
            }
        }
        else if (no == -2 && itsSwipeOnly)
        {
            // The jump down is taken from any index of 1 or more and goes straight to the first
            // entry.
            if (playerCurrentPosYIndex >= 1)
            {
                playerCurrentPosYIndex = 0;
                if (!movementLockedBySomething) {
                    if (isPlayerFiringContinuousWeapon()) {
                        m_currentShootWeapon.SendMessage("stopShootingContWeapon");
                    }
                    float newYpos = laneYposList[playerCurrentPosYIndex] + instPos.y / 20;

                    // Longer jumps take longer: the distance is clamped to 1 through 5 and
                    // multiplied by 4, so a 3.2 unit jump gives 12.8 and, with fixedDeltaTime 0.02
                    // and a factor of 5, lasts 0.02 * 12.8 / 1 = 0.256 s, while anything under 1
                    // unit counts as 1.
                    float deltaDistance = Mathf.Abs(base.transform.position.y - newYpos);
                    deltaDistance = (Mathf.Clamp(deltaDistance, 1, 5)) * 4;

                    float delayfactor = m_movementFactor / 5;
                    movementLocked = true;
                    SoundSystem.playPlayerMoveSound();
                    setPlayerMoving(true);
                    int currhandTut = Utility.getDataSave().getHandTut();
                    if (_levelNo == 1 && currhandTut == 3 && !Utility.getDataSave().isSwipeTutShown()) {
                        Utility.getDataSave().incHandTutStepsDone(1);
                        Utility.getGame().stepComplete();
                    }
                    HOTween.To(base.transform, Time.fixedDeltaTime * deltaDistance / delayfactor, new TweenParms().Prop("position", new Vector3(base.transform.position.x, newYpos, 1.0f)).OnComplete(movementStepComplete));
                }
            }
        }
        if (no == 2 && itsSwipeOnly)
        {
            // The jump up needs the player below the last entry and sets the index to Count - 1.
            if (playerCurrentPosYIndex < (laneYposList.Count - 1))
            {

                playerCurrentPosYIndex = laneYposList.Count - 1;
                if (!movementLockedBySomething) {
                    if (isPlayerFiringContinuousWeapon()) {
                        m_currentShootWeapon.SendMessage("stopShootingContWeapon");
                    }
                    movementLocked = true;
                    float newYpos = laneYposList[playerCurrentPosYIndex] + instPos.y / 20;

                    float deltaDistance = Mathf.Abs(base.transform.position.y - newYpos);
                    deltaDistance = (Mathf.Clamp(deltaDistance, 1, 5)) * 4;

                    float delayfactor = m_movementFactor / 5;
                    SoundSystem.playPlayerMoveSound();
                    setPlayerMoving(true);
                    int currhandTut = Utility.getDataSave().getHandTut();
                    if (_levelNo == 1 && currhandTut == 2 && !Utility.getDataSave().isSwipeTutShown()) {
                        Utility.getDataSave().incHandTutStepsDone(1);
                        Utility.getGame().stepComplete();
                    }
                    HOTween.To(base.transform, Time.fixedDeltaTime * deltaDistance / delayfactor, new TweenParms().Prop("position", new Vector3(base.transform.position.x, newYpos, 1.0f)).OnComplete(movementStepComplete));
                }
            }
        }
    }


    /// <summary>
    /// Touch-mode movement, skipped whenever the touch was a swipe; the tween lasts deltaDistance /
    /// m_movementFactor seconds, so 2 world units with a factor of 5 take 0.4 s, and duration grows
    /// linearly with distance.
    /// </summary>
    private void movePlayerToTouchPos(float toPos, float deltaDistance)
    {
        if(!itsSwipeOnly)
        {
            Debug.Log("its touch only controls");
            if (HOTween.IsTweening(base.transform))
            {

                HOTween.Kill(base.transform);
                SoundSystem.playMovementChangeSound();
            }

            if (!movementLockedBySomething)
            {
                if (isPlayerFiringContinuousWeapon())
                {
                    m_currentShootWeapon.SendMessage("stopShootingContWeapon");
                }
                float deltaFactor = deltaDistance / m_movementFactor;
                movementLocked = true;
                SoundSystem.playPlayerMoveSound();
                // The lane-switch statistic is increased by the distance moved, not by one.
                Utility.getDataSave().incLaneSwitch(deltaDistance);
                setPlayerMoving(true);
                HOTween.To(base.transform, deltaFactor, new TweenParms().Prop("position", new Vector3(base.transform.position.x, toPos, 1.0f)).OnComplete(movementStepComplete));
                int currhandTut = Utility.getDataSave().getHandTut();
                // Level 1 touch tutorial: each move completes a step until three are done or the
                // touch tutorial is marked shown.
                if (_levelNo == 1 && currhandTut < 3 && !Utility.getDataSave().isTouchTutShown())
                {
                    Utility.getDataSave().incHandTutStepsDone(1);
                    Utility.getGame().stepCompleteTouch();
                }
            }
        }
       
    }

    /// <summary>
    /// Completion callback of every movement tween; it ends the moving animation and lets
    /// screenTouched fire continuous weapons again.
    /// </summary>
    private void movementStepComplete()
    {
        setPlayerMoving(false);
        movementLocked = false;
    }


    /// <summary>
    /// Sends ContinuousShoot only while the current weapon has ammo, and a missing receiver is not
    /// an error.
    /// </summary>
    private void continousShoot() {
        if (m_currentShootWeapon.getAmmoCount() > 0) {
            m_currentShootWeapon.SendMessage("ContinuousShoot", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Locks movement for 0.3 s while the fall animation plays; unlockmovement then shows the
    /// weapon again and clears the fall flag.
    /// </summary>
    public void playerFallAnimation()
    {
        Animator _animator = base.GetComponent<Animator>();
        _animator.SetBool("playerdown", true);
        _animator.SetBool("idle", false);
        movementLocked = true;
        Invoke("unlockmovement", 0.3f);
    }

    private void unlockmovement()
    {
       

        movementLocked = false;
        if (!getCurrentShootWeapon().isShowing())
        {
            getCurrentShootWeapon().showWeapon();
        }
        Animator _animator = base.GetComponent<Animator>();
        _animator.SetBool("playerdown", false);
    }



    /// <summary>
    /// Forwards taps on objects in the cards layer as a picked message to the object's parent, so
    /// card objects must sit under a parent transform.
    /// </summary>
    public void simpleTap(Gesture gesture)
    {
        if (gesture.pickObject != null)
        {
            GameObject obj = gesture.pickObject;


            if (obj.layer == LayerMask.NameToLayer("cards"))
            {
                (obj.transform.parent).SendMessage("picked");

            }


        }

    }



    /// <summary>
    /// Stops a continuous weapon before the bag destroys the active weapon, so its firing does not
    /// outlive it.
    /// </summary>
    public void dropActiveWeapon()
    {
        if (m_currentShootWeapon.isContinousWeapon())
        {
            m_currentShootWeapon.SendMessage("stopShootingContWeapon", SendMessageOptions.DontRequireReceiver);
        }
        destroyActiveWeapon();

    }

    /// <summary>
    /// Plays the weapon switch animation and restarts the idle timer.
    /// </summary>
    private void setOnLOrRAnimationState() {
        m_playerIdle = false;
        player_idle_time = 0;
        base.GetComponent<Animator>().SetBool("idle", false);
        base.GetComponent<Animator>().SetBool("weaponswitch", true);
    }

    


    /// <summary>
    /// Ignored while the game is over or paused; vertical swipes move lanes only in swipe mode,
    /// while horizontal swipes cycle weapons in either control scheme.
    /// </summary>
    public void updateSwipe(Gesture __gesture) {

        if (!m_gamePlay.isGameOver() && !m_gamePlay.isGamePaused())
        {
            m_gesture = __gesture;
            currTime = Time.time;
            if (__gesture.swipe == EasyTouch.SwipeType.Down && swipeOn)
            {
                itsSwipeOnly = true;
                // On a 1080 px tall screen a down swipe longer than 1080 / 2.2, about 491 px,
                // jumps to the bottom entry, and both inner branches make that same jump; shorter
                // swipes step one lane.
                if (__gesture.swipeLength > Screen.height / 2.2f)
                {
                    if(__gesture.swipeLength > Screen.height /1.3f){
                        movePlayerByLane(-2);
                    }
                    else{
                    movePlayerByLane(-2);
                    }
       
                }
                else
                {
                    movePlayerByLane(-1);
                }

            }
            else if (__gesture.swipe == EasyTouch.SwipeType.Up && swipeOn)
            {
                itsSwipeOnly = true;
                // Screen.height / 2 is integer division, so on a 1080 px screen an up swipe over
                // 540 px jumps to the top entry.
                if (__gesture.swipeLength > Screen.height / 2)
                {
                    movePlayerByLane(2);
                }
                else
                {
                    movePlayerByLane(1);
                }

            }

            if (__gesture.swipe == EasyTouch.SwipeType.Left)
            {
                // A horizontal swipe counts only more than 0.3 s after the previous swipe of any
                // direction and longer than Screen.width / 4.3, about 447 px on a 1920 px screen.
                if (((currTime - lastTime) > 0.3f) && __gesture.swipeLength > Screen.width / 4.3f)
                {
                    itsSwipeOnly = true;
                    _dataSave.switchedFromPistol();

                    

                    bool isCoinTutDone = Utility.getGame().isCoinTutDone();
                    // Each direction is marked done only once the coin tutorial is done; after
                    // both are marked, swipeTutComplete is called again on every later qualifying
                    // horizontal swipe.
                    if (!swipeLeftTutDone && isCoinTutDone)
                    {
                        swipeLeftTutDone = true;
                    }
                    
                    if(swipeLeftTutDone && swipeRightTutDone && isCoinTutDone){
                        Utility.getGame().swipeTutComplete();
                    }

                    if (m_currentShootWeapon.isContinousWeapon())
                    {
                        m_currentShootWeapon.SendMessage("ReadyToShoot");
                    }

                    // A left swipe moves down the bag and a right swipe up; if the weapon was
                    // hidden, nothing cycles and the swipe only reveals it with the switch
                    // animation.
                    if ((bool)m_currentShootWeapon && m_currentShootWeapon.isWeaponShowing())
                    {
                        _bag.switchToNextPrevWeapon(Constants.C_UP_DOWN.DOWN);
                        int ammoCount = (int)m_currentShootWeapon.getAmmoCount();
                        _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(),ammoCount );
                        
                        // A newly active weapon with ammo removes the out-of-ammo message.
                        if (ammoCount > 0) {
                            destroyOutOfAmmoMessage();
                        }
                    }
                    if (!m_currentShootWeapon.isWeaponShowing())
                    {
                        setOnLOrRAnimationState();
                        m_currentShootWeapon.showWeapon();
                    }
                }
            }
            else if (__gesture.swipe == EasyTouch.SwipeType.Right)
            {
                if (((currTime - lastTime) > 0.3f) && __gesture.swipeLength > Screen.width / 4.3f)
                {

                    bool isCoinTutDone = Utility.getGame().isCoinTutDone();
                    if (!swipeRightTutDone && isCoinTutDone)
                    {
                        swipeRightTutDone = true;
                    }

                    if (swipeLeftTutDone && swipeRightTutDone && isCoinTutDone ){
                        Utility.getGame().swipeTutComplete();
                    }

                    _dataSave.switchedFromPistol();
                    itsSwipeOnly = true;
                    if (m_currentShootWeapon.isContinousWeapon())
                    {
                        m_currentShootWeapon.SendMessage("ReadyToShoot");
                    }

                    if (m_currentShootWeapon.isWeaponShowing())
                    {
                        _bag.switchToNextPrevWeapon(Constants.C_UP_DOWN.UP);
                        int ammoCount = (int)m_currentShootWeapon.getAmmoCount();
                        _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(), ammoCount);
                        
                        if (ammoCount > 0) {
                            destroyOutOfAmmoMessage();
                        }
                       
                    }
                    if (!m_currentShootWeapon.isWeaponShowing())
                    {
                        setOnLOrRAnimationState();
                        m_currentShootWeapon.showWeapon();
                    }
                }
            }
            m_playerIdle = false;
            // Updated after every swipe, vertical ones included, so any swipe restarts the 0.3 s
            // cooldown for weapon switching.
            lastTime = currTime;
        }
    }
    

    /// <summary>
    /// Cycles up one weapon like a right swipe, without the gesture filters, tutorial steps or
    /// out-of-ammo message handling.
    /// </summary>
    public void newWeaponSwitch() {
        if(m_currentShootWeapon.isContinousWeapon())
        {
            m_currentShootWeapon.SendMessage("ReadyToShoot");
        }
        if (m_currentShootWeapon.isWeaponShowing()) {
            _bag.switchToNextPrevWeapon(Constants.C_UP_DOWN.UP);
            _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(), (int)m_currentShootWeapon.getAmmoCount());
        }
        if (!m_currentShootWeapon.isWeaponShowing()) {
            setOnLOrRAnimationState();
            m_currentShootWeapon.showWeapon();
        }
    }

    /// <summary>
    /// Makes w the current weapon and attaches it hidden to the player; the cast matching its name
    /// throws InvalidCastException if the name and the actual type disagree, and an unlisted name
    /// attaches nothing but still updates the active weapon box.
    /// </summary>
    public void setChallengeModeWeapons(ShootableWeapon w)
    {
        m_currentShootWeapon = w;
        ShootableWeapon shootableWeapon = null;
        if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN)
        {
            shootableWeapon = (Chaingun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL)
        {
            shootableWeapon = (Pistol)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER)
        {
            shootableWeapon = (Rocketlauncher)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN)
        {
            shootableWeapon = (Plasmagun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
        {
            shootableWeapon = (FlameThrower)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN)
        {
            shootableWeapon = (GravityGun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN)
        {
            shootableWeapon = (ElectricGun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN)
        {
            shootableWeapon = (Bazooka)w;
        }

        // The Unity bool check fails for null, so an unlisted weapon skips
        // stickWeaponToPlayerAndHide.
        if (shootableWeapon)
        {
            shootableWeapon.stickWeaponToPlayerAndHide();
        }
        else
        {
        }
        _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(), (int)m_currentShootWeapon.getAmmoCount());
    }


 
    /// <summary>
    /// Makes w both current and default and instantiates it; an unlisted name leaves
    /// m_defaultShootWeapon as it was, which is null until the first listed weapon arrives.
    /// </summary>
    public void setDefaultCurrentShootWeapon(ShootableWeapon w) {
        m_currentShootWeapon = w;
        if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
            m_defaultShootWeapon = (Chaingun)w;
        } else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
            m_defaultShootWeapon = (Pistol)w;
        } else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER) {
            m_defaultShootWeapon = (Rocketlauncher)w;
        } else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
            m_defaultShootWeapon = (Plasmagun)w;
        } else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER) {
            m_defaultShootWeapon = (FlameThrower)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
            m_defaultShootWeapon = (GravityGun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN) {
            m_defaultShootWeapon = (ElectricGun)w;
        }
        else if (w.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN) {
            m_defaultShootWeapon = (Bazooka)w;
        }
        m_defaultShootWeapon.InstantiateWeapon();
        _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(), (int)m_currentShootWeapon.getAmmoCount());
    }

    public void hideHealthbar()
    {
        if (m_healthBar)
        {
            m_healthBar.SetActive(false);
        }
    }

    public void showHealthbar()
    {
        // Activates only when the bar exists and is not already active.
        if (m_healthBar && !m_healthBar.activeSelf)
        {
            m_healthBar.SetActive(true);
        }
    }
    /// <summary>
    /// Invoked 1 s after the heal effect to reset the trigger that increaseHealthBy set on the
    /// heart sign.
    /// </summary>
    private void lowHealthAwesomeExit()
    {
        GameObject healthSign = GameObject.FindGameObjectWithTag("heartsign");
        if (healthSign)
        {
            healthSign.GetComponent<Animator>().ResetTrigger("lowhealthawesome");
        }
    }

    /// <summary>
    /// Heals and refreshes the display, and any heal ends low-health mode and restores music
    /// volume; unlike the overload it checks no threshold and leaves the heartbeat sound running.
    /// </summary>
    public void increaseHealthBy(int _amount)
    {
        base.GetComponent<HealthManager>().incHealthBy(_amount);
        updatePlayerHealth();
        if (lowHealthmodeOn)
        {
            lowHealthmodeOn = false;
            MasterAudio.FadeAllPlaylistsToVolume(1.0f, 1.0f);
        }
    }

    /// <summary>
    /// Heal from a health potion: plays the heart effect unless god mode reads "true", marks the
    /// potion taken, counts the pack, and ends low-health mode only if health is then above 20, so
    /// 15 + 10 = 25 ends it while 15 + 3 = 18 does not.
    /// </summary>
    public void increaseHealthBy(int _amount, GameObject _obj)
    {
        if(m_healthBar && (_dataSave.isGodModeOn() != "true"))
        {
            GameObject healthSign = GameObject.FindGameObjectWithTag("heartsign");
            if (healthSign )
            {
                healthSign.GetComponent<Animator>().SetTrigger("lowhealthawesome");
                // Spawns the hearteffect prefab from the PoolManager pool named pooleffects.
                PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("hearteffect");
                Invoke("lowHealthAwesomeExit", 1.0f);
            }
        }
        
        SoundSystem.playHealthUsedSound();
        _obj.GetComponent<HealthPotion>().setIsTaken(true);
        _dataSave.healthPackUsed();
        base.GetComponent<HealthManager>().incHealthBy(_amount);
        updatePlayerHealth();
        if ((base.GetComponent<HealthManager>().health) > 20 && lowHealthmodeOn)
        {
            lowHealthmodeOn = false;
            SoundSystem.stopHeartbeatsound();
            MasterAudio.FadeAllPlaylistsToVolume(1.0f, 1.0f);
        }
    }

    /// <summary>
    /// Inverted: passing true disables the weapons and false enables them.
    /// </summary>
    public void setWeaponsOnOff(bool val)
    {
        weaponsEnabled = !val;
    }

    public bool areWeaponOn()
    {
        return weaponsEnabled;
    }

    /// <summary>
    /// Both fields hold prefabs until showHealthBar replaces them with scene instances.
    /// </summary>
    private void loadResources() {
        m_healthBar = Utility.loadResource(Constants.C_Paths.healthBar);
        m_damageEffect = Utility.loadResource(Constants.C_Paths.DAMAGE_EFFECT);
    }

    /// <summary>
    /// Plays the coin pickup, adds val coins to the bag and refreshes the score UI; obj must carry
    /// a Coin component.
    /// </summary>
    public void increaseCoins(int val, GameObject obj) {
        SoundSystem.playCoinSound();
        obj.GetComponent<Coin>().playTween();
        _bag.addCoinsToBag(val);
        Utility.getInfModeGUIManager().scoreGUIUpdate();
    }


    public int getWeaponCarryPower() {
        return currentWeaponCarryCount;
    }

    public GameObject getHealthBar() {
        return m_healthBar;
    }

    /// <summary>
    /// Places the health bar near the top-left corner at x = -w/2 + w/15 and y = h/2 - h/17 in
    /// world units; with w = 18 and h = 10 that is (-7.8, about 4.41).
    /// </summary>
    private void showHealthBar() {
        Vector3 screenDimension = Utility.getScreenWidthFromWorldZero();

       
			Vector2 worldSpaceCorner = new Vector2(-1f * instPos.x / 2.0F + instPos.x / 15, 1f * instPos.y / 2.0F - instPos.y / 17);

			m_healthBar = Instantiate(m_healthBar, worldSpaceCorner, Quaternion.identity) as GameObject;

			// The damage overlay starts fully transparent; Update raises and fades its alpha.
			m_damageEffect = Instantiate(m_damageEffect) as GameObject;
			if (m_damageEffect != null) {
				m_damageEffectCG = m_damageEffect.GetComponent<CanvasGroup>();
			}
			m_damageEffect.GetComponent<CanvasGroup>().alpha = 0;
			// The health number is found by tag after the bar is instantiated, so some active
			// object must carry the healthbar tag by then.
			m_healthValue = GameObject.FindGameObjectWithTag("healthbar");

		
    }

    /// <summary>
    /// Reads the value from the HealthManager through getHealth.
    /// </summary>
    public void updatePlayerHealth() {
        m_healthValue.GetComponent<Text>().text = getHealth().ToString();
    }

    /// <summary>
    /// Only changes the displayed number; the HealthManager value stays as it is.
    /// </summary>
    public void setHealthTo(int health) {
        m_healthValue.GetComponent<Text>().text = health.ToString();
    }

    /// <summary>
    /// Stops the heartbeat sound so it does not keep playing once the player object is gone.
    /// </summary>
    public void OnDestroy() {
        SoundSystem.stopHeartbeatsound();
    }

    /// <summary>
    /// Plays the effects of a hit; health itself is not changed here, and the value read must
    /// already include the damage for the threshold check to work.
    /// </summary>
    public void healthDamage() {
        SoundSystem.playPlayerHealthLoss(0.6F);

        GameObject healthSign = GameObject.FindGameObjectWithTag("heartsign");
        if (healthSign)
        {
            healthSign.GetComponent<Animator>().SetTrigger("lowhealthsad");
            ( Utility.Instance).resetTrigger("lowhealthsad", 0.9f ,healthSign);
        }

        // Enters low-health mode once, on the first hit that leaves health at 20 or below,
        // starting the heartbeat and fading music to 0.03 over 1 s.
        if ((base.GetComponent<HealthManager>().health) <= 20 && !lowHealthmodeOn)
        {
            lowHealthmodeOn = true;
            SoundSystem.playHeartbeatsound();
            MasterAudio.FadeAllPlaylistsToVolume(0.03f, 1.0f);
        }
        _dataSave.incNoOfTimesTouched();
        damagedInWave = true;
        // Update shows the overlay at full alpha on the next frame and then fades it.
        damageEffectOn = true;
    }

    public void setPlayerDamaged(bool __val) {
        damagedInWave = __val;
    }

    public bool isPlayerDamaged() {
        return damagedInWave;
    }

    public void resetPlayerDamaged() {
        damagedInWave = false;
    }

    public int getHealth() {
        return _healthManager.getHealth();
    }

    /// <summary>
    /// Records the survival time, freezes movement and hides the weapon, plays the death animation,
    /// and tells the Game once unless the game is already over.
    /// </summary>
    public void setDead() {


        float levelTime = Utility.getGame().getGameTime();
        _dataSave.setDieTimeInSurvivalMode(levelTime);
        

        movementLocked = true;
        // The tween is paused, not killed, so its completion callback does not run and
        // movementLocked stays true.
        HOTween.Pause(base.transform);
        if (getCurrentShootWeapon().isShowing()) {
            getCurrentShootWeapon().hideWeapon();
        }
        Animator _animator = base.GetComponent<Animator>();
        _animator.SetBool("playerdead", true);
      
     
        isAlive = false;
        if (m_gamePlay && !m_gamePlay.isGameOver()) {
            m_gamePlay.playerHealthZero();
        }

    }

    private void enableComponents() {
        

        (gui_infinite.GetComponent<infiniteModeUI>()).enabled = true;
    }

    /// <summary>
    /// Unity's bool check also fails for a destroyed weapon, so callers get a real null instead of
    /// a destroyed reference.
    /// </summary>
    public ShootableWeapon getCurrentShootWeapon() {
        if (m_currentShootWeapon) {
            return m_currentShootWeapon;
        }
        return null;
    }

    public void upgradehandsPowerTo(EnumData.HANDS_POWER _power) {
        _playerHandsPower = _power;
    }

    public void turnOnGodMode() {
      

    }

    /// <summary>
    /// Target of the 5 s Invoke in disableFire; enableWeaponsBack cancels it.
    /// </summary>
    private void forceEnableWeapons() {
        weaponsEnabled = true;
    }

    /// <summary>
    /// Receives the infiniteGUICreated notification registered in Start and loads prefabs through
    /// Utility.
    /// </summary>
    public void infiniteGUICreated() {
        Utility.Instance.loadPrefabs();
    }

    private void hideShootBar() {


    }

    /// <summary>
    /// Returns 0 when no bag exists, as in the moment before Start runs.
    /// </summary>
    public int coinCollectedSoFar() {
        if (_bag != null) {
            return _bag.coinsInBag();
        }
        return 0;
    }

    /// <summary>
    /// Only the streak counter in DataSave changes here; the count branches below take no action.
    /// </summary>
    public void streakOccurBehavior() {

       
        _dataSave.incrementStreak();

        int streakCount = _dataSave.getCurrentStreakCount();

        if (streakCount == 1) {
        } else if (streakCount == 2 || streakCount == 3 || streakCount == 4) {
            
        } else if (streakCount >= 5) {

        }
    }

    /// <summary>
    /// Hides the weapon and blocks firing, then re-enables weapons automatically after 5 s unless
    /// enableWeaponsBack runs first.
    /// </summary>
    private void disableFire() {
        weaponsEnabled = false;
        m_currentShootWeapon.SendMessage("hideWeaponBasic");
        Invoke("forceEnableWeapons", 5.0f);
    }

    /// <summary>
    /// Adds to the per-minute kill counter and the total, and to a per-weapon kill statistic for
    /// the five weapons listed; kills with other weapons count only toward the totals.
    /// </summary>
    public void incrementDeadCount() {

        DataSave dataSave = Utility.getDataSave();
        Utility.getGame().incEnemiesKilledInLastMin();
        if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
            dataSave.incNoOfEnemyKilledWithPlasma(1);
        } else if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
            dataSave.incNoOfEnemyKilledWithPistol(1);
        } else if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
            dataSave.incNoOfEnemyKilledWithGravity(1);
        } else if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER) {
            dataSave.incNoOfEnemyKilledWithRocket(1);
        } else if (m_currentShootWeapon.getName() == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
            dataSave.incNoOfEnemyKilledWithChaingun(1);
        }
        _dataSave.incrementTotalEnemiesKilled();
    }

    public playerBag getBag() {
        return _bag;
    }

    /// <summary>
    /// The argument must be an AbstractItem or the cast throws.
    /// </summary>
    private void hideCard(object o) {
        AbstractItem abs = (AbstractItem)o;
        abs.gameObject.SetActive(false);
    }

    /// <summary>
    /// Maximum number of weapons the bag accepts; addToBag compares the bag count against it.
    /// </summary>
    private int currentWeaponCarryCount;

    /// <summary>
    /// Levels above 5 are ignored; there is no lower bound, and a level of 0 makes addToBag reject
    /// every weapon card.
    /// </summary>
    public void upgradeWeaponBoxTo(int level) {

        if (level <= 5) {
            currentWeaponCarryCount = level;
        } else {
        }
    }

    /// <summary>
    /// Only weapon cards are handled: a full bag destroys the card and shows the max-weapons
    /// message, otherwise the card joins the bag and is parented under the bag object; weapon cards
    /// must be BasicWeaponCard instances or the cast throws.
    /// </summary>
    public void addToBag(AbstractItem i) {
        if (i.getMainName() == Constants.C_CARDS.NAMES.WEAPON_CARD) {
            
            if ((_bag.noOfWeaponsInBag()) >= currentWeaponCarryCount) {
                Destroy(i.gameObject);
                Utility.getGame().maxWeaponMessage();
                Debug.Log("Already carrying MAX WEAPONS , UPGRADE FOR MORE AWESOMENESS.. ^_^");
            } else {
                BasicWeaponCard b = (BasicWeaponCard)i;
                _bag.addToBag(i);
                i.gameObject.transform.parent = _bag.gameObject.transform;
            }
        }
    }

   

    /// <summary>
    /// World position for the gold particles, set in Start from the top-left pixel point.
    /// </summary>
    private Vector3 bagPE_Position;
    private GameObject goldPE;
    private GameObject goldPE_RESOURCE;
    
    /// <summary>
    /// Spawns gold particles at the bag position, destroys the card's model, and removes the
    /// particles 0.4 s later.
    /// </summary>
    private void cardHitsBag(object o) {
        goldPE = goldPE_RESOURCE;
        goldPE = Instantiate(goldPE, new Vector3(bagPE_Position.x, bagPE_Position.y, 0), Quaternion.identity) as GameObject;
        Destroy(((AbstractItem)o).getModel().gameObject);
        Invoke("destroyParticles", 0.4F);

    }


    /// <summary>
    /// goldPE tracks one instance at a time, so this removes whichever instance it holds when it
    /// runs.
    /// </summary>
    private void destroyParticles() {
        Destroy(goldPE);
    }

    private void fsmInit() {
        m_playerFSM = new FiniteStateMachine<player>();
    }

    public int getCurrentMaxWeaponsCount() {
        return currentWeaponCarryCount;
    }

    /// <summary>
    /// Empties the swipe stack compared against godModePattern.
    /// </summary>
    private void clearCheatStack() {
        if (swipesStack.Count >= 1) {
            swipesStack.Clear();
        }
    }

    public void cardTapped() {
      

    }

    public void showCurrentWeapon() {
        if (!m_currentShootWeapon.isShowing()) {
            m_currentShootWeapon.showWeapon();
        } else {

        }
    }

    //swithc the shoot weapons;

    public void switchShootWeaponTo(ShootableWeapon _shootWeapon) {
        // Switching to a weapon with the same name returns early; the names are compared first, so
        // m_currentShootWeapon must already be set, then the old weapon is hidden, the new one
        // shown and the active weapon box refreshed.
        if (_shootWeapon != null) {
            if (_shootWeapon.getName() == m_currentShootWeapon.getName()) {
                return;
            }
            if(m_currentShootWeapon){
                m_currentShootWeapon.SendMessage(NotificationList.hideWeapon);
            }
            m_currentShootWeapon = _shootWeapon;
            m_currentShootWeapon.SendMessage(NotificationList.showWeapon);
            _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(),(int)m_currentShootWeapon.getAmmoCount());
        } else {

        }
    }

    /// <summary>
    /// Like the overload above, but acts only when destroy is true and removes the old weapon
    /// completely instead of hiding it.
    /// </summary>
    public void switchShootWeaponTo(ShootableWeapon _shootWeapon, bool destroy)
    {
        if (_shootWeapon != null && destroy)
        {
            if (_shootWeapon.getName() == m_currentShootWeapon.getName())
            {
                return;
            }
            if (m_currentShootWeapon)
            {
                m_currentShootWeapon.SendMessage(NotificationList.destroyWeaponCompletely);
            }
            m_currentShootWeapon = _shootWeapon;
            m_currentShootWeapon.SendMessage(NotificationList.showWeapon);
            _bag.getActiveWeaponBox().changeActiveWeapon(m_currentShootWeapon.getTileImage(), (int)m_currentShootWeapon.getAmmoCount());

        }
        else
        {

        }
    }

    /// <summary>
    /// Receives the playerDead notification registered in Start and takes no action.
    /// </summary>
    private void playerDead(NotificationCenter.Notification notification) {
    }

    /// <summary>
    /// Creates one enabled collider per lane at the player's x and the lane's Y with z 0; each
    /// entry is cast to Lane, so a null entry throws here, while setLanePosArray skips nulls.
    /// </summary>
    private void setInitialLaneColl(ArrayList _lanes) {
        for (int i = 0; i < _lanes.Count; i++) {
            float yPos = ((Lane)_lanes[i]).GetWorldYCoord();
            GameObject laneCollider = Instantiate(m_laneColliders, new Vector3(base.gameObject.transform.position.x, yPos, 0), Quaternion.identity) as GameObject;
            (laneCollider.collider2D).enabled = true;
            m_laneCollidersArray.Add(laneCollider);
        }
    }

    public void destroyOutOfAmmoMessage() {
        if (outOfAmmoMsg) {
            Destroy(outOfAmmoMsg);
        }
    }

    /// <summary>
    /// Shows the out-of-ammo message if none is live, and ends the game when the bag then holds 1
    /// ammo or less; while a message is live the game-over check is skipped, and the sound plays on
    /// every call.
    /// </summary>
    public void zeroAmmoShootWeaponCheck() {
        
        if (!outOfAmmoMsg) {
            outOfAmmoMsg = Utility.loadResource(Constants.C_Paths.OUT_OF_AMMO_MSG);
            outOfAmmoMsg = Instantiate(outOfAmmoMsg, Vector3.zero, Quaternion.identity) as GameObject;
            int currTotalAmmo = _bag.getTotalAmmoInBag();
            if (currTotalAmmo <= 1) {
                m_gamePlay.gameOverNoAmmo();
            }
        }

        SoundSystem.playOutOfAmmoSound();
    }

    private void updateLaneColliders(Lane __lane) {

    }

    /// <summary>
    /// Starts a fresh collider list and fills it from the Game's lanes, so m_gamePlay must be set
    /// first.
    /// </summary>
    private void laneInit() {
        m_laneCollidersArray = new ArrayList();

        Vector2 screenDimension = Utility.getScreenWidthFromWorldZero();
        float m_leftCoord = -screenDimension.x / 2 + screenDimension.x * Constants.C_PLAYER.LANE2_X_POSITION;

        setInitialLaneColl(m_gamePlay.getLanes());
    }

    public void disableMovement()
    {
        movementOn = false;

    }

    public void enableMovement()
    {
        movementOn = true;
    }

    
    /// <summary>
    /// Shows the weapon and re-enables firing at once, cancelling the pending 5 s re-enable from
    /// disableFire.
    /// </summary>
    private void enableWeaponsBack() {
        m_currentShootWeapon.SendMessage(NotificationList.showWeapon);
        CancelInvoke("forceEnableWeapons");
        weaponsEnabled = true;
    }


    /// <summary>
    /// A coroutine that must be started with StartCoroutine; WaitForSeconds uses scaled time, so
    /// pausing Time.timeScale also delays operation.
    /// </summary>
    public System.Collections.IEnumerator DoAfter(float delay, System.Action operation) {
        yield return new WaitForSeconds(delay);
        operation();
    }

    private void operation() {

    }

    /// <summary>
    /// Adds ammo from the level 1, 2 or 3 upgrade chart for the active weapon's name, or a flat 5
    /// for any other type, and mirrors the new count in the active weapon box.
    /// </summary>
    public void addAmmoToActiveWeapon(int type) {

        string activeWeaponName = m_currentShootWeapon.getName();

        if (m_currentShootWeapon) {

            if (type == 1) {
                m_currentShootWeapon.addAmmo(EnumData.WEAPON_UPGRADE_AMMO_CHART_L1[activeWeaponName]);
                _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
            } else if (type == 2) {
                m_currentShootWeapon.addAmmo(EnumData.WEAPON_UPGRADE_AMMO_CHART_L2[activeWeaponName]);
                _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
            } else if (type == 3) {
                m_currentShootWeapon.addAmmo(EnumData.WEAPON_UPGRADE_AMMO_CHART_L3[activeWeaponName]);
                _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
            } else {
                m_currentShootWeapon.addAmmo(5);
                _bag.getActiveWeaponBox().updateAmmo((int)m_currentShootWeapon.getAmmoCount());
            }
        }else{

        }
    }

    
    /// <summary>
    /// Upgrades the active weapon to its next level by name.
    /// </summary>
    public void upgradeActiveWeapon() {

        m_currentShootWeapon.upgradeToNextLvl(m_currentShootWeapon.getName());
    }

    public void destroyActiveWeapon() {
        
        _bag.destroyActiveWeapon();
    }
    
    /// <summary>
    /// Entering the attacking animation also shows a hidden weapon.
    /// </summary>
    public void setplayerAniToAttacking(bool val)
    {
        base.GetComponent<Animator>().SetBool("attacking", val);
        if (val && !m_currentShootWeapon.isWeaponShowing())
        {
            m_currentShootWeapon.showWeapon();

        }
    }

    /// <summary>
    /// Starting a move also shows a hidden weapon; stopping leaves visibility alone.
    /// </summary>
    private void setPlayerMoving(bool val)
    {
        
        base.GetComponent<Animator>().SetBool("moving", val);
        if(val && !m_currentShootWeapon.isWeaponShowing())
        {
            m_currentShootWeapon.showWeapon();
        }
    }

    /// <summary>
    /// Resets the damage overlay first, because Update no longer runs to fade it once the object is
    /// inactive.
    /// </summary>
    public void hideMe()
    {
        resetDamageAlpha();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Idle pose: the weapon is hidden 0.4 s later by hideWeaponInaMoment.
    /// </summary>
    private void setPlayerToIdle()
    {

        base.GetComponent<Animator>().SetBool("weaponswitch", false);
        Invoke("hideWeaponInaMoment", 0.4f);
        base.GetComponent<Animator>().SetBool("idle", true);
        base.GetComponent<Animator>().SetBool("attackidle", false);
        


    }


    private void hideWeaponInaMoment()
    {
        m_currentShootWeapon.hideWeapon();
    }
    public void setPlayerToAttackIdle()
    {
        base.GetComponent<Animator>().SetBool("idle", false);
        base.GetComponent<Animator>().SetBool("attackidle", true);
    }

    /// <summary>
    /// Needs m_damageEffectCG from showHealthBar.
    /// </summary>
    public void resetDamageAlpha()
    {
        m_damageEffectCG.alpha = 0;
        damageEffectOn = false;
    }

  

    /// <summary>
    /// Runs each frame to drive the damage overlay and the idle timer.
    /// </summary>
    private void Update() {
        if (Application.isPlaying) {
            if (damageEffectOn && base.gameObject.activeSelf) {
                m_damageEffectCG.alpha = 1;
            } else {
                if (m_damageEffectCG) {
                    // The overlay fades toward 0 with Lerp: the normal rate 4 * deltaTime at 60
                    // fps keeps about 0.933 each frame, around 0.016 after a second, while boss
                    // waves use deltaTime and keep about 0.37 after a second.
                    if (m_gamePlay.getWaveType_Challenge() == EnumData.WAVE_TYPE.BOSS) {
                        m_damageEffectCG.alpha = Mathf.Lerp(m_damageEffectCG.alpha, 0, Time.deltaTime);
                    }
                    else
                    {
                        m_damageEffectCG.alpha = Mathf.Lerp(m_damageEffectCG.alpha, 0, 4 * Time.deltaTime);
                    }
                }
            }
            // Cleared every frame, so each hit holds full alpha for a single frame before fading.
            damageEffectOn = false;
            player_idle_time += Time.deltaTime;
            // Five seconds without a touch release or swipe puts the player idle once until input
            // clears the flag.
            if(player_idle_time > 5.0f && !m_playerIdle)
            {
                m_playerIdle = true;
                setPlayerToIdle();
            }
        }
    }

    

    private DataSave _dataSave;

    /// <summary>
    /// Set by healthDamage and consumed by the next Update.
    /// </summary>
    private bool damageEffectOn = false;

    private float swipeTouchDelta;



    /// <summary>
    /// True while the current touch is a swipe: set by updateSwipe, read by setTouchUp and both
    /// movement methods, and cleared when the touch ends.
    /// </summary>
    private bool itsSwipeOnly;

    /// <summary>
    /// Static, so every player instance shares one value; Start resets it to zero.
    /// </summary>
    private static Vector2 lastTouchDownPos;


    /// <summary>
    /// Time.time of the last and current swipe, used for the 0.3 s weapon-switch cooldown.
    /// </summary>
    private float lastTime = 0;
    private float currTime = 0;

    /// <summary>
    /// Each direction flag is set only once the coin tutorial is done; both together complete the
    /// swipe tutorial.
    /// </summary>
    bool swipeLeftTutDone = false;

    bool swipeRightTutDone = false;

    private bool tutOn;

    private bool switchBtnactive;



    /// <summary>
    /// Level 1 enables the tutorial checks in Start and the movement methods.
    /// </summary>
    private int _levelNo;


}
