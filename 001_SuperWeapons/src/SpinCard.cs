/*
 * Spawns a spin-wheel card as a child of this object that drifts down, stops after about 7 to 9
 * seconds and is destroyed 5 seconds after stopping. Like `Diamond`, the `wheelCard` field first
 * holds the prefab and is then replaced by the spawned instance, which `stopItem` and
 * `destroyItemIn` act on. Calling `cancelDestroyCoin` before the timer fires leaves the card
 * falling and never schedules its destruction.
 */
using UnityEngine;

public class SpinCard : MonoBehaviour {

	private GameObject wheelCard;
	private Vector2 posInit;

	private void loadResources(){
		wheelCard = Utility.loadResource (Constants.C_Paths.SPIN_CARD);
	}

	public void Awake () {
		posInit = Utility.getScreenWidthFromWorldZero ();
		loadResources ();
	}

	public void cancelDestroyCoin(){
		CancelInvoke ("stopItem");
	}

	public void createWheelCard(float xPos , float yPos){
		if(wheelCard == null)
			wheelCard = Utility.loadResource (Constants.C_Paths.SPIN_CARD);
		wheelCard = Instantiate (wheelCard , new Vector3 (xPos, yPos, 1f), Quaternion.identity)as GameObject;
		// Parenting to this object makes the card move with it and be destroyed along with it.
		wheelCard.transform.parent = transform;
		wheelCard.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, -50f * Time.fixedDeltaTime);
		float time = ExtRandom<int>.getRandomNo (70, 90) / 10f;
		Invoke ("stopItem", time);
	}

	public void destroyItemIn(float time){
		if(wheelCard != null)
			Destroy (wheelCard, time);
	}

	public void stopItem(){
		if (wheelCard != null) {
			wheelCard.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			destroyItemIn (5f);
		}
	}

	public void init (float xPos, float yPos) {
		createWheelCard (xPos, yPos);
	}
}
