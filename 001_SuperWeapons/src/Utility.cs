/*
 * Shared helpers for the whole game, split between static functions and one persistent
 * MonoBehaviour instance reached through Instance. Static getters find scene objects by tag or by
 * name on first use and cache them in static fields. They search again once Unity reports the
 * cached object destroyed. Screen-to-world conversions go through the main camera. Scene
 * navigation keeps a static stack of non-gameplay scenes, seeded with the menu in Awake; loadLevel
 * pushes onto it, and the back button and Escape key pop from it.
 */
using UnityEngine;
using Constants;
using System.Collections;
using System.Collections.Generic;
using System;
using Holoville.HOTween;

public class Utility : MonoBehaviour
{

    /// <summary>
    /// Awake sets this to true, so it is true once any Utility has awoken.
    /// </summary>
    public static bool unlockAllLevelFlag = false;
    ///PRIVATE VARIABLES :
    private static string resetTriggerStr;
    /// <summary>
    /// Together with resetTriggerStr, this holds the one pending Animator trigger reset. A new
    /// resetTrigger call replaces both values before an earlier delayed reset runs.
    /// </summary>
    private static GameObject resetTriggerOBJ;
    private float screenFadeTime;
    /// <summary>
    /// Set in Awake to the world position of the screen's top-right pixel corner. _ZeroZeroWorld
    /// holds the bottom-left corner, and instPos holds the difference between the two.
    /// </summary>
    private static Vector2 screenInWorldSpace;
    private static Vector2 _ZeroZeroWorld;
    private static Vector2 instPos;
    /// <summary>
    /// Filled by StorePlayerTransform and read by getPlayerPos.
    /// </summary>
    private static Transform playerTransform;
    //REFERRENCED OTHER SCRIPT HERE
    private static infiniteModeUI infModeGUIManager;
    /// <summary>
    /// Static caches that the matching getters fill on first use. Unity's overloaded null check
    /// makes each getter search again after its cached object is destroyed, for example when the
    /// scene changes.
    /// </summary>
    private static player m_player;
    private static playerBag m_bag;
    private static Game m_game;
    private static SocialManager m_social;
    //REFERRENCE ENDS HERE

    private static Utility _utility;
    /// <summary>
    /// Navigation history of scene names. The top is the current non-gameplay scene, and Awake and
    /// resetStack put the menu at the bottom.
    /// </summary>
    private static Stack sceneList;
    /// <summary>
    /// playFastScaleTween stores the object, the rounded-down scale and the duration here for
    /// switchBtnbackToNormal. Each instance tracks only one pending call.
    /// </summary>
    private GameObject fastTweenObj;
    private static DataSave _dataSave;
    private float fastTweenScale;
    private float fastTweenTime;
    //scoring variables
    private LeaderBoard m_leaderBoard;

    /// <summary>
    /// Found by loadPrefabs; the coin animation methods do nothing while it is unset.
    /// </summary>
    private GameObject coinSign;

    //FEATURES 2.0 VARIABLES
    private static float lastBackPressTime;

    public void sendHitToGoogleFor(string eventCategory, string eventAction, string eventLabel = null, int eventValue = -1)
    {
        // Nothing is sent while analytics are disabled. The label is added only when one is given,
        // and the value only when it is zero or more, so the default of -1 leaves it out. Every
        // hit is marked as non-interaction.
        if (Analytics.gua.analyticsDisabled)
        {
            return;
        }

        Debug.Log("hit posted on hoohle");
        Analytics.gua.beginHit(GoogleUniversalAnalytics.HitType.Event);
        Analytics.gua.addEventCategory(eventCategory);
        Analytics.gua.addEventAction(eventAction);
        if (eventLabel != null)
        {
            Analytics.gua.addEventLabel(eventLabel);
        }
        if (eventValue >= 0)
        {
            Analytics.gua.addEventValue(eventValue);
        }
        Analytics.gua.addNonInteractionHit();
        Analytics.gua.sendHit();
    }

    public static void toggleCanvasGroupByTag(string tag)
    {
        GameObject canvasGroupObj = GameObject.FindGameObjectWithTag(tag);

        if (canvasGroupObj)
        {
            CanvasGroup canvasGroup = canvasGroupObj.GetComponent<CanvasGroup>();

            if (canvasGroup)
            {
                // Each flag is inverted on its own, so the pair keeps its relation: interactable
                // true with blocksRaycasts false becomes false with true.
                canvasGroup.interactable = !canvasGroup.interactable;
                canvasGroup.blocksRaycasts = !canvasGroup.blocksRaycasts;
            }
        }
    }

    public static void destroyAllItemsWithTag(string tag)
    {
        // Destroys every object that currently has the tag; when none are found, the loop does
        // nothing.
        GameObject[] Objs = GameObject.FindGameObjectsWithTag(tag);
        if (Objs != null && Objs.Length > 0)
        {
            foreach (GameObject o in Objs)
            {
                if (o)
                {
                    Destroy(o);
                }
            }
        }
    }

    public static void enemyBulletHitBullet()
    {
        getDataSave().incNoOfTimesBulletBlocked(1);
    }
    public static bool isEnemyBullet(string tag)
    {
        // Only these three fireball tags count as enemy bullets.
        if (tag == "fireballbig" || tag == "fireballsmall" || tag == "fireballmedium")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public static Utility Instance
    {
        get
        {
            // Lazily finds a scene-placed Utility, or creates a host object when none exists.
            return _utility ?? (_utility = FindObjectOfType<Utility>() ?? new GameObject("Utility").AddComponent<Utility>());
        }
    }

    /*
    PUBLIC REFERRENCE FUNCTIONS 
    */
    public static SocialManager getSocialManager()
    {
        // Looked up by tag on the first call; if no object has the tag, the GetComponent call on
        // the null result throws.
        if (m_social == null)
        {
            m_social = GameObject.FindGameObjectWithTag("socialManager").GetComponent<SocialManager>();
        }
        return m_social;
    }

    /*
    PUBLIC UTILITITES 
    */
    private void startNextWave()
    {
        // Called through Invoke from activateNextSurvivalWave.
        getGame().activateNextWave();
    }

    public static void setTimeScaleTo(float i)
    {
        // Values outside 0 to 2 are ignored and leave the current time scale unchanged.
        if (i >= 0 && i <= 2)
        {
            Time.timeScale = i;
        }
    }

    public static void resetTimeScaleTo1In(float time)
    {
        // Schedules resetTimeScaleStatic to set the time scale back to 1 after the given delay.
        vp_Timer.In(time, new vp_Timer.Callback(resetTimeScaleStatic));
    }
    public static void resetTimeScaleStatic()
    {
        Time.timeScale = 1;
    }
    private void startNextPartyWave()
    {
        getGame().activateNextPartyWave();
    }
    public void activateNextSurvivalWave()
    {
        // Starts the wave half a second later through Invoke by name, so the call needs a live
        // Utility instance.
        Invoke("startNextWave", 0.5f);
    }
    public void activateNextPartyWave()
    {
        Invoke("startNextPartyWave", 0.5f);
    }

    public void setChallengeFinshed(int stars)
    {
        // Clears every enemy-tagged object before the result effect plays.
        GameObject[] r = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i < r.Length; i++)
        {
            Destroy(r[i]);
        }


        // Three stars plays the slash effect and counts a three-star finish; two stars plays the
        // explosion effect; any other value gets no effect.
        if (stars == 3)
        {
            SoundSystem.playSlashSound();
            PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("chalslash", Vector3.zero, Quaternion.identity);
            getDataSave().incNoOfChal3Stars();
        }
        else if (stars == 2)
        {
            SoundSystem.playExplosionTimedBombSound();
            PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("chaboom", Vector3.zero, Quaternion.identity);
        }
        int levelNo = getDataSave().getActiveLevelNo();
        int noOfChaFinished = getDataSave().getNoOfChaCompleted();
        // Progress advances only when the active level is the next uncompleted one. With 4
        // completed, finishing level 5 raises the count, while replaying level 3 leaves it
        // unchanged.
        if (levelNo == noOfChaFinished + 1)
        {
            getDataSave().incNoOfChalAndSave();
        }
        getDataSave().setStars(stars);
        // ChallengeDone runs one second later, after the stars have been stored.
        Invoke("ChallengeDone", 1.0f);
    }
    private void ChallengeDone()
    {
        SoundSystem.playChallengeComplete();
        getGame().challengeComplete();
        getDataSave().unlockNextLevel();
    }


    /*
    PUBLIC TOOLS  
    */
    public static bool itsUpgradeWeaponGame()
    {
        // Returns true only for infinite and party modes; an empty mode or any other mode returns
        // false.
        string res = getDataSave().getGameMode();
        if (res!=String.Empty)
        {
            if (res == C_GAME_CONSTANTS.MODES.INFINITE|| res == C_GAME_CONSTANTS.MODES.PARTY)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
        
    }

    public void loadPrefabs()
    {
        // Must run before playCoinAnimation, which does nothing while coinSign is unset.
        coinSign = GameObject.FindGameObjectWithTag("coinsign");
    }

    public void playCoinAnimation()
    {
        if (coinSign)
        {
            // Sets the animator flag, then setCoinCollectedToFalse clears it half a second later.
            coinSign.GetComponent<Animator>().SetBool("coincollected", true);
            Invoke("setCoinCollectedToFalse", 0.5f);
        }
    }

    private void setCoinCollectedToFalse()
    {
        if (coinSign)
        {
            coinSign.GetComponent<Animator>().SetBool("coincollected", false);
        }
    }

    public void fadeSpriteColor(SpriteRenderer e)
    {
        // The coroutine is started by name so that it can stop itself by name with StopCoroutine.
        StartCoroutine("fadeColor", e);
    }

    public static bool isItPartyTypeMode()
    {
        string gameMode = getDataSave().getGameMode();
        if (gameMode == C_GAME_CONSTANTS.MODES.PARTY)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void fadeAlphaSprite(SpriteRenderer e)
    {
        StartCoroutine("fadeColorAlpha", e);
    }

    #region RESET TRIGGER
    public void resetTrigger(string str, float time, GameObject o)
    {
        resetTriggerStr = str;
        resetTriggerOBJ = o;
        // Invoke by name calls the parameterless overload below, which reads the stored string and
        // object.
        Invoke("resetTrigger", time);
    }

    private void resetTrigger()
    {
        if (resetTriggerOBJ)
        {
            resetTriggerOBJ.GetComponent<Animator>().ResetTrigger(resetTriggerStr);
        }
    }
    #endregion
    public void fadeSpriteColorRed(SpriteRenderer e)
    {
        if (e)
        {
            StartCoroutine("fadeColorRed", e);
        }
    }

    IEnumerator fadeColorAlpha(SpriteRenderer e)
    {
        // Lowers alpha by 0.06 each frame until it is 0.01 or less. Starting from 1, this takes 17
        // frames and ends near -0.02. The loop stops early if the sprite is destroyed.
        while (e && e.color.a > 0.01f)
        {
            e.color -= new Color(0, 0, 0, 0.06f);
            yield return null;
        }
        if (e)
        {
            if (e.color.a <= 0.03f)
            {
                StopCoroutine("fadeColorAlpha");
            }
        }
    }

    IEnumerator fadeColorRed(SpriteRenderer e)
    {
        // Lowers green and blue by 0.08 each frame to tint the sprite red. From 1, green steps
        // through 0.92, 0.84, 0.76, 0.68 and 0.60, then stops, and showColorRed raises the
        // channels back.
        while (e && e.color.g >= 0.65)
        {
            e.color -= new Color(0.0f, 0.08f, 0.08f, 0);
            yield return null;
        }
        StopCoroutine("fadeColorRed");
        StartCoroutine("showColorRed", e);
    }

    IEnumerator showColorRed(SpriteRenderer e)
    {
        // Raises green and blue until green is above 1. Unlike showColor, it does not set the
        // color afterward.
        while (e && e.color.g <= 1)
        {
            e.color += new Color(0.0f, 0.08f, 0.08f, 0);
            yield return null;
        }
        StopCoroutine("showColorRed");
    }

    IEnumerator fadeColor(SpriteRenderer e)
    {
        // Darkens red, green and blue by 0.08 each frame while red is at least 0.65, then hands
        // off to showColor to brighten them again.
        while (e && e.color.r >= 0.65)
        {
            e.color -= new Color(0.08f, 0.08f, 0.08f, 0);
            yield return null;
        }
        StopCoroutine("fadeColor");
        StartCoroutine("showColor", e);
    }

    IEnumerator showColor(SpriteRenderer e)
    {
        while (e && e.color.r <= 1)
        {
            e.color += new Color(0.08f, 0.08f, 0.08f, 0);
            yield return null;
        }
        if (e)
        {
            // Sets pure white with full alpha, which removes any overshoot from the loop and any
            // earlier alpha change.
            e.color = new Color(1, 1, 1, 1);
        }
        StopCoroutine("showColor");
    }

    public static bool isBtn(string toFind, string[] str)
    {
        // A linear scan for an exact string match; an empty array returns false.
        for (int i = 0; i < str.Length; i++)
        {
            if (toFind == str[i])
            {
                return true;
            }
        }
        return false;
    }


    public static bool isBackBtn(string str)
    {
        if (str == "backBtn")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public static void exchangeRendererVisiblity(GameObject g1, GameObject g2)
    {
        // g2 always ends in the opposite state to g1's new state, whatever g2 was before.
        if (g1.renderer.enabled)
        {
            g1.renderer.enabled = false;
            g2.renderer.enabled = true;
        }
        else
        {
            g1.renderer.enabled = true;
            g2.renderer.enabled = false;
        }
    }
    public static bool withInRect(Vector2 touchpos, GameObject objToCheck)
    {
        // The touch is converted to world space and measured from the object's pivot, so the test
        // treats the collider as centred on the transform position.
        touchpos = Utility.PixelSpaceToWorldSpaceXY(touchpos);

        float x1 = touchpos.x - objToCheck.transform.position.x;
        float y1 = touchpos.y - objToCheck.transform.position.y;

        Vector3 extents = objToCheck.GetComponent<BoxCollider2D>().bounds.extents;
        // The strict comparisons exclude the edges. With extents (1, 0.5), an offset of (0.9, 0.4)
        // is inside, but (1, 0) is not.
        if (x1 > -extents.x && x1 < extents.x && y1 > -extents.y && y1 < extents.y)
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    /*
    REFERENCE RETURNERS 
    PURE UTILITY
    SINGLETON
    */

    public static playerBag getBag()
    {
        if (m_bag == null)
        {
            m_bag = GameObject.FindGameObjectWithTag("playerBagContainer").GetComponent<playerBag>();
        }
        return m_bag;
    }

    public static player getPlayer()
    {
        if (m_player == null)
        {
            // Returns null when the tagged object has no player component; the next call then
            // searches again.
            m_player = GameObject.FindGameObjectWithTag("Player").GetComponent<player>();
            if (m_player)
            {
                return m_player;
            }
            return null;
        }
        else
        {
            return m_player;
        }
    }
    public static Game getGame()
    {
        if (m_game == null)
        {
            m_game = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();
        }
        return m_game;
    }

    public static LeaderBoard getLeaderboard()
    {
        GameObject temp = GameObject.FindGameObjectWithTag("leaderboard");
        if (temp)
        {
            return temp.GetComponent<LeaderBoard>();
        }
        return null;
    }

    public static DataSave getDataSave()
    {
        // Found by object name rather than by tag, then cached. Unity's bool conversion treats a
        // destroyed DataSave as missing, which triggers a new search.
        if (_dataSave)
        {
            return _dataSave;
        }
        else
        {
            Debug.Log(_dataSave);
            _dataSave = GameObject.Find("DataSave").GetComponent<DataSave>();
            Debug.Log(_dataSave);
            if (_dataSave != null)
            {
                return _dataSave;
            }
            else
            {
                return null;
            }
        }
    }

    public static int generateRandomNo()
    {
        return ExtRandom<int>.getRandomNo();
    }



    public static GameObject getCanvasFromScene()
    {
        // Returns null and logs an error when no object has the canvas tag.
        GameObject t = GameObject.FindGameObjectWithTag("canvas");
        if (t)
        {
            return t;
        }
        else
        {
            Debug.LogError("Canvas not found in scenre :P");
            return null;
        }
    }

    /*
    PURE TOOLS 
     * */
    public static void hideShowObject(GameObject obj, bool mode = false, string type = "renderer")
    {
        // A mode of true shows and false hides; type chooses between renderer.enabled and
        // SetActive. Asking for a state the object already has logs an error and changes nothing.
        if (mode) //show
        {
            if (type == "renderer" || type == "Renderer")
            {
                if (obj.renderer != null)
                {
                    if (obj.renderer.enabled == false)
                    {
                        obj.renderer.enabled = true;
                    }
                    else
                    {
                        Debug.LogError("Renderer already enabled");
                    }
                    return;

                }
            }
            if (type == "active" || type == "Active")
            {
                if (obj.activeSelf == false)
                {
                    obj.SetActive(true);
                }
                else
                {
                    Debug.LogError("Object already Active");
                }
                return;
            }
            else
            {
                Debug.LogError("Please specify a proper type," + type + " doesn't work :P");
            }

        }
        else //hide
        {
            if (type == "renderer" || type == "Renderer")
            {
                if (obj.renderer != null)
                {
                    if (obj.renderer.enabled == true)
                    {
                        obj.renderer.enabled = false;
                    }
                    else
                    {
                        Debug.LogError("Renderer already disabled");
                    }
                    return;

                }
            }
            if (type == "active" || type == "Active")
            {
                if (obj.activeSelf == true)
                {
                    obj.SetActive(false);
                }
                else
                {
                    Debug.LogError("Object already InActive");
                }
                return;
            }
            else
            {
                Debug.LogError("Please specify a proper type," + type + " doesn't work :P");
            }
        }
    }

    public static infiniteModeUI getInfModeGUIManager()
    {
        if (infModeGUIManager == null)
        {
            // Cached the same way as the other getters, found through the inf_ui_code tag.
            infModeGUIManager = GameObject.FindGameObjectWithTag("inf_ui_code").GetComponent<infiniteModeUI>();
        }
        return infModeGUIManager;
    }

    ///PRIVATE UTILITIES HERE UNIVERSAL 
    void Awake()
    {
        // Caches the screen's world-space corners once. If the camera shows x from -5 to 5 and y
        // from -3 to 3, instPos becomes (10, 6). Each time a Utility awakes, the navigation stack
        // is reset to hold only the menu.
        lastBackPressTime = 0f;
        screenInWorldSpace = PixelSpaceToWorldSpaceXY(new Vector2(Screen.width, Screen.height));
        _ZeroZeroWorld = PixelSpaceToWorldSpaceXY(new Vector2(0, 0));
        instPos = screenInWorldSpace - _ZeroZeroWorld;
        sceneList = new Stack();
        sceneList.Push(C_SCENE_NAMES.Menu);
        // Keeps this object, along with its pending Invokes and coroutines, alive across scene
        // loads.
        DontDestroyOnLoad(gameObject);
        unlockAllLevelFlag = true;
    }

    public void resetStack()
    {
        // Clears all history, so the back button goes no further than the menu.
        sceneList.Clear();
        sceneList.Push(C_SCENE_NAMES.Menu);
    }

    public static bool isTagEnemy(Collider2D _coll)
    {
        if (_coll.tag == "enemy")
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void StorePlayerTransform()
    {
        // Throws if no object has the player tag.
        playerTransform = GameObject.FindGameObjectWithTag(TagList.Player).gameObject.transform;
    }

    public static float PixelSpaceToWorldSpaceY(float _temp)
    {
        // Only the y of the result is used; the pixel x is fixed at 0, and the depth is the near
        // clip plane.
        Vector3 v3 = Camera.main.ScreenToWorldPoint(new Vector3(0, _temp, Camera.main.nearClipPlane));
        float _WorldSpaceX = v3.x;
        float _WorldSpaceY = v3.y;

        return _WorldSpaceY;
    }

    public static Vector2 PixelSpaceToWorldSpaceXY(Vector2 _temp)
    {
        Vector3 v3 = Camera.main.ScreenToWorldPoint(new Vector3(_temp.x, _temp.y, Camera.main.nearClipPlane));
        float _WorldSpaceX = v3.x;
        float _WorldSpaceY = v3.y;

        Vector2 Out = new Vector2(_WorldSpaceX, _WorldSpaceY);

        return Out;
    }

    public static Vector2 PixelSpaceToWorldSpaceXY(float x, float y)
    {
        Vector3 v3 = Camera.main.ScreenToWorldPoint(new Vector3(x, y, Camera.main.nearClipPlane));
        float _WorldSpaceX = v3.x;
        float _WorldSpaceY = v3.y;

        Vector2 Out = new Vector2(_WorldSpaceX, _WorldSpaceY);

        return Out;
    }

    public static Vector2 WorldSpaceOriginInPixelPoint()
    {
        // The pixel position of the world origin, which getBoundsInPixel uses as its reference
        // point.
        Vector3 v3 = Camera.main.WorldToScreenPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
        float _WorldSpaceX = v3.x;
        float _WorldSpaceY = v3.y;

        Vector2 Out = new Vector2(_WorldSpaceX, _WorldSpaceY);

        return Out;

    }
    public static Vector2 WorldSpaceXyToPixelPoint(Vector2 _temp)
    {
        Vector3 v3 = Camera.main.WorldToScreenPoint(new Vector3(_temp.x, _temp.y, Camera.main.nearClipPlane));
        float _WorldSpaceX = v3.x;
        float _WorldSpaceY = v3.y;

        Vector2 Out = new Vector2(_WorldSpaceX, _WorldSpaceY);

        return Out;
    }

    ///
    public static float convertEnemyGridPosXToProperPosition(int x,
        string type = "enemy", EnumData.WAVE_DIR dir = EnumData.WAVE_DIR.RIGHT)
    {
        // half_dist_cover is the world x of the screen's right edge. Regular enemies normally
        // spawn past that edge: with half_dist_cover 5 and x 3, the result is 5 + 3*0.18*5 = 7.7.
        float half_dist_cover = PixelSpaceToWorldSpaceXY(new Vector2(Screen.width, 0)).x;
        if (type == "enemy")
        {
            if (Utility.getDataSave().getGameMode() != C_GAME_CONSTANTS.MODES.CHALLENGE)
            {
                // Outside challenge mode, a random draw of 4 makes the enemy spawn inside the
                // screen instead. x is capped at 5, and each step moves 10% of half_dist_cover to
                // the left, so x 3 gives 5 - 1.5 = 3.5.
                int ret = ExtRandom<int>.getRandomNo(1, 30);
                if (ret == 4)
                {
                    if (x > 5)
                    {
                        x = 5;
                    }
                    return half_dist_cover - ((float)x * 0.1f) * half_dist_cover;
                }
            }
            return half_dist_cover + ((float)x * 0.18f) * half_dist_cover;
        }
        else if (type == "zombie")
        {
            // Zombies spawn inside the screen, 20% of half_dist_cover per grid step. RIGHT
            // measures in from the right edge and LEFT from the mirrored left edge. Any other
            // direction picks a side at random, choosing the left side with the AVG probability.
            if (dir == EnumData.WAVE_DIR.RIGHT)
            {
                return half_dist_cover - ((float)x * 0.2f) * half_dist_cover;
            }
            else if (dir == EnumData.WAVE_DIR.LEFT)
            {
                return -half_dist_cover + ((float)x * 0.2f) * half_dist_cover;
            }
            if (ExtRandom<int>.Chance(C_GENERIC_PROBABILITIES.AVG))
            {
                return -half_dist_cover + ((float)x * 0.2f) * half_dist_cover; ;
            }
            else
            {
                return half_dist_cover - ((float)x * 0.2f) * half_dist_cover;
            }
        }
        else
        {
            Debug.LogError("INVALID CREATURE!! :: From Utilities..");
            // An unknown creature type logs an error and returns world x 0.
            return 0;
        }
    }

    public static Vector3 getPlayerPos()
    {
        // Caches the player transform on first use; later calls read its current position.
        if (!playerTransform)
        {
            StorePlayerTransform();
        }
        return playerTransform.position;
    }
    public static GameObject loadResource(string path)
    {
        return Resources.Load(path) as GameObject;
    }

    public static Vector2 screenInWorldSpaceRelativeToWorldCenter()
    {
        // Computed again on every call, unlike getScreenWidthFromWorldZero, which returns the
        // value stored in Awake.
        return PixelSpaceToWorldSpaceXY(new Vector2(Screen.width, Screen.height)) - PixelSpaceToWorldSpaceXY(new Vector2(0, 0));
    }

    public static Vector2 getBoundsInPixel(GameObject m_mainSprite)
    {
        Vector2 p = getBounds(m_mainSprite);
        // Extents are half sizes, so they are doubled first. Subtracting the origin's pixel point
        // then turns the world size into a pixel size.
        Vector2 p1 = new Vector2(2f * p.x, 2f * p.y);
        Vector2 q = Utility.WorldSpaceXyToPixelPoint(p1) - Utility.WorldSpaceOriginInPixelPoint();

        return q;
    }

    public static Vector2 getBounds(GameObject m_mainSprite)
    {
        // Returns the renderer's half width and half height in world units.
        return new Vector2(m_mainSprite.renderer.bounds.extents.x, m_mainSprite.transform.renderer.bounds.extents.y);
    }

    public static void touchAction(GameObject obj)
    {

        string str = obj.tag;
        // In the menu scene, every touched object plays a click first, whatever its tag.
        if (Application.loadedLevelName == C_SCENE_NAMES.Menu)
        {
            SoundSystem.playButtonClickSound();
        }
        if (str == "backBtn")
        {
            Debug.Log("d");
            SoundSystem.playButtonClickSound();
            // Navigation tags go through the persistent instance, so loadLevel can record the
            // scene on the navigation stack where it applies.
            Instance.backBtnPressed();
        }
        else if (str == Constants.C_DATA_CENTER.statsLabelTag)
        {
            SoundSystem.playButtonClickSound();
            Instance.loadLevel(Constants.C_SCENE_NAMES.Stats);
        }
        else if (str == Constants.C_DATA_CENTER.achievementLabelTag)
        {
            SoundSystem.playButtonClickSound();
            Instance.loadLevel(Constants.C_SCENE_NAMES.ACHIEVEMENT_CENTER);
        }
        else if (str == Constants.C_DATA_CENTER.characterBioLabelTag)
        {
            SoundSystem.playButtonClickSound();

            Instance.loadLevel(Constants.C_SCENE_NAMES.SETTINGS);
        }
        else if (str == Constants.C_DATA_CENTER.leaderBoardTag)
        {
            SoundSystem.playButtonClickSound();
            Instance.loadLevel(Constants.C_SCENE_NAMES.LeaderBoard);
        }
        else if (str == Constants.C_DATA_CENTER.clothingLabelTag)
        {
            SoundSystem.playButtonClickSound();
            Instance.loadLevel(Constants.C_SCENE_NAMES.STORE);

        }
        else if (str == Constants.C_DATA_CENTER.weaponsLabelTag)
        {
            SoundSystem.playButtonClickSound();
            Instance.loadLevel(Constants.C_SCENE_NAMES.WEAPONS);
        }

        // Pickup tags are handled only inside a gameplay scene while the game is not paused. The
        // navigation checks above have already run separately.
        if (currentLevelIsGameLevel())
        {
            if (!getGame().isGamePaused())
            {
                if (str == "healthl1")
                {
                    getPlayer().increaseHealthBy(C_GAME_CONSTANTS.HEALTHPOTION_L1, obj);
                }
                else if (str == "ammol1")
                {
                    // The ammo level number is passed as the amount to add, and the pickup is then
                    // marked as taken.
                    getPlayer().addAmmoToActiveWeapon(1);
                    obj.GetComponent<ammo>().setIsTaken();
                }
                else if (str == "ammol2")
                {
                    getPlayer().addAmmoToActiveWeapon(2);
                    obj.GetComponent<ammo>().setIsTaken();
                }
                else if (str == "ammol3")
                {
                    getPlayer().addAmmoToActiveWeapon(3);
                    obj.GetComponent<ammo>().setIsTaken();
                }
                else if (str == "spincard")
                {
                    // Spin cards are handled here directly: a message, a sound, the object is
                    // destroyed, then the counter rises by one.
                    getGame().showScoreMessage("+1 Spin", obj.transform.position);
                    SoundSystem.playPickup2sound();
                    Destroy(obj);
                    getDataSave().spinCardsIncDec(1);
                }
                else if (str == "coin")
                {
                    getPlayer().increaseCoins(1, obj);
                }
            }

        }
    }

    /*
     FEATURE 2.0 TOOLS :): 
     */

    public bool backBtnPressed()
    {
        float ctime = 0;
        SoundSystem.playButtonClickSound();
        // Back navigation runs only outside gameplay scenes. Presses within 0.1 seconds of the
        // previous one are ignored, so presses at 5.00 and 5.05 seconds load only one scene. The
        // press time is stored even when a press is ignored.
        if (!GAME_RUNNING())
        {
            ctime = Time.time;
            float timeDiff = ctime - lastBackPressTime;

            if (timeDiff > 0.1f)
            {
                //GAME IS NOT RUNNING
                if (sceneList.Count > 1)
                {

                    // The top of the stack is the current scene. If it is the settings scene, the
                    // settings are saved before it is popped; then the scene beneath it is loaded.
                    // With only one entry, nothing happens.
                    try
                    {
                        if ((string)sceneList.Peek() == C_SCENE_NAMES.SETTINGS)
                        {
                            getDataSave().SaveGameplaySettingsData();
                        }
                        sceneList.Pop();
                    }
                    catch (Exception e)
                    {
                        
                    }

                    string scenePeek = (string)sceneList.Peek();
                    Application.LoadLevel(scenePeek);
                }
            }
            lastBackPressTime = ctime;
        }
        // Returns true in every case.
        return true;
    }

    /*
     FEATURES 2.0 :END
    */
    public static void resumeGameFunction()
    {
        // Outside gameplay the social manager handles resuming; inside gameplay the game shows its
        // resuming screen.
        if (!GAME_RUNNING())
        {
            getSocialManager().gameResumeActions();
        }
        if (GAME_RUNNING())
        {
            getGame().showResumingGameScreen();
        }

    }
    void Update()
    {
        // During gameplay, Escape opens the pause menu unless DataSave has pausing disabled.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SoundSystem.playButtonClickSound();
            if (GAME_RUNNING())
            {
                if (!getDataSave().isPauseDisabled())
                {
                    // Resolves the Game in the current scene through getGame.
                    getGame().showPauseMenu();
                }
            }
            else
            {
                if (!GAME_RUNNING())
                {
                    // Outside gameplay, a stack holding only the menu shows the quit message. A
                    // deeper stack goes back one scene the same way backBtnPressed does, but
                    // without the 0.1-second wait between presses.
                    if (sceneList.Count == 1)
                    {
                        MainMenuUI.showQuitMessage();
                    }
                    else if (sceneList.Count > 1)
                    {
                        try
                        {
                            if ((string)sceneList.Peek() == C_SCENE_NAMES.SETTINGS)
                            {
                                getDataSave().SaveGameplaySettingsData();
                            }
                            sceneList.Pop();
                        }
                        catch (Exception e)
                        {

                        }


                        string scenePeek = (string)sceneList.Peek();
                        Application.LoadLevel(scenePeek);
                    }
                }

            }
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Only the move into the background pauses the game, and only in a gameplay scene when the
        // DataSave resume flag is not set.
        if (pauseStatus == true)
        {
            if (GAME_RUNNING())
            {
                if (!getDataSave().getOnResumeNoPauseFlag())
                {
                    getGame().justPauseGame();
                }
            }
        }
    }
    public static float RadtoDegree(float x)
    {
        // Multiplies by 180/π, so 1.5708 radians gives about 90 degrees.
        return x * 57.295776f;
    }

    public static float DegreToRad(float x)
    {
        // Multiplies by π/180, so 90 degrees gives about 1.5708 radians.
        return x * 0.017453292f;
    }
    //utilities

    public void loadLevel(string level)
    {
        // Gameplay scenes load through the loading scene, with the target stored in DataSave, and
        // are not pushed on the stack. Other scenes opened from outside gameplay are pushed before
        // they load. Any scene opened from inside gameplay loads directly and leaves the stack
        // unchanged.
        getDataSave().hideAllMessageFromAnywhere();
        if (sceneIsGameScene(level) && !GAME_RUNNING())
        {
            getDataSave().setLevelToLoad(level);
            Application.LoadLevel("loading");
        }
        else if (!sceneIsGameScene(level) && !GAME_RUNNING())
        {
            sceneList.Push(level);
            Application.LoadLevel(level);

        }
        else
        {
            Application.LoadLevel(level);
        }
    }

    public static void playScaleTween(GameObject obj, float scaleFactor, float time)
    {
        // Tweens the scale to the factor on x and y, with z fixed at 1; playButtonsTween below
        // differs only in its ease.
        TweenParms parms = new TweenParms().Prop("localScale", new Vector3(scaleFactor, scaleFactor, 1)).Ease(EaseType.EaseOutQuint);
        HOTween.To(obj.transform, time, parms);
    }
    public static void playButtonsTween(GameObject obj, float scaleFactor, float time)
    {
        TweenParms parms = new TweenParms().Prop("localScale", new Vector3(scaleFactor, scaleFactor, 1)).Ease(EaseType.EaseInSine);
        HOTween.To(obj.transform, time, parms);
    }
    public static Vector2 getScreenWidthFromWorldZero()
    {
        return instPos;
    }
    //MULTIFUNCTIONAL UTILITIES --> GENERAL USE IN GAME!
    //is gameplay scene
    private static bool levelIsGameLevel(string _level)
    {
        // Recognises five scenes. currentLevelIsGameLevel also accepts the challenge boss level,
        // so loadLevel treats that scene as non-gameplay and pushes it onto the stack.
        if (_level == Constants.C_SCENE_NAMES.InfiniteMode || _level == Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL
            || _level == Constants.C_SCENE_NAMES.HARCORE || _level == Constants.C_SCENE_NAMES.PARTY
            || _level == Constants.C_SCENE_NAMES.MULTIPLAYER
            )
        {
            return true;
        }
        return false;
    }

    private static bool currentLevelIsGameLevel()
    {
        if (Application.loadedLevelName == C_SCENE_NAMES.InfiniteMode ||
            Application.loadedLevelName == C_SCENE_NAMES.CHALLANGE_MODE_LEVEL ||
            Application.loadedLevelName == C_SCENE_NAMES.MULTIPLAYER ||
            Application.loadedLevelName == C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL ||
            Application.loadedLevelName == C_SCENE_NAMES.HARCORE ||
            Application.loadedLevelName == C_SCENE_NAMES.PARTY)
        {
            return true;
        }
        return false;
    }

    //is gameplay runnning 
    public static bool GAME_RUNNING()
    {
        // Depends only on the loaded scene's name, not on whether the game is paused or over.
        if (currentLevelIsGameLevel())
        {
            return true;
        }
        return false;
    }


    public void playFastScaleTween(GameObject obj, float scaleFactor, float time)
    {
        fastTweenObj = obj;
        // The scale factor is rounded down for the return tween. With 1.3, the object grows to 1.3
        // and then goes back to 1 over the same duration.
        fastTweenScale = Mathf.FloorToInt(scaleFactor);
        fastTweenTime = time;
        TweenParms parms = new TweenParms().Prop("localScale", new Vector3(scaleFactor, scaleFactor, 1)).Ease(EaseType.EaseOutQuint);
        HOTween.To(obj.transform, time, parms);
        Invoke("switchBtnbackToNormal", time);
    }

    void switchBtnbackToNormal()
    {
        // Uses the values stored by the latest playFastScaleTween call on this instance.
        playScaleTween(fastTweenObj, fastTweenScale, fastTweenTime);
    }

    public static bool sceneIsGameScene(string level)
    {
        if (levelIsGameLevel(level))
        {
            return true;
        }
        return false;
    }
}
