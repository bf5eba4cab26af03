// The start: one run of the game as the phone would run it. It sets up the engine stand-in (data folder,
// Assets table, scene building), loads the first scene, steps frames at a fixed step and carries out the
// typed commands of GUIDE.md, returning what each printed. Used by Program.Main and by the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class HostSession
{
	/// <summary>Seconds of real time per frame.</summary>
	public const float FrameTime = 1f / 30f;

	/// <summary>What the start printed (the first scene load).</summary>
	public readonly string StartOutput;

	/// <summary>True once the game asked to quit (Application.Quit) or the quit command ran.</summary>
	public bool Quit { get; private set; }

	public string DataFolder { get; private set; }

	/// <summary>A fresh start: clears the engine's state, points the saved data at dataDir (created if
	/// missing) and loads the first scene, the splash.</summary>
	public HostSession(string dataDir)
	{
		DataFolder = Path.GetFullPath(dataDir);
		Directory.CreateDirectory(DataFolder);
		StartOutput = Capture(() => {
			EngineLoop.Reset();
			ClearGameStatics();
			PlayerPrefs.DataFolder = DataFolder;
			Resources.Provider = AssetsTable.Load;
			Application.SceneBuilder = SceneBuilder.Build;
			Application.LoadLevel(SceneBuilder.SPLASH);
			Frames(1);
		});
	}

	/// <summary>Runs one command line and returns what it printed.</summary>
	public string Run(string commandLine)
	{
		return Capture(() => Execute(commandLine));
	}

	#region frames
	/// <summary>Runs n frames of FrameTime each. A script error is printed, and the next frame goes on.</summary>
	public void Frames(int n)
	{
		for (int i = 0; i < n && !Quit; i++) {
			try {
				EngineLoop.Step(FrameTime);
			} catch (Exception e) {
				PrintError(e);
			}
			if (Application.quitRequested) {
				Console.WriteLine("quit");
				Quit = true;
			}
		}
	}

	/// <summary>Runs the given seconds of frames (real time: a paused game still gets its frames).</summary>
	public void Wait(float seconds)
	{
		Frames(Math.Max(1, (int)Math.Round(seconds / FrameTime)));
	}
	#endregion

	#region commands
	void Execute(string commandLine)
	{
		string[] words = commandLine.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return;
		}
		if (Quit) {
			Console.WriteLine("the game has quit");
			return;
		}
		try {
			switch (words[0]) {
			case "wait":
				Wait(Number(words, 1));
				break;
			case "tap":
				if (words.Length == 3 && IsNumber(words[1]) && IsNumber(words[2])) {
					Touch(new Vector2(Number(words, 1), Number(words, 2)), 0f);
				} else {
					Tap(string.Join(" ", words.Skip(1)));
				}
				break;
			case "swipe":
				Swipe(Word(words, 1), words.Length > 2 ? Number(words, 2) : 300f);
				break;
			case "hold":
				Touch(new Vector2(Number(words, 1), Number(words, 2)), Number(words, 3));
				break;
			case "key":
				if (Word(words, 1) != "escape") {
					throw new ArgumentException("only 'key escape' is known");
				}
				Input.PressKey(KeyCode.Escape);
				Frames(1);
				break;
			case "look":
				Console.Write(Look(words.Length > 1 ? string.Join(" ", words.Skip(1)) : null));
				break;
			case "prefs":
				Console.Write(Prefs());
				break;
			case "quit":
				Console.WriteLine("quit");
				Quit = true;
				break;
			default:
				Console.WriteLine("unknown command: " + words[0] + " (wait S, tap NAME, tap X Y, swipe up|down|left|right [LENGTH], hold X Y S, key escape, look [NAME], prefs, quit)");
				break;
			}
		} catch (ArgumentException e) {
			Console.WriteLine("bad command: " + e.Message);
		}
	}

	/// <summary>tap NAME: a Button is clicked, a Toggle flipped, anything else touched at its place on
	/// the screen (the place of its own collider, or else of the first collider below it).</summary>
	public void Tap(string name)
	{
		GameObject obj = FindActive(name);
		if (obj == null) {
			Console.WriteLine("no active object called " + name);
			return;
		}
		Button button = Existing<Button>(obj);
		Toggle toggle = Existing<Toggle>(obj);
		if (button != null && button.enabled) {
			if (!button.interactable) {
				Console.WriteLine(obj.name + " is not interactable");
				return;
			}
			Console.WriteLine("click " + obj.name);
			button.onClick.Invoke();
			Frames(1);
		} else if (toggle != null && toggle.enabled) {
			if (!toggle.interactable) {
				Console.WriteLine(obj.name + " is not interactable");
				return;
			}
			toggle.isOn = !toggle.isOn;
			Console.WriteLine(obj.name + " " + (toggle.isOn ? "on" : "off"));
			Frames(1);
		} else {
			Touch(ScreenPointOf(obj), 0f);
		}
	}

	/// <summary>A finger down at pos, held for the given seconds (at least one frame), then lifted.</summary>
	public void Touch(Vector2 pos, float holdSeconds)
	{
		Console.WriteLine("touch " + (int)pos.x + " " + (int)pos.y);
		Input.BeginTouch(pos);
		Frames(Math.Max(1, (int)Math.Round(holdSeconds / FrameTime)));
		Input.EndTouch();
		Frames(1);
	}

	/// <summary>A swipe from the middle of the screen: the finger moves LENGTH pixels over 6 frames.</summary>
	public void Swipe(string direction, float length)
	{
		Vector2 dir;
		switch (direction) {
		case "up": dir = new Vector2(0, 1); break;
		case "down": dir = new Vector2(0, -1); break;
		case "left": dir = new Vector2(-1, 0); break;
		case "right": dir = new Vector2(1, 0); break;
		default: throw new ArgumentException("swipe up|down|left|right [LENGTH]");
		}
		Vector2 start = new Vector2(Screen.width / 2, Screen.height / 2);
		Console.WriteLine("swipe " + direction + " " + length);
		Input.BeginTouch(start);
		Frames(1);
		const int steps = 6;
		for (int i = 1; i <= steps; i++) {
			Input.MoveTouch(start + dir * (length * i / steps));
			Frames(1);
		}
		Input.EndTouch();
		Frames(1);
	}
	#endregion

	#region looking
	/// <summary>The active object called name: exact name first, then the name a copy gets
	/// ("name(Clone)").</summary>
	public GameObject FindActive(string name)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null) {
			obj = GameObject.Find(name + "(Clone)");
		}
		return obj;
	}

	Vector2 ScreenPointOf(GameObject obj)
	{
		GameObject target = obj;
		if (Existing<Collider2D>(obj) == null) {
			Collider2D below = obj.GetComponentsInChildren<Collider2D>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy);
			if (below != null) {
				target = below.gameObject;
			}
		}
		Camera cam = Camera.main;
		Vector3 p = target.transform.position;
		if (cam == null) {
			return new Vector2(p.x, p.y);
		}
		Vector3 s = cam.WorldToScreenPoint(p);
		return new Vector2(s.x, s.y);
	}

	/// <summary>look: every active object of the scene (name, tag, position, text shown); look NAME: that
	/// object and its children.</summary>
	public string Look(string name = null)
	{
		StringBuilder sb = new StringBuilder();
		if (name != null) {
			GameObject obj = FindActive(name);
			if (obj == null) {
				return "no active object called " + name + "\n";
			}
			Describe(obj.transform, 0, sb);
			return sb.ToString();
		}
		sb.Append("scene ").Append(Application.loadedLevelName).Append('\n');
		foreach (GameObject root in SceneRoots()) {
			if (root.activeSelf) {
				Describe(root.transform, 1, sb);
			}
		}
		return sb.ToString();
	}

	void Describe(Transform t, int depth, StringBuilder sb)
	{
		GameObject g = t.gameObject;
		sb.Append(' ', depth * 2).Append(g.name);
		if (!string.IsNullOrEmpty(g.tag) && g.tag != "Untagged") {
			sb.Append(" [").Append(g.tag).Append(']');
		}
		Vector3 p = t.position;
		sb.Append(" (").Append(F(p.x)).Append(", ").Append(F(p.y)).Append(')');
		string text = TextShown(g);
		if (text != null) {
			sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
		}
		Button button = Existing<Button>(g);
		if (button != null) {
			sb.Append(button.interactable ? " button" : " button (not interactable)");
		}
		Toggle toggle = Existing<Toggle>(g);
		if (toggle != null) {
			sb.Append(toggle.isOn ? " toggle on" : " toggle off");
			if (!toggle.interactable) {
				sb.Append(" (not interactable)");
			}
		}
		sb.Append('\n');
		for (int i = 0; i < t.childCount; i++) {
			Transform c = t.GetChild(i);
			if (c.gameObject.activeSelf) {
				Describe(c, depth + 1, sb);
			}
		}
	}

	static string TextShown(GameObject g)
	{
		Text text = Existing<Text>(g);
		if (text != null && text.enabled && text.text != null) {
			return text.text;
		}
		tk2dTextMesh mesh = Existing<tk2dTextMesh>(g);
		if (mesh != null && mesh.text != null) {
			return mesh.text;
		}
		return null;
	}

	/// <summary>The root objects of the scene (the kept ones included), in the order they were made.</summary>
	static IEnumerable<GameObject> SceneRoots()
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>()
			.Where(t => t.parent == null)
			.Select(t => t.gameObject);
	}

	/// <summary>prefs: the saved data, sorted by key, and the gold balance.</summary>
	public string Prefs()
	{
		StringBuilder sb = new StringBuilder();
		foreach (KeyValuePair<string, object> kv in PlayerPrefs.Entries()) {
			sb.Append(kv.Key).Append(" = ").Append(Convert.ToString(kv.Value, CultureInfo.InvariantCulture)).Append('\n');
		}
		sb.Append("gold balance = ").Append(Unibiller.GetCurrencyBalance("gold").ToString(CultureInfo.InvariantCulture)).Append('\n');
		return sb.ToString();
	}
	#endregion

	#region helpers
	/// <summary>The object's component of type T if it has one (a blank object would make one on
	/// GetComponent).</summary>
	static T Existing<T>(GameObject g) where T : Component
	{
		return g.GetComponents<T>().FirstOrDefault();
	}

	static string F(float v)
	{
		return v.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static string Word(string[] words, int i)
	{
		if (i >= words.Length) {
			throw new ArgumentException(words[0] + ": missing argument");
		}
		return words[i];
	}

	static bool IsNumber(string s)
	{
		float f;
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	static float Number(string[] words, int i)
	{
		float f;
		if (!float.TryParse(Word(words, i), NumberStyles.Float, CultureInfo.InvariantCulture, out f)) {
			throw new ArgumentException(words[0] + ": '" + words[i] + "' is not a number");
		}
		return f;
	}

	static void PrintError(Exception e)
	{
		Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
		string where = (inner.StackTrace ?? string.Empty).Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? string.Empty;
		Console.WriteLine("error: " + inner.GetType().Name + ": " + inner.Message + (where.Length > 0 ? " (" + where + ")" : string.Empty));
	}

	/// <summary>Runs the action with the console captured; what it printed is returned.</summary>
	static string Capture(Action action)
	{
		TextWriter old = Console.Out;
		StringWriter sw = new StringWriter();
		Console.SetOut(sw);
		try {
			action();
		} catch (Exception e) {
			PrintError(e);
		} finally {
			Console.SetOut(old);
		}
		return sw.ToString();
	}

	/// <summary>A fresh start in the same process: the game's static references to objects of an earlier
	/// run (singletons such as Utility.Instance, cached lookups) are cleared, as a new process would
	/// have them.</summary>
	static void ClearGameStatics()
	{
		foreach (Type type in typeof(dataLoader).Assembly.GetTypes()) {
			if (type.IsGenericTypeDefinition) {
				continue;
			}
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (!f.IsInitOnly && !f.IsLiteral && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)) {
					f.SetValue(null, null);
				}
			}
		}
	}
	#endregion
}
