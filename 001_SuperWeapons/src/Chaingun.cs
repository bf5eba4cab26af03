/*
 * Chaingun weapon that fires three-round bursts. When unlimited mode is on, or ammo remains and
 * bulletGap has elapsed, ReadyToShoot fires one bullet at once and uses Invoke to schedule two
 * silent ones 0.15 s and 0.3 s later. Each round goes through shootBullet, which stamps lastTime,
 * shakes the camera, spawns a muzzle effect and a pooled bullet moving along +x, and spends one
 * ammo, clamping at zero. showWeapon first moves weaponObject to the scene object "chaingunpos".
 */
using UnityEngine;

public class Chaingun : ShootableWeapon {
	private Vector3 posInst;
	private bool chaingunEnabled;
	private float chainTimer;
	Transform weaponPos;
	private float bulletGap;
	private float lastTime;
	private float currTime;
	
	private bool unlimited;

	// Use this for initialization
	void Awake () {
		chaingunEnabled = false;
		unlimited = false;
	if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
			unlimited = true;
		lastTime = 0;
		currTime = 0;
	
		//Fixed Values
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
	
		_weaponPower = (EnumData.WEAPON_POWER.MEDIUM);
		

	
	     ammo = 40;
		
		m_continuousShoot = false;
		bulletInterval = 0.1f;
		bulletSpeed = 50.0f;
		autoRefillable =false;
		
		// The upgrade level comes from the save only in upgrade-weapon games; otherwise it stays
		// 0.
		if(Utility.itsUpgradeWeaponGame()) {
			m_upgradeLevel =Utility.getDataSave().getUpgradeLvlChainGun();
		}
		else {
			m_upgradeLevel = 0;
		}
		
		
		active = false;
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN;

		
		tileImage =  Utility.loadResource("prefabs/WeaponTiles/chainguntile");


		weaponObject = Resources.Load(Constants.C_Paths.WEAPON_CHAINGUN_PREFAB) as GameObject;
		
		weaponPos = _player.transform.GetChild(0);
	}

	public void updatePos() {
		GameObject posObj = GameObject.Find("chaingunpos");
		// If no object has that name, the weapon keeps its current position.
		if(posObj) {
		
			Vector3 pos = posObj.transform.position;
			weaponObject.transform.position = pos;
		}
		}
	void Start() {
		lastTime = 0;
		currTime = 0;
		// Awake never sets bulletGap, so it holds the default 0 until this line makes it 0.7 s
		// between bursts.
		bulletGap= 0.7f;
		
		killCount = 0;
		
		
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
		
		currTime = Time.time;
		if(unlimited) {
			if(currTime - lastTime >= bulletGap) {
				Utility.getPlayer().setPlayerFiringHeavyWeapon(0.2f);
				shootBullet();
				// The delayed rounds recheck neither ammo nor the gap, so they run even after ammo
				// reaches zero; the clamp in shootBullet keeps ammo from going negative.
				Invoke("bulletround2" , 0.15f);
				Invoke("bulletround2" , 0.3f);
			}
		}
		else if(ammo > 0 &&
		   currTime - lastTime >= bulletGap) {
			Utility.getPlayer().setPlayerFiringHeavyWeapon(0.2f);
			shootBullet();
			Invoke("bulletround2" , 0.15f);
			Invoke("bulletround2" , 0.3f);
		}
		else if(ammo <= 0 ) {
			ammo = 0;
			NotificationCenter.DefaultCenter.PostNotification(this , NotificationList.ZERO_AMMO_SHOOT_WEAPON);
				
		}

	}

	private void  bulletround2() {
		shootBullet(false);
	}
	
	private void shootBullet(bool sound = true) {
		// Delayed rounds also write lastTime, using the currTime of the latest ReadyToShoot call.
		// Example: a burst at 1.0, a non-firing poll at 1.2 and the round at 1.3 set lastTime to
		// 1.2, so the next burst waits until 1.9 instead of 1.7.
		lastTime = currTime;
		Camera.main.GetComponent<_CameraShake>().DoShake( 1 ,new Vector3(0.2f, 0.2f, 0)  , Vector3.zero , 0.14f , 150.0f , 0.2f , 0.0f , true);
		
		posInst = weaponObject.transform.GetChild(0).transform.position;
		if(sound)
			SoundSystem.playChainGunFireSound();
		
		decreaseAmmo();
		Transform t = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("muzzle2", posInst, Quaternion.identity);
		Transform shotTransform = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("chainbullet", posInst, Quaternion.identity);
		
		// Velocity is bulletSpeed * 0.3, which is 50 * 0.3 = 15 units per second along +x.
		shotTransform.rigidbody2D.velocity = new Vector3(bulletSpeed * 0.3f , 0 , 0);
		
		if(ammo <= 0) {
			ammo = 0;
		}
	}
	// Update is called once per frame
	void Update () {
		chainTimer+=Time.deltaTime;
		
	}
	
	private void playAnimation() {
		
	}

	public void increaseAmmoBy(int _count) {
		
		if(active) {
			// Ammo is added here only while the weapon is shown, whereas justAddAmmo adds 20
			// regardless.
			ammo+=_count;
		}
		
	}
	
	private void decreaseAmmo() {
		ammo--;
	}
	
	/// <summary>
	/// shootBullet spends the one ammo of the shot.
	/// </summary>
	public override void Shoot() {
		Debug.Log("should shoot plasma");
		shootBullet();
		playAnimation();
	}
}
