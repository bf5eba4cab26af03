/*
 * Flags a pooled health potion as taken and despawns it. `OnEnable` clears the flag whenever the
 * pool reuses the object.
 */
using UnityEngine;

public class HealthPotion : MonoBehaviour {

	private bool isTaken;

	private void OnEnable () {
		isTaken = false;
	}

	public void setIsTaken(bool _val){
		isTaken = _val;
		PathologicalGames.PoolManager.Pools["pooleffects"].Despawn (transform);
	}

	public bool getIsTaken(){ 
		return isTaken;
	}
}
