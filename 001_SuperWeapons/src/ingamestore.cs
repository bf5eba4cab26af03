/*
 * Buttons of the in-game store list. Closing restores normal time, ends the game if it was waiting
 * for coins and removes the list. Buying uses the button object's own name as the unlock key.
 */
using UnityEngine;

public class ingamestore : MonoBehaviour {
	public ingamestore (){
	}

	public void closeInGameStore(){
		// Undoes the timeScale of 0 set by moreCoinMsg when it opened the store, so gameplay runs
		// again.
		Time.timeScale = 1;

		if(Utility.getDataSave().isWaitingForCoins()){
			Utility.getGame().gameOver();
		}

		GameObject panel = GameObject.FindGameObjectWithTag ("ingamestoreitemlist");
		if (panel) {
			Destroy(panel);
		}
	}
	
	public void buyFromInGameStore(){
		string unlockName = gameObject.name;
		
		// The stored flag sits under "U_" plus the name, so a button named abc reads "U_abc"; with
		// no such key, or no UNLOCK_TYPE entry, nothing happens.
		string unlockNamePrefix = "U_" + unlockName;
		if(PlayerPrefs.HasKey(unlockNamePrefix)){
			if(Constants.C_UNLOCKS.UNLOCK_TYPE.ContainsKey(unlockName)){
				string Uvalue = PlayerPrefs.GetString(unlockNamePrefix);
				bool importantUnlock = Constants.C_UNLOCKS.UNLOCK_TYPE[unlockName];
				if(Uvalue == "false" && unlockName != string.Empty){
					if (Constants.C_UNLOCKS.UNLOCK_TO_COST.ContainsKey (unlockName)) {
						int coinNeedForThisUnlock = Constants.C_UNLOCKS.UNLOCK_TO_COST [unlockName];
						if (coinNeedForThisUnlock > 0) {
							DataSave _dataSave = Utility.getDataSave ();
							if (_dataSave) {
								_dataSave.checkForUnlockInGame (unlockName, coinNeedForThisUnlock);
							}
						}
					}else{
						Debug.Log("something wrong:" + unlockName);
					}
				}else if(Uvalue == "true" && importantUnlock == false){
					if(Constants.C_UNLOCKS.UNLOCK_TO_COST.ContainsKey(unlockName)){
						int coinNeedForThisUnlock = Constants.C_UNLOCKS.UNLOCK_TO_COST[unlockName];
						if (coinNeedForThisUnlock > 0) {
							DataSave _dataSave = Utility.getDataSave ();
							if (_dataSave) {
								_dataSave.checkForUnlockInGame (unlockName, coinNeedForThisUnlock);
							}
						}
					}else{
						Debug.Log("something wrong:" + unlockName);
					}
				}else{
					DataSave _dataSave = Utility.getDataSave ();
					if(_dataSave){
						Utility.toggleCanvasGroupByTag("ingamestoreitemlist");
						_dataSave.showOKMsgBox ("Already Purchased", null, string.Empty);
					}
				}
			}
		}
	}
}
