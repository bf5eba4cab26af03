/*
 * Closing the help window starts the game's challenge, then destroys the window's parent object.
 */
using UnityEngine;
using PathologicalGames;

public class challengehelpwindow : MonoBehaviour {

	public void destroyChallengeHelpWindow() {
		GameObject challengehelpwindowparent = GetComponent<RectTransform>().parent.gameObject;
			if(challengehelpwindowparent) {
			 Utility.getGame().BeginChallenge();
			 Destroy(challengehelpwindowparent);
		}
	}
}
