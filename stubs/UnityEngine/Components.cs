// Stand-ins for the engine's built-in components and assets. Nothing is drawn or heard: an
// animation or particle effect is over as soon as it is played, a sound plays silently.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Component stubs.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public sealed class Camera : Behaviour
	{
		public int cullingMask = -1;
		/// <summary>
		/// Always the whole screen, unlike Unity, where the rectangle follows the camera's
		/// viewport.
		/// </summary>
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A plain field shared as given, unlike Unity's renderer.material, which makes a copy for
		/// the renderer on first access.
		/// </summary>
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
	}

	public class Texture : Object { }

	public sealed class Texture2D : Texture
	{
		Color[] pixels = new Color[0];
		/// <summary>
		/// The pixels start as an empty array, unlike a Unity texture, which has one per texel from
		/// the start.
		/// </summary>
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public void Apply() { }
	}

	public sealed class Font : Object { }
	public sealed class Shader : Object { }
	public sealed class AudioClip : Object { }
	public class ScriptableObject : Object { }
	public class TrackedReference { }

	public sealed class AnimationClip : Object
	{
		public float frameRate = 30f;
	}

	public sealed class AnimationState : TrackedReference
	{
		public float speed = 1f;
		public string name = string.Empty;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	/// <summary>Clips have no length here: Play starts and ends at once.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states;
		/// <summary>The clips' names, comma-separated (prefabs.txt `clips=`): a state each.</summary>
		public string clips = string.Empty;
		public WrapMode wrapMode;
		public AnimationClip clip = new AnimationClip();
		public bool isPlaying { get { return false; } }
		public bool Play() { return true; }
		/// <summary>
		/// Reports success for any name, even one not listed in clips, unlike Unity, which returns
		/// false when the animation cannot be played.
		/// </summary>
		public bool Play(string animation) { return true; }
		public void CrossFade(string animation) { }
		public void Stop() { }
		public IEnumerator GetEnumerator()
		{
			if (states == null)
			{
				states = new List<AnimationState>();
				foreach (string n in clips.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) states.Add(new AnimationState { name = n });
			}
			return states.GetEnumerator();
		}
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get { return false; } }
		public bool isPaused { get { return false; } }
		public void Play() { }
		public void Stop() { }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum Space { World = 0, Self = 1 }
	public enum TextAlignment { Left, Center, Right }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	/// <summary>Editor-only drawing: nothing to do here.</summary>
	public sealed class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}

	/// <summary>Immediate-mode GUI: nothing is drawn. During the frame's OnGUI calls each control
	/// records what it shows (EngineHost.GuiShown); a button or tab the host clicked by its text
	/// (EngineHost.GuiClick) is pressed at the next OnGUI call.</summary>
	public class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color contentColor { get; set; }
		public static GUISkin skin { get; set; }
		public static void DragWindow(Rect position) { }

		internal static List<string> drawing = new List<string>(), shown = new List<string>();
		internal static HashSet<string> clickable = new HashSet<string>(), wasClickable = new HashSet<string>();
		internal static string clicked;
		internal static int depth;

		internal static void Show(string line) { drawing.Add(new string(' ', depth * 2) + line); }

		internal static bool Pressed(string text)
		{
			clickable.Add(text);
			if (clicked != text) return false;
			clicked = null;
			return true;
		}

		internal static void EndFrame()
		{
			shown = drawing; drawing = new List<string>();
			wasClickable = clickable; clickable = new HashSet<string>();
			clicked = null;
		}
	}

	public sealed class GUIContent
	{
		public string text, tooltip;
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}

	public sealed class GUILayoutOption { }

	public class GUILayout
	{
		public static bool Button(GUIContent content, params GUILayoutOption[] options)
		{
			GUI.Show("button " + content.text);
			return GUI.Pressed(content.text);
		}
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options)
		{
			GUI.Show("window " + text);
			GUI.depth++;
			try { func(id); }
			finally { GUI.depth--; }
			return screenRect;
		}
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Show("label \"" + text.Replace("\r\n", " ").TrimEnd() + "\""); }
		public static void EndScrollView() { }
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options)
		{
			for (int i = 0; i < texts.Length; i++) if (GUI.Pressed(texts[i])) selected = i;
			string[] line = (string[])texts.Clone();
			if (selected >= 0 && selected < line.Length) line[selected] = "[" + line[selected] + "]";
			GUI.Show("toolbar " + string.Join(" ", line));
			return selected;
		}
	}

	public sealed class GUISkin : ScriptableObject
	{
		public GUIStyle textField = new GUIStyle();
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public sealed class GUIStyleState
	{
		public Color textColor;
	}

	/// <summary>The device's Java side: calls do nothing and return defaults (a Java object field gives an object whose calls do nothing).</summary>
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args) { }
		public void CallStatic(string methodName, params object[] args) { }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
		public FieldType GetStatic<FieldType>(string fieldName) { return typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject() : default(FieldType); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
