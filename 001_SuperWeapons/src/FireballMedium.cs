/*
 * Pooled fireball that hurts the player, strikes fences and removes placed weapons. Start and
 * OnSpawned each schedule hide after 10 seconds, and collisions can despawn it sooner through the
 * IsSpawned-guarded pool calls. On a player hit it deals the damage value
 * Constants.C_ENEMY.ATTACKPWR.FIREBALL_BIG. Its collision effect plays a hit sound, a shake and a
 * bullethiteffect, with no random extra explosion.
 */
using UnityEngine;
using PathologicalGames;

public class FireballMedium : BaseBullet
{
	/// <summary>
	/// The field initializer runs once per object, so after destroyFenceBullet sets this it stays
	/// true across pool respawns.
	/// </summary>
	private bool fenceDestroyBullet = false;

    public void destroyFenceBullet()
    {
        fenceDestroyBullet = true;
    }

    private void hide()
    {
        if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
        {
            PoolManager.Pools["pooleffects"].Despawn(transform);
        }
    }
    /// <summary>
    /// Start runs once per object and not on each pool respawn, so OnSpawned also starts the
    /// 10 second lifetime on every spawn.
    /// </summary>
    void Start()
    {
        Invoke("hide", 10);
    }

    /// <summary>
    /// Cancel before re-arming so a reused instance does not keep the previous spawn's pending
    /// hide.
    /// </summary>
    private void OnSpawned()
    {
        CancelInvoke("hide");
        Invoke("hide", 10);
    }

    public void showParticleEffectForCollision()
    {
        SoundSystem.playBulletHitBullet2();
        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.1f, 0.1f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 150, 0.05f, 0, true);
        PoolManager.Pools["pooleffects"].Spawn("bullethiteffect",transform.position, Quaternion.identity);
        
    }
	void OnTriggerEnter2D (Collider2D _coll)
	{

        // The player branch is skipped while god mode is exactly "true"; the fence and weapon
        // checks below still run.
        if (collidedWithPlayer(_coll) && Utility.getDataSave().isGodModeOn() != "true")
        {
            Debug.Log("colliding with player");
            HealthManager hm = _coll.gameObject.GetComponent<HealthManager>();
            // No damage or despawn happens if the player's health is already zero or below.
            if (hm.getHealth() > 0)
            {
                Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.2f, 0.2f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 120, 0.05f, 0, true);
                SoundSystem.playPlayerHitGore1Sound();
                hm.decHealthBy(_coll.gameObject, Constants.C_ENEMY.ATTACKPWR.FIREBALL_BIG);
                _coll.GetComponent<player>().updatePlayerHealth();
                hide();
                
            }

        }


        // A fence hit always plays the wood effect and despawns the fireball; the fence is
        // destroyed only when the flag is set.
        if (_coll.gameObject.layer == LayerMask.NameToLayer("fence"))
        {
            if (fenceDestroyBullet)
            {
                _coll.GetComponent<fence>().destroyFence();
            }
            SoundSystem.playWoodImpactSound();
            PoolManager.Pools["pooleffects"].Spawn("woodhit", _coll.transform.position, Quaternion.AngleAxis(-75, this.transform.forward));
            if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(transform);
            }
        }

        // Messaging the collider's parent reaches the weapon script that owns the model, which
        // destroys both.
        if (_coll.gameObject.layer == LayerMask.NameToLayer("weaponm"))
        {
            Debug.Log("destroy weapon");
            _coll.transform.parent.SendMessage("weaponmdestroy");
            if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(transform);
            }


        }


	}
}
