/*
 * Electric projectile. When it hits an enemy or boss, it deals the current weapon's power. It then
 * spawns two electric effects 0.3 units above the target and a burnt-ground mark at the target's
 * position. Finally it despawns itself and plays the electric sound at 0.4. When it hits an enemy
 * bullet, it spawns a collision effect there, despawns both objects and plays both hit sounds.
 */
using UnityEngine;

public class ElectricAmmo : BaseBullet {
	
	void Awake(){
	}

	void OnTriggerEnter2D( Collider2D _coll ){
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_weapon = Utility.getPlayer().getCurrentShootWeapon();
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("enemyelectric", new Vector3(_coll.transform.position.x, _coll.transform.position.y+0.3f, 0.0f), Quaternion.identity);

			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("enemygroundelectric", new Vector3(_coll.transform.position.x, _coll.transform.position.y+0.3f, 0.0f), Quaternion.identity);

			Transform _burnt = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("burntground", new Vector3(_coll.transform.position.x, _coll.transform.position.y, 0.0f), Quaternion.identity);
			// This despawn has no IsSpawned check, so the projectile must have been spawned from
			// the "pooleffects" pool.
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn ( this.transform );
			// sound for effect
			SoundSystem.playElectricHitSound( 0.4f );
		} // collided with collidable enemies
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			// sound
			SoundSystem.playBulletHitBullet();

			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("electriccoll", _coll.transform.position, Quaternion.identity);

			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);
			
			Utility.enemyBulletHitBullet();
			
			SoundSystem.playElectricHitSound (0.4f);

			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn( this.transform );
		}
	}
}
