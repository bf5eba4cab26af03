using UnityEngine;

/// <summary>
/// Rocket launcher shot. It returns to the pool after 2 s even if it hits nothing.
/// </summary>
public class rocketLauncherAmmo : BaseBullet {
	
	void Awake(){
	}

	private void despawn(){
		if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
	}

	/// <summary>
	/// Start runs once per instance; OnEnable restarts the 2 s timer whenever a pooled rocket is reused.
	/// </summary>
	private void Start(){
		CancelInvoke ("despawn");
		Invoke ("despawn", 2f );
	}

	private void OnEnable(){
		CancelInvoke ("despawn");
		Invoke ("despawn", 2f );
	}

	void OnTriggerEnter2D( Collider2D _coll ){
		// The weapon is read on every contact, so the damage follows the weapon held at impact.
		_weapon = Utility.getPlayer().getCurrentShootWeapon();
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 

			GameObject _gameobject = _coll.gameObject;
			// spawn an explosion effect
			PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("simplebombpe", _coll.transform.position, Quaternion.identity );
			// The burn mark is placed 0.1 units below the enemy.
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("burntground", new Vector3(_coll.transform.position.x, _coll.transform.position.y - 0.1f, 0.0f), Quaternion.identity);
			SoundSystem.playExplosionTimedBombSound ();

			_healthMGR.decHealthBy (_gameobject, _weapon.getWeaponPower(), new Vector3 () );
			Debug.Log (_weapon.getWeaponPower());
			
			// The 0.01 s delay lets the effects and the camera shake below run first.
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform, 0.01f);
			// shake camera
			Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.4f, 0.4f, 0f), Vector3.zero, 0.2f, 120f, 0.2f, 0f, true);
		} // collided with collidable enemies
		
		// The rocket survives cancelling an enemy shot and keeps flying.
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			_coll.SendMessage("showParticleEffectForCollision", SendMessageOptions.DontRequireReceiver );
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);
			Utility.enemyBulletHitBullet();
		}
	}
}
