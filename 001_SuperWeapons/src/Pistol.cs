/*
 * Fires pooled pistol bullets on each ReadyToShoot call: one straight shot at upgrade level 0, or
 * a three-bullet spread at any higher level. Each bullet comes with a muzzle effect, smoke and
 * sound. An empty magazine posts a zero-ammo notification unless unlimited ammo is on.
 */
using UnityEngine;

public class Pistol : ShootableWeapon,IShootable {
	
	Vector3 posInst;

	private bool weaponContEnabled;	
	private float weaponTimer;
	
	private bool altFireEnabled;
	private bool unlimited;
	public Pistol () {}
	
	public void ReadyToShoot()
	{
		weaponContEnabled = false;
		weaponTimer = 0f;
		
		if(unlimited)
		{
			if(m_upgradeLevel == 0)
			{
				createAndThrowBullet(0f);
			}
			else
			{
				createAndThrowBullet(0f);
				// Through the 0.2 factor in createAndThrowBullet, the spread offsets become
				// vertical speeds of minus and plus 1.6.
				createAndThrowBullet(-8f);
				createAndThrowBullet(8f);
				
			}
		}
		else if(this.ammo <= 0)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON); 
		}
		else
		{
			// The ammo check runs only once per call, so with one round left a spread still fires
			// all three bullets and leaves ammo at zero.
			if(m_upgradeLevel == 0)
			{
				createAndThrowBullet(0f);
			}
			else
			{
				createAndThrowBullet(0f);
				createAndThrowBullet(-8f);
				createAndThrowBullet(8f);
				
			}
		}
	}
	
	void Awake ()
	{
		unlimited = false;
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
		{
			unlimited = true;
		}
		weaponObject = (Resources.Load(Constants.C_Paths.WEAPON_PISTOL_PREFAB) as GameObject);
		m_continuousShoot = false;

		tileImage = Utility.loadResource("prefabs/WeaponTiles/pistoltile");
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL;
		

		altFireEnabled = false;
		weaponContEnabled = false;
		if(Utility.itsUpgradeWeaponGame())
		{
			m_upgradeLevel = Utility.getDataSave().getUpgradeLvlPistolGun();
		}
		else
		{
			m_upgradeLevel = 0;
		}
		_weaponPower = EnumData.WEAPON_POWER.LOW;
		this.ammo = 200;
		bulletInterval = 0.7f;
		bulletSpeed = 50;
		autoRefillable = true;
		active = true;
		
		killCount = 0;
	}
	
	public void doTrick()
	{
	}
	
	public void hideWeaponBasic()
	{
		active = false;
		weaponObject.SetActive(false);
	}
	
	public void showWeapon()
	{
		weaponObject.SetActive(true);		
		active = true;
	}
	
	void createAndThrowBullet(float angle)
	{
		posInst = weaponObject.transform.GetChild(0).transform.position;
		SoundSystem.playPistolGunFireSound();

		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("pistolpe",weaponObject.transform.GetChild(0).transform.position,Quaternion.AngleAxis(90,transform.forward));
		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smokelight",weaponObject.transform.GetChild(0).transform.position,Quaternion.identity);
		
		// Ammo is spent even in unlimited mode, and the clamp below keeps it at zero rather than
		// negative.
		decreaseAmmo();
		Transform o = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("pistolbullet",weaponObject.transform.GetChild(0).transform.position,Quaternion.identity);
		// With bulletSpeed 50, every bullet moves at 40 along x; the angle only sets the vertical
		// speed, so -8 gives -1.6.
		o.rigidbody2D.velocity= new Vector3(bulletSpeed*0.8f,angle*0.2f,0);
		if(this.ammo <=0)
		{
			this.ammo = 0;
		}
		
	}
	
	void shootBullet()
	{
	}

	public void decreaseAmmo()
	{
		this.ammo--;
	}
	
	void playAnimation()
	{

	}
	public void increaseAmmoBy()
	{
		if(active)
		{

		}
	}
	
	void playSound()
	{

	}
	
	public override void Shoot ()
	{
		// Shoot only sets the flag; the actual firing happens in ReadyToShoot through
		// createAndThrowBullet.
		weaponContEnabled = true;
		shootBullet ();
		playAnimation ();
		
	}
	
	public void upgradeLevel1 ()
	{
		m_upgradeLevel = 1;
	}
	
	public void upgradeLevel2 ()
	{
		m_upgradeLevel = 2;
	}
	
	public void upgradeLevel3 ()
	{
	}
	
	void Update () {
	}
}
