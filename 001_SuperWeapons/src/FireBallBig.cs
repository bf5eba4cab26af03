/*
 * Pooled fireball that hurts the player, strikes fences and removes placed weapons it touches. Its
 * life in the pooleffects pool starts in OnSpawned, which arms a 10 second despawn timer, and ends
 * when that timer or a collision returns it to the pool. OnTriggerEnter2D tests three cases in
 * turn: the player, the fence layer and the weaponm layer. Each hit that ends the fireball
 * despawns it behind the same IsSpawned guard. destroyFenceBullet sets the shared flag that
 * decides whether a fence hit also destroys the fence.
 */
using UnityEngine;
using PathologicalGames;

public class FireBallBig : BaseBullet
{
    /// <summary>
    /// Only destroyFenceBullet sets this and only Awake clears it. Awake runs once per object, so
    /// after the flag is set it stays set through later pool respawns.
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
    /// The IsSpawned check makes a repeat call harmless, for example when a player hit and a fence
    /// hit arrive in the same physics step.
    /// </summary>
    private void hide()
    {
        if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
        {
            PoolManager.Pools["pooleffects"].Despawn(transform);
        }
    }

    void Start()
    {
   
    }

    void OnSpawned()
    {
        // Cancel first so that an instance spawned again does not keep a pending hide from its
        // previous flight, which would cut the new one short.
        CancelInvoke("hide");
        Invoke("hide", 10);
        
    }

    public void showParticleEffectForCollision()
    {
        SoundSystem.playBulletHitBullet2();
        // Shake the main camera; this needs a _CameraShake component on Camera.main.
        Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.1f, 0.1f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 150, 0.05f, 0, true);
        
        PoolManager.Pools["pooleffects"].Spawn("bullethiteffect", transform.position, Quaternion.identity);
        // The extra explosion effect and its sound only play when this random check passes.
        if (ExtRandom<int>.Chance(60, 100))
        {
            PoolManager.Pools["pooleffects"].Spawn("boomboom", transform.position, Quaternion.identity);
            SoundSystem.playExplosionSBSound();
        }
    }

    void OnTriggerEnter2D(Collider2D _coll)
    {

        // Damage is skipped only while god mode reads exactly "true".
        if (collidedWithPlayer(_coll) && Utility.getDataSave().isGodModeOn() != "true")
        {
           
            HealthManager hm = _coll.gameObject.GetComponent<HealthManager>();
            // A player already at zero health takes no further damage, and the fireball is not
            // despawned, so it keeps flying.
            if (hm.getHealth() > 0)
            {
                Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(0.2f, 0.2f, 0), new Vector3(0.1f, 0.1f, 0.1f), 0.1f, 120, 0.05f, 0, true);
                SoundSystem.playPlayerHitGore1Sound();
                hm.decHealthBy(_coll.gameObject, Constants.C_ENEMY.ATTACKPWR.FIREBALL_BIG);
                _coll.GetComponent<player>().updatePlayerHealth();
                hide();
            }
        }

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

        // The weapon scripts put their instantiated model on this layer and parent it to their own
        // object. SendMessage to the collider's parent therefore reaches that script's
        // weaponmdestroy, which removes the whole placed weapon.
        if (_coll.gameObject.layer == LayerMask.NameToLayer("weaponm"))
        {
            SoundSystem.playSmallExplosionSound();
            // In party multiplayer, a weapon destroyed this way is also reported to twoPlayer as
            // an enemy crossing.
            if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
            {
                Utility.getGame().GetComponent<twoPlayer>().enemyCrossed();
            }
            _coll.transform.parent.SendMessage("weaponmdestroy");
            if (PoolManager.Pools["pooleffects"].IsSpawned(transform))
            {
                PoolManager.Pools["pooleffects"].Despawn(transform);
            }
        }
    }
}
