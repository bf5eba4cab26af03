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
