/*
 * Placed chain gun that watches for enemies with a raycast and fires three-round bursts of pooled
 * chainbullet_m rounds. createWeapon must run first. It loads the model as a child, sets delta and
 * rayCastPos and puts the model on the weaponm layer. It then starts checkforenemies every 0.4 s
 * and a 20 second weaponmdestroy. Each raycast hit calls ReadyToShoot, which allows a burst only
 * once bulletGap has passed since lastTime, and shootBullet records that time. weaponmdestroy runs
 * on the timer or on a fireball's SendMessage; it stops the checks and destroys the model and its
 * holder.
 */
using UnityEngine;
using PathologicalGames;

public class chaingun_m : ShootableWeapon
{
    /// <summary>
    /// Minimum seconds between bursts, set to 0.7 in Start.
    /// </summary>
    private float bulletGap;
    private float lastTime;
    private float currTime;
    private Vector3 instPos;
    private float delta;
    private Vector3 rayCastPos;
    void Awake()
    {
        lastTime = 0;
        currTime = 0;
        this._weaponPower = EnumData.WEAPON_POWER.MEDIUM;
        m_continuousShoot = false;
        bulletInterval = 0.1f;
        bulletSpeed = 50f;
        _weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN;
    }
    
    public void setDeltaForParty()
    {        
        // Shortens the ray to the gap between the model and instPos.x/2.2f. Example: with
        // instPos.x 11 and the model at x -3, the result is |5 - (-3)| = 8.
        delta = Mathf.Abs(instPos.x/2.2f - weaponObject.transform.position.x);
    }

    void Start()
    {
         lastTime = 0;
         currTime = 0;
        bulletGap = 0.7f;
        bulletSpeed = 50f;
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
        
        weaponObject = Resources.Load(Constants.C_Paths.WEAPON_CHAINGUN_PREFAB_MP) as GameObject;
        weaponObject = Instantiate( weaponObject, pos, Quaternion.identity) as GameObject;
        // instPos is only read by setDeltaForParty.
        instPos = Utility.getScreenWidthFromWorldZero();

        
        weaponObject.transform.parent = this.gameObject.transform;
        // The default ray length is the model's distance from world x 0; a model at x -6 gives 6.
        delta = Mathf.Abs(weaponObject.transform.position.x);
        weaponObject.layer = LayerMask.NameToLayer("weaponm");
        weaponObject.tag = "weaponm";
        InvokeRepeating("checkforenemies", 1, 0.4f);
        // Read once here, so rays and bullets start from the muzzle child's position at creation
        // even if the model moves later.
        rayCastPos = weaponObject.transform.GetChild(0).transform.position;
        Invoke("weaponmdestroy", 20);

    }


    void checkforenemies()
    {
        if (this.gameObject)
        {

      
            // The mask admits only the enemies layer, so any hit is already an enemy.
            RaycastHit2D hit = Physics2D.Raycast(rayCastPos , this.transform.right, delta, 1 << LayerMask.NameToLayer("enemies"));

            if (hit.collider != null)
            {

                if (hit.collider.gameObject.layer == LayerMask.NameToLayer("enemies"))
                {
              
                    ReadyToShoot();
                }

            }
        }
    }

    public void weaponmdestroy()
    {
        CancelInvoke("checkforenemies");
        Destroy(weaponObject.gameObject);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Example: checks at 1.0, 1.4 and 1.8 s with a 0.7 s gap fire a burst at 1.0, refuse at 1.4
    /// (0.4 s since) and fire again at 1.8 (0.8 s since).
    /// </summary>
    public void ReadyToShoot()
    {
        currTime = Time.time;
        if (currTime - lastTime >= bulletGap)
        {
            shootBullet(true);
            // Two silent follow-up rounds make a three-round burst over 0.4 s. They copy the same
            // currTime into lastTime, so they do not push the gap back.
            Invoke("bulletround2",0.2f);
            Invoke("bulletround2", 0.4f);
        }
    }

    void OnDestroy()
    {
        // Clears the pending 20 second weaponmdestroy when the gun was destroyed some other way
        // first.
        CancelInvoke("weaponmdestroy");
        CancelInvoke("checkforenemies");

    }

    void bulletround2()
    {
        shootBullet(false);
    }
    void shootBullet(bool sound = true)
    {


        lastTime = currTime;


        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.2f, 0.2f, 0), Vector3.zero, 0.14f, 150, 0.2f, 0, true);
        if (sound)
        {
            SoundSystem.playChainGunFireSound();
        }
       
        

        Transform muzzleEffect = PoolManager.Pools["pooleffects"].Spawn("muzzle2", rayCastPos, Quaternion.identity);
        Transform ammo_m = PoolManager.Pools["pooleffects"].Spawn("chainbullet_m", rayCastPos, Quaternion.identity);
        Debug.Log(ammo_m);
        // Rounds travel along world x at 15 units per second (bulletSpeed 50 times 0.3), whatever
        // way the gun faces.
        ammo_m.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f, 0, 0);

    }

    public override void Shoot()
    {
        shootBullet();
    }


}
