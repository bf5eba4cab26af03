/*
 * Bazooka weapon component. Awake reads the unlimited-ammo save flag and fixes the weapon's stats:
 * 30 ammo and a 0.5 s gap. ReadyToShoot gates firing by ammo and time, then calls Shoot, which
 * runs shootBullet, spends one ammo and stamps lastTime. shootBullet spawns launch effects from
 * the "pooleffects" pool at the weapon's first child, plays the rocket sound and shakes the
 * camera; it spawns no projectile. showWeapon and the hide methods switch weaponObject and the
 * active flag together.
 */
using UnityEngine;

public class Bazooka : ShootableWeapon {
	private GameObject ammoResource;
	
	private Vector3 posInst;
	private GameObject m_particleEffect;
	
	private float bulletGap;
	private float lastTime;
	private float currTime;
	private bool unlimited;
	
	void Awake () {
		unlimited = false;
		// The save stores this flag as a string, so only the exact text "true" turns unlimited
		// mode on.
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
			unlimited = true;

		lastTime = 0;
		currTime = 0;
		//Fixed Values
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
	
		_weaponPower = (EnumData.WEAPON_POWER.BOSS_POWER);

		ammo = 30;
		m_continuousShoot = false;
		bulletInterval = 0.5f;
		bulletSpeed = 20.0f;
		autoRefillable = false;
		bulletGap = 0.5f;

		active = false;
		tileImage =  Utility.loadResource("prefabs/WeaponTiles/bazookatile");

		
		weaponObject = Resources.Load(Constants.C_Paths.WEAPON_BAZOOKA_PREFAB) as GameObject;
		ammoResource = Resources.Load(Constants.C_Paths.BULLET_ROCKETLAUNCHER_PREFAB) as GameObject;
		
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN;
	}

	public void destroyWeapon() {
        Destroy(weaponObject.gameObject);
        Destroy(gameObject);
		}
	public void hideWeaponBasic() {
		active = false;
		weaponObject.SetActive(false);
		}
	public void hideWeapon() {
		active = false;
		
		weaponObject.SetActive(false);
	}
	
	public void showWeapon() {
		weaponObject.SetActive(true);
		active = true;
	}
	
	private void shootBullet() {


		if(unlimited) {
			Utility.getPlayer().setPlayerFiringHeavyWeapon(0.3f);
			// The muzzle point is the first child of weaponObject, and effects spawn there with no
			// rotation.
			posInst = weaponObject.transform.GetChild(0).transform.position;
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("rocketpe", posInst, Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smoke", posInst, Quaternion.identity);
			
			SoundSystem.playRocketLaunchSound();
			Camera.main.GetComponent<_CameraShake>().DoShake(1 , new Vector3(0.2f , 0.2f , 0)  , Vector3.zero , 0.2f , 120.0f , 0.2f , 0.0f , true);
			
		}
		else{
			
			// Reached only when Shoot is called with no ammo left, because ReadyToShoot already
			// filters out that case.
			if(ammo <= 0) {
				NotificationCenter.DefaultCenter.PostNotification(this , NotificationList.ZERO_AMMO_SHOOT_WEAPON);
				return;
			}
			
			Utility.getPlayer().setPlayerFiringHeavyWeapon(0.3f);

			posInst = weaponObject.transform.GetChild(0).transform.position;
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("rocketpe", posInst, Quaternion.identity);
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smoke", posInst, Quaternion.identity);
			
			SoundSystem.playRocketLaunchSound();
			Camera.main.GetComponent<_CameraShake>().DoShake( 2 ,new Vector3(0.3f, 0.3f, 0)  , Vector3.zero , 0.3f , 140.0f , 0.2f , 0.0f , true);
		}
		
		
	}
	
	private void playAnimation() {
		
	}

	public void increaseAmmoBy() {
		
		if(active) {
			
		}
		
	}

	/// <summary>
	/// Fires only when ammo is left and at least bulletGap seconds have passed since the last shot.
	/// The check on ammo is skipped in unlimited mode.
	/// </summary>
	public void ReadyToShoot() {
		
		currTime = Time.time;
		if(unlimited || ammo > 0)
		{
			// Example: a shot at Time.time 3.0 sets lastTime to 3.0. A call at 3.4 gives 0.4 < 0.5
			// and is ignored; a call at 3.5 fires. lastTime starts at 0, so nothing fires before
			// 0.5 s of game time.
			if(currTime - lastTime >= bulletGap) {
				
				Shoot ();
			}
		}
		
	}
	
	private void decreaseAmmo() {
		ammo--;
	}
	
	public override void Shoot() {
		shootBullet();
		playAnimation();
		// Runs in unlimited mode too, so ammo keeps dropping there even though nothing checks it.
		decreaseAmmo();
		// Copies the time read in ReadyToShoot, so that call must come first; calling Shoot
		// directly stamps whatever currTime was last read.
		lastTime = currTime;
		
	}
	// Use this for initialization
	void Start () {
		bulletGap = 0.5f;
		lastTime = 0;
		currTime = 0;

	}
	
}
