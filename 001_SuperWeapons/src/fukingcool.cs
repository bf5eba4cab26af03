using UnityEngine;
using PathologicalGames;

public class fukingcool : MonoBehaviour {
	// Use this for initialization
	void Start () {		
		// Only pooled instances despawn themselves, 0.2 seconds after start.
		if (PoolManager.Pools ["pooleffects"].IsSpawned (transform)) {
			CancelInvoke ("despawna");
			Invoke ("despawna", 0.2f);		
		}
	}

	void Awake(){

	}

	void OnSpawned(){
		CancelInvoke ("despawna");
		Invoke ("despawna", 0.2f);
	}

	void despawna(){
		PoolManager.Pools["pooleffects"].Despawn(transform);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
