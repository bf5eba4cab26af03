/*
 * Drains a weapon's timer bar once per second. When the bar is nearly empty, it sends
 * weaponmdestroy to the object two levels up the RectTransform hierarchy. The drain rate comes
 * from a lifetime chosen by this object's name, and ELECTRIC_GUN_LIFETIME is used for any name
 * that does not match.
 */
using UnityEngine;
using UnityEngine.UI;
public class weaponbar_mp : MonoBehaviour {
    float lifeTime;
    Image bar;
    // Use this for initialization
    void Start() {
        if (gameObject.name == "rocketlauncher") {
            lifeTime = Constants.MULTIPLAYER.ROCKET_LIFETIME;
        } else if (gameObject.name == "chaingun") {
            lifeTime = Constants.MULTIPLAYER.CHAIN_GUN_LIFETIME;
        } else if (gameObject.name == "gravitygun") {
            lifeTime = Constants.MULTIPLAYER.GRAVITY_GUN_LIFETIME;
        } else if (gameObject.name == "electricgun") {
            lifeTime = Constants.MULTIPLAYER.ELECTRIC_GUN_LIFETIME;
        } else if (gameObject.name == "plasmagun") {
            lifeTime = Constants.MULTIPLAYER.PLASMA_GUN_LIFETIME;
        }else {
            lifeTime = Constants.MULTIPLAYER.ELECTRIC_GUN_LIFETIME;
        }
		// The first tick comes one second later, so bar is already assigned on the next line by
		// then.
		InvokeRepeating("decreaseHealth", 1f, 1f);
        bar = GetComponent<RectTransform>().GetChild(0).GetComponent<Image>();
    }

    void killUnit() {
        if (gameObject) {
            GameObject go = GetComponent<RectTransform>().parent.parent.gameObject;
            // DontRequireReceiver keeps Unity from logging an error when nothing on that object
            // handles the message.
            go.SendMessage("weaponmdestroy", SendMessageOptions.DontRequireReceiver);
        }
    }
    void decreaseHealth() {
        if (bar && gameObject) {
            // If the bar starts at 1 and lifeTime is 20, each tick removes 0.05, so the bar falls
            // to 0.02 or less after about 20 seconds.
            bar.fillAmount -= 1 / lifeTime;
            if (bar.fillAmount <= 0.02f) {
                killUnit();
            }
        }
    }
}
