/*
 * A boss lightning strike that hurts the player at most once. On spawn, its box collider is
 * enabled for 0.2 seconds. The first player contact in that window knocks the player down; if
 * health remains, it also shakes the camera, plays the hurt sound and takes big-fireball damage.
 */
using UnityEngine;
using Constants;

public class bosslightingweapon : BaseBullet {

    private bool damageDone;
    private void OnSpawned()
    {
        GetComponent<BoxCollider2D>().enabled = true;
        // Reset on each spawn because the object is reused. The flag keeps several trigger
        // contacts during one strike down to a single hit.
        damageDone = false;
        Invoke("destroyPE", 0.2f);
    }

    void destroyPE()
    {
        if (gameObject) GetComponent<BoxCollider2D>().enabled = false;
    }

    void OnEnable()
    {
        damageDone = false;
    }

    public void OnTriggerEnter2D(Collider2D _coll)
    {
        if (collidedWithPlayer(_coll) && !damageDone)
        {
            damageDone = true;
            // DontRequireReceiver lets the message go out even when nothing on the player handles
            // playerFallAnimation.
            _coll.SendMessage("playerFallAnimation",SendMessageOptions.DontRequireReceiver);
            var h = _coll.gameObject.GetComponent<HealthManager>();
            if (h.getHealth() > 0)
            {
                Camera.main.GetComponent<_CameraShake>().DoShake(3
                                                                    , new Vector3(0.2f, 0.2f, 0.0f)
                                                                    , new Vector3(0.1f, 0.1f, 0.1f)
                                                                    , 0.1f
                                                                    , 120
                                                                    , 0.05f
                                                                    , 0f
                                                                    , true);
                SoundSystem.playPlayerHealthLoss(1.0f);
                h.decHealthBy(_coll.gameObject.transform.gameObject, C_ENEMY.ATTACKPWR.FIREBALL_BIG,new Vector3());
                _coll.GetComponent<player>().updatePlayerHealth();
                _coll.GetComponent<player>().setPlayerFiringHeavyWeapon(1.0f);
            }
        }
    }
}
