// Stand-in for Sound Manager Pro (AntiLunchBox): the static SFX calls the game makes. No sound: each call is
// recorded in History, and PlaySFX hands out AudioSources on a kept "SoundManager" object, reused when free.
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	/// <summary>What was asked, one line a call: "play NAME[ loop]", "stop NAME", "mute", "cap N".</summary>
	public static readonly List<string> History = new List<string>();
	public static bool muted;
	public static int sfxCap;

	static GameObject s_root;
	// The sources handed out, and the real time until which each one-shot is still sounding.
	static readonly List<AudioSource> s_sources = new List<AudioSource>();
	static readonly Dictionary<AudioSource, float> s_busyUntil = new Dictionary<AudioSource, float>();

	static SoundManager()
	{
		EngineLoop.Resetting += () => {
			History.Clear();
			muted = false;
			sfxCap = 0;
			s_root = null;
			s_sources.Clear();
			s_busyUntil.Clear();
		};
	}

	public static AudioSource PlaySFX(string clipName, bool looping = false, float delay = 0f, float volume = float.MaxValue)
	{
		AudioSource source = FreeSource();
		source.gameObject.name = "SFX-" + clipName;
		source.loop = looping;
		source.volume = volume == float.MaxValue ? 1f : volume;
		Play(source, Load(clipName), delay);
		History.Add("play " + clipName + (looping ? " loop" : ""));
		return source;
	}

	public static AudioSource PlaySFX(AudioSource aS, AudioClip clip)
	{
		Play(aS, clip, 0f);
		History.Add("play " + (clip ? clip.name : "null"));
		return aS;
	}

	public static AudioClip Load(string clipname)
	{
		return Resources.Load<AudioClip>(clipname);
	}

	public static void StopSFXObject(AudioSource aS)
	{
		if (!aS) return;
		aS.Stop();
		s_busyUntil.Remove(aS);
		History.Add("stop " + (aS.clip ? aS.clip.name : aS.name));
	}

	public static void SetSFXCap(int cap)
	{
		sfxCap = cap;
		History.Add("cap " + cap);
	}

	public static void Mute()
	{
		muted = true;
		History.Add("mute");
	}

	static void Play(AudioSource source, AudioClip clip, float delay)
	{
		source.clip = clip;
		source.mute = muted;
		source.Play();
		// A clip is blank (no length): a one-shot is over after its delay; a loop sounds until stopped.
		s_busyUntil[source] = source.loop ? float.MaxValue : Time.realtimeSinceStartup + delay;
	}

	static AudioSource FreeSource()
	{
		if (!s_root)
		{
			s_root = new GameObject("SoundManager");
			DontDestroyOnLoad(s_root);
			s_sources.Clear();
			s_busyUntil.Clear();
		}
		foreach (AudioSource s in s_sources)
		{
			float until;
			if (s && (!s_busyUntil.TryGetValue(s, out until) || until <= Time.realtimeSinceStartup))
			{
				s_busyUntil.Remove(s);
				return s;
			}
		}
		GameObject g = new GameObject("SFX");
		g.transform.parent = s_root.transform;
		AudioSource made = g.AddComponent<AudioSource>();
		s_sources.Add(made);
		return made;
	}
}
