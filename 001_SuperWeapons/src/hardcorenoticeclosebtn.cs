using UnityEngine;

public class hardcorenoticeclosebtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void closeHardcoreModeNotice() {
		// The notice root is two levels above this button.
		GameObject hardcoreNote = transform.parent.parent.gameObject;
		
		// Hardcore mode starts before the notice is destroyed.
		Utility.getGame ().startHardcoreMode ();
		
		if (hardcoreNote) {
			Destroy(hardcoreNote);
		}
	}
}
