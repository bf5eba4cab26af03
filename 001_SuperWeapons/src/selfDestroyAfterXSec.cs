using UnityEngine;

//<summary>
// Class : selfDestroyAfterXSec
// Description: used to destroy bombs and explosion blasts after a few secs to keep game memory a check there
// Calling Class: this script is child the bombs and explosion blasts.
//</summary>
public class selfDestroyAfterXSec : MonoBehaviour {

	//declare variables
	public float timeToDestroy;
	
	// Use this for initialization
	void Start () {
	   //once spawned, i am allowed a few seconds to be alive before getting destroyed.
	   Invoke("desfDestroy", timeToDestroy);
	}


	/// <summary>
	/// Invoked by name from Start, so renaming this method without updating the string silently
	/// stops the cleanup.
	/// </summary>
	void desfDestroy(){
		
		Destroy(this.gameObject);
	}
}
