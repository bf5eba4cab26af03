/*
 * Spawns a diamond prefab that drifts down, stops after a random 4 to 6 seconds and is destroyed 2
 * seconds later. The `diamondSky` field first holds the loaded prefab and then the spawned
 * instance, which `stopItem` and `destroyItemIn` act on.
 */
using UnityEngine;

public class Diamond : MonoBehaviour {

	private GameObject diamondSky;

	private void loadResources(){
		diamondSky = Utility.loadResource (Constants.SKY_ITEMS.diamondSky);
	}

	public void Awake () {
		loadResources ();
	}
	
	public void createDiamond(float xPos,float yPos){
		if(diamondSky == null)
			diamondSky = Utility.loadResource (Constants.SKY_ITEMS.diamondSky);
		// From here on the field refers to the instance, not the prefab, so a later
		// `createDiamond` call clones that instance.
		diamondSky = Instantiate (diamondSky, new Vector3 (xPos, yPos, 1f), Quaternion.identity)as GameObject;
		diamondSky.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, -50f * Time.fixedDeltaTime);
		float time = ExtRandom<int>.getRandomNo (40, 60) / 10f;
		Invoke ("stopItem",time);
	}

	public void init (float xPos ,float yPos) {
		createDiamond (xPos, yPos);
	}

	public void destroyItemIn(float time){
		if(diamondSky != null)
			Destroy (diamondSky, time);
	}

	public void stopItem(){
		if (diamondSky) {
			diamondSky.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			destroyItemIn (2f);
		}
	}

	public void Update () {
	}
}
