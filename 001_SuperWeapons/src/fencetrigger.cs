/*
 * Asks the parent of any entering collider tagged "enemy" to start rapid firing; parents without
 * that method ignore it.
 */
using UnityEngine;

public class fencetrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void Update () {

	}

	void OnTriggerEnter2D(Collider2D _coll){
		if (_coll.tag == "enemy") {
			_coll.transform.parent.gameObject.SendMessage ("startRapidFiring",SendMessageOptions.DontRequireReceiver);
		}
	}
}
