using UnityEngine;
using PathologicalGames;
public class despawnauto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Runs on every enable, so each reuse from the pool schedules its own despawn 1.5 seconds
	/// later.
	/// </summary>
	void OnEnable () {
		Invoke ("autodespawn", 1.5f);
	}

	void autodespawn(){
		if (transform) {
			PoolManager.Pools["pooleffects"].Despawn(transform);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
