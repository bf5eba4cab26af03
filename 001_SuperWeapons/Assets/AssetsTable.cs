// The game's Assets table: what Resources.Load and the pooleffects pool give, in plain working form
// (the editor's prefab files are not here). One short entry per prefab a job needs to carry something:
// name, tag, layer, collider, scripts, children, button targets. Anything not listed is a blank
// placeholder (Resources makes it).
//
// Adding entries: write another partial file of AssetsTable with a static field whose initializer
// registers them, e.g.
//     static readonly bool gameplayEntries = Register(() => {
//         Add(Constants.C_Paths.X, () => { GameObject g = Prefab(Constants.C_Paths.X); ...; return g; });
//     });
// Every such initializer runs once, before the first Load.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class AssetsTable
{
	// Keys of the prefabs that the Menu scene's dataLoader holds in its fields (not Resources paths).
	public const string DATA_SAVE = "dataLoader/DataSave";
	public const string CONSTANTS = "dataLoader/Constants";
	public const string SOUND_SYSTEM = "dataLoader/SoundSystem";
	public const string REVMOB_ADS = "dataLoader/revmobads";
	public const string SOCIAL_MANAGER = "dataLoader/SocialManager";
	public const string CHALLENGE_MODE_DATA = "dataLoader/ChallangeModeData";
	public const string POOL_EFFECTS = "dataLoader/pooleffects";
	public const string FB_MANAGER = "dataLoader/FBManager";
	// The pooleffects pool's prefabs are entries under this prefix plus the prefab name.
	public const string POOL_PREFIX = "pooleffects/";

	static Dictionary<string, Func<UnityEngine.Object>> entries;

	// An explicit static constructor: every file's registering field initializer runs before the first use.
	static AssetsTable()
	{
	}

	/// <summary>Resources.Provider: the asset for the path, or null for a blank placeholder.</summary>
	public static UnityEngine.Object Load(string path)
	{
		Func<UnityEngine.Object> make;
		if (path != null && Entries.TryGetValue(path, out make)) {
			return make();
		}
		return null;
	}

	static Dictionary<string, Func<UnityEngine.Object>> Entries {
		get {
			if (entries == null) {
				entries = new Dictionary<string, Func<UnityEngine.Object>>();
			}
			return entries;
		}
	}

	/// <summary>Runs a file's registrations (used from a static field initializer).</summary>
	static bool Register(Action registrations)
	{
		registrations();
		return true;
	}

	static void Add(string path, Func<UnityEngine.Object> make)
	{
		Entries.Add(path, make);
	}

	static void AddPool(string prefabName, Func<UnityEngine.Object> make)
	{
		Entries.Add(POOL_PREFIX + prefabName, make);
	}

	/// <summary>A prefab asset named after the last part of the path.</summary>
	static GameObject Prefab(string path, bool blank = false)
	{
		return GameObject.NewAsset(LastPart(path), blank);
	}

	static string LastPart(string path)
	{
		int slash = path.LastIndexOf('/');
		return slash < 0 ? path : path.Substring(slash + 1);
	}

	/// <summary>A child object of an asset (or of a scene object).</summary>
	static GameObject Child(GameObject parent, string name, bool blank = false)
	{
		GameObject g = GameObject.NewAsset(name, blank);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>A UI child: a child object with a RectTransform.</summary>
	static GameObject UiChild(GameObject parent, string name)
	{
		GameObject g = Child(parent, name);
		RectOf(g);
		return g;
	}

	static Text AddText(GameObject g, string text)
	{
		Text t = g.AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>A box collider of the given size, so EasyTouch can pick the object.</summary>
	static BoxCollider2D AddBox(GameObject g, float width, float height)
	{
		BoxCollider2D box = g.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		return box;
	}
}
