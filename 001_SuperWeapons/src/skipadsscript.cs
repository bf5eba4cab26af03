using UnityEngine;



//<summary>
// Class : skipadsscript
// Description:  this class is used used SKIP add pressed of WATCH AN AD for  using a trap device like Crate, Fire, Cut / Buzz saw.
// Calling Class: calling class : Deadwall, SKIP-ad pressed.
//</summary>
public class skipadsscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Wired to the skip-ad button; its parent is the pooled save-me panel.
	/// </summary>
	public void Clicked(){

		// Restores normal time so the game-over flow runs even if play was frozen while the panel
		// showed.
		Time.timeScale = 1;

		Transform tempTransform = this.transform.parent;

		if(tempTransform != null)
		{


			if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (tempTransform)) {

				//it is spawned currently, so kill it
				Utility.getGame ().resetSaveMeTransform ();
				// Game over is declared only when the panel was really spawned, so a stray click
				// cannot end the game twice.
				Utility.getGame().adsSkippedGameOver();

				PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (tempTransform);
			}


		}

	}


}
