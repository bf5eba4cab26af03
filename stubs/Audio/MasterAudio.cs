// Stand-in for Master Audio (Dark Tonic), global namespace as the game calls it: the playlist calls. No music:
// each call is recorded in History and the playlists' volume and pause state are kept.
using System.Collections.Generic;
using UnityEngine;

public class MasterAudio : MonoBehaviour
{
	/// <summary>One line a call: "fade VOLUME TIME", "pause".</summary>
	public static readonly List<string> History = new List<string>();
	public static float playlistVolume = 1f;
	public static bool playlistsPaused;

	static MasterAudio()
	{
		EngineLoop.Resetting += () => {
			History.Clear();
			playlistVolume = 1f;
			playlistsPaused = false;
		};
	}

	/// <summary>The fade lands at once (nothing is heard in between).</summary>
	public static void FadeAllPlaylistsToVolume(float targetVolume, float fadeTime)
	{
		playlistVolume = targetVolume;
		History.Add("fade " + targetVolume.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + fadeTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public static void PauseAllPlaylists()
	{
		playlistsPaused = true;
		History.Add("pause");
	}
}
