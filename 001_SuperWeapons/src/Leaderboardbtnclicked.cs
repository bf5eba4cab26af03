/*
 * Maps four named tab buttons to leaderboard tabs 0 to 3 and forwards the click to the
 * leaderboard's setActiveBtnTo; the object survives scene loads.
 */
using UnityEngine;

public class Leaderboardbtnclicked : MonoBehaviour {
	void Start () {
	}

	void Awake() {
		DontDestroyOnLoad(gameObject);
	}

	public void onLeaderBoardBtnClicked(){
		if (gameObject.name == "survivalleaderboardbtn") {
			Utility.getLeaderboard().setActiveBtnTo(0);
		}else if(gameObject.name == "challengeleaderboardbtn"){
			Utility.getLeaderboard().setActiveBtnTo(1);
		}else if(gameObject.name == "hardcoreleaderboardbtn"){
			Utility.getLeaderboard().setActiveBtnTo(2);
		}else if(gameObject.name == "partyleaderboardbtn"){
			Utility.getLeaderboard().setActiveBtnTo(3);
		}
	}

}
