using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Banner ads through RevMob. dataLoader makes the "revmobads" object from its prefab and enables this;
/// the first access makes one if none is there. Once "remove ads" is bought no banner shows.
/// </summary>
public class revmobAds : MonoBehaviour {

	private static revmobAds _revmobAds;

	//app ids are set at release time
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() {
		{ "Android", "YOUR_REVMOB_ANDROID_APP_ID" },
		{ "IOS", "YOUR_REVMOB_IOS_APP_ID" }
	};

	private RevMob revmob;
	private RevMobBanner banner;

	public static revmobAds Instance
	{
		get
		{
			if( _revmobAds == null )
			{
				GameObject g = new GameObject( "revmobads" );
				_revmobAds = g.AddComponent<revmobAds>();
			}
			return _revmobAds;
		}
	}

	void Awake()
	{
		_revmobAds = this;
		DontDestroyOnLoad( gameObject );
		revmob = RevMob.Start( REVMOB_APP_IDS, gameObject.name );
		banner = revmob.CreateBanner();
	}

	void OnDestroy()
	{
		if( banner != null )
		{
			banner.Hide();
		}
	}

	public void showBannerAd()
	{
		GameObject ds = GameObject.Find( "DataSave" );
		if( ds && ds.GetComponent<DataSave>().isAdsRemoved() )
		{
			banner.Hide();
			return;
		}
		banner.Show();
	}

	public void hideBannerAd()
	{
		banner.Hide();
	}
}
