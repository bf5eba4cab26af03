/*
 * A bomb bullet that explodes on touching a collidable enemy. The explosion plays a sound, shakes
 * the camera, deals 50 damage to each enemy inside a box around it, and fuses other bombs with
 * this tag inside that box. Fused bombs only play a fuse sound and despawn, so they set off
 * nothing further. The box size comes from instPos, refreshed on Start and on each pool spawn.
 */
using UnityEngine;
using PathologicalGames;

public class fakebombcha : BaseBullet {
	Vector3 instPos;
	void Start() {
	instPos = Utility.getScreenWidthFromWorldZero();
	}

	void OnSpawned() {
		instPos = Utility.getScreenWidthFromWorldZero();
	}

	public void OnTriggerEnter2D(Collider2D _coll) {
		
		if(collidedWithCollidableEnemy(_coll)) {
			HealthManager hm = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
			SoundSystem.playExplosionAreaBombSound();
			bombCollidedSuccess();
		}
	}

	public void fuse() {
		SoundSystem.playFuseSound();
		
		if(PoolManager.Pools["pooleffects"].IsSpawned(transform)) {
			PoolManager.Pools["pooleffects"].Despawn(transform);
		}
	}

	void bombCollidedSuccess() {
		Camera.main.GetComponent<_CameraShake>().DoShake(2,new Vector3(1.0f,1.00f,0.00f),Vector3.zero,0.2f,140,0.2f,0.00f,true);
		GameObject[] enemies = (GameObject.FindGameObjectsWithTag("enemy"));
		foreach(GameObject enemy in enemies) {
			Vector3 enemyTransPos = enemy.transform.position;
			float diffX = Mathf.Abs(enemyTransPos.x-transform.position.x);
			float diffY = Mathf.Abs(enemyTransPos.y-transform.position.y);

			float newX = (transform.position.x+diffX)*0.93F;

			// The hit box reaches instPos.x/6 to each side and instPos.y/5 up and down. With
			// instPos (12, 10), enemies closer than 2 on both axes take damage.
			if(diffX <instPos.x/6F && diffY < instPos.y/5F) {
				
				
				HealthManager hm = enemy.transform.parent.GetComponent<HealthManager>();
				hm.decHealthBy(enemy.gameObject,50,Vector3.zero);
			}
		}
		GameObject[] bombs = (GameObject.FindGameObjectsWithTag("fakebombcha"));
		foreach(GameObject obj in bombs) {
			Vector3 objTransPos = obj.transform.position;
			float diffX = Mathf.Abs(objTransPos.x-transform.position.x);
			float diffY = Mathf.Abs(objTransPos.y-transform.position.y);
			
			float newX = (transform.position.x+diffX)*0.93F;
			
			if(diffX <instPos.x/6F && diffY < instPos.y/5F) {
				obj.GetComponent<fakebombcha>().fuse();
			}
		}
		if(PoolManager.Pools["pooleffects"].IsSpawned(transform))
			PoolManager.Pools["pooleffects"].Despawn(transform);
	}


}
