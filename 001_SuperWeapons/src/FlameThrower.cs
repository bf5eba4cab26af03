/*
 * Drives a hold-to-fire flamethrower. ContinuousShoot starts firing once: it spawns a flame object
 * at the weapon's first child and schedules createAndThrowBullet on a repeating timer.
 * ReadyToShoot or stopShootingContWeapon end the firing by cancelling the timer, destroying the
 * flame and clearing weaponOn. Each tick of the timer plays the fire sound and adds player attack
 * animation and smoke. Each tick also spends one ammo unless unlimited ammo is on.
 */
using UnityEngine;

public class FlameThrower : ShootableWeapon, IShootable {

	private GameObject ammoResource;
	private GameObject particleEffectChainGun;

	private bool weaponOn;
	private float weaponTimer;

	GameObject o;
	Vector3 posInst;
	int counter =0;
	private bool unlimited;
	public FlameThrower () {}

	public void ContinuousShoot()
	{
		// weaponOn blocks re-entry, so repeated calls while firing do not stack extra flame
		// objects or timers. The two branches differ only in that unlimited mode skips the ammo
		// check.
		if(unlimited && !weaponOn)
		{
			Camera.main.GetComponent<_CameraShake>().DoShake(1,new Vector3(0.3f,0.3f,0),Vector3.zero,0.14f,200f,0.2f,0f,true);
			if(!weaponObject.activeSelf)
			{
				showWeapon();
			}
			posInst = weaponObject.transform.GetChild(0).transform.position;

			ammoObject = ammoResource;

			o = Instantiate(ammoObject,posInst,Quaternion.AngleAxis(90,ammoObject.transform.up)) as GameObject;
			weaponOn = true;
			// Level 1 ticks every 0.1 s and level 2 every 0.05 s, so 200 ammo lasts 20 s or 10 s
			// of flame. Any other level runs a single tick only.
			if(m_upgradeLevel == 1)
			{
				InvokeRepeating("createAndThrowBullet",0.1f,0.1f);
			}
			else if(m_upgradeLevel == 2)
			{
				InvokeRepeating("createAndThrowBullet",0.1f,0.05f);
			}
			else
			{
				createAndThrowBullet();
			}

		}
		else if(!weaponOn && ammo>0)
		{
			Camera.main.GetComponent<_CameraShake>().DoShake(1,new Vector3(0.3f,0.3f,0),Vector3.zero,0.14f,200f,0.2f,0f,true);
			if(!weaponObject.activeSelf)
			{
				showWeapon();
			}
			posInst = weaponObject.transform.GetChild(0).transform.position;

			ammoObject = ammoResource;

			o = Instantiate(ammoObject,posInst,Quaternion.AngleAxis(90,ammoObject.transform.up)) as GameObject;
			weaponOn = true;
			if(m_upgradeLevel == 1)
			{
				InvokeRepeating("createAndThrowBullet",0.1f,0.1f);
			}
			else if(m_upgradeLevel == 2)
			{
				InvokeRepeating("createAndThrowBullet",0.1f,0.05f);
			}
			else
			{
				createAndThrowBullet();
			}

		}
	}

	public void ReadyToShoot()
	{
		weaponTimer = 0f;
		// Clearing weaponOn lets the next ContinuousShoot start again, and resetting counter
		// restarts the animation and smoke cadence.
		weaponOn = false;
		Destroy(o);
		CancelInvoke("createAndThrowBullet");
		counter = 0;
	}

	public void stopShootingContWeapon()
	{
		weaponTimer = 0f;
		SoundSystem.stopFlamegunsound();
		CancelInvoke("createAndThrowBullet");
		weaponOn = false;
		Destroy(o);
		counter=0;

	}

	void  Awake ()
	{
		weaponOn = false;
		unlimited = false;
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
		{
			unlimited = true;
		}
		m_continuousShoot = true;
		if(Utility.itsUpgradeWeaponGame())
		{
			m_upgradeLevel = Utility.getDataSave().getUpgradeLvlFlameThrowerGun();
		}
		else
		{
			m_upgradeLevel = 0;
		}
		weaponObject = (Resources.Load(Constants.C_Paths.WEAPON_FLAMETHROWER_PREFAB) as GameObject);
		ammoResource = (Resources.Load(Constants.C_Paths.BULLET_FLAMETHROWER_PREFAB) as GameObject);
		tileImage = Utility.loadResource("prefabs/WeaponTiles/flamethrowertile");
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER;
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		// Any level other than 2 read above is raised to level 1, so the flamethrower starts at
		// level 1 unless the upgrade was bought.
		if(m_upgradeLevel != 2)
		{
			m_upgradeLevel = 1;
		}
		_weaponPower = EnumData.WEAPON_POWER.HIGH;
		this.ammo = 200;
		bulletInterval = 0.7f;
		bulletSpeed = 50;
		autoRefillable = true;
		active = true;
		
		killCount = 0;

	}
	
	public void hideWeaponBasic()
	{
		active = false;
		weaponObject.SetActive(false);
	}

	void showweapondelay()
	{
		weaponObject.SetActive(true);

	}
	
	public void showWeapon()
	{
		// Activation is delayed by 0.08 s while active is set at once, so active can be true
		// before the model appears.
		Invoke("showweapondelay",0.08f);
		active = true;
	}
	
	void createAndThrowBullet()
	{
		
		if(ammo>0)
		{
			counter++;
			posInst = weaponObject.transform.GetChild(0).transform.position;
			SoundSystem.playFlameGunFireSound();

			decreaseAmmo();
			// Every second tick refreshes the player's attack animation, and every fifth tick
			// spawns smoke; at level 2 that means smoke every 0.25 s.
			if(counter%2==0 && _player!=null)
			{
				_player.GetComponent<player>().setPlayerToAttackIdle();
				_player.GetComponent<player>().setplayerAniToAttacking(true);
			}
			if(counter%5==0)
			{
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smoke",posInst,Quaternion.identity);
			}
		}
		else
		{
			// Once ammo runs out, the flame object is removed, but the repeating timer keeps
			// calling this method until a stop method cancels it.
			Destroy(o);
		}
		
	}
	
	void shootBullet()
	{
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
	
	void decreaseAmmo()
	{
		// In unlimited mode the count stays at its current value, so the ammo check in
		// createAndThrowBullet keeps passing while the count is positive.
		if(!unlimited)
		{
			this.ammo--;
		}
	}
	
	public override void Shoot ()
	{
		ammoObject = ammoResource;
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
}
