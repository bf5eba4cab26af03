/*
 * Fades a pooled sprite out and returns it to the "pooleffects" pool. Starting the fade caches the
 * SpriteRenderer and runs a coroutine. Another method despawns the object at once.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class burntgroundbehavior : MonoBehaviour {
	SpriteRenderer renderr;


	IEnumerator fadeAwayThisShit() {

		if(gameObject) {

		// Alpha drops 0.014 per frame, so a fully opaque sprite takes about 70 frames to reach
		// 0.02.
		while(renderr!=null && renderr.color.a>0.02f) {
			renderr.color-=new Color(0,0,0,0.014f);
			yield return 0;
		}
		if(renderr) {
			if(renderr.color.a<=0.02f) {
				
				renderr.color = new Color(0.00f,0.00f,0.00f,0.00f);
				StopCoroutine("fadeAwayThisShit");
				if(PoolManager.Pools["pooleffects"].IsSpawned(transform))
					PoolManager.Pools["pooleffects"].Despawn(transform);
			} 
					
		}
		}
	}
	
	void whatthehell() {
		
		if(PoolManager.Pools["pooleffects"].IsSpawned(transform))
			PoolManager.Pools["pooleffects"].Despawn(transform);
	} 

	void startThisShit() {
		if(gameObject && gameObject.activeSelf) {
			
			renderr = GetComponent<SpriteRenderer>();
			StartCoroutine("fadeAwayThisShit");
		}
	} 

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
	}
}
