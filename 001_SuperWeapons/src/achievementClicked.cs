/*
 * Toggles an achievement label between its own text and its first child's text by swapping their
 * alpha. When the child is shown, it is hidden again after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class achievementClicked : MonoBehaviour {

	void backToNormal() {

		Text t 			= ((Text)(GetComponent<RectTransform> ().GetChild (0).GetComponent<Text> ()));

		Debug.Log (gameObject.name);


		if (t) {
			
			if (getAlphaLevel (t) >= 0.95f) {
				
				t.color 		= new Color (t.color.r,t.color.g,t.color.b, 0.0f);

				Text txt 		= ((Text)(GetComponent<Text> ()));

				txt.color 		= new Color (txt.color.r,txt.color.g,txt.color.b, 1.0f);

			}


		}
	}

	public void achclicked() {

		Text t 			= ((Text)(GetComponent<RectTransform> ().GetChild (0).GetComponent<Text> ()));

		Debug.Log (gameObject.name);

		if (t) {

			if (getAlphaLevel (t) <= 0.05f) {
			
				t.color 		= new Color (t.color.r,t.color.g,t.color.b, 1.0f);

				Text txt 		= ((Text)(GetComponent<Text> ()));

				txt.color 		= new Color (txt.color.r,txt.color.g,txt.color.b, 0.0f);

				// backToNormal restores only if the child is still near fully visible. The else
				// branch cancels the pending restore, so a second click hides the child early
				// without a later call.
				Invoke ("backToNormal", 5.0f);

			} else {

				CancelInvoke ("backToNormal");
				t.color 		= new Color (t.color.r,t.color.g,t.color.b, 0.0f);

				Text txt 		= ((Text)(GetComponent<Text> ()));

				txt.color 		= new Color (txt.color.r,txt.color.g,txt.color.b, 1.0f);


			}
		}
	}

	private float getAlphaLevel(Text _t) {

		if (_t) {
			return _t.color.a;
		}

		return 0.0f;

	}

}
