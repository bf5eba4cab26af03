/*
 * Fires single plasma shots. ReadyToShoot and Shoot both run shootBullet. With unlimited ammo or a
 * positive count, shootBullet spawns effects and a pooled plasma projectile at the weapon's first
 * child; otherwise it posts a zero-ammo notification. The weapon starts inactive. showWeapon first
 * moves the model to the scene object named plasmagunpos and then enables it.
 */
using UnityEngine;

public class Plasmagun : ShootableWeapon {

	private GameObject ammoResourceL1;
	private GameObject ammoResourceL2;
	
	private Vector3 posInst;

	private bool plasmaEnabled;
	private float plasmaTimer;

	private Transform weaponPos;

	private bool unlimited;
	
	public Plasmagun () {}

	void Awake ()
	{
		plasmaEnabled = false;
		unlimited = false;
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
		{
			unlimited = true;
		}
		
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		_weaponPower = EnumData.WEAPON_POWER.MEDIUM;
		this.ammo = 20;
		m_continuousShoot = false;
		bulletInterval = 0.1f;
		bulletSpeed = 50f;
		autoRefillable = false;
		if(Utility.itsUpgradeWeaponGame())
		{
			m_upgradeLevel = Utility.getDataSave().getUpgradeLvlPlasmaGun();
		}
		else
		{
			m_upgradeLevel = 0;
		}
		// While inactive, the weapon ignores increaseAmmoBy, so ammo can only be added that way
		// after showWeapon; justAddAmmo adds 20 in either state.
		active = false;
		ammoResourceL1 = (Resources.Load(Constants.C_Paths.BULLET_PlASMAGUN_PREFAB) as GameObject);
		ammoResourceL2 = (Resources.Load(Constants.C_Paths.BULLET_PlASMAGUN_PREFAB_L2) as GameObject);
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN;
		tileImage = Utility.loadResource("prefabs/WeaponTiles/plasmaguntile");
		weaponObject = (Resources.Load(Constants.C_Paths.WEAPON_PLASMAGUN_PREFAB) as GameObject);
		weaponPos = _player.transform.GetChild(0);
	
	}

	public void updatePos()
	{
		// The named scene object marks where the weapon model is placed, and this lookup runs
		// again on every showWeapon call.
		if(gameObject && weaponObject)
		{
			GameObject tempObj = GameObject.Find("plasmagunpos");
			Vector3 pos = tempObj.transform.position;
			weaponObject.transform.position = pos;
		}
	}

	// Use this for initialization
	void  Start ()
	{
		killCount = 0;
	}

	public void decreaseAmmo()
	{
		this.ammo--;
	}
	
	public void doTrick()
	{
	}

	public void justAddAmmo()
	{
		this.ammo+=20;
	}

	public void hideWeaponBasic()
	{
		active = false;
		weaponObject.SetActive(false);
	}

	public void hideWeapon()
	{
		active = false;
		weaponObject.SetActive(false);
	}
	public void destroyWeapon()
	{
		// Removes both the weapon model and the GameObject that carries this component.
		Destroy(weaponObject.gameObject);
		Destroy(gameObject);
	}
	public void showWeapon()
	{
		updatePos();
		weaponObject.SetActive(true);		
		active = true;
	}

	public void ReadyToShoot()
	{
		shootBullet();
	}
	
	void shootBullet()
	{
		if(unlimited)
		{
			posInst = weaponObject.transform.GetChild(0).transform.position;
			// Upgrade level 0 stores the first plasma prefab in ammoObject, and any other level
			// stores the second.
			if(m_upgradeLevel == 0)
			{
				ammoObject = ammoResourceL1;
			}
			else
			{
				ammoObject = ammoResourceL2;
			}
			SoundSystem.playPlasmaGunFireSound();
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bulletout",posInst,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smokelight",posInst,Quaternion.identity);
			Transform o = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("plasma",posInst,Quaternion.identity);
			// The projectile moves only along x, at 0.3 of bulletSpeed, which is 15 units per
			// second for the 50 set in Awake.
			o.rigidbody2D.velocity= new Vector3(bulletSpeed*0.3f,0,0);
		}
		else if(this.ammo <= 0)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON); 
		}
		else
		{
			posInst = weaponObject.transform.GetChild(0).transform.position;
			if(m_upgradeLevel == 0)
			{
				ammoObject = ammoResourceL1;
			}
			else
			{
				ammoObject = ammoResourceL2;
			}
			SoundSystem.playPlasmaGunFireSound();
			// Only this limited branch spends ammo; the unlimited branch above leaves the count
			// untouched.
			decreaseAmmo();
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bulletout",posInst,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smokelight",posInst,Quaternion.identity);
			Transform o = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("plasma",posInst,Quaternion.identity);
			o.rigidbody2D.velocity= new Vector3(bulletSpeed*0.3f,0,0);
		}
	}
	// Update is called once per frame
	void  Update ()
	{
		// plasmaTimer adds up the elapsed seconds every frame, starting from the first Update.
		plasmaTimer += Time.deltaTime; 
		
	}
	void playAnimation()
	{
		
	}
		
	public void increaseAmmoBy(int _count)
	{
		if(active)
		{
			this.ammo+=_count;
		}
	}
	
	/// <summary>
	/// shootBullet spends the one ammo of a limited shot.
	/// </summary>
	public override void Shoot()
	{
		Debug.Log("should shoot plasma");
		shootBullet ();
		playAnimation ();
	}
}
