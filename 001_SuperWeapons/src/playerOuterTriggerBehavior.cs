/*
 * Component that holds a public player reference; its Start and Update methods are empty.
 */
using UnityEngine;

public class playerOuterTriggerBehavior : MonoBehaviour {
    public player _player;

	void Start () {
	   
	
	}
	
	void Update () {
	
	}


}
