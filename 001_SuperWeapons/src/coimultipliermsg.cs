/*
 * A click spends one stored coin multiplier and switches the multiplier on in the player's bag if
 * a player exists. It then despawns the message's parent.
 */
using UnityEngine;
using PathologicalGames;

public class coimultipliermsg : MonoBehaviour {
	public void coinMultiplierMsgClicked() {
		Utility.getDataSave().changeCoinMulIncFor(-1);
		if( Utility.getPlayer() != null ) {
			Utility.getPlayer().getBag().setMultiplierOn();
		}
		GameObject coinmultipliermsgparent = GetComponent<RectTransform>().parent.gameObject;
			if(PoolManager.Pools["pooleffects"].IsSpawned(coinmultipliermsgparent.transform))
				PoolManager.Pools["pooleffects"].Despawn(coinmultipliermsgparent.transform);
	}
}
