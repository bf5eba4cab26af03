/*
 * Pooled fireball that deals FIREBALL_SMALL damage to the player, strikes fences and removes
 * placed weapons. A 10 second despawn timer is armed both in OnEnable and in OnSpawned. Collisions
 * or that timer return the fireball to the pooleffects pool through guarded Despawn calls.
 * Compared with FireBallBig, its collision effect plays no hit sound, its camera shake on a player
 * hit is smaller, and a weapon hit does no party-mode bookkeeping.
 */
using UnityEngine;
using PathologicalGames;

public class FireBallSmall : BaseBullet
{


    /// <summary>
    /// Awake clears this once per object and destroyFenceBullet sets it. Because nothing resets it
    /// on spawn, the setting carries over when the pool reuses the instance.
    /// </summary>
    private bool fenceDestroyBullet;

    void loadResources()
    {

    }
    void Awake()
    {
        fenceDestroyBullet = false;
    }

    public void destroyFenceBullet()
    {
        fenceDestroyBullet = true;
    }

    /// <summary>
    /// Despawns only if the pool still counts this transform as spawned, so the timer firing after
    /// a collision despawn does nothing.
    /// </summary>
    private void hide()
    {
        if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
        {
            PoolManager.Pools["pooleffects"].Despawn(transform);            
        }
    }
    void OnEnable()
    {
        // Timers start from both OnEnable and OnSpawned; each start first clears any hide
        // timers still pending, and hide tolerates a repeat call.
        CancelInvoke("hide");
        Invoke("hide", 10);

    }

    void OnSpawned()
    {
        CancelInvoke("hide");
        Invoke("hide", 10);


    }

    public void showParticleEffectForCollision()
    {
        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.1f, 0.1f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 150, 0.05f, 0, true);
        PoolManager.Pools["pooleffects"].Spawn("bullethiteffect",transform.position, Quaternion.identity);
        // The extra boomboom explosion and its sound only play when this random check passes.
        if (ExtRandom<int>.Chance(50, 100))
        {
            PoolManager.Pools["pooleffects"].Spawn("boomboom", transform.position, Quaternion.identity);
            SoundSystem.playExplosionSBSound();
          
          
        }        
        
    }
    void OnTriggerEnter2D(Collider2D _coll)
    {
        // The player branch applies only while god mode is not the string "true".
        if (collidedWithPlayer(_coll) && Utility.getDataSave().isGodModeOn() != "true")
        {
            HealthManager hm = _coll.gameObject.GetComponent<HealthManager>();
            // A player at zero health is ignored, and the fireball stays in flight.
            if (hm.getHealth() > 0)
            {
                Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.1f, 0.1f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 120, 0.05f, 0, true);
                SoundSystem.playPlayerHitGore1Sound();
                hm.decHealthBy(_coll.gameObject, Constants.C_ENEMY.ATTACKPWR.FIREBALL_SMALL);
                _coll.GetComponent<player>().updatePlayerHealth();
                hide();
            }
        }

        // A fence hit always ends the fireball; only when the flag is set does the fence itself
        // get destroyed.
        if (_coll.gameObject.layer == LayerMask.NameToLayer("fence"))
        {
            if (fenceDestroyBullet)
            {
                _coll.GetComponent<fence>().destroyFence();
            }
            PoolManager.Pools["pooleffects"].Spawn("woodhit", _coll.transform.position, Quaternion.AngleAxis(-75, this.transform.forward));
            SoundSystem.playWoodImpactSound();
            if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(transform);
            }
           
            
        }
        // A placed weapon's model sits on this layer under the weapon script's object, so
        // messaging the parent tears down the whole weapon.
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
