/*
 * Rocket projectile whose damage does not depend on the player's weapon. Each enemy or boss hit
 * removes a fixed 10 health and spawns an explosion effect. Each enemy-bullet hit plays a sound,
 * spawns a hit effect and despawns that bullet. In both cases the rocket then despawns itself if
 * the pool still has it spawned.
 */
using UnityEngine;
public class rocketammo_m : BaseBullet {

	void OnTriggerEnter2D( Collider2D _coll ){
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce a fixed amount from enemy health
			_healthMGR.decHealthBy (_coll.gameObject, 10, new Vector3 () );

			PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("simplebombpe", _coll.transform.position, Quaternion.identity );

			// This guard skips the despawn when the pool no longer holds this rocket.
			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (this.transform);
		} // collided with collidable enemies
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			// sound
			SoundSystem.playBulletHitBullet();
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bullethiteffect", _coll.transform.position, Quaternion.identity);


			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);

			Utility.enemyBulletHitBullet();

			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (this.transform);
		}
	}
}
