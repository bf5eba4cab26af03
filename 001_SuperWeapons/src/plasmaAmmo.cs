/*
 * Plasma projectile. When it hits an enemy or boss, it deals the current weapon's power and
 * despawns itself. When it hits an enemy bullet, it plays a sound, notifies Utility and spawns a
 * hit effect. It also lets that bullet show its own particle effect, then despawns both objects.
 */
using UnityEngine;

public class plasmaAmmo : BaseBullet {

	
	void Awake(){
	}

	/// <summary>
	/// Same tag test as the base class. Because it is redeclared here, calls made in this class use
	/// this copy.
	/// </summary>
	private bool collidedWithCollidableEnemy(Collider2D _coll){
		if (_coll.tag == "enemy" 
			|| _coll.tag == "bossl10"
			|| _coll.tag == "bossl20"
			|| _coll.tag == "bossl30"
			) 
			return true;
		return false;
	}
	
	void OnTriggerEnter2D( Collider2D _coll ){
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_weapon = Utility.getPlayer().getCurrentShootWeapon();
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
		} // collided with collidable enemies
		
		if( Utility.isEnemyBullet( _coll.tag ) ) {
			// sound
			SoundSystem.playBulletHitBullet();
			
			Utility.enemyBulletHitBullet();

			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bullethiteffect", _coll.transform.position, Quaternion.identity);
			
			// DontRequireReceiver means bullets without this method are skipped silently.
			_coll.SendMessage("showParticleEffectForCollision", SendMessageOptions.DontRequireReceiver );

			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(_coll.transform);

			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
		}
	}
}
