/*
 * A breakable fence that tells the game one fence is gone, plays wood sounds and, after a short
 * delay, spawns a break effect and destroys itself; enemy-layer contact uses the shorter delay.
 */
using UnityEngine;
using PathologicalGames;

public class fence : MonoBehaviour {
	private int totalHitCount;
	private int currentHitCount;
	// Use this for initialization

	void Awake () {
		totalHitCount = Constants.C_GAME_CONSTANTS.FENCE_HEALTH;
		currentHitCount = 0;
	}
	
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D _coll){
		if(_coll.gameObject.layer == LayerMask.NameToLayer("enemies")){
			destroyFenceImmidiately ();
		}
	}

	public void destroyFenceImmidiately(){
		// While removal is pending, the IsInvoking check makes repeat hits do nothing, so
		// oneFenceRemoved is reported once per fence.
		if(gameObject && !IsInvoking ("removeFence")){
			SoundSystem.playWoodImpactSound ();
			Utility.getGame ().oneFenceRemoved ();
			Invoke ("playcreaksound", 00f);
			Invoke ("removeFence", 0.1f);
		}
	}

	public void destroyFence(){
		if(gameObject && !IsInvoking ("removeFence")){
			SoundSystem.playWoodImpactSound ();
			Utility.getGame ().oneFenceRemoved ();
			Invoke ("playcreaksound", 0.3f);
			Invoke ("removeFence", 0.5f);
		}
	}

	void playcreaksound(){
		SoundSystem.playWoodCreakSound ();
	}
	
	void removeFence(){
		PoolManager.Pools["pooleffects"].Spawn("woodhitbig", transform.position, Quaternion.identity);
		SoundSystem.playWoodBreakSound ();
		if(gameObject){
			Destroy (gameObject);
		}
	}

}
