using UnityEngine;


//<summary>
// Class : weaponcrate
// Description: this class describes the lifetime of the createrate collectable spell that you spawn somewhere
// Calling Class: calling class : collectables after i died one occurance a day, a watch-ad shows up at the end.
//</summary>
public class weaponcrate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


	void OnEnable() {
		// Despawn is scheduled both here and in Awake, so a first spawn can queue two calls; the
		// second finds it already despawned.
		int numSecs =  ExtRandom<int>.getRandomNo (10,12);
		Invoke ("behavior", numSecs);
	}

	void Awake() {
		int numSecs =  ExtRandom<int>.getRandomNo (10,12);
		Invoke ("behavior", numSecs);
	}



	/// <summary>
	/// Invoked by name; the IsSpawned check makes a repeated or late call harmless.
	/// </summary>
	void behavior() {

		if (PathologicalGames.PoolManager.Pools ["pooleffects"].IsSpawned (this.transform))
			PathologicalGames.PoolManager.Pools ["pooleffects"].Despawn (this.transform);

	}

	void OnTriggerEnter2D (Collider2D _coll)
	{
		


	}



	
	// Update is called once per frame
	void Update () {
		
	}
}
