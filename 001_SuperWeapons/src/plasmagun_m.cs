/*
 * Placed plasma gun that fires pooled plasmaammo_m shots with muzzle effects whenever its raycast
 * finds an enemy. createWeapon must run first. It sets the 0.2 s bulletGap, loads and parents the
 * model on the weaponm layer, sets the ray length in delta and starts checkforenemies every 0.4 s.
 * Each hit goes through ReadyToShoot's time gap to shootBullet, which records lastTime.
 * weaponmdestroy, reached by SendMessage from a fireball, cancels the checks and destroys the
 * model and its holder.
 */
using UnityEngine;
using PathologicalGames;

public class plasmagun_m : ShootableWeapon
{

    private float bulletGap;
    private float lastTime;
    private float currTime;
    private Vector3 instPos;
    private float delta;
    void Awake()
    {
        lastTime = 0;
        currTime = 0;
        m_continuousShoot = false;
        bulletInterval = 0.1f;
        bulletSpeed = 50f;
        _weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN;
    }
    public void setDeltaForParty()
    {
        // Ray length becomes |instPos.x/2.2f - model x|; instPos.x 11 with the model at x -4 gives
        // 9.
        delta = Mathf.Abs(instPos.x / 2.2f - weaponObject.transform.position.x);
    }

    void Start()
    {
       lastTime = 0;
       currTime = 0;
    
       killCount = 0;
    }


  
    public void destroyWeapon()
    {
        Destroy(weaponObject.gameObject);
        Destroy(this.gameObject);
    }
    
    public void createWeapon(Vector3 pos)
    {
        // Set only here, so the gap is zero until createWeapon runs.
        bulletGap = 0.2f;
        weaponObject = Resources.Load(Constants.C_Paths.WEAPON_PLASMAGUN_PREFAB_MP) as GameObject;
        weaponObject = Instantiate(weaponObject, pos, Quaternion.identity) as GameObject;
        instPos = Utility.getScreenWidthFromWorldZero();
        _weaponPower = EnumData.WEAPON_POWER.LOW;
        weaponObject.transform.parent = this.gameObject.transform;
        // The default ray length equals the model's distance from world x 0.
        delta = Mathf.Abs(weaponObject.transform.position.x );
            
        // Checks start after 0.1 s and repeat every 0.4 s.
        InvokeRepeating("checkforenemies", 0.1f, 0.4f);
        weaponObject.tag = "weaponm";

        weaponObject.layer = LayerMask.NameToLayer("weaponm");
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


    void checkforenemies()
    {
        if (this.gameObject)
        {
            // Read on each check, so the ray follows the muzzle child if the model moves.
            Vector3 rayCastPos = weaponObject.transform.GetChild(0).transform.position;
            RaycastHit2D hit = Physics2D.Raycast(rayCastPos, this.transform.right, delta, 1 << LayerMask.NameToLayer("enemies"));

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
        // The 0.2 s gap is shorter than the 0.4 s check interval, so every check that hits an
        // enemy fires.
        if (currTime - lastTime >= bulletGap)
        {

            shootBullet();


        }
    }



    void shootBullet()
    {
        // Records the ReadyToShoot time, which the next gap test measures from.
        lastTime = currTime;


        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.2f, 0.2f, 0), Vector3.zero, 0.14f, 150, 0.2f, 0, true);

        Vector3 muzzlePos = weaponObject.transform.GetChild(0).transform.position;

        SoundSystem.playPlasmaGunFireSound();

        PoolManager.Pools["pooleffects"].Spawn("bulletout", muzzlePos, Quaternion.identity);
        
        PoolManager.Pools["pooleffects"].Spawn("smokelight", muzzlePos, Quaternion.identity);

        Transform ammo_m = PoolManager.Pools["pooleffects"].Spawn("plasmaammo_m", muzzlePos, Quaternion.identity);
        // Shots travel along world x at bulletSpeed 50 times 0.3 = 15 units per second.
        ammo_m.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f, 0, 0);
            
    }

    public override void Shoot()
    {
        shootBullet();
    }
}
