using UnityEngine;


//<summary>
// Class : watchadscript
// Description: this class is used used WATCH an AD pressed of WATCH AN AD AND FREE a ONE INSTANCE OF A CUT/BUZZSAW CUT/SAW TRAP OF DEADWALL WHEN GAME OVER
// Calling Class: calling class : Deadwall, watch-ad pressed happen through a list of conditions being met and not limiting to the fact that the person
// had to die and play to reach the game over when watch an AD button appears asking to watch add to continue off where you were before you died.
//</summary>
public class watchadscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Wired to the watch-ad button; expects to sit directly under the pooled save-me panel it
	/// closes.
	/// </summary>
	public void Clicked(){


		Utility.getGame ().showPlayerAds ();

		Transform tempTransform = this.transform.parent;

		if(tempTransform != null)
		{


			// Only despawn when the pool owns the parent; despawning an unspawned transform would
			// be invalid, so a parent not from the pool is left alone.
			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (tempTransform)) {

				//it is spawned currently, so kill it
				Utility.getGame ().resetSaveMeTransform ();
				// Save-me reference is cleared before despawn so the game never keeps a handle to
				// a recycled instance.
				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (tempTransform);
			}


		}

	}


}
