/*
 * Drives a delayed area explosion for party mode: the caller sets the spot with setPos, optionally
 * the player with setPlayer, then calls explode. explode spawns a pooled placeholder and schedules
 * fireBomb half a second later. fireBomb plays the effect and sound, damages nearby enemies
 * through bombCollidedSuccess, returns the placeholder to the pool, fades the given card and
 * destroys this object half a second after that. bomb_position is shared by these steps, so setPos
 * must come before explode.
 */
using UnityEngine;

public class Party_AreaBomb : Weapon {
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
    /// Only 1 and 2 are accepted; any other value logs an error and keeps the current number, which
    /// Awake sets to 1.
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
        fakeBomb = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fakebombbig", new Vector3(bomb_position.x, bomb_position.y, 0), Quaternion.identity);
        // Invoke looks the method up by its string name, so renaming fireBomb would silently stop
        // the explosion.
        Invoke("fireBomb", 0.5f);
    }
    void fireBomb() {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("areabomb_pe", bomb_position, Quaternion.identity);
        SoundSystem.playExplosionAreaBombSound();
        bombCollidedSuccess();
        Destroy(gameObject, 0.5f);
        if (fakeBomb) {
            PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(fakeBomb);
        }
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(10f);
        }
    }
    public void bombCollidedSuccess() {
        Camera.main.GetComponent<_CameraShake>().DoShake(2, new Vector3(1f, 1f, 0), Vector3.zero, 0.2f, 140f, 0.2f, 0f, true);
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // t_x is the larger of the enemy's x and its mirror image about the bomb, scaled by
            // 0.93; for example, a bomb at x=1 and an enemy at x=3 give distx=2 and t_x=2.79,
            // which must stay below half of hl.x.
            float t_x = (bomb_position.x + distx) * 0.93f;
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.AREA_BOMB_DISTANCE_X && disty < Constants.C_WEAPON.AREA_BOMB_DISTANCE_Y) {
                // The HealthManager is read from the enemy's parent, and the player number is set
                // on it before the damage is applied.
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.AREA_BOMB_POWER);
            }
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
