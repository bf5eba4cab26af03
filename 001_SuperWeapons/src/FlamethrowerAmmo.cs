using UnityEngine;

/// <summary>
/// Flamethrower shot. A hit does damage only, with no sound, no effect and no despawn.
/// </summary>
public class FlamethrowerAmmo : BaseBullet {
	// box
	private BoxCollider2D _coll_box = null;

	/// <summary>
	/// The first toggle runs 0.05 s after Awake and then every 0.1 s. The collider is on for 0.1 s
	/// and off for 0.1 s, so a target inside the flame can be hit about five times a second.
	/// </summary>
	void Awake(){
		// cache coll for toggle collider
		_coll_box = GetComponent<BoxCollider2D>();
		// activate toggle collider
		InvokeRepeating( "togglecollider", 0.05f, 0.1f );
	}

	private void togglecollider(){
		if (_coll_box)
			_coll_box.enabled = !_coll_box.enabled;
	}

	private void OnDisable(){
		CancelInvoke ("togglecollider");
	}

	private void OnDestroy(){
		CancelInvoke ("togglecollider");
	}
	
	/// <summary>
	/// Enemy shots are not handled here, so the flame passes through them.
	/// </summary>
	void OnTriggerEnter2D( Collider2D _coll ){
		_weapon = Utility.getPlayer().getCurrentShootWeapon();
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );
			// the flamethrower does not sound when shoot it and not play any particle effect when it hits.
			// cuz it will be very bulky.
		} // collided with collidable enemies
	}
}
