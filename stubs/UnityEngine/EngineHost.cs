// The host side of the engine stand-in (not a Unity API): the scene's roots and the frame loop
// that the player and the tests run. One Frame: pending Starts, Updates, Invokes, coroutines,
// OnGUI, then the Destroys asked for during the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
		static readonly List<Invocation> invokes = new List<Invocation>();

		class Invocation { public MonoBehaviour target; public string method; public float at; }

		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The scene's root objects, in creation order.</summary>
		public static IList<GameObject> Roots { get { return roots.AsReadOnly(); } }

		/// <summary>Empties the scene and the engine's state (a new run of the player).</summary>
		public static void Reset()
		{
			roots.Clear(); destroys.Clear(); invokes.Clear(); Coroutine.running.Clear();
			Time.Reset(); Input.Reset(); QuitRequested = false;
		}

		/// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
		public static void Frame(float deltaTime)
		{
			Time.Advance(deltaTime);
			List<Component> live = new List<Component>();
			foreach (GameObject go in AllSceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is MonoBehaviour) live.Add(c);
			foreach (Component c in live)
			{
				MonoBehaviour b = (MonoBehaviour)c;
				if (b.destroyed || !b.enabledFlag || !b.awoken || !b.gameObject.activeInHierarchy) continue;
				if (!b.started) { b.started = true; Messages.Send(b, "Start", null); }
			}
			SendToRunning(live, "Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.at > Time.time) continue;
				invokes.Remove(i);
				if (!i.target.destroyed) Messages.Send(i.target, i.method, null);
			}
			Coroutine.StepAll();
			SendToRunning(live, "OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			foreach (KeyValuePair<float, Object> d in destroys.ToArray())
			{
				if (d.Key > Time.time) continue;
				destroys.Remove(d);
				DestroyNow(d.Value);
			}
		}

		/// <summary>Sends MESSAGE to each started, enabled component of an active object that is not destroyed.</summary>
		static void SendToRunning(List<Component> live, string message)
		{
			foreach (Component c in live)
			{
				MonoBehaviour b = (MonoBehaviour)c;
				if (b.destroyed || !b.enabledFlag || !b.started || !b.gameObject.activeInHierarchy) continue;
				Messages.Send(b, message, null);
			}
		}

		/// <summary>What the last frame's OnGUI calls showed, one control a line (window, label, toolbar
		/// with the selected tab in brackets, button).</summary>
		public static IList<string> GuiShown { get { return GUI.shown.AsReadOnly(); } }

		/// <summary>Clicks the button or tab showing TEXT at the next OnGUI call; false if the last frame
		/// showed none.</summary>
		public static bool GuiClick(string text)
		{
			if (!GUI.wasClickable.Contains(text)) return false;
			GUI.clicked = text;
			return true;
		}

		/// <summary>A scene object with blank art, as a placeholder prefab has: children and components
		/// the code looks for are there.</summary>
		public static GameObject Blank(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			go.lenient = true;
			go.transform.parent = parent;
			return go;
		}

		/// <summary>Every object of the scene, depth first from the roots.</summary>
		public static List<GameObject> AllSceneObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray()) Walk(root.transform, all);
			return all;
		}

		static void Walk(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform c in t.children.ToArray()) Walk(c, all);
		}

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); }

		internal static void ScheduleInvoke(MonoBehaviour target, string method, float t)
		{
			invokes.Add(new Invocation { target = target, method = method, at = Time.time + t });
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				Transform parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform);
				roots.Remove(go);
			}
			else if (obj is Transform tr) DestroyNow(tr.gameObject);
			else if (obj is Component comp)
			{
				DestroyComponent(comp);
				comp.gameObject.components.Remove(comp);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c.awoken && c is MonoBehaviour)
			{
				if (c is Behaviour b && b.enabledFlag && c.gameObject.activeInHierarchy) Messages.Send(c, "OnDisable", null);
				Messages.Send(c, "OnDestroy", null);
			}
			c.destroyed = true;
			Coroutine.StopAll(c);
		}

		/// <summary>Awake (once) and OnEnable of a component whose object is active in the scene.</summary>
		internal static void Awaken(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				Messages.Send(c, "Awake", null);
			}
			if (c is Behaviour b && b.enabledFlag && !c.destroyed && c.gameObject.activeInHierarchy)
				Messages.Send(c, "OnEnable", null);
		}

		internal static void ActivityChanged(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed) continue;
				if (active) { if (go.activeInHierarchy) Awaken(c); }
				else
				{
					Coroutine.StopAll(c);
					if (c.awoken && c is Behaviour b && b.enabledFlag) Messages.Send(c, "OnDisable", null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelfFlag) ActivityChanged(child.gameObject, active);
		}
	}
}
