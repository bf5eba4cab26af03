/*
 * A placed rocket launcher that fires on its own. createRocket loads the launcher prefab and
 * places it under this object. Starting after one second, it casts a ray each second along
 * transform.right from the launcher's first child. An enemy hit within delta calls ReadyToShoot,
 * which spawns rocket and smoke effects, plays the launch sound and shakes the camera once
 * bulletGap has passed since the previous call.
 */
using UnityEngine;
using PathologicalGames;
using Constants;

public class rocket_m : ShootableWeapon {

	//time to shoot	
	float bulletGap;
	float lastTime;
	float currTime;
	private Vector3 instPos;
	private float delta;

	private void Awake () {
		lastTime 		= 0.0f;
		currTime 		= 0.0f;
		
		_weaponPower 	= EnumData.WEAPON_POWER.VERY_HIGH;
		bulletInterval	= 0.5f;	
		bulletSpeed 	= 20.0f;

		bulletGap 		= 0.5f;

		_weaponName 	= Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER;
	}

	public void setDeltaForParty() {
		// Shorter ray for the party mode: the screen-edge x scaled by 1/2.2, minus the launcher's
		// x. For example, instPos.x 11 and launcher x 1 give 11/2.2 - 1 = 4.
		delta	= Mathf.Abs(instPos.x/2.2f - weaponObject.transform.position.x);
	}

	public void destroyWeapon () {
		Object.Destroy(weaponObject.gameObject);
		Object.Destroy(gameObject);
	}

	private void shootBullet(){
		Vector3 pos = weaponObject.transform.GetChild (0).transform.position;

		PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("rocketpe_m", pos, Quaternion.identity);
		PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("smoke", pos, Quaternion.identity);
		SoundSystem.playRocketLaunchSound ();
		//make some shake in game
		Camera.main.GetComponent<_CameraShake> ().DoShake (1, new Vector3 (0.2f, 0.2f, 0.0f), Vector3.zero, 0.2f, 120, 0.2f, 0f, true);
	}

	void checkforenemies () {
		if (gameObject) {
			Vector3 f = weaponObject.transform.GetChild (0).transform.position;
			RaycastHit2D hit = Physics2D.Raycast (f, transform.right, delta, 1 << LayerMask.NameToLayer ("enemies"));
			if (hit.collider != null && hit.collider.gameObject.layer == LayerMask.NameToLayer ("enemies")) {
				ReadyToShoot ();
			}
		}

	}

	void weaponmdestroy () {
		CancelInvoke ("checkforenemies");
		Destroy (weaponObject.gameObject);
		Destroy (gameObject);
	}

	public void createRocket(Vector3 pos) {

		weaponObject 	= Resources.Load (C_Paths.WEAPON_ROCKETLAUNCHER_PREFAB_MP) as GameObject;

		lastTime = 0.0f;
		currTime = 0.0f;

		weaponObject 	= Instantiate (weaponObject, pos, Quaternion.identity) as GameObject;
		weaponObject.transform.parent = transform;

		instPos = Utility.getScreenWidthFromWorldZero ();
		// The default ray length is the launcher's distance from x = 0; a launcher at x -3 looks 3
		// units ahead.
		delta	= Mathf.Abs(weaponObject.transform.position.x);

		weaponObject.transform.parent = gameObject.transform;
		weaponObject.layer 	= LayerMask.NameToLayer ("weaponm");
		weaponObject.tag 	= "weaponm";
		InvokeRepeating ("checkforenemies", 1.0f, 1.0f);

	}

	public void ReadyToShoot () {

		currTime = Time.time;

		if (currTime - lastTime >= bulletGap) {
			shootBullet ();
		}
			
		// lastTime is updated on every call, even when nothing fires. With checks one second apart
		// and bulletGap 0.5, each enemy sighting fires.
		lastTime = currTime;

	}

	private void OnDestroy() {
		CancelInvoke ("checkforenemies");
	}



	public override void Shoot () {
	}

	void Start() {
		bulletGap 	= 0.5f;
		lastTime 	= 0.0f;
		currTime 	= 0.0f;
	}
}
