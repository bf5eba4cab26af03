/*
 * Shows the saved guest user name in this object's Text component once, at start.
 */
using UnityEngine;
using Facebook;
using SimpleJSON;
using UnityEngine.UI;
using KGFMobileNetwork;

public class GuestName : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		string aux = Utility.getDataSave ().getPlayerGuestUserName ();
		// An empty saved name leaves the Text's existing content unchanged.
		if (aux != string.Empty) {
			GetComponent<Text>().text = aux;
		}
	}
}
