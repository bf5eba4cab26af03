using UnityEngine;


//<summary>
// Class : splashscreen
// Description: this class describes the splash screen of the entire game. This class scales the logo by a factor and then loads the menu.
//</summary>
public class splashscreen : MonoBehaviour {

	public float scaleFactor=.01f;
	// Use this for initialization
	void Start () {
	 	

		transform.position = new Vector3(0,0,0); //equals new Vector3(0,0,0)
		// Menu loads after one second; the name is looked up at runtime, so the scene must be in
		// the build list.
		Invoke("loadGame", 1);
	}

	void loadGame(){
		Application.LoadLevel("Menu");
	}
	
	// Update is called once per frame
	void Update () {
		
		// Growth is per second, not per frame; with scaleFactor 0.01 the logo gains about 0.01 in
		// x and y over the one second.
		transform.localScale += new Vector3 (Time.deltaTime * scaleFactor, Time.deltaTime * scaleFactor);
	}
}
