/*
 * Handles a short-fuse party-mode bomb with two outcomes. After setPos and explode, a pooled
 * placeholder appears and fireBomb runs half a second later. fireBomb hits enemies using the
 * simple-bomb range and power, fades the card and destroys this object. blowaway instead runs
 * blowBomb at once, which hurts only the object tagged Player. Both paths read bomb_position, so
 * setPos must be called first.
 */
using UnityEngine;
public class Party_InstantBomb : Weapon {
    #region Private Data Members;
    GameObject m_particleEffect;
    bool m_selected;
    string _weaponName;
    int m_playerNo;
    Vector2 bomb_position;
    Transform fakeBomb;
    GameObject toFadeCard;

    #endregion
    #region Private Functions
    void loadData() {
    }
    #endregion
    #region Public Member Functions
    public void setSelected(bool val) {
        m_selected = val;
    }
    public bool isSelected() {
        return m_selected;
    }
    /// <summary>
    /// Only 1 and 2 are accepted; any other value logs an error and leaves the number at its
    /// previous value, 1 after Awake.
    /// </summary>
    public void setPlayer(int _no) {
        if (_no == 1 || _no == 2) {
            m_playerNo = _no;
        }else {
            Debug.LogError("INvalid player No");
        }
    }
    public int getPlayerNo() {
        return m_playerNo;
    }
    public void bombCollidedSuccess() {
        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.5f, 0.4f, 0), Vector3.zero, 0.2f, 140f, 0.2f, 0f, true);
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // Unlike the area bomb, t_x is not scaled: it is the larger of the enemy's x and its
            // reflection about the bomb, so a bomb at x=2 and an enemy at x=0.5 give distx=1.5 and
            // t_x=3.5.
            float t_x = bomb_position.x + distx;
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.SIMPLE_BOMB_DISTANCE_X && disty < Constants.C_WEAPON.SIMPLE_BOMB_DISTANCE_Y) {
                // The HealthManager comes from the enemy's parent, and setPartyModePlayer is
                // called on it before decHealthBy for each enemy that is hit.
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.SIMPLE_BOMB_POWER);
            }
        }
    }
    #endregion
    #region Unity Methods
    void Awake() {
        m_playerNo = 1;
        loadData();
        m_selected = false;
        _weaponName = Constants.C_WEAPON.THROW_WEAPON_NAMES.SIMPLEBOMB;
        hl = Utility.getScreenWidthFromWorldZero();
    }
    #endregion
    public void setPos(Vector2 pos) {
        bomb_position = pos;
    }
    public void explode(GameObject toFadeObj) {
        toFadeCard = toFadeObj;
        fakeBomb = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fakebomb", new Vector3(bomb_position.x, bomb_position.y, 0), Quaternion.identity);
        // Invoke finds fireBomb by its string name, so a rename breaks the delayed explosion
        // without any compile error.
        Invoke("fireBomb", 0.5f);
    }
    // blow away the bomb and create a semi-explosion instead
    public void blowaway() {
        blowBomb();
    }
    void bombCollidedSuccess_blow() {
        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.5f, 0.4f, 0), Vector3.zero, 0.2f, 140f, 0.2f, 0f, true);
        GameObject taggedPlayer = GameObject.FindGameObjectWithTag("Player");
        if (taggedPlayer) {
            Vector3 v3Play = taggedPlayer.transform.position;
            float distx = Mathf.Abs(v3Play.x - bomb_position.x);
            float disty = Mathf.Abs(v3Play.y - bomb_position.y);
            float t_x = bomb_position.x + distx;
            // Here the vertical window is a fixed 2 units rather than SIMPLE_BOMB_DISTANCE_Y. A
            // hit takes a fixed 30 from the Player's own HealthManager, not its parent's, and then
            // updatePlayerHealth is called.
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.SIMPLE_BOMB_DISTANCE_X && disty < 2f) {
                HealthManager hm = taggedPlayer.GetComponent<HealthManager>();
                hm.decHealthBy(taggedPlayer.gameObject, 30);
                taggedPlayer.GetComponent<player>().updatePlayerHealth();
            }
        }
    }
    void blowBomb() {
        // The area-bomb effect is reused for this smaller blast, and it plays without any delay.
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("areabomb_pe", bomb_position, Quaternion.identity);
        bombCollidedSuccess_blow();
        SoundSystem.playExplosionTimedBombSound();
        Destroy(gameObject, 0.5f);
    }
    void fireBomb() {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("simplebombpe", bomb_position, Quaternion.identity);
        bombCollidedSuccess();
        SoundSystem.playExplosionTimedBombSound();
        if (fakeBomb) {
            PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(fakeBomb);
        }
        // Destruction waits half a second, so the card fade below still runs during this call.
        Destroy(gameObject, 0.5f);
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(3f);
        }
    }
    void destroyBomb() {
        Destroy(gameObject);
    }
    void Start() {
        _weaponPower = EnumData.WEAPON_POWER.VERYLOW;
        killCount = 0;
    }
    public void doTrick() {
    }
    public void hideWeapon() {
    }
    public void showWeapon() {
    }
}
