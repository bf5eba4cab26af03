/*
 * Handlers for the OK buttons of pop-up message boxes. Each one clears its matching "show this
 * message" flag in the saved data, then destroys the button's grandparent object, which removes
 * the whole box. The store variant also flips the interactivity of whichever store item list is
 * present, and the emergency variant restores normal time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class emergencymsg : MonoBehaviour {

	public void storeMsgGotItNoToggle(){
		// Only the button named "ok" clears the saved flag. Any other button using this handler
		// just closes the box.
		if(gameObject.name == "ok"){
			Utility.getDataSave ().setStoreOkNoToggleMsgBoxTo (false);
		}
		
		// The grandparent of the button's RectTransform is taken as the message box root.
		// Destroying it removes the button too.
		GameObject parent = transform.GetComponent<RectTransform> ().parent .parent.gameObject;
		
		if (parent) {
			Destroy(parent);
		}
	}
	
	public void okMsgNoToggle(){
		Debug.LogError ("yeye");
		// Reads the label from the button's first child. The text "cool" additionally resets the
		// spin state before the flag is cleared.
		string _text = transform.GetComponent<RectTransform> ().GetChild (0).GetComponent<Text> ().text;
	  
	  if(_text == "cool"){
	        Utility.getDataSave().resetSpin();
	    }
		Utility.getDataSave ().setOkNoToggleMsgBoxTo (false);
		GameObject parent = transform.GetComponent<RectTransform> ().parent .parent.gameObject;
	 
		if (parent) {
			Destroy(parent);
		}
	}
	
	public void storeMsgGotIt(){
		if(gameObject.name == "ok"){
			Utility.getDataSave ().setStoreOkMsgBoxTo (false);
			
			// Both lists are looked up by tag. The main store list wins if both exist, and the
			// in-game list is touched only when the main one is absent.
			GameObject _storeItemList = GameObject.FindGameObjectWithTag ("storeitemlist");	
			GameObject _ingamestoreitemlist = GameObject.FindGameObjectWithTag ("ingamestoreitemlist");
			
			if (_storeItemList) {
				CanvasGroup cg = _storeItemList.GetComponent<CanvasGroup> ();
				if (cg) {
					// These are toggled, not set. Calling this twice re-enables and then disables
					// the list, so it relies on the list having been made non-interactive when the
					// box was opened.
					cg.interactable = !cg.interactable;
					cg.blocksRaycasts = !cg.blocksRaycasts;
				}
			}
			else if (_ingamestoreitemlist) {
				CanvasGroup cg = _ingamestoreitemlist.GetComponent<CanvasGroup> ();
				if (cg) {
					cg.interactable = !cg.interactable;
					cg.blocksRaycasts = !cg.blocksRaycasts;
				}
			}
			
			
		}
		
		
		GameObject parent = transform.GetComponent<RectTransform> ().parent .parent.gameObject;
		
		if (parent) {
			Destroy(parent);
		}

	}

	public void emergencyMsgGotIt(){
		Utility.getDataSave ().setOkMsgBoxTo (false);
		// Resumes the game clock, which the emergency box is expected to have paused.
		Time.timeScale = 1;
		GameObject parent = transform.GetComponent<RectTransform> ().parent .parent.gameObject;
		
		if (parent) {
			Destroy(parent);
		}
	}
}
