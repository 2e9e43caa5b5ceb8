// Stand-in for the Unity player: builds the scene, runs frames, and takes the user's actions one a
// line from standard input (or --script FILE): click PATH, press PATH, drag PATH TARGET, type PATH TEXT,
// key KEYCODE, wait SECONDS, dump [PATH], quit. PATH is names from a scene root joined by '/'; a PATH with
// spaces before TEXT is written in double quotes. `dump OnGUI` prints what the last frame's OnGUI showed;
// `click OnGUI/TEXT` clicks its button or tab TEXT. The web gate's URL is the --webgate setting, the
// scene's SDKEnter.sdkType the --sdk-type setting (an SDKType name or value, default mr默认).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Program
{
	const float FrameSeconds = 0.02f;

	public static int Main(string[] args)
	{
		string webGate = "http://127.0.0.1:8081/";
		SDKType sdkType = SDKType.mr默认;
		TextReader input = System.Console.In;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--webgate": webGate = args[i + 1]; break;
				case "--sdk-type": sdkType = (SDKType)Enum.Parse(typeof(SDKType), args[i + 1]); break;
				case "--script": input = new StreamReader(args[i + 1]); break;
				case "--data": Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA", args[i + 1]); break;
				default: System.Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		System.Console.OutputEncoding = new UTF8Encoding(false);
		Scene.Build(sdkType, webGate);
		// The first frame runs AppEnter's AppInit, which makes the AppContext that holds the gate's URL.
		EngineHost.Frame(FrameSeconds);
		AppContext.me.WebGate = webGate;

		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = input.ReadLine()) != null) lines.Add(line);
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();

		Stopwatch clock = Stopwatch.StartNew();
		double last = 0, waitUntil = 0;
		while (!EngineHost.QuitRequested)
		{
			double now = clock.Elapsed.TotalSeconds;
			if (now >= waitUntil)
			{
				string line;
				if (lines.TryTake(out line))
				{
					if (!Execute(line.Trim(), ref waitUntil, now)) break;
				}
				else if (lines.IsCompleted) break;
			}
			Thread.Sleep(10);
			now = clock.Elapsed.TotalSeconds;
			EngineHost.Frame((float)(now - last));
			last = now;
		}
		if (EngineHost.QuitRequested) System.Console.WriteLine("application quit");
		System.Console.Out.Flush();
		return 0;
	}

	/// <summary>Runs one command; false on quit.</summary>
	static bool Execute(string line, ref double waitUntil, double now)
	{
		if (line.Length == 0 || line.StartsWith("#")) return true;
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
		switch (verb)
		{
			case "quit":
				return false;
			case "wait":
				waitUntil = now + double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture);
				return true;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
				return true;
			case "dump":
				Dump(rest);
				return true;
			case "drag":
				// Press on PATH, move it over TARGET and let go; as it is let go, the physics tells
				// TARGET that the colliders under PATH left it (OnTriggerExit).
				int cut = rest.LastIndexOf(' ');
				GameObject dragged = cut < 0 ? null : Find(rest.Substring(0, cut), true);
				GameObject onto = cut < 0 ? null : Find(rest.Substring(cut + 1), true);
				if (dragged == null || onto == null || !UICamera.Drag(dragged, Vector2.zero, onto))
				{
					System.Console.WriteLine("not draggable " + rest);
					return true;
				}
				foreach (Collider c in dragged.GetComponentsInChildren<Collider>()) onto.SendMessage("OnTriggerExit", c);
				return true;
			case "click":
			case "press":
			case "type":
				string path = rest, text = string.Empty;
				if (verb == "type")
				{
					int end = rest.StartsWith("\"") ? rest.IndexOf('"', 1) + 1 : rest.IndexOf(' ');
					if (end <= 0) end = rest.Length;
					path = rest.Substring(0, end).Trim('"');
					text = rest.Substring(end).TrimStart();
				}
				if (verb == "click" && path.StartsWith("OnGUI/"))
				{
					if (!EngineHost.GuiClick(path.Substring(6))) System.Console.WriteLine("not touchable " + path);
					return true;
				}
				GameObject go = Find(path, true);
				// Below a placeholder the field typed into is there.
				if (go != null && verb == "type") go.GetComponent<UIInput>();
				bool done = go != null && (verb == "click" ? UICamera.Click(go)
					: verb == "press" ? UICamera.Press(go, true) && UICamera.Press(go, false)
					: UICamera.Type(go, text));
				if (!done) System.Console.WriteLine((go == null ? "no object " : "not touchable ") + path);
				return true;
			default:
				System.Console.WriteLine("unknown command " + verb);
				return true;
		}
	}

	/// <summary>The active object at PATH, or null. A user acting on a screen (create) finds every
	/// child its blank art has: a missing one below a view is made blank.</summary>
	static GameObject Find(string path, bool create)
	{
		string[] parts = path.Split('/');
		foreach (GameObject root in new List<GameObject>(EngineHost.Roots))
		{
			if (root.name != parts[0] || !root.activeInHierarchy) continue;
			Transform t = root.transform;
			for (int i = 1; i < parts.Length && t != null; i++)
			{
				Transform next = null;
				// A view named by its folder (ZY/Mid_BattleReadyUI) takes as many parts as its name has.
				foreach (Transform child in t)
				{
					int n = child.name.Split('/').Length;
					if (i + n <= parts.Length && child.name == string.Join("/", parts, i, n)) { next = child; i += n - 1; break; }
				}
				if (next == null && create && InView(t))
				{
					t = t.FindChild(string.Join("/", parts, i, parts.Length - i));
					break;
				}
				t = next;
			}
			if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
		}
		return null;
	}

	static bool InView(Transform t)
	{
		for (; t != null; t = t.parent)
			if (t.gameObject.GetComponents<BaseView>().Length > 0) return true;
		return false;
	}

	/// <summary>Prints the active tree under PATH (all roots when empty) with each label's text,
	/// input's value and sprite's name.</summary>
	static void Dump(string path)
	{
		if (path == "OnGUI")
		{
			System.Console.WriteLine("OnGUI");
			foreach (string control in EngineHost.GuiShown) System.Console.WriteLine("  " + control);
		}
		else if (path.Length == 0)
		{
			foreach (GameObject root in EngineHost.Roots)
				if (root.activeInHierarchy) Dump(root.transform, 0);
		}
		else
		{
			GameObject go = Find(path, false);
			if (go == null) System.Console.WriteLine("no object " + path);
			else Dump(go.transform, 0);
		}
		System.Console.WriteLine("--");
		System.Console.Out.Flush();
	}

	static void Dump(Transform t, int depth)
	{
		StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(t.name);
		foreach (UILabel label in t.gameObject.GetComponents<UILabel>()) line.Append(" label=\"").Append(label.text).Append('"');
		foreach (UIInput field in t.gameObject.GetComponents<UIInput>()) line.Append(" input=\"").Append(field.value).Append('"');
		foreach (UISprite sprite in t.gameObject.GetComponents<UISprite>()) line.Append(" sprite=\"").Append(sprite.spriteName).Append('"');
		System.Console.WriteLine(line);
		foreach (Transform child in t)
			if (child.gameObject.activeSelf) Dump(child, depth + 1);
	}
}
