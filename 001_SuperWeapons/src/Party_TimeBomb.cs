/*
 * Runs the party-mode timer bomb. setPos fixes bomb_position, and explode spawns a pooled
 * placeholder there and schedules fireBomb two and a half seconds later. fireBomb spawns the timer
 * effect, plays the sound, damages enemies within the time-bomb distances, despawns the
 * placeholder, destroys the object half a second later and fades the card.
 */
using UnityEngine;
public class Party_TimeBomb : Weapon {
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
    /// Only 1 and 2 are accepted; any other value logs an error and leaves the number Awake set, 1.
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
        Camera.main.GetComponent<_CameraShake>().DoShake(2, new Vector3(0.4f, 0.4f, 0), Vector3.zero, 0.1f, 100f, 0.2f, 0f, true);
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // t_x is the larger of the enemy's x and its mirror about the bomb: a bomb at x=-1 and
            // an enemy at x=-4 give distx=3 and t_x=2, which is checked against half of hl.x.
            float t_x = bomb_position.x + distx;
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.TIME_BOMB_DISTANCE_X && disty < Constants.C_WEAPON.TIME_BOMB_DISTANCE_Y) {
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.TIME_BOMB_POWER);
            }
        }
    }
    #endregion
    #region Unity Methods
    void Awake() {
        m_playerNo = 1;
        loadData();
        m_selected = false;
        _weaponName = Constants.C_WEAPON.THROW_WEAPON_NAMES.TIMERBOMB;
        hl = Utility.getScreenWidthFromWorldZero();
    }
    #endregion
    public void setPos(Vector2 pos) {
        bomb_position = pos;
    }
    public void explode(GameObject toFadeObj) {
        toFadeCard = toFadeObj;
        fakeBomb = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fakebomb", new Vector3(bomb_position.x, bomb_position.y, 0), Quaternion.identity);
        // The 2.5 second delay is longer than the half second the other party bombs use. Invoke
        // finds fireBomb by its string name, so a rename breaks it silently.
        Invoke("fireBomb", 2.5f);
    }
    void fireBomb() {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("timerbomb_pe", bomb_position, Quaternion.identity);
        SoundSystem.playExplosionTimedBombSound();
        bombCollidedSuccess();
        if (fakeBomb) {
            PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(fakeBomb);
        }
        Destroy(gameObject, 0.5f);
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(4f);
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
