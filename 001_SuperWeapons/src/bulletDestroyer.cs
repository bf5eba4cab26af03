using UnityEngine;

/// <summary>
/// The shot is returned to the pool 0.1 s after it touches the ammoDestroyer layer.
/// </summary>
public class bulletDestroyer : MonoBehaviour {	
	void OnTriggerEnter2D( Collider2D _coll ) {
		// this is normal behaviour for all ammo except elect
		if( _coll.gameObject.layer == LayerMask.NameToLayer( "ammoDestroyer" ) ) {
			// call destroy
			Invoke ("destroysoon", 0.1f);
		}
	}

	// destroy 
	private void destroysoon(){
		// This check keeps a late Invoke from despawning a shot that is already back in the pool.
		if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn(this.transform);
	}
}
