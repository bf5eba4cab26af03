/*
 * On contact with the enemies layer, unless god mode returns the string "true", this shakes the
 * camera, plays a hurt sound and takes 15 health from the player. It then refreshes the health
 * display and asks the enemy to reset its collider.
 */
using UnityEngine;

public class playertrigger : MonoBehaviour {
	
	private GameObject enemyCollider;
	
	void OnTriggerEnter2D(Collider2D _coll){

		if (_coll.gameObject.layer == LayerMask.NameToLayer("enemies") && Utility.getDataSave().isGodModeOn () != "true") {
			
			Camera.main.GetComponent<_CameraShake>().DoShake (4, new Vector3(0.2f, 0.2f, 0f), new Vector3(0.1f, 0.1f, 0.1f),0.2f, 120.0f, 0.05f, 0f,true);
			
			SoundSystem.playPlayerHealthLoss(0.6f);
			Utility.getPlayer().GetComponent<HealthManager>().decPlayerHealthBy(15);
			Utility.getPlayer().updatePlayerHealth();
			enemyCollider = _coll.gameObject;
			_coll.gameObject.SendMessage("resetCollider", SendMessageOptions.DontRequireReceiver);
		}
	}
}
