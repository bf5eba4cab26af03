/*
 * Builds and manages one wave of enemies and zombies as children of this GameObject, keeping them
 * in two lists and counting kills and enemies left. Regular waves come from an EnemyGrid: each
 * occupied cell gets one enemy, chosen at random by the difficulty table. Challenge waves use
 * per-type counts and positions from the Game. Every add helper makes a GameObject with the enemy
 * component, parents it to the wave, computes a world position, posts a creation notification,
 * calls removeObserverForCreatingIt and stores the object. initializeWave creates the wave
 * particle, which activateWave then places at one chosen enemy; Awake supplies the lists and the
 * Game reference before any of this.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Unitlity;
using Path;
using EventName;
using UnityEngine.UI;

public class Wave : MonoBehaviour
{
    /// <summary>
    /// Size given to either init method. getWaveStrength returns it, and
    /// setChallengeEnemies(WAVE_TYPE) requires it to equal the number of x positions.
    /// </summary>
    public int m_waveSize;

    /// <summary>
    /// Set by initializeWave, and forced to CONJUSTED by initChallengeWave. Read back through
    /// getWaveDensity.
    /// </summary>
    private EnumData.WAVE_DENSITY m_waveDensity;
    /// <summary>
    /// Picks the setEnemyL table in setWaveByDifficulty. Only 1 to 30 create anything; any other
    /// value leaves every grid cell empty.
    /// </summary>
    private int m_difficulty;

    /// <summary>
    /// Looked up by tag in Awake. Gives lane world y coordinates for every add helper and the bat
    /// spawn point.
    /// </summary>
    private Game _game;
    private EnumData.WAVE_TYPE m_waveType;

    /// <summary>
    /// Set to RIGHT only by initChallengeWave. Read only by addZombieHippi; the other helpers pass
    /// RIGHT directly.
    /// </summary>
    private EnumData.WAVE_DIR m_waveDir;

    /// <summary>
    /// Serialized so it shows in the Inspector. Written by both init methods and setActive, and
    /// returned by status().
    /// </summary>
    [SerializeField]
    private EnumData.Status m_state;

    /// <summary>
    /// One-based after initializeWave, which adds 1, but kept as passed by initChallengeWave.
    /// Appended to object names, handed to each enemy through setWaveNo, and used to gate slimes in
    /// some difficulty tables.
    /// </summary>
    [SerializeField]
    private int m_waveNo;

    /// <summary>
    /// Stays -1 after initializeWave until a set-enemies call fills it. activateWave uses it as the
    /// base of the index that picks the particle's enemy, so it must be set first.
    /// </summary>
    private int m_noOfEnemies; // count of total no of enemies

    /// <summary>
    /// Holds only enemies from the add helpers and the challenge creators. Bosses and bats are
    /// never added, so the show, hide, kill and activate loops skip them. Entries compare equal to
    /// null once their object is destroyed, which is why some loops check.
    /// </summary>
    private List<AbstractEnemy> m_enemiesInThisWave; // list of set of enemies
    /// <summary>
    /// Filled only by the addZombie helpers. clearWave, activateWave and deactivateWave never touch
    /// this list.
    /// </summary>
    private List<AbstractEnemy> m_zombiesInThisWave; // list of set of enemies

    /// <summary>
    /// A trigger body with no gravity, created in initializeWave and parented to the wave. Moved
    /// only by the velocity set in setPositionForWaveParticle and stopped in
    /// deactivateWaveParticle.
    /// </summary>
    private GameObject m_waveParticle;

    public static EnumData.WAVE_DEFAULT_VISIBILITY m_defaultVisiblity;

    /// <summary>
    /// Set to the number of enemies spawned once spawning ends, then lowered only by
    /// decrementEnemy. Nothing clamps it at zero.
    /// </summary>
    private int m_enemyLeftInWave;

    /// <summary>
    /// Raised by incrementEnemyKilled, separately from the left count.
    /// </summary>
    private int m_enemyKilledInWave;

    private int m_zombieLeftInWave;

    /// <summary>
    /// Raised by incrementZombiesKilled.
    /// </summary>
    private int m_zombieKilledInWave;



    /// <summary>
    /// Unity runs Awake inside AddComponent, so the lists and _game are ready before any init or
    /// spawn call. If no object tagged "Game" exists, FindGameObjectWithTag returns null and the
    /// GetComponent call throws.
    /// </summary>
    private void Awake()
    {
        m_enemiesInThisWave = new List<AbstractEnemy>();
        m_zombiesInThisWave = new List<AbstractEnemy>();
        _game = GameObject.FindGameObjectWithTag("Game").GetComponent<Game>();

        m_enemyKilledInWave = 0;
        m_zombieKilledInWave = 0;
    }

    /// <summary>
    /// Creates the level-10 boss under the wave and posts its creation notification with a fixed
    /// position and 0f as data. The boss is not stored in m_enemiesInThisWave, so the wave's show,
    /// hide and clear loops never reach it.
    /// </summary>
    private void createl10Boss()
    {
        BossEnemyLvl10 bossEnemyLvl10 = new GameObject(Constants.C_ENEMY.NAMES.BOSS_L10).AddComponent<BossEnemyLvl10>();
        bossEnemyLvl10.transform.parent = this.gameObject.transform; //set wave as parent
        // With screen width w the x is w/2 - w/6 = w/3. For example, w = 12 gives 6 - 2 = 4, so
        // the boss sits a third of the width from world zero at y 0.5.
        float posX = Utility.getScreenWidthFromWorldZero().x / 2 - Utility.getScreenWidthFromWorldZero().x / 6;
        float posY = 0.5f;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createBossL10, new Vector3(posX, posY, 0f), 0f);
        // Runs right after the post, so the new boss drops its creation observer once the one
        // notification meant for it has been sent.
        bossEnemyLvl10.removeObserverForCreatingIt();
    }

    /// <summary>
    /// Same steps as createl10Boss, with the level-20 boss type, name and notification.
    /// </summary>
    private void createl20Boss()
    {
        BossEnemyLvl20 bossEnemyLvl20 = new GameObject(Constants.C_ENEMY.NAMES.BOSS_L20).AddComponent<BossEnemyLvl20>();
        bossEnemyLvl20.transform.parent = this.gameObject.transform; //set wave as parent
        float posX = Utility.getScreenWidthFromWorldZero().x / 2 - Utility.getScreenWidthFromWorldZero().x / 6;
        float posY = 0.5f;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createBossL20, new Vector3(posX, posY, 0f), 0f);
        bossEnemyLvl20.removeObserverForCreatingIt();
    }

    /// <summary>
    /// Same steps as createl10Boss, with the level-30 boss type, name and notification.
    /// </summary>
    private void createl30Boss()
    {
        BossEnemyLvl30 bossEnemyLvl30 = new GameObject(Constants.C_ENEMY.NAMES.BOSS_L30).AddComponent<BossEnemyLvl30>();
        bossEnemyLvl30.transform.parent = this.gameObject.transform; //set wave as parent
        float posX = Utility.getScreenWidthFromWorldZero().x / 2 - Utility.getScreenWidthFromWorldZero().x / 6;
        float posY = 0.5f;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createBossL30, new Vector3(posX, posY, 0f), 0f);
        bossEnemyLvl30.removeObserverForCreatingIt();
    }

    /// <summary>
    /// Same steps as createl10Boss, with the level-40 boss type, name and notification.
    /// </summary>
    private void createl40Boss()
    {
        BossEnemyLvl40 bossEnemyLvl40 = new GameObject(Constants.C_ENEMY.NAMES.BOSS_L40).AddComponent<BossEnemyLvl40>();
        bossEnemyLvl40.transform.parent = this.gameObject.transform; //set wave as parent
        float posX = Utility.getScreenWidthFromWorldZero().x / 2 - Utility.getScreenWidthFromWorldZero().x / 6;
        float posY = 0.5f;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createBossL40, new Vector3(posX, posY, 0f), 0f);
        bossEnemyLvl40.removeObserverForCreatingIt();
    }

    /// <summary>
    /// Same steps as createl10Boss, with the level-50 boss type, name and notification. createBoss
    /// also uses it for level 60.
    /// </summary>
    private void createl50Boss()
    {
        BossEnemyLvl50 bossEnemyLvl50 = new GameObject(Constants.C_ENEMY.NAMES.BOSS_L50).AddComponent<BossEnemyLvl50>();
        bossEnemyLvl50.transform.parent = this.gameObject.transform; //set wave as parent
        float posX = Utility.getScreenWidthFromWorldZero().x / 2 - Utility.getScreenWidthFromWorldZero().x / 6;
        float posY = 0.5f;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createBossL50, new Vector3(posX, posY, 0f), 0f);
        bossEnemyLvl50.removeObserverForCreatingIt();
    }

    /// <summary>
    /// Spawns a boss only when the saved active level is 10, 20, 30, 40, 50 or 60, and sets the
    /// matching bar icon. Level 60 gets the level-50 boss and icon. Any other level spawns nothing
    /// and leaves the icon as it was.
    /// </summary>
    public void createBoss()
    {
        int lvl = Utility.getDataSave().getActiveLevelNo();
        GameObject enemyHouse = Utility.getGame().getEnemyInHOuseBar();
        // Takes the fourth child (index 3) of the enemy-in-house bar. GetChild throws if the bar
        // has fewer than four children. If that child has no Image, im is null and the sprite
        // swaps below are skipped.
        var im = enemyHouse.GetComponent<RectTransform>().GetChild(3).GetComponent<Image>();
        if (lvl == 10)
        {
            createl10Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl10");
            }
        }
        else if (lvl == 20)
        {
            createl20Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl20");
            }
        }
        else if (lvl == 30)
        {
            createl30Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl30");
            }
        }
        else if (lvl == 40)
        {
            createl40Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl40");
            }
        }
        else if (lvl == 50)
        {
            createl50Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl50");
            }
        }
        else if (lvl == 60)
        {
            createl50Boss();
            if (im)
            {
                im.sprite = Resources.Load<Sprite>("textures/barimgs/bossl50");
            }
        }
    }


    /// <summary>
    /// The state argument is ignored. The actual hiding is delayed by one second through Invoke, so
    /// for that second the enemies stay as they are.
    /// </summary>
    public void hideWaveCompletely(bool state)
    {
        base.Invoke("hideWavesNow",1);
    }
    /// <summary>
    /// In PARTY mode enemies are destroyed; in every other mode they are only deactivated and can
    /// be shown again. Zombies are always just deactivated. The wave particle is destroyed in every
    /// mode.
    /// </summary>
    private void hideWavesNow()
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            // Unity's overloaded null comparison also skips entries whose objects were already
            // destroyed.
            if (m_enemiesInThisWave[i] != null)
            {
                if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY)
                {
                    Destroy(m_enemiesInThisWave[i].gameObject);
                }
                else
                {
                    m_enemiesInThisWave[i].gameObject.SetActive(false);
                }
            }
        }
        for (int i = 0; i < m_zombiesInThisWave.Count; i++)
        {
            if (m_zombiesInThisWave[i] != null)
            {
                m_zombiesInThisWave[i].gameObject.SetActive(false);
            }
        }
        if (m_waveParticle)
        {
            Destroy(m_waveParticle);
        }
    }
    /// <summary>
    /// Sets every live enemy and zombie active or inactive to match state, with no delay. The wave
    /// particle is destroyed whether state is true or false.
    /// </summary>
    public void hideShowWaveCompletely(bool state)
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            if (m_enemiesInThisWave[i] != null)
            {
                m_enemiesInThisWave[i].gameObject.SetActive(state);
            }
        }
        for (int i = 0; i < m_zombiesInThisWave.Count; i++)
        {
            if (m_zombiesInThisWave[i] != null)
            {
                m_zombiesInThisWave[i].gameObject.SetActive(state);
            }
        }
        if (m_waveParticle)
        {
            // Destroy takes effect at the end of the frame. After that, getWaveParticle returns
            // null.
            Destroy(m_waveParticle);
        }
    }

    /// <summary>
    /// Toggles enemies and zombies like hideShowWaveCompletely but leaves the wave particle alone.
    /// Each entry is checked only through its gameObject, not compared to null itself.
    /// </summary>
    public void hideShowWave(bool state)
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            if (m_enemiesInThisWave[i].gameObject)
            {
                m_enemiesInThisWave[i].gameObject.SetActive(state);
            }
        }
        for (int i = 0; i < m_zombiesInThisWave.Count; i++)
        {
            if (m_zombiesInThisWave[i].gameObject)
            {
                m_zombiesInThisWave[i].gameObject.SetActive(state);
            }
        }
    }



    public void create()
    {
    }

    /// <summary>
    /// The one-based number from initializeWave, or the raw number from initChallengeWave.
    /// </summary>
    public int getWaveNo()
    {
        return m_waveNo;
    }

    public int getWaveStrength()
    {
        return m_waveSize;
    }

    public EnumData.WAVE_DENSITY getWaveDensity()
    {
        return m_waveDensity;
    }


    /// <summary>
    /// Setup for a challenge wave. The wave starts Active, faces RIGHT and expects exactly _size
    /// enemies, and no wave particle is created. The challenge path activates through
    /// activateChallengeWave, which never touches the particle.
    /// </summary>
    public void initChallengeWave(int _size, EnumData.WAVE_TYPE _waveType, int _waveNo)
    {
        m_waveType = _waveType;
        m_waveSize = _size;
        m_waveNo = _waveNo;
        m_waveDir = EnumData.WAVE_DIR.RIGHT;
        m_state = EnumData.Status.Active;
        m_noOfEnemies = m_waveSize;
        m_waveDensity = EnumData.WAVE_DENSITY.CONJUSTED;
    }

    /// <summary>
    /// Setup for a regular wave; call it before setEnemies and activateWave. m_noOfEnemies stays at
    /// the -1 sentinel until setEnemies replaces it with the grid count.
    /// </summary>
    public void initializeWave(EnumData.Status _status, int _size, int _waveNo, EnumData.WAVE_DENSITY _density, EnumData.WAVE_TYPE _waveType)
    {
        m_waveType = _waveType;
        m_waveSize = _size;
        m_state = _status;
        // For example, _waveNo 0 becomes wave 1, and the particle is named "WaveParticle1".
        m_waveNo = _waveNo + 1; //+1 to make wave no 1 initial wave
        m_waveDensity = _density;
        m_noOfEnemies = -1; //-1 as indicator that we havent create any enemies yet

        m_waveParticle = new GameObject("WaveParticle" + m_waveNo);
        m_waveParticle.AddComponent<Rigidbody2D>();
        m_waveParticle.AddComponent<BoxCollider2D>();

        // A trigger collider reports overlaps without physical pushing. Zero gravity keeps the
        // particle moving only by the horizontal velocity given later.
        m_waveParticle.gameObject.collider2D.isTrigger = true;
        m_waveParticle.rigidbody2D.gravityScale = 0f;
        m_waveParticle.transform.parent = this.gameObject.transform;

        // NameToLayer returns -1 if no layer named "waveParticle" is defined, so that layer must
        // exist in the project.
        m_waveParticle.layer = LayerMask.NameToLayer("waveParticle");
    }

    public void setActive()
    {
        m_state = EnumData.Status.Active;
    }

    /// <summary>
    /// Returns the zombie count. An empty list logs an error and returns -1 instead of 0, so
    /// callers must handle a negative result.
    /// </summary>
    public int noOfZombiesInWave()
    {
        int count = m_zombiesInThisWave.Count;
        if (count > 0)
            return m_zombiesInThisWave.Count;
        Debug.LogError("THE NO OF COIN IN THE WAVE IS <=0 So sumthing is Wrong ;/");
        return -1;
    }
    /// <summary>
    /// Same rule for enemies: an empty list logs an error and returns -1.
    /// </summary>
    public int noOfEnemiesInWave()
    {
        int count = m_enemiesInThisWave.Count;
        if (count > 0)
            return m_enemiesInThisWave.Count;
        Debug.LogError("THE NO OF ENEMIES IN THE WAVE IS <=0 So sumthing is Wrong ;/");
        return -1;
    }
    public EnumData.Status status()
    {
        return m_state;
    }


    /// <summary>
    /// Spawns a challenge wave from ten per-type counts and two position arrays held by the Game.
    /// The challenge set (1 or 2) and the wave type (BOSS or NORMAL) pick the branch; any other
    /// combination spawns nothing. Creation runs type by type, from type 1 to type 10. count walks
    /// the position arrays in that order: with l1 = 2 and l2 = 1, the L1 enemies take positions 0
    /// and 1 and the L2 enemy takes position 2.
    /// </summary>
    public void setChallengeEnemies(EnumData.WAVE_TYPE _type)
    {
        int activeLevelNumber = Utility.getDataSave().getChallengeSet();
        int l1 = Utility.getGame().getChallengeEnemyCount(1);
        int l2 = Utility.getGame().getChallengeEnemyCount(2);
        int l3 = Utility.getGame().getChallengeEnemyCount(3);
        int l4 = Utility.getGame().getChallengeEnemyCount(4);
        int l5 = Utility.getGame().getChallengeEnemyCount(5);
        int l6 = Utility.getGame().getChallengeEnemyCount(6);
        int l7 = Utility.getGame().getChallengeEnemyCount(7);
        int l8 = Utility.getGame().getChallengeEnemyCount(8);
        int l9 = Utility.getGame().getChallengeEnemyCount(9);
        int l10 = Utility.getGame().getChallengeEnemyCount(10);
        int[] posX = Utility.getGame().getChallengeEnemyPosX();
        int[] posY = Utility.getGame().getChallengeEnemyPosY();
        int lanes = Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL;
        // Stored before the length check, so it keeps this total even when the early return below
        // spawns nothing.
        m_noOfEnemies = l1 + l2 + l3 + l4 + l5 + l6 + l7 + l8 + l9 + l10;
        int count = 0;

        // Only posX is checked against the wave size; posY is indexed the same way. If the counts
        // add up to more than the arrays hold, indexing throws IndexOutOfRangeException.
        if (posX.Length != m_waveSize)
        {
            Debug.LogError(posX.Length + "," + m_waveSize + "....POSITION NOT SET FOR ALL ENEMIES IN CHALLENGE.... Wave.cs");
            return;
        }

        // posX[count] reaches the creator's y parameter and posY[count] its x. The creator then
        // calls the add helper as (x, y), so posY becomes the grid lane and posX the grid column.
        if (activeLevelNumber == 1 && _type == EnumData.WAVE_TYPE.BOSS)
        {
            for (int i = 0; i < l1; i++)
            {
                createL1ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l2; i++)
            {
                createL2ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l3; i++)
            {
                createL3ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l4; i++)
            {
                createL4ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l5; i++)
            {
                createL5ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l6; i++)
            {
                createL6ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l7; i++)
            {
                createL7ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l8; i++)
            {
                createL8ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l9; i++)
            {
                createL9ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l10; i++)
            {
                createL10ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
        }



        else if (activeLevelNumber == 2 && _type == EnumData.WAVE_TYPE.BOSS)
        {
            for (int i = 0; i < l1; i++)
            {
                createL1ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l2; i++)
            {
                createL2ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l3; i++)
            {
                createL3ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l4; i++)
            {
                createL4ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l5; i++)
            {
                createL5ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l6; i++)
            {
                createL6ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l7; i++)
            {
                createL7ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l8; i++)
            {
                createL8ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l9; i++)
            {
                createL9ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l10; i++)
            {
                createL10ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
        }



        else if (activeLevelNumber == 1 && _type == EnumData.WAVE_TYPE.NORMAL)
        {
            for (int i = 0; i < l1; i++)
            {
                createL1ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l2; i++)
            {
                createL2ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l3; i++)
            {
                createL3ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l4; i++)
            {
                createL4ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l5; i++)
            {
                createL5ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l6; i++)
            {
                createL6ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l7; i++)
            {
                Debug.Log(count);
                createL7ChallengeEnemy(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l8; i++)
            {
                createL8ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l9; i++)
            {
                createL9ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l10; i++)
            {
                createL10ChallengeEnemy(posX[count], posY[count]);
                count++;
            }

            // The NORMAL branch records the total as the enemies left, for decrementEnemy to
            // lower.
            m_enemyLeftInWave = l1 + l2 + l3 + l4 + l5 + l6 + l7 + l8 + l9 + l10;
            // The last enemy added, which comes from the highest type with a non-zero count, gets
            // setLastEnemyFlag. DontRequireReceiver avoids an error if it has no such method. An
            // empty list makes the index -1 and throws.
            m_enemiesInThisWave[m_enemiesInThisWave.Count - 1].SendMessage("setLastEnemyFlag", SendMessageOptions.DontRequireReceiver);
        }



        else if (activeLevelNumber == 2 && _type == EnumData.WAVE_TYPE.NORMAL)
        {
            for (int i = 0; i < l1; i++)
            {
                createL1ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l2; i++)
            {
                createL2ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l3; i++)
            {
                createL3ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l4; i++)
            {
                createL4ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l5; i++)
            {
                createL5ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }

            for (int i = 0; i < l6; i++)
            {
                createL6ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l7; i++)
            {
                createL7ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }
            for (int i = 0; i < l8; i++)
            {
                createL8ChallengeEnemy2(posX[count], posY[count]);
                count++;
            }
            m_enemyLeftInWave = l1 + l2 + l3 + l4 + l5 + l6 + l7 + l8 + l9 + l10;
            m_enemiesInThisWave[m_enemiesInThisWave.Count - 1].SendMessage("setLastEnemyFlag", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Walks the grid column by column, and within a column lane by lane. Every occupied cell gets
    /// a full set of challenge enemies through setChallengeWave, all at that same cell. The enemy
    /// list therefore ends up ordered by column, then lane.
    /// </summary>
    public void setChallengeEnemies(EnemyGrid _grid)
    {
        m_noOfEnemies = _grid.getEnemyCount();
        for (int c = 0; c < _grid.getWidthOfGrid(); c++)
        {
            for (int r = 0; r < Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL; r++)
            {
                if (_grid.getEnemyCell(r, c).isOccupied())
                {
                    setChallengeWave(r, c);
                }
            }
        }
        // Unlike m_noOfEnemies, which is the grid's count, this is the number of objects actually
        // created.
        m_enemyLeftInWave = m_enemiesInThisWave.Count;
        // Throws if no cell was occupied, because the list is then empty.
        m_enemiesInThisWave[m_enemiesInThisWave.Count - 1].SendMessage("setLastEnemyFlag", SendMessageOptions.DontRequireReceiver);
    }


    /// <summary>
    /// Regular-wave spawning: each occupied cell gets exactly one enemy from the difficulty table,
    /// in the same column-then-lane order. initializeWave must run first for wave numbering, and
    /// this must run before activateWave.
    /// </summary>
    public void setEnemies(EnemyGrid _grid, int _difficulty)
    {
        m_noOfEnemies = _grid.getEnemyCount();
        m_difficulty = _difficulty;
        for (int c = 0; c < _grid.getWidthOfGrid(); c++)
        {
            for (int r = 0; r < Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL; r++)
            {
                if (_grid.getEnemyCell(r, c).isOccupied())
                {
                    setWaveByDifficulty(r, c);
                }
            }
        }
        // For example, four occupied cells at difficulty 5 give four enemies, so the left count
        // starts at 4.
        m_enemyLeftInWave = m_enemiesInThisWave.Count;
        // If the difficulty is outside 1 to 30, no enemy is created and this index throws.
        m_enemiesInThisWave[m_enemiesInThisWave.Count - 1].SendMessage("setLastEnemyFlag", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Starts at the spawned count and moves only through decrementEnemy.
    /// </summary>
    public int getEnemiesLeft()
    {
        return m_enemyLeftInWave;
    }

    /// <summary>
    /// Changed in this class only through decrementZombie.
    /// </summary>
    public int getZombiesLeft()
    {
        return m_zombieLeftInWave;
    }


    /// <summary>
    /// Raises the kill tally. The left count is not touched; callers pair it with decrementEnemy as
    /// needed.
    /// </summary>
    public void incrementEnemyKilled()
    {
        m_enemyKilledInWave++;
    }

    public void incrementZombiesKilled()
    {
        m_zombieKilledInWave++;
    }


    public int getEnemiesKilled()
    {
        return m_enemyKilledInWave;
    }

    public int getZombiesKilled()
    {
        return m_zombieKilledInWave;
    }

    /// <summary>
    /// Lowers the left count by one with no floor, so extra calls take it below zero.
    /// </summary>
    public void decrementEnemy()
    {
        m_enemyLeftInWave--;
    }

    public void decrementZombie()
    {
        m_zombieLeftInWave--;
    }


    /// <summary>
    /// Cast&lt;Transform&gt; lists only the enemy's direct children, and the first one tagged
    /// "enemy" serves as the anchor. The anchor must exist and carry an enemyVelocity component, or
    /// target[0] or the next call throws. The particle is retagged, placed at that child and given
    /// its x velocity; the local named velctY holds getVelocityX.
    /// </summary>
    private void setPositionForWaveParticle(AbstractEnemy _enemy)
    {
        Transform[] target = _enemy.gameObject.transform.Cast<Transform>().Where(c => c.gameObject.tag == "enemy").ToArray();
        Vector3 pos = target[0].gameObject.transform.position;
        float velctY = target[0].GetComponent<enemyVelocity>().getVelocityX();
        m_waveParticle.gameObject.tag = "waveParticle";
        m_waveParticle.gameObject.transform.position = pos;
        m_waveParticle.rigidbody2D.velocity = new Vector2(velctY, 0f);
    }

    /// <summary>
    /// Sends "kill" to every live enemy. This uses the default SendMessage option, which logs an
    /// error for any receiver without the method. Zombies get no message but go with this
    /// GameObject, their parent. All the Destroy calls take effect at the end of the frame.
    /// </summary>
    public void clearWave()
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            if (m_enemiesInThisWave[i] != null)
                m_enemiesInThisWave[i].SendMessage("kill");
        }
        Destroy(m_waveParticle.gameObject);
        Destroy(this.gameObject);
        Destroy(this);
    }

    private void activateWaveParticle()
    {
    }

    /// <summary>
    /// The Unity null check makes a destroyed particle return null, not a dead reference.
    /// </summary>
    public GameObject getWaveParticle()
    {
        if (m_waveParticle)
            return m_waveParticle.gameObject;
        else
            return null;
    }

    /// <summary>
    /// Destroys the particle only if it exists and its own active flag is set; an inactive particle
    /// is left in place.
    /// </summary>
    public void destroyWaveParticle()
    {
        if (m_waveParticle && m_waveParticle.activeSelf)
            Destroy(m_waveParticle);
    }

    /// <summary>
    /// Stops the particle where it is, keeping it alive. The particle must exist, or this throws.
    /// </summary>
    private void deactivateWaveParticle()
    {
        m_waveParticle.gameObject.rigidbody2D.velocity = Vector2.zero;
    }

    /// <summary>
    /// Spawn first, then call this. The enemy at index m_noOfEnemies - TRIGGER_ENEMY_FOR_NEXT_WAVE
    /// sets where the particle starts and how fast it moves. For example, with 10 enemies and a
    /// constant of 3, that is index 7, the eighth enemy created. While m_noOfEnemies is still -1
    /// the index is negative and throws.
    /// </summary>
    public void activateWave()
    {
        Debug.Log("wave no:" + m_waveNo + "," + m_noOfEnemies);
        setPositionForWaveParticle(m_enemiesInThisWave[m_noOfEnemies - Constants.C_GAME_CONSTANTS.TRIGGER_ENEMY_FOR_NEXT_WAVE]);
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            m_enemiesInThisWave[i].SendMessage("show");
            // Compares each enemy only with the one before it in list order.
            if (i >= 1)
            {
                float prev = m_enemiesInThisWave[i - 1].getY();
                float cur = m_enemiesInThisWave[i].getY();
                float curX = m_enemiesInThisWave[i].getX();
                float prevX = m_enemiesInThisWave[i - 1].getX();
                float r = Mathf.Abs(cur - prev);
                float r2 = Mathf.Abs(curX - prevX);

                // Adjacent enemies 0.2 to 1 apart vertically and under 0.8 apart horizontally
                // count as overlapping, and the earlier one gets incrementOrder. Example: previous
                // at (2.0, 1.0) and current at (2.5, 1.6) give r 0.6 and r2 0.5, which qualifies.
                // Two enemies in the same lane give r 0 and are left alone.
                if (r <= 1 && (r >= 0.2f) && r2 < 0.8f)
                {
                    m_enemiesInThisWave[i - 1].SendMessage("incrementOrder");
                }
            }
        }
        activateWaveParticle();
    }

    /// <summary>
    /// Shows listed enemies only, with no particle and no ordering pass. Bosses from createBoss are
    /// not in the list.
    /// </summary>
    public void activateBossWave()
    {

        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            m_enemiesInThisWave[i].SendMessage("show");
        }
    }


    /// <summary>
    /// Challenge counterpart of activateWave. It has no particle and no overlap pass, which fits
    /// initChallengeWave creating no particle.
    /// </summary>
    public void activateChallengeWave()
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            m_enemiesInThisWave[i].SendMessage("show");
        }
    }


    /// <summary>
    /// Sends "hide" to every enemy, then stops the particle. A wave without a particle throws at
    /// that second step.
    /// </summary>
    public void deactivateWave()
    {
        for (int i = 0; i < m_enemiesInThisWave.Count; i++)
        {
            m_enemiesInThisWave[i].SendMessage("hide");
        }
        deactivateWaveParticle();
    }



    /// <summary>
    /// The counts are read from the Game again on every call. Each occupied cell gets every type's
    /// full count at the same row and column, so counts above one stack enemies on one spot.
    /// </summary>
    private void setChallengeWave(int row, int col)
    {
        int l1 = Utility.getGame().getChallengeEnemyCount(1);
        int l2 = Utility.getGame().getChallengeEnemyCount(2);
        int l3 = Utility.getGame().getChallengeEnemyCount(3);
        int l4 = Utility.getGame().getChallengeEnemyCount(4);
        int l5 = Utility.getGame().getChallengeEnemyCount(5);
        int l6 = Utility.getGame().getChallengeEnemyCount(6);
        int l7 = Utility.getGame().getChallengeEnemyCount(7);
        int l8 = Utility.getGame().getChallengeEnemyCount(8);
        int l9 = Utility.getGame().getChallengeEnemyCount(9);
        int l10 = Utility.getGame().getChallengeEnemyCount(10);

        for (int i = 0; i < l1; i++)
        {
            createL1ChallengeEnemy(col, row);
        }
        for (int i = 0; i < l2; i++)
        {
            createL2ChallengeEnemy(col, row);
        }

        for (int i = 0; i < l3; i++)
        {
            createL3ChallengeEnemy(col, row);
        }

        for (int i = 0; i < l4; i++)
        {
            createL4ChallengeEnemy(col, row);
        }
        for (int i = 0; i < l5; i++)
        {
            createL5ChallengeEnemy(col, row);
        }

        for (int i = 0; i < l6; i++)
        {
            createL6ChallengeEnemy(col, row);
        }
        for (int i = 0; i < l7; i++)
        {
            createL7ChallengeEnemy(col, row);
        }
        for (int i = 0; i < l8; i++)
        {
            createL8ChallengeEnemy(col, row);
        }

        for (int i = 0; i < l9; i++)
        {
            createL9ChallengeEnemy(col, row);
        }

        for (int i = 0; i < l10; i++)
        {
            createL10ChallengeEnemy(col, row);
        }
    }

    /*************************
     *  * wave logic goes here
     * ***********************/
    private void setWaveByDifficulty(int row, int col)
    {
        // Difficulty 1 to 30 picks a table; any other value falls through the switch and creates
        // nothing for this cell. row and col arrive as the table's x and y, which it passes on to
        // the add helpers' lane and column parameters.
        switch (m_difficulty)
        {
            case 1:
                setEnemyL1(row, col);
                break;
            case 2:
                setEnemyL2(row, col);
                break; 
            case 3:
                setEnemyL3(row, col);
                break; 
            case 4:
                setEnemyL4(row, col);
                break; 
            case 5:
                setEnemyL5(row, col);
                break; 
            case 6:
                setEnemyL6(row, col);
                break; 
            case 7:
                setEnemyL7(row, col);
                break; 
            case 8:
                setEnemyL8(row, col);
                break; 
            case 9:
                setEnemyL9(row, col);
                break; 
            case 10:
                setEnemyL10(row, col);
                break; 
            case 11:
                setEnemyL11(row, col);
                break; 
            case 12:
                setEnemyL12(row, col);
                break; 
            case 13:
                setEnemyL13(row, col);
                break; 
            case 14:
                setEnemyL14(row, col);
                break; 
            case 15:
                setEnemyL15(row, col);
                break; 
            case 16:
                setEnemyL16(row, col);
                break; 
            case 17:
                setEnemyL17(row, col);
                break;
            case 18:
                setEnemyL18(row, col);
                break; 
            case 19:
                setEnemyL19(row, col);
                break; 
            case 20:
                setEnemyL20(row, col);
                break; 
            case 21:
                setEnemyL21(row, col);
                break; 
            case 22:
                setEnemyL22(row, col);
                break; 
            case 23:
                setEnemyL23(row, col);
                break; 
            case 24:
                setEnemyL24(row, col);
                break; 
            case 25:
                setEnemyL25(row, col);
                break; 
            case 26:
                setEnemyL26(row, col);
                break; 
            case 27:
                setEnemyL27(row, col);
                break; 
            case 28:
                setEnemyL28(row, col);
                break; 
            case 29:
                setEnemyL29(row, col);
                break; 
            case 30:
                setEnemyL30(row, col);
                break; 
        }
    }


    //creation of simple monster
    private void addSimpleMonster(int y, int x, int level)
    {
        // Grid lanes count from 0 and game lanes from 1, so grid row 0 maps to lane 1.
        // getLaneByLaneNo must know that lane number.
        int lane = y + 1;
        var simpleEnemy = new GameObject(Constants.C_ENEMY.NAMES.SKELETON + "Wave" + m_waveNo).AddComponent<SimpleMovingEnemy>();

        simpleEnemy.transform.parent = this.gameObject.transform; //set wave as parent

        // The grid column becomes a world x through the "enemy" conversion, always facing RIGHT.
        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        simpleEnemy.setWaveNo(m_waveNo);
        // level travels as the notification payload next to the position. The listener decides
        // what it means.
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createSkeleton, new Vector3(posX, posY, 0f), level);
        simpleEnemy.removeObserverForCreatingIt();
        // The enemy enters the list only after its creation steps, so list order matches creation
        // order.
        m_enemiesInThisWave.Add(simpleEnemy);
    }

    //creation of humanoid monster
    private void addHalfHumanMonster(int y, int x, int level)
    {
        // Same steps as addSimpleMonster, creating a HalfHumanMonster and posting
        // createHalfHumanMonster.
        int lane = y + 1;
        Debug.Log(lane);
        var halfHuman = new GameObject(Constants.C_ENEMY.NAMES.HALF_HUMAN_MONSTER + "Wave" + m_waveNo).AddComponent<HalfHumanMonster>();

        halfHuman.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        halfHuman.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createHalfHumanMonster, new Vector3(posX, posY, 0f), level);
        halfHuman.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(halfHuman);
    }

    /// <summary>
    /// Creates the same SimpleMovingEnemy with the same name and createSkeleton post as
    /// addSimpleMonster.
    /// </summary>
    private void addDevilMonster(int y, int x, int level)
    {
        int lane = y + 1;
        var simpleEnemy = new GameObject(Constants.C_ENEMY.NAMES.SKELETON + "Wave" + m_waveNo).AddComponent<SimpleMovingEnemy>();

        simpleEnemy.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        simpleEnemy.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createSkeleton, new Vector3(posX, posY, 0f), level);
        simpleEnemy.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(simpleEnemy);
    }


    //creation of four leg monster
    private void addFourLegMonster(int y, int x, int level)
    {
        // Same steps as addSimpleMonster, creating a FourLegMonster and posting create4LegMonster.
        int lane = y + 1;
        FourLegMonster _FourLegmonster = new GameObject(Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTER + "Wave" + m_waveNo).AddComponent<FourLegMonster>();

        _FourLegmonster.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        _FourLegmonster.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.create4LegMonster, new Vector3(posX, posY, 0f), level);
        _FourLegmonster.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(_FourLegmonster);
    }




    //creatin of dino monster
    private void addDinoMonster(int y, int x, int level)
    {
        // Same steps as addSimpleMonster, creating a Dino and posting createDino.
        int lane = y + 1;
        Dino _dino = new GameObject(Constants.C_ENEMY.NAMES.DINO + "Wave" + m_waveNo).AddComponent<Dino>();

        _dino.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        _dino.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createDino, new Vector3(posX, posY, 0f), level);
        _dino.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(_dino);
    }


    /// <summary>
    /// Same steps as addSimpleMonster, creating a Sukar and posting createSukar.
    /// </summary>
    private void addSukar(int y, int x, int level)
    {
        int lane = y + 1;
        Sukar _sukar = new GameObject(Constants.C_ENEMY.NAMES.SUKAR + "Wave" + m_waveNo).AddComponent<Sukar>();

        _sukar.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        _sukar.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createSukar, new Vector3(posX, posY, 0f), level);
        _sukar.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(_sukar);
    }

    /// <summary>
    /// Same steps as addSimpleMonster, creating a Slime and posting createSlime.
    /// </summary>
    private void addSlime(int y, int x, int level)
    {
        int lane = y + 1;
        Slime _slime = new GameObject(Constants.C_ENEMY.NAMES.SLIME + "Wave" + m_waveNo).AddComponent<Slime>();

        _slime.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "enemy", EnumData.WAVE_DIR.RIGHT);
        Debug.Log("getting lane no");
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        _slime.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createSlime, new Vector3(posX, posY, 0f), level);
        _slime.removeObserverForCreatingIt();
        m_enemiesInThisWave.Add(_slime);
    }

    /// <summary>
    /// Instantiates the bat prefab at the Game's bat position. The bat is neither parented to the
    /// wave nor added to a list, so wave clearing and hiding do not touch it.
    /// </summary>
    private void addBat()
    {
        Vector3 initpos = _game.getBatPos();
        GameObject bat = Resources.Load(Constants.C_Paths.ENEMY_BAT_PREFAB) as GameObject;
        bat = Instantiate(bat, initpos, Quaternion.identity) as GameObject;

        bat.transform.position = initpos;
    }

    /// <summary>
    /// obj must be a boxed Vector2, or the unboxing cast throws InvalidCastException. The
    /// float-to-int casts truncate toward zero, so (2.9, 1.0) gives column 2 and row 1.
    /// </summary>
    private void createL1ChallengeZombies(object obj)
    {
        Vector2 vector2 = (Vector2)obj; //row can be accessed by vector.y
        int row = (int)vector2.y;
        int col = (int)vector2.x;
        addZombieGirl(row, col);
    }

    /// <summary>
    /// Same unpacking as createL1ChallengeZombies, spawning through addZombieHippi.
    /// </summary>
    private void createL2ChallengeZombies(object obj)
    {
        Vector2 vector2 = (Vector2)obj; //row can be accessed by vector.y
        int row = (int)vector2.y;
        int col = (int)vector2.x;
        addZombieHippi(row, col);
    }

    /// <summary>
    /// Same unpacking, spawning through addZombieBandage.
    /// </summary>
    private void createL3ChallengeZombies(object obj)
    {
        Vector2 vector2 = (Vector2)obj; //row can be accessed by vector.y
        int row = (int)vector2.y;
        int col = (int)vector2.x;
        addZombieBandage(row, col);
    }

    /// <summary>
    /// Same unpacking, spawning through addZombieAddam.
    /// </summary>
    private void createL4ChallengeZombies(object obj)
    {
        Vector2 vector2 = (Vector2)obj; //row can be accessed by vector.y
        int row = (int)vector2.y;
        int col = (int)vector2.x;
        addZombieAddam(row, col);
    }


    /// <summary>
    /// Challenge types 1 to 10 each map to one helper and level: skeleton, dino and four-leg
    /// enemies, Sukar, half-human and slime, at level 1 or 2. Types 8 and 10 produce the same
    /// half-human at level 2. Each creator swaps its two parameters when calling the helper, so the
    /// caller's first argument becomes the column.
    /// </summary>
    private void createL1ChallengeEnemy(int y, int x)
    {
        addSimpleMonster(x, y, 1);
    }

    private void createL2ChallengeEnemy(int y, int x)
    {
        addDinoMonster(x, y, 1);
    }

    private void createL3ChallengeEnemy(int y, int x)
    {
        addDinoMonster(x, y, 2);
    }

    private void createL4ChallengeEnemy(int y, int x)
    {
        addSimpleMonster(x, y, 2);
    }

    private void createL5ChallengeEnemy(int y, int x)
    {
        addFourLegMonster(x, y, 1);
    }

    private void createL6ChallengeEnemy(int y, int x)
    {
        addSukar(x, y, 1);
    }

    private void createL7ChallengeEnemy(int y, int x)
    {
        Debug.Log("adding half human");
        addHalfHumanMonster(x, y, 1);
    }

    private void createL8ChallengeEnemy(int y, int x)
    {
        Debug.Log(y + "," + x);
        Debug.Log("adding half human");
        addHalfHumanMonster(x, y, 2);
    }

    private void createL9ChallengeEnemy(int y, int x)
    {
        addSlime(x, y, 1);
    }

    private void createL10ChallengeEnemy(int y, int x)
    {
        Debug.Log("adding half human l10");
        addHalfHumanMonster(x, y, 2);
    }



    /// <summary>
    /// The set-2 creators map types 1 to 8 exactly as the first set does.
    /// </summary>
    private void createL1ChallengeEnemy2(int y, int x)
    {
        addSimpleMonster(x, y, 1);
    }

    private void createL2ChallengeEnemy2(int y, int x)
    {
        addDinoMonster(x, y, 1);
    }

    private void createL3ChallengeEnemy2(int y, int x)
    {
        addDinoMonster(x, y, 2);
    }

    private void createL4ChallengeEnemy2(int y, int x)
    {
        addSimpleMonster(x, y, 2);
    }

    private void createL5ChallengeEnemy2(int y, int x)
    {
        addFourLegMonster(x, y, 1);
    }

    private void createL6ChallengeEnemy2(int y, int x)
    {
        addSukar(x, y, 1);
    }

    private void createL7ChallengeEnemy2(int y, int x)
    {
        addHalfHumanMonster(x, y, 1);
    }

    private void createL8ChallengeEnemy2(int y, int x)
    {
        addHalfHumanMonster(x, y, 2);
    }





    /// <summary>
    /// Difficulties 1 and 2 always place a level-1 skeleton.
    /// </summary>
    private void setEnemyL1(int x, int y)
    {
        addSimpleMonster(x, y, 1);
    }


    private void setEnemyL2(int x, int y)
    {
        addSimpleMonster(x, y, 1);
    }







    /// <summary>
    /// A single roll: a pass gives a level-1 skeleton, a miss gives level 2.
    /// </summary>
    private void setEnemyL3(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.EXTREME_HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    private void setEnemyL4(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.VERY_HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// A pass gives a level-1 skeleton; a miss gives a level-1 dino.
    /// </summary>
    private void setEnemyL5(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addDinoMonster(x, y, 1);
        }
    }

    private void setEnemyL6(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// A pass gives a level-1 skeleton; a miss gives a Sukar.
    /// </summary>
    private void setEnemyL7(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }



    /// <summary>
    /// A pass gives a level-1 dino; a miss gives a Sukar.
    /// </summary>
    private void setEnemyL8(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }



    private void setEnemyL9(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    /// <summary>
    /// Chained rolls are independent, so each later branch needs every earlier roll to miss. Here
    /// the dino needs the first roll to miss and the second to pass; the Sukar needs both to miss.
    /// </summary>
    private void setEnemyL10(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addSimpleMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    private void setEnemyL11(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addSimpleMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 2);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    private void setEnemyL12(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addDinoMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    private void setEnemyL13(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    /// <summary>
    /// The first branch and the final fallback both give a level-1 skeleton, so that enemy can come
    /// out of two paths.
    /// </summary>
    private void setEnemyL14(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addSukar(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else
        {
            addSimpleMonster(x, y, 1);
        }
    }



    /// <summary>
    /// A FourLegMonster first appears here as a level-1 option, tried before any dino roll.
    /// </summary>
    private void setEnemyL15(int x, int y)
    {


        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW, 100))
        {
            addFourLegMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addDinoMonster(x, y, 2);
        }
        else
        {
            addSimpleMonster(x, y, 1);
        }
    }


    private void setEnemyL16(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW, 100))
        {
            addFourLegMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.GOOD, 100))
        {
            addSimpleMonster(x, y, 2);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    private void setEnemyL17(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addFourLegMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    /// <summary>
    /// The half-human first appears in the difficulty tables here, as the first roll.
    /// </summary>
    private void setEnemyL18(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addHalfHumanMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addDinoMonster(x, y, 1);
        }
    }


    private void setEnemyL19(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addSimpleMonster(x, y, 2);
        }
        else
        {
            addHalfHumanMonster(x, y, 1);
        }
    }


    /// <summary>
    /// After the first roll misses, a slime is possible only from wave 20 on. Below that,
    /// &amp;&amp; skips the Chance(40, 100) roll and a level-2 four-leg enemy is placed.
    /// </summary>
    private void setEnemyL20(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else if (m_waveNo >= 20 && ExtRandom<int>.Chance(40, 100))
        {
            addSlime(x, y, 1);
        }
        else
        {
            addFourLegMonster(x, y, 2);
        }
    }


    private void setEnemyL21(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            addSimpleMonster(x, y, 1);
        }
        else
        {
            addSukar(x, y, 1);
        }
    }


    /// <summary>
    /// Only inside the second branch, and only from wave 20, can a Chance(40, 100) pass replace the
    /// level-1 skeleton with a slime.
    /// </summary>
    private void setEnemyL22(int x, int y)
    {

        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addDinoMonster(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.HIGH, 100))
        {
            if (m_waveNo >= 20 && ExtRandom<int>.Chance(40, 100))
            {
                addSlime(x, y, 1);
            }
            else
            {
                addSimpleMonster(x, y, 1);
            }
        }
        else
        {
            addHalfHumanMonster(x, y, 1);
        }
    }


    /// <summary>
    /// A single draw picks the band. Under 20 gives a level-2 dino, under 40 a level-2 half-human,
    /// under 80 a level-2 skeleton, and everything else a slime. For example, a draw of 35 places a
    /// level-2 half-human.
    /// </summary>
    private void setEnemyL23(int x, int y)
    {
        int rand = ExtRandom<int>.getRandomNo(1, 100);

        if (rand < 20)
        {
            addDinoMonster(x, y, 2);
        }

        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }

        else if (rand < 80)
        {
            addSimpleMonster(x, y, 2);
        }

        else
        {
            addSlime(x, y, 1);
        }
    }


    /// <summary>
    /// Same bands as difficulty 23 except the skeleton band ends at 70, so draws of 70 or more give
    /// a slime.
    /// </summary>
    private void setEnemyL24(int x, int y)
    {
        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 20)
        {
            addDinoMonster(x, y, 2);
        }
        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }

        else if (rand < 70)
        {
            addSimpleMonster(x, y, 2);
        }

        else
        {
            addSlime(x, y, 1);
        }

    }


    /// <summary>
    /// The third and fourth rolls both give a level-1 Sukar, so a Sukar gets two chances in a row.
    /// Only after all five rolls miss does a level-2 skeleton appear.
    /// </summary>
    private void setEnemyL25(int x, int y)
    {
        if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addFourLegMonster(x, y, 2);
        }

        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW, 100))
        {
            addDinoMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addSukar(x, y, 1);
        }
        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addSukar(x, y, 1);
        }

        else if (ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG, 100))
        {
            addHalfHumanMonster(x, y, 2);
        }

        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// Draws from 60 to 89 give a slime only from wave 25 on, and then only when Chance(50, 100)
    /// passes; otherwise a level-2 four-leg enemy is placed. For example, a draw of 75 on wave 10
    /// always gives the four-leg enemy.
    /// </summary>
    private void setEnemyL26(int x, int y)
    {

        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 10)
        {
            addDinoMonster(x, y, 2);
        }
        else if (rand < 20)
        {
            addSimpleMonster(x, y, 1);
        }
        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }
        else if (rand < 60)
        {
            addSukar(x, y, 1);
        }
        else if (rand < 90)
        {
            if (m_waveNo >= 25 && ExtRandom<int>.Chance(50, 100))
            {
                addSlime(x, y, 1);
            }
            else
            {
                addFourLegMonster(x, y, 2);
            }
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// In the 60 to 89 band a slime needs only Chance(40, 100), with no wave-number gate, and a
    /// miss gives a level-1 four-leg enemy.
    /// </summary>
    private void setEnemyL27(int x, int y)
    {
        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 10)
        {
            addDinoMonster(x, y, 2);
        }
        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }
        else if (rand < 60)
        {
            addSukar(x, y, 1);
        }
        else if (rand < 90)
        {
            if (ExtRandom<int>.Chance(40, 100))
            {
                addSlime(x, y, 1);
            }
            else
            {
                addFourLegMonster(x, y, 1);
            }
        }
        else
        {
            addSimpleMonster(x, y, 1);
        }
    }


    /// <summary>
    /// No slime at this difficulty. Draws under 30 give a level-2 dino, and 60 to 89 a level-2
    /// four-leg enemy.
    /// </summary>
    private void setEnemyL28(int x, int y)
    {

        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 30)
        {
            addDinoMonster(x, y, 2);
        }
        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }
        else if (rand < 60)
        {
            addSukar(x, y, 1);
        }
        else if (rand < 90)
        {
            addFourLegMonster(x, y, 2);
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// The Sukar band is widest here, from 40 to 79. In the 80 to 89 band a slime needs Chance(20,
    /// 100) to pass.
    /// </summary>
    private void setEnemyL29(int x, int y)
    {
        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 30)
        {
            addDinoMonster(x, y, 2);
        }
        else if (rand < 40)
        {
            addHalfHumanMonster(x, y, 2);
        }
        else if (rand < 80)
        {
            addSukar(x, y, 1);
        }
        else if (rand < 90)
        {
            if (ExtRandom<int>.Chance(20, 100))
            {
                addSlime(x, y, 1);
            }
            else
            {
                addFourLegMonster(x, y, 1);
            }
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    /// <summary>
    /// A slime can come from two places: any draw under 30, or a draw of 90 or more plus a passing
    /// Chance(50, 100). A draw of 95 with a failed roll gives a level-2 skeleton.
    /// </summary>
    private void setEnemyL30(int x, int y)
    {
        int rand = ExtRandom<int>.getRandomNo(1, 100);
        if (rand < 30)
        {
            addSlime(x, y, 1);
        }
        else if (rand < 60)
        {
            addHalfHumanMonster(x, y, 2);
        }
        else if (rand < 80)
        {
            addSukar(x, y, 1);
        }
        else if (rand < 90)
        {
            addFourLegMonster(x, y, 2);
        }
        else if (ExtRandom<int>.Chance(50, 100))
        {
            addSlime(x, y, 1);
        }
        else
        {
            addSimpleMonster(x, y, 2);
        }
    }


    //zombies


    private void addZombieGirl(int y, int x)
    {
        // Zombie helpers use the "zombie" x conversion, post 0f as the payload and store the
        // result in the zombie list, so enemy-only loops skip these objects.
        int lane = y + 1;
        ZombieGirl zombie = new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_GIRL + "Wave" + m_waveNo).AddComponent<ZombieGirl>();

        zombie.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "zombie", EnumData.WAVE_DIR.RIGHT);
        Debug.Log("getting lane no");
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        zombie.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createZombieGirl, new Vector3(posX, posY, 0f), 0f);
        zombie.removeObserverForCreatingIt();
        m_zombiesInThisWave.Add(zombie);
    }


    /// <summary>
    /// Same steps as addZombieGirl, creating a ZombieAddam and posting createZombieAddam.
    /// </summary>
    private void addZombieAddam(int y, int x)
    {
        int lane = y + 1;
        ZombieAddam zombie = new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_ADAM + "Wave" + m_waveNo).AddComponent<ZombieAddam>();

        zombie.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "zombie", EnumData.WAVE_DIR.RIGHT);
        Debug.Log("getting lane no");
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        zombie.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createZombieAddam, new Vector3(posX, posY, 0f), 0f);
        zombie.removeObserverForCreatingIt();
        m_zombiesInThisWave.Add(zombie);
    }


    /// <summary>
    /// Same steps as addZombieGirl, creating a ZombieCrawl and posting createZombieBandage.
    /// </summary>
    private void addZombieBandage(int y, int x)
    {
        int lane = y + 1;
        ZombieCrawl zombie = new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_CRAWL + "Wave" + m_waveNo).AddComponent<ZombieCrawl>();

        zombie.transform.parent = this.gameObject.transform; //set wave as parent

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "zombie", EnumData.WAVE_DIR.RIGHT);
        Debug.Log("getting lane no");
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        zombie.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createZombieBandage, new Vector3(posX, posY, 0f), 0f);
        zombie.removeObserverForCreatingIt();
        m_zombiesInThisWave.Add(zombie);
    }


    /// <summary>
    /// The only helper that uses m_waveDir instead of RIGHT: it sets both the zombie's starting
    /// side and its x conversion. That direction is set only by initChallengeWave, which therefore
    /// needs to run first.
    /// </summary>
    private void addZombieHippi(int y, int x)
    {
        int lane = y + 1;
        ZombieHippi zombie = new GameObject(Constants.C_ENEMY.NAMES.ZOMBIE_BRAIN + "Wave" + m_waveNo).AddComponent<ZombieHippi>();

        zombie.transform.parent = this.gameObject.transform; //set wave as parent
        zombie.setStartFrom(m_waveDir);

        float posX = Utility.convertEnemyGridPosXToProperPosition(x, "zombie", m_waveDir);
        Debug.Log("getting lane no");
        float posY = _game.getLaneByLaneNo(lane).GetWorldYCoord();// convert y to actual point
        zombie.setWaveNo(m_waveNo);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.createZombieBrain, new Vector3(posX, posY, 0f), 0f);
        zombie.removeObserverForCreatingIt();
        m_zombiesInThisWave.Add(zombie);
    }
}
