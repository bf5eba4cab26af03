using UnityEngine;
using PathologicalGames;

public class getready : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void destroy(){
		if(PoolManager.Pools["pooleffects"].IsSpawned(transform)){
			PoolManager.Pools["pooleffects"].Despawn(transform);
		}
	}

	/// <summary>
	/// Schedules despawn from Awake, OnSpawned and OnEnable alike; destroy checks IsSpawned so
	/// repeated calls do no harm.
	/// </summary>
	void Awake () {
		Invoke ("destroy", 2.0f);
	}

	void OnSpawned(){
		Invoke ("destroy", 2.0f);
	}

	void OnEnable() {
		Invoke ("destroy", 2.0f);
	}

	// Update is called once per frame
	void Update () {
	
	}

}
