using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Hammer shot. It is created and destroyed directly rather than pooled, and it lives at most 2 s.
/// </summary>
public class HammerAmmo : BaseBullet {

	private GameObject m_particleEffect;

	void Awake(){
		// The weapon is read once at creation, so the damage is fixed when the hammer is thrown.
		_weapon = Utility.getPlayer().getCurrentShootWeapon();
		Destroy (this.gameObject, 2f);
	}
	
	/// <summary>
	/// The shrink tween starts before the damage is applied. It scales the enemy's height to 0 over
	/// 0.3 s.
	/// </summary>
	void OnTriggerEnter2D( Collider2D _coll ){
		// only when hit with enemy
		if(this.collidedWithCollidableEnemy(_coll)) {
			// PE
			playPE( _coll.transform.position );
			// reduce size of enemy, and shrink it completely
			playEnemyDieEffect( _coll.gameObject );
			// make enemy take damage
			HealthManager _healthMGR = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			// reduce this amount from player weapon 
			_healthMGR.decHealthBy (_coll.gameObject, _weapon.getWeaponPower(), new Vector3 () );

			Destroy (this.gameObject);

		} // collided with collidable enemies
	}

	/// <summary>
	/// The prefab is loaded only when the field is null, then the same field is set to the spawned
	/// instance.
	/// </summary>
	private void playPE( Vector3 pos ){
		if (m_particleEffect == null)
			m_particleEffect = Utility.loadResource ( Constants.C_Paths.PE_MEGA_HAMMER_PREFAB );
		m_particleEffect = Instantiate ( m_particleEffect, pos, Quaternion.identity ) as GameObject;

		// The effect is removed about 2 s after this call.
		Destroy( m_particleEffect, 2f );
	}

	private void enemyDieFinish(){
	}

	// shrink enemy till its height reaches 0
	private void playEnemyDieEffect( GameObject _enemy ){
		// Only y changes, so the enemy flattens while keeping its width and depth.
		HOTween.To (_enemy.transform, 0.3f, // time
			new TweenParms(). Prop("localScale", new Vector3( _enemy.transform.localScale.x, 0f, _enemy.transform.localScale.z ) ) // values
		            .OnComplete (enemyDieFinish) );
	}

}
