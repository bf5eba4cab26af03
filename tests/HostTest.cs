using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the host does, on a data folder of its own.</summary>
public abstract class HostTest : IDisposable
{
	protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "swtest-" + Guid.NewGuid().ToString("N"));
	protected HostSession host;

	protected HostTest()
	{
		UnityEngine.Random.seed = 7;
		host = new HostSession(dataDir);
	}

	/// <summary>A second start on the same data folder, as the phone would after closing the game.</summary>
	protected void Restart()
	{
		host = new HostSession(dataDir);
	}

	protected string Run(params string[] commands)
	{
		string output = "";
		foreach (string c in commands) {
			output += host.Run(c);
		}
		return output;
	}

	/// <summary>From the menu: the coins for unlimited ammo earned, the setting bought in the store and turned on.</summary>
	protected void BuyAndSetUnlimitedAmmo()
	{
		Utility.getDataSave().incAndSaveCoins(Constants.C_UNLOCKS.UNLOCK_TO_COST[Constants.C_SETTINGS.UNLIMITED_AMMO]);
		Run("tap store", "wait 1", "tap " + Constants.C_SETTINGS.UNLIMITED_AMMO, "wait 1", "tap ok", "key escape", "wait 1");
		Run("tap settings", "wait 1", "tap " + Constants.C_SETTINGS.UNLIMITED_AMMO, "key escape", "wait 1");
	}

	protected static T Find<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		try { Directory.Delete(dataDir, true); } catch (IOException) { }
	}
}
