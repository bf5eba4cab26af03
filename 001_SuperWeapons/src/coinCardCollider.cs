using UnityEngine;

public class coinCardCollider : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D _coll) {

		if (_coll.gameObject.layer == LayerMask.NameToLayer ("uiLayer")) {

			Debug.Log ("some coll");

			// Only uiLayer objects tagged "playerBag" are destroyed; other contacts just log.
			if (_coll.gameObject.tag == "playerBag") {

				Destroy (_coll.gameObject);

			}


		}
	}

}
