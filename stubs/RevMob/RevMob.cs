// Stand-in for the RevMob ads SDK for Unity (RevMob, RevMobBanner), which the game's revmobAds wrapper drives: a plain
// in-process stand-in, no network and nothing drawn. A banner only keeps whether it is showing, and logs when it is shown
// or hidden; RevMobBanner.showingCount tells tests how many banners are showing now.
using System.Collections.Generic;
using UnityEngine;
using StandIns;

public class RevMob
{
	RevMob()
	{
	}

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName = "RevMobEventListener")
	{
		return new RevMob();
	}

	public RevMobBanner CreateBanner()
	{
		return new RevMobBanner();
	}
}

public class RevMobBanner
{
	static readonly HashSet<RevMobBanner> showing = new HashSet<RevMobBanner>();

	static RevMobBanner()
	{
		ServiceCallbacks.Resetting += () => { showing.Clear(); };
	}

	// Banners showing now; read by tests.
	public static int showingCount { get { return showing.Count; } }

	internal RevMobBanner()
	{
	}

	public void Show()
	{
		if (showing.Add(this))
			Debug.Log("RevMob: banner shown");
	}

	public void Hide()
	{
		if (showing.Remove(this))
			Debug.Log("RevMob: banner hidden");
	}
}
