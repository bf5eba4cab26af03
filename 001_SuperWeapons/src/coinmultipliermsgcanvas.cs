/*
 * Every spawned instance despawns itself from "pooleffects" three seconds after spawning.
 */
using UnityEngine;
using PathologicalGames;

public class coinmultipliermsgcanvas : MonoBehaviour {
	void OnSpawned() {
		if(PoolManager.Pools["pooleffects"].IsSpawned(transform))
			PoolManager.Pools["pooleffects"].Despawn(transform, 3.00F);
	}
}
