/*
 * Drops a meteor strike in party mode. explode spawns a pooled aura at the position from setPos
 * and, depending on the saved game mode, schedules the multiplayer firing path or the other one
 * half a second later. Each firing path spawns the meteor effect at half of hl.y, plays the sound,
 * fades the card and schedules its damage method after another half second. The object is
 * destroyed at 0.8 seconds. The two damage methods differ only in their x test.
 */
using UnityEngine;
public class Party_Meteors : Weapon {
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
    /// Only 1 and 2 are accepted; anything else logs an error and keeps the current number, which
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
        hl = Utility.getScreenWidthFromWorldZero();
        _weaponName = Constants.C_WEAPON.THROW_WEAPON_NAMES.SIMPLEBOMB;
    }
    #endregion
    public void setPos(Vector2 pos) {
        bomb_position = pos;
    }
    public void explode(GameObject toFadeObj) {
        toFadeCard = toFadeObj;
        fakeBomb = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("meteoraura", new Vector3(bomb_position.x, bomb_position.y, 0), Quaternion.identity);
        // In PARTY_MULTIPLAYER the meteor goes through fireBombmp and bombCollidedSuccessmp; every
        // other mode uses fireBomb and bombCollidedSuccess.
        if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER) {
            Invoke("fireBombmp", 0.5f);
        }else {
            Invoke("fireBomb", 0.5f);
        }
    }
    void fireBombmp() {
        // The effect appears at x=-1 rather than 0, rotated 270 degrees about this object's right
        // axis.
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("meteorpe", new Vector3(-1f, hl.y / 2, 0), Quaternion.AngleAxis(270f, transform.right));
        SoundSystem.playMeteorSound();
        // The damage call runs at 0.5 seconds and Destroy at 0.8, so the damage happens before the
        // object goes; a destroy delay under 0.5 would cancel the pending Invoke.
        Invoke("bombCollidedSuccessmp", 0.5f);
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(5f);
        }
        Destroy(gameObject, 0.8f);
    
    }
    void fireBomb() {
        PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("meteorpe", new Vector3(0f, hl.y / 2, 0), Quaternion.AngleAxis(270f, transform.right));
        SoundSystem.playMeteorSound();
        Invoke("bombCollidedSuccess", 0.5f);
        if (toFadeCard != null) {
            toFadeCard.GetComponent<PartyModeCard>().fadeCard(5f);
        }
        Destroy(gameObject, 0.8f);
    }
    public void bombCollidedSuccessmp() {
        Camera.main.GetComponent<_CameraShake>().DoShake(2, new Vector3(1f, 1f, 0), Vector3.zero, 0.2f, 140f, 0.2f, 0f, true);
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // Only enemies whose x and whose mirror about the bomb both lie left of zero pass. A
            // bomb at x=-3 and an enemy at x=-1 give distx=2 and t_x=-0.99, a hit, while an enemy
            // at x=1 gives t_x=0.99 and is skipped.
            float t_x = (bomb_position.x + distx )* 0.99f;
            if (t_x < 0 && distx < Constants.C_WEAPON.METEOR_BOMB_DISTANCE_X && disty < Constants.C_WEAPON.METEOR_BOMB_DISTANCE_Y) {
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.METEOR_BOMB_POWER);
            }
        }
    }
    public void bombCollidedSuccess() {
        Camera.main.GetComponent<_CameraShake>().DoShake(2, new Vector3(1f, 1f, 0), Vector3.zero, 0.2f, 140f, 0.2f, 0f, true);
        GameObject[] taggedEnemies = GameObject.FindGameObjectsWithTag("enemy");
        foreach (GameObject e in taggedEnemies) {
            Vector3 enemy_pos = e.transform.position;
            float distx = Mathf.Abs(enemy_pos.x - bomb_position.x);
            float disty = Mathf.Abs(enemy_pos.y - bomb_position.y);
            // This is the same test as the area bomb: a bomb at x=1 and an enemy at x=3 give
            // t_x=2.79, which is compared with half of hl.x. The log line prints these inputs for
            // each enemy.
            float t_x = (bomb_position.x + distx) * 0.93f;
            Debug.Log(t_x + "," + hl.x / 2f + "," + distx + "," + disty);
            if (t_x < hl.x / 2f && distx < Constants.C_WEAPON.METEOR_BOMB_DISTANCE_X && disty < Constants.C_WEAPON.METEOR_BOMB_DISTANCE_Y) {
                Debug.Log("reduce health");
                HealthManager hm = e.transform.parent.GetComponent<HealthManager>();
                hm.setPartyModePlayer(m_playerNo);
                hm.decHealthBy(e.gameObject, Constants.C_WEAPON.METEOR_BOMB_POWER);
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
