/*
 * Placed electric gun that fires a pooled electricammo_m shot whenever its raycast finds an enemy.
 * createWeapon must run first. It sets the 0.6 s bulletGap, loads and parents the model on the
 * weaponm layer, fixes the ray origin and starts checkforenemies every second. ReadyToShoot
 * compares Time.time with lastTime, and shootBullet updates lastTime, so these two calls set the
 * fire rate. weaponmdestroy, reached by a fireball's SendMessage, cancels the checks and destroys
 * the model and its holder.
 */
using UnityEngine;
using PathologicalGames;

public class electricgun_m : ShootableWeapon
{
    private float bulletGap;
    private float lastTime;
    private float currTime;
    private Vector3 instPos;
    private float delta;
    /// <summary>
    /// Ray origin, taken once from the muzzle child in createWeapon. shootBullet reads the muzzle
    /// position afresh on each shot.
    /// </summary>
    private Vector3 posRayCast;
    void Awake()
    {
        lastTime = 0;
        currTime = 0;
        m_continuousShoot = false;
        bulletInterval = 0.1f;
        bulletSpeed = 50f;
        _weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN;
    }
    public void setDeltaForParty()
    {
        // Ray length becomes |instPos.x/2.2f - model x|. For instPos.x 11 and a model at x -2,
        // that is 7.
        delta = Mathf.Abs(instPos.x / 2.2f - weaponObject.transform.position.x);
    }

    void Start()
    {
         lastTime = 0;
         currTime = 0;
  
        killCount = 0;
    }

    public void doTrick()
    {

    }

    public void destroyWeapon()
    {
        Destroy(weaponObject.gameObject);
        Destroy(this.gameObject);
    }

    public void createWeapon(Vector3 pos)
    {
        // Set here rather than in Awake or Start, so ReadyToShoot before createWeapon compares
        // against a gap of zero.
        bulletGap = 0.6f;
        weaponObject = Resources.Load(Constants.C_Paths.WEAPON_ELECTRIC_GUN_PREFAB_MP) as GameObject;
        weaponObject = Instantiate(weaponObject, pos, Quaternion.identity) as GameObject;
        instPos = Utility.getScreenWidthFromWorldZero();
        _weaponPower = EnumData.WEAPON_POWER.LOW;
        weaponObject.transform.parent = this.gameObject.transform;
        // The default ray reaches from the muzzle as far as the model's distance from world x 0.
        delta = Mathf.Abs(weaponObject.transform.position.x);
        weaponObject.tag = "weaponm";
        weaponObject.layer = LayerMask.NameToLayer("weaponm");
        posRayCast = weaponObject.transform.GetChild(0).transform.position;
        // Checks start after 0.2 s and repeat each second. Because 1 s exceeds the 0.6 s gap,
        // every check that finds an enemy fires.
        InvokeRepeating("checkforenemies", 0.2f, 1f);
    }


    /// <summary>
    /// Private, but SendMessage from a fireball still reaches it by name.
    /// </summary>
    void weaponmdestroy()
    {
        CancelInvoke("checkforenemies");
        Destroy(weaponObject.gameObject);
        Destroy(this.gameObject);
    }

    void checkforenemies()
    {
        if (this.gameObject)
        {
            
            RaycastHit2D hit = Physics2D.Raycast(posRayCast, this.transform.right, delta, 1 << LayerMask.NameToLayer("enemies"));

            if (hit.collider != null)
            {

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("enemies"))
                {
                    
                    ReadyToShoot();
                }

            }
        }
    }

    public void ReadyToShoot()
    {
        currTime = Time.time;
        if (currTime - lastTime >= bulletGap)
        {


            shootBullet();


        }
    }

    void OnDestroy()
    {

        CancelInvoke("checkforenemies");
    }

    void shootBullet()
    {
        // Stores the time of the last ReadyToShoot call, which is the value the next gap test
        // measures from.
        lastTime = currTime;

        Vector3 muzzlePos = weaponObject.transform.GetChild(0).transform.position;

        SoundSystem.playElectricHitSound(0.4f);


        PoolManager.Pools["pooleffects"].Spawn("smokelight", muzzlePos, Quaternion.identity);
        Transform ammo_m = PoolManager.Pools["pooleffects"].Spawn("electricammo_m", muzzlePos, Quaternion.identity);
        // Shots move along world x at bulletSpeed 50 times 0.3 = 15 units per second.
        ammo_m.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f, 0, 0);

    }

    public override void Shoot()
    {
        shootBullet();
    }


}
