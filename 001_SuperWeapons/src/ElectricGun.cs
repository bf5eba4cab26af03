/*
 * Electric gun weapon. Each ReadyToShoot call fires one shot at once with no time gate in this
 * class, so the fire rate follows how often the caller polls. shootBullet spawns a light smoke
 * effect and a pooled "electric" projectile at the weapon's first child and sends it along +x at
 * 15 units per second (50 * 0.3). In unlimited mode it returns before touching ammo. Otherwise it
 * posts ZERO_AMMO_SHOOT_WEAPON when empty, or spends one of the 20 starting rounds.
 */
using UnityEngine;

/*
 *  PLASMA GUN :::
 * 
 *  
 */
public class ElectricGun : ShootableWeapon {
   
	private bool unlimited;


	private Vector3 posInst;
	private bool plasmaEnabled;
	private float plasmaTimer;
	Transform weaponPos;
	
	// Use this for initialization
	void Awake () {
		plasmaEnabled = false;
		unlimited = false;
		

	if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
			unlimited = true;
		//Fixed Values
		_player = Utility.getPlayer().gameObject;

		
		_weaponPower = (EnumData.WEAPON_POWER.MEDIUM);
		
		ammo = 20;
		m_continuousShoot = false;
		bulletInterval = 0.1f;
		bulletSpeed = 50.0f;
		autoRefillable =false;
		
		if(Utility.itsUpgradeWeaponGame()) {
			m_upgradeLevel =Utility.getDataSave().getUpgradeLvlElectricGun();
		}
		else {
			m_upgradeLevel = 0;
		}
		
		
		active = false;

		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN;

		tileImage = Utility.loadResource("prefabs/WeaponTiles/electricguntile");
		weaponObject = Resources.Load(Constants.C_Paths.WEAPON_ELECTRIC_GUN_PREFAB) as GameObject;
	}
	
	public void updatePos() {
		// The lookup result is used without a null check, so showWeapon needs an object named
		// "electricgunpos" in the scene.
		GameObject posObj = GameObject.Find("electricgunpos");
		{
			Vector3 pos = posObj.transform.position;
			weaponObject.transform.position = pos;
		}
		
	}
	void Start() {
		killCount=0;

		
		
		
	}
	
	
	public void doTrick() {
		
	}
	public void justAddAmmo() {
		ammo+=20;
	}

	
	public void hideWeaponBasic() {
		active = false;
		weaponObject.SetActive(false);
	}
	public void hideWeapon() {
		active = false;
		weaponObject.SetActive(false);
	}
	
	public void destroyWeapon() {
        Destroy(weaponObject.gameObject);
        Destroy(gameObject);
		}
	public void showWeapon() {
		updatePos();
		weaponObject.SetActive(true);
		active = true;
	}
	
	public void ReadyToShoot() {
		
		shootBullet();
		
	}
	
	private void shootBullet() {
		
		if(unlimited) {
			
				posInst = weaponObject.transform.GetChild(0).transform.position;
				
				SoundSystem.playPlasmaGunFireSound();
				PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smokelight", posInst, Quaternion.identity);
				Transform shotTransform = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("electric", posInst, Quaternion.identity);
				shotTransform.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f , 0 , 0);
			
			// Unlimited shots return here, so ammo is neither checked nor spent.
			return;
			}
		
	 // Checked before any spawn, so a shot at 0 ammo produces only the notification.
	 if(ammo <= 0) {
		NotificationCenter.DefaultCenter.PostNotification(this , NotificationList.ZERO_AMMO_SHOOT_WEAPON);
		return;
		}
		
		posInst = weaponObject.transform.GetChild(0).transform.position;
		SoundSystem.playPlasmaGunFireSound();
		
		// Ammo drops before the projectile spawns, so the 20 starting rounds give exactly 20
		// limited shots.
		decreaseAmmo();
		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("smokelight", posInst, Quaternion.identity);
		Transform bulletTransform = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("electric", posInst, Quaternion.identity);
		
		bulletTransform.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f , 0 , 0);

	}
	
	void Update () {
		plasmaTimer+=Time.deltaTime;

	}
	
	private void playAnimation() {
		
	}

	public void increaseAmmoBy(int _count) {
		
		// Only a shown weapon takes ammo through this method, while justAddAmmo adds 20 in any
		// state.
		if(active) {
			ammo+=_count;
		}
		
	}
	
	private void decreaseAmmo() {
		ammo--;
	}
	
	/// <summary>
	/// shootBullet spends the one ammo of a limited shot.
	/// </summary>
	public override void Shoot() {
		Debug.Log("should shoot plasma");
		shootBullet();
		playAnimation();
		
	}
}
