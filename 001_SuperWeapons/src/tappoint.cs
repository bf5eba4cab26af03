using UnityEngine;
using PathologicalGames;

public class tappoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void destroyItself(){
		// Checked first, so calls on an unspawned marker do nothing.
		if (PoolManager.Pools["pooleffects"].IsSpawned(this.transform))
			PoolManager.Pools["pooleffects"].Despawn(this.transform);	
	}
}
