using UnityEngine;

/// <summary>
/// Default shot. A hit passes the shot's own position to the health manager, where other shots pass
/// a zero vector.
/// </summary>
public class defaultAmmo : BaseBullet {

	void Awake(){
	}
	
	void OnTriggerEnter2D( Collider2D _coll ) {
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// An enemy with 0 health or less takes no damage and does not consume the shot, so the
			// shot flies on.
			_weapon = Utility.getPlayer().getCurrentShootWeapon();
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			if ( _healthMGR.getHealth() > 0 ) {
				// Reduce enemy health
				_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), this.transform.position );
				if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
					PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
			}
		} // collided with collidable enemies

		// Cancelling gives no sound and spawns no pool effect here. Only the enemy shot's own
		// effect shows.
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			Utility.enemyBulletHitBullet();
			_coll.SendMessage("showParticleEffectForCollision", SendMessageOptions.DontRequireReceiver );
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);
			// Both despawns have no IsSpawned check, so both objects must come from pooleffects.
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
		}
	}
}
