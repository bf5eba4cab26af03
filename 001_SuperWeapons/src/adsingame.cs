using UnityEngine;

public class adsingame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Checked only once in Start, so removing ads mid-scene leaves this object in place.
		if(Utility.getDataSave().isAdsRemoved()) {
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
