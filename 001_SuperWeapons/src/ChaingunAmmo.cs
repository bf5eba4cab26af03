/*
 * Chaingun projectile that reacts to trigger hits. When it hits an enemy or boss, it deals the
 * current weapon's power through the parent's HealthManager. When it hits an enemy bullet, it
 * plays a sound, notifies Utility and returns both objects to the "pooleffects" pool.
 */
using UnityEngine;

public class ChaingunAmmo : BaseBullet {

	private void Awake(){
	}
	
	void OnTriggerEnter2D( Collider2D _coll ){
		_weapon = Utility.getPlayer ().getCurrentShootWeapon ();
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );
			
			// Despawns only if the pool still has this projectile spawned.
			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (this.transform);
		} // collided with collidable enemies
		
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			// sound
			SoundSystem.playBulletHitBullet();
			Utility.enemyBulletHitBullet();
			
			_coll.SendMessage("showParticleEffectForCollision", SendMessageOptions.DontRequireReceiver );
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);
			
			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (this.transform);
		}
	}
}
