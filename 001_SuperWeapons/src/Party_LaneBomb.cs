/*
 * Runs the party-mode lane bomb: explode spawns a pooled placeholder at the position given by
 * setPos and schedules fireBomb after half a second. fireBomb spawns the lane effect turned -90
 * degrees about this object's right axis and plays the sound. It then damages enemies in a narrow
 * horizontal band, despawns the placeholder, fades the card and destroys the object half a second
 * later.
 */
using UnityEngine;
public class Party_LaneBomb : Weapon {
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
    /// Only 1 and 2 are accepted; other values log an error and keep the number Awake set, 1.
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
        Camera.main.GetComponent<_CameraShake>().DoShake(2, new Vector3(0.5f, 0.5f, 0), Vector3.zero, 0.1f, 100f, 0.2f, 0f, true);
        Debug.Log("bomb coll");
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // t_x is the larger of the enemy's x and its mirror about the bomb. The fixed limit of
            // 1 on disty limits hits to enemies less than one unit away vertically, so an enemy
            // 1.2 units above the bomb is spared however close it is in x.
            float t_x = bomb_position.x + distx;
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.LANE_BOMB_DISTANCE_X && disty < 1f) {
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.LANE_BOMB_POWER);
            }
        }
    }
    #endregion
    #region Unity Methods
    void Awake() {
        m_playerNo = 1;
        loadData();
        m_selected = false;
        _weaponName = Constants.C_WEAPON.THROW_WEAPON_NAMES.LANEDESTROYERBOMB;
        hl = Utility.getScreenWidthFromWorldZero();
    }
    #endregion
    public void setPos(Vector2 pos) {
        bomb_position = pos;
    }
    public void explode(GameObject toFadeObj) {
        // bomb_position is a Vector2, so the placeholder spawns with a z of 0.
        fakeBomb = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fakebomb", bomb_position, Quaternion.identity);
        toFadeCard = toFadeObj;
        // Invoke finds fireBomb by its string name, so renaming that method silently cancels the
        // explosion.
        Invoke("fireBomb", 0.5f);
    }
    void fireBomb() {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("lanebomb_pe", bomb_position, Quaternion.AngleAxis(-90f, transform.right));
        SoundSystem.playExplosionLaneBombSound();
        bombCollidedSuccess();
        if (fakeBomb) {
            PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(fakeBomb);
        }
        Destroy(gameObject, 0.5f);
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(2f);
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
