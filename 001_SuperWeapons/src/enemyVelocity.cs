/*
 * Sits on an enemy body and reports its rigidbody's x velocity. It can also switch its box
 * collider off for 0.4 seconds. In party modes, a weapon entering its trigger becomes a sound, a
 * pooled explosion and a weaponmdestroy message, plus enemyCrossed in two-player party mode. Its
 * destruction asks the parent to kill.
 */
using UnityEngine;
using App42Plugin;

public class enemyVelocity : MonoBehaviour
{
	private BoxCollider2D _collider;
	private int count;
	void Start ()
	{
		_collider = GetComponent<BoxCollider2D> ();
	}
	
	public float getVelocityX()
	{
		if(gameObject)
		{
			return rigidbody2D.velocity.x;
		}
		return 0.0f;
	}
	private void enablecollider()
	{
		if (_collider) {
			
			_collider.enabled = true;
		}
	}
	public void resetCollider()
	{
		// count allows two disable cycles, at 0 and 1; from the third call on the collider is left
		// alone.
		if (_collider && count <=1 ) {
			count++;
			_collider.enabled = false;
			Invoke("enablecollider",0.4f);
		}
		
	}

	private void OnDestroy ()
	{
		CancelInvoke ("enablecollider");
		gameObject.transform.parent.SendMessage ("kill", SendMessageOptions.DontRequireReceiver);
	}

	//PARTY---

	private void OnTriggerEnter2D(Collider2D _coll)
	{
		string mode = Utility.getDataSave ().getGameMode ();
		if ( mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER || mode == Constants.C_GAME_CONSTANTS.MODES.PARTY) {
			if (_coll.gameObject.layer == LayerMask.NameToLayer ("weaponm")) {
				SoundSystem.playSmallExplosionSound ();
				if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
				{
					Utility.getGame().GetComponent<twoPlayer>().enemyCrossed();
				}
				PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("weaponexplosion", _coll.transform.position, Quaternion.identity);
				_coll.transform.parent.SendMessage ("weaponmdestroy");
			}

			
		}
	}
	
}
