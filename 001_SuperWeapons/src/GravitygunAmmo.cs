using UnityEngine;

/// <summary>
/// Gravity gun shot. It is destroyed outright instead of being despawned, so it is not pooled.
/// </summary>
public class GravitygunAmmo : BaseBullet {
	
	void OnTriggerEnter2D( Collider2D _coll ){
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_weapon = Utility.getPlayer ().getCurrentShootWeapon ();

			// The damage is the current weapon's power, read at the moment of the hit.
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );
			
			Destroy( this.gameObject );
		} // collided with collidable enemies
		
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			// sound
			SoundSystem.playBulletHitBullet();
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bullethiteffect", _coll.transform.position, Quaternion.identity);
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);
			
			Utility.enemyBulletHitBullet();

			// The enemy shot goes back to the pool, but this shot is destroyed.
			Destroy (this.gameObject);
		}
	}
}
