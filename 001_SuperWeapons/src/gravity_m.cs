/*
 * Placed gravity gun that finds an enemy with a raycast, spawns a pooled firing effect, then pulls
 * the enemy with an impulse and tells its parent to run its gravity gun attack. createWeapon loads
 * and parents the model and starts checkforenemies every 0.3 s. Start fills maxDist, which sets
 * the ray length outside party mode. A hit stores the target and calls ReadyToShoot, which
 * enforces a one second gap and starts pullEnemyAndKill. That schedules pullEnemy 0.4 s later, and
 * pullEnemy schedules stopPulling 0.1 s after that. Shoot does nothing.
 */
using UnityEngine;
using PathologicalGames;

public class gravity_m : ShootableWeapon
{
    private Vector3 posInst;
    
    private float bulletGap;
    private float lastTime;
    private float currTime;

    private float delta;
    /// <summary>
    /// Filled in Start from Utility.getScreenWidthFromWorldZero; only its x is used, to bound the
    /// ray outside party mode.
    /// </summary>
    private Vector2 maxDist;

    private Vector2 raycastPos;

    /// <summary>
    /// Shared by checkforenemies, pullEnemy and stopPulling. Each hit overwrites it, even when the
    /// gap refuses a shot, so the delayed steps act on the latest target and skip it if it was
    /// destroyed.
    /// </summary>
    private GameObject enemy;

    void Update()
    {
    }
    void Awake()
    {
        lastTime = 0;
        currTime = 0;
        this._weaponPower = EnumData.WEAPON_POWER.HIGH;
        bulletInterval = 0.2f;
        bulletSpeed = 10f;
        
    }

    void Start()
    {
        bulletGap = 1f;
        lastTime = 0;
        currTime = 0;
        maxDist = Utility.getScreenWidthFromWorldZero();

    }

    private void pullEnemyAndKill(Collider2D _coll)
    {
        // Starts the next one second gap from this shot.
        lastTime = currTime;
        enemy = _coll.gameObject;

        // posInst was refreshed from the muzzle child in ReadyToShoot just before this call.
        Transform bulletOut = PoolManager.Pools["pooleffects"].Spawn("gravitygunfire", posInst, Quaternion.identity);
        Invoke("pullEnemy", 0.4f);

        
        
    }
    void pullEnemy()
    {

        if (enemy)
        {
            // The impulse pushes toward negative x and is scaled by the frame time; a 0.02 s frame
            // gives -480.
            enemy.rigidbody2D.AddForce(new Vector2(-24000 * Time.deltaTime, 0), ForceMode2D.Impulse);
            

            // Lowered gravity is not restored here.
            enemy.rigidbody2D.gravityScale = 0.04f;
            SoundSystem.playMonsterScream();
            Invoke("stopPulling", 0.1f);


           
        }
    }
    void checkforenemies()
    {
        if (this.gameObject)
        {

            if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
            {
                // In party mode the ray runs from the muzzle to world x 0; a muzzle at x -7 gives
                // length 7.
                RaycastHit2D hit = Physics2D.Raycast(raycastPos, this.transform.right, - raycastPos.x, 1 << LayerMask.NameToLayer("enemies"));

                if (hit.collider != null)
                {

                    if (hit.collider.gameObject.layer == LayerMask.NameToLayer("enemies"))
                    {
                        enemy = hit.collider.gameObject;
                        ReadyToShoot(hit.collider);
                    }

                }
            }
            else
            {
                // Example: with maxDist.x 10 and the muzzle at x -7, the length is 10 + 7 - 1 =
                // 16, stopping a tenth of maxDist.x short of maxDist.x.
                RaycastHit2D hit = Physics2D.Raycast(raycastPos, this.transform.right, maxDist.x - raycastPos.x- maxDist.x/10, 1 << LayerMask.NameToLayer("enemies"));

                if (hit.collider != null)
                {

                    if (hit.collider.gameObject.layer == LayerMask.NameToLayer("enemies"))
                    {
                        enemy = hit.collider.gameObject;
                        ReadyToShoot(hit.collider);
                    }

                }
            }

        }
    }

    void stopPulling()
    {
        if (enemy)
        {
            // Requires the enemy to have a parent with a gravitygunattack receiver.
            enemy.transform.parent.SendMessage("gravitygunattack");

        }
    }

    public void ReadyToShoot(Collider2D _coll)
    {
        posInst = weaponObject.transform.GetChild(0).transform.position;
        
        
        currTime = Time.time;
        // With checks at 1.0, 1.3, 1.6, 1.9 and 2.2 s, shots fire at 1.0 and 2.2 only, since the
        // gaps before that are under 1 s.
        if (currTime - lastTime >= bulletGap)
        {
            SoundSystem.playGravityGunSound();
            pullEnemyAndKill(_coll);            
        }
    }

    void weaponmdestroy()
    {
        CancelInvoke("checkforenemies");
        Destroy(weaponObject.gameObject);
        Destroy(this.gameObject);
    }

    void OnDestroy()
    {

        CancelInvoke("checkforenemies");
    }

    public void setDeltaForParty()
    {
        
        delta = Mathf.Abs(hl.x / 2.2f - weaponObject.transform.position.x);
    }

    public void createWeapon(Vector3 pos)
    {

        this.weaponObject = Resources.Load(Constants.C_Paths.WEAPON_GRAVITYGUN_PREFAB_MP) as GameObject;
  
        this._weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN;
        weaponObject = Instantiate(weaponObject, pos, Quaternion.identity) as GameObject;
        // checkforenemies does not read delta; the ray length comes from raycastPos and maxDist
        // instead.
        delta = Mathf.Abs(weaponObject.transform.position.x);
        weaponObject.layer = LayerMask.NameToLayer("weaponm");
        weaponObject.transform.parent = this.gameObject.transform;
        weaponObject.tag = "weaponm";
        // Ray origin fixed at the muzzle's creation-time position.
        raycastPos = weaponObject.transform.GetChild(0).transform.position;
        InvokeRepeating("checkforenemies", 1, 0.3f);
    }

    public override void Shoot()
    {
       
    }
}
