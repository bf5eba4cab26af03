using UnityEngine;
using System.Collections.Generic;
using Constants;

/// <summary>
/// Buys store items for real money through Unibill. The answer comes back later through the Unibill
/// events and ends in the store's own message box ("Purchase successful." / "Purchase Unsuccessful.").
/// </summary>
public class StorePurchase : MonoBehaviour {

	private static StorePurchase _storePurchase;

	/// <summary>
	/// The first access creates the "storepurchase" object, kept for the whole run.
	/// </summary>
	public static StorePurchase Instance
	{
		get
		{
			if( _storePurchase == null )
			{
				GameObject g = new GameObject( "storepurchase" );
				_storePurchase = g.AddComponent<StorePurchase>();
			}
			return _storePurchase;
		}
	}

	void Awake()
	{
		_storePurchase = this;
		DontDestroyOnLoad( gameObject );

		Unibiller.onPurchaseComplete += onPurchased;
		Unibiller.onPurchaseFailed += onPurchaseFailed;
		Unibiller.onPurchaseCancelled += onPurchaseFailed;
		Unibiller.onTransactionsRestored += onTransactionsRestored;
	}

	void OnDestroy()
	{
		Unibiller.onPurchaseComplete -= onPurchased;
		Unibiller.onPurchaseFailed -= onPurchaseFailed;
		Unibiller.onPurchaseCancelled -= onPurchaseFailed;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
	}

	/// <summary>
	/// productId is the store's own name for the item ("coins10000" or an unlock name); Unibill knows it
	/// by its id in LOCAL_ID_MAIN_ID when it has one there. The cost is the store's price label only: the
	/// money is asked for by the platform store.
	/// </summary>
	public void purchaseProductForMoney( string productId, int cost, GameObject caller )
	{
		if( !Unibiller.Initialised )
		{
			//store not ready yet
			Utility.getDataSave().showStoreNoToggleMsgBox( "Purchase Unsuccessful." );
			return;
		}

		string planId = productId;
		if( C_STORE.LOCAL_ID_MAIN_ID.ContainsKey( productId ) )
		{
			planId = C_STORE.LOCAL_ID_MAIN_ID[ productId ];
		}
		Unibiller.initiatePurchase( Unibiller.GetPurchasableItemById( planId ) );
	}

	public void restorePurchases()
	{
		Unibiller.restoreTransactions();
	}

	//unibill id back to the store's own name
	string localNameOf( string planId )
	{
		foreach( KeyValuePair<string, string> pair in C_STORE.LOCAL_ID_MAIN_ID )
		{
			if( pair.Value == planId )
			{
				return pair.Key;
			}
		}
		return planId;
	}

	/// <summary>
	/// A coin pack ("coins" followed by the amount) adds its coins; any other item is unlocked the way a
	/// coin purchase unlocks it.
	/// </summary>
	void onPurchased( PurchasableItem item )
	{
		DataSave ds = Utility.getDataSave();
		string _name = localNameOf( item.Id );
		int coins;
		bool purchaseSuccessful = false;

		if( _name.StartsWith( "coins" ) && int.TryParse( _name.Substring( 5 ), out coins ) )
		{
			ds.incAndSaveCoins( coins );
			ds.updateTextOnStore();
			purchaseSuccessful = true;
		}
		else
		{
			string code = "U_" + _name;
			if( PlayerPrefs.HasKey( code ) )
			{
				purchaseSuccessful = true;
				if( _name == C_UNLOCKS.CCC_COIN_M10X )
				{
					ds.changeCoinMulIncFor( 10 );
				}
				else if( _name == C_UNLOCKS.CCC_COIN_M5X )
				{
					ds.changeCoinMulIncFor( 5 );
				}
				else if( _name == C_UNLOCKS.CCC_SPRINT )
				{
					ds.changeSpeedIncFor( 20 );
				}
				else if( _name == C_UNLOCKS.CCC_SLOWMO )
				{
					ds.changeSlowMoIncFor( 20 );
				}
				ds.setUnlockstatusToTrue( code );
			}
		}

		if( purchaseSuccessful )
		{
			ds.showStoreNoToggleMsgBox( "Purchase successful." );
		}
		else
		{
			ds.showStoreNoToggleMsgBox( "Purchase Unsuccessful." );
		}
	}

	/// <summary>
	/// A run frozen for a direct coin purchase (moreCoinMsg.MoreCoins_YES) ends as if the player had
	/// said no.
	/// </summary>
	void onPurchaseFailed( PurchasableItem item )
	{
		Debug.Log( "purchase failed: " + item.Id );
		DataSave ds = Utility.getDataSave();
		ds.showStoreNoToggleMsgBox( "Purchase Unsuccessful." );
		if( ds.isWaitingForCoins_DIRECT() )
		{
			ds.setWaitingForCoinsToResumeGame( false );
			ds.setDirectWaitingCoinsToResumeGame( false );
			Time.timeScale = 1;
			Utility.getGame().gameOver();
		}
	}

	//restored items arrive through onPurchased before this
	void onTransactionsRestored( bool success )
	{
		Debug.Log( "restore done: " + success );
	}
}
