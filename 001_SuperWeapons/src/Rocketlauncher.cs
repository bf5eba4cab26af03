/*
 * Launches rockets with a half-second cooldown. ReadyToShoot checks the gap since the last shot
 * and then calls Shoot. Shoot runs shootBullet, which gives sound, effects, camera shake and the
 * player's heavy-fire call, then spends one ammo and records the shot time. An empty launcher
 * posts a zero-ammo notification instead, unless unlimited ammo is on.
 */
using UnityEngine;

public class Rocketlauncher : ShootableWeapon {

	private GameObject ammoResource;
	private Vector3 posInst;
	private GameObject m_particleEffect;

	private float bulletGap;
	private float lastTime;
	private float currTime;

	private bool unlimited;

	public Rocketlauncher () {}

	void Awake ()
	{
		unlimited = false;
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
		{
			unlimited = true;
		}
		lastTime = 0;
		currTime = 0;
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		_weaponPower = EnumData.WEAPON_POWER.EXTREME_HIGH;
		this.ammo = 10;
		Debug.Log(this.ammo+"d");
		m_continuousShoot = false;
		bulletInterval = 0.5f;
		bulletSpeed = 20;
		autoRefillable = false;
		bulletGap = 0.5f;
		active = false;
		tileImage = Utility.loadResource("prefabs/WeaponTiles/rocketlaunchertile");
		weaponObject = (Resources.Load(Constants.C_Paths.WEAPON_ROCKETLAUNCHER_PREFAB) as GameObject);
		ammoResource = (Resources.Load(Constants.C_Paths.BULLET_ROCKETLAUNCHER_PREFAB) as GameObject);
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER;
	}
	
	public void destroyWeapon()
	{
		Destroy(weaponObject.gameObject);
		Destroy(gameObject);
	}
	public void justAddAmmo()
	{
		this.ammo+=10;
	}
	
	public void doTrick()
	{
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
	
	public void showWeapon()
	{
		weaponObject.SetActive(true);		
		active = true;
	}
	
	void shootBullet()
	{
		if(unlimited)
		{
			Utility.getPlayer().setPlayerFiringHeavyWeapon(0.3f);
			posInst =  weaponObject.transform.GetChild(0).transform.position;
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("rocketpe",posInst,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smoke",posInst,Quaternion.identity);
			SoundSystem.playRocketLaunchSound();
			Camera.main.GetComponent<_CameraShake>().DoShake(1,new Vector3(0.2f,0.2f,0),Vector3.zero,0.2f,120,0.2f,0f,true);
		}
		else if(this.ammo <= 0)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON); 
		}
		else
		{
			Utility.getPlayer().setPlayerFiringHeavyWeapon(0.3f);
			posInst =  weaponObject.transform.GetChild(0).transform.position;
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("rocketpe",posInst,Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smoke",posInst,Quaternion.identity);
			SoundSystem.playRocketLaunchSound();
			Camera.main.GetComponent<_CameraShake>().DoShake(1,new Vector3(0.2f,0.2f,0),Vector3.zero,0.2f,120,0.2f,0f,true);

		}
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
	
	public void ReadyToShoot()
	{
		currTime = Time.time;
		// The test lets zero ammo through, so an empty launcher still reaches Shoot, where
		// shootBullet posts the notification. For the cooldown: after a shot at 3.2 s, a tap at
		// 3.5 s is ignored and a tap at 3.8 s passes.
		if(this.ammo >=0 && currTime - lastTime >= bulletGap)
		{
			Shoot();
		}
	}
	void decreaseAmmo()
	{
		// The guard keeps ammo at or above zero. Shoot calls this method in unlimited mode too, so
		// the count still drops there.
		if(this.ammo > 0)
		{
			this.ammo--;
		}
	}
	
	public override void Shoot ()
	{
		shootBullet ();
		playAnimation ();
		decreaseAmmo();
		// The time is recorded even for an empty shot, which restarts the cooldown, so the
		// zero-ammo notice can repeat at most every 0.5 s.
		lastTime = currTime;
	}
	void Start()
	{
		bulletGap = 0.5f;
		lastTime = 0;
		currTime = 0;
	}

}
