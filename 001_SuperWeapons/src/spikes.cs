/*
 * Spike bullet. When its 2D trigger touches an enemy that counts as collidable, it plays the
 * attack animation and deals 10 damage through the HealthManager on the collider's parent. It then
 * despawns itself if the "pooleffects" pool spawned it.
 */
using UnityEngine;
using PathologicalGames;

public class spikes : BaseBullet {
	private Animator _ani;

	void Awake(){

	}

	void Start () {
		_ani = GetComponent<Animator>();
	}
	
	void reset(){
		_ani.SetBool("attack", false);
	}

	void OnDestroy() {
		CancelInvoke("reset");

	}
	public void OnTriggerEnter2D(Collider2D _coll) {
        _weapon = Utility.getPlayer().getCurrentShootWeapon();
        if (collidedWithCollidableEnemy(_coll))
        {
            _ani.SetBool("attack", true);
            // After one second, reset clears the attack flag. OnDestroy cancels any reset that is
            // still pending.
            Invoke("reset", 1);
            HealthManager hp = _coll.gameObject.transform.parent.GetComponent<HealthManager>();
            hp.decHealthBy(_coll.gameObject, 10, new Vector3(0, 0, 0));

            if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(transform);

            }
        }
	}
}
