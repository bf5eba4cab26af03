/*
 * Buttons on the box shown when coins run out: go to the store scene, buy coins in a paused
 * in-game store, give up and end the game, or share when connected. The store, give-up and
 * connected-share buttons remove the box, which is this button's parent.
 */
using UnityEngine;
using PathologicalGames;

public class moreCoinMsg : MonoBehaviour {
	public moreCoinMsg(){
	}

	private void destroyParentBox(){
		GameObject _parent = transform.GetComponent<RectTransform> ().parent.gameObject;
		if (_parent) {
			Destroy(_parent);
		}
	}

	void showingInGameStore(){
		// Time stays frozen until ingamestore.closeInGameStore sets timeScale back to 1.
		Time.timeScale = 0;
		StorePurchase.Instance.purchaseProductForMoney ("coins10000", 0, gameObject);
		Utility.getDataSave ().disablePause (false);
	}

	public void MoreCoins_STORE(){
		destroyParentBox ();
		// Despawns every pooled effect before the store scene is loaded.
		PoolManager.Pools ["pooleffects"].DespawnAll ();
		Utility.Instance.loadLevel (Constants.C_SCENE_NAMES.STORE);
	}

	public void MoreCoins_YES(){
		Utility.getDataSave ().setWaitingForCoinsToResumeGame (true);
		Utility.getDataSave ().setDirectWaitingCoinsToResumeGame (true);
		destroyParentBox ();
		showingInGameStore ();
	}

	public void MoreCoins_NO(){
		Time.timeScale = 1;
		Utility.getDataSave ().disablePause (false);
		Utility.getGame ().gameOver ();
		destroyParentBox ();
	}

	public void FB_SHARE(){
		if (Utility.getDataSave ().getConnected ()) {
			Utility.getDataSave ().setTryingToUseSaveMeShare (true);
			Utility.getDataSave ().disablePause (false);
			int highScore = Utility.getDataSave().getCurrentHighScore();
			destroyParentBox();
		} else {
			Utility.getDataSave().showOKNoToggleMsgBox("Not connected to Internet.", transform.GetComponent<RectTransform> ().parent.gameObject,string.Empty);
			Time.timeScale = 1;
			Utility.getGame ().gameOver ();
		}
	}
}
