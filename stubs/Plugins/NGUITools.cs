// Stand-in for NGUI's static helpers: NGUITools, NGUIMath (widget bounds), NGUIText (word wrap) and NGUIDebug.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class NGUITools
{
	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	/// <summary>Activates go; if all its children are inactive, they are activated too (NGUI's
	/// Unity 3.5 compatibility), down the tree.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		foreach (Transform child in t)
			if (child.gameObject.activeSelf) return;
		foreach (Transform child in t) Activate(child);
	}

	/// <summary>A new empty object under parent, at its origin, on its layer.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(go, parent);
		return go;
	}

	/// <summary>A copy of prefab under parent, at its origin, on its layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (go != null) Attach(go, parent);
		return go;
	}

	static void Attach(GameObject go, GameObject parent)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>Shifts the depth of every widget of the sub-tree, active or not.</summary>
	public static void AdjustDepth(GameObject go, int adjustment)
	{
		if (go == null) return;
		List<UIWidget> widgets = new List<UIWidget>();
		Collect(go.transform, widgets);
		foreach (UIWidget w in widgets) w.depth += adjustment;
	}

	static void Collect<T>(Transform t, List<T> found) where T : Component
	{
		found.AddRange(t.gameObject.GetComponents<T>());
		foreach (Transform child in t) Collect(child, found);
	}

	/// <summary>Gives go a box collider around its widgets (a label becomes clickable).</summary>
	public static void AddWidgetCollider(GameObject go)
	{
		if (go == null) return;
		BoxCollider box = go.GetComponents<BoxCollider>().FirstOrDefault() ?? go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
	}

	/// <summary>The first camera of the scene that draws the layer.</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (GameObject go in EngineHost.AllSceneObjects())
			foreach (Camera cam in go.GetComponents<Camera>())
				if ((cam.cullingMask & mask) != 0) return cam;
		return null;
	}
}

/// <summary>Bounds of the enabled widgets of a sub-tree, a widget being its width x height around its
/// position.</summary>
public static class NGUIMath
{
	/// <summary>In the space of root.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root) { return Calculate(root, root); }

	/// <summary>In world space.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds(Transform root) { return Calculate(root, null); }

	static Bounds Calculate(Transform root, Transform space)
	{
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled) continue;
			float hx = w.width * 0.5f, hy = w.height * 0.5f;
			foreach (Vector3 corner in new[] { new Vector3(-hx, -hy, 0f), new Vector3(hx, hy, 0f), new Vector3(-hx, hy, 0f), new Vector3(hx, -hy, 0f) })
			{
				Vector3 p = w.transform.TransformPoint(corner);
				if (space != null) p = space.InverseTransformPoint(p);
				min = any ? new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z)) : p;
				max = any ? new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z)) : p;
				any = true;
			}
		}
		if (!any) return new Bounds(space != null ? Vector3.zero : root.position, Vector3.zero);
		return new Bounds((min + max) * 0.5f, max - min);
	}
}

/// <summary>Word wrap with the blank art's font: a character is `size` wide (half that for ASCII),
/// a line `size` high; colour tags take no room when encoding is on.</summary>
public static class NGUIText
{
	/// <summary>Wraps text into width x height (and maxLines, 0: any); false if it didn't all fit.</summary>
	public static bool WrapText(string text, Font font, int size, FontStyle style, int width, int height, int maxLines, bool encoding, out string finalText)
	{
		int lines = size > 0 ? height / size : 0;
		if (maxLines > 0 && maxLines < lines) lines = maxLines;
		StringBuilder sb = new StringBuilder();
		int line = 1;
		float x = 0f;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			int tag = encoding ? TagLength(text, i) : 0;
			if (tag > 0)
			{
				sb.Append(text, i, tag);
				i += tag - 1;
				continue;
			}
			float w = c < 128 ? size * 0.5f : size;
			if (c == '\n' || x + w > width)
			{
				if (++line > lines)
				{
					finalText = sb.ToString();
					return false;
				}
				sb.Append('\n');
				x = 0f;
				if (c == '\n') continue;
			}
			sb.Append(c);
			x += w;
		}
		finalText = sb.ToString();
		return true;
	}

	/// <summary>The length of the colour tag ([rrggbb] or [-]) at i, or 0.</summary>
	static int TagLength(string text, int i)
	{
		if (text[i] != '[') return 0;
		if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']') return 3;
		if (i + 7 < text.Length && text[i + 7] == ']')
		{
			for (int j = i + 1; j < i + 7; j++)
				if (!Uri.IsHexDigit(text[j])) return 0;
			return 8;
		}
		return 0;
	}
}

/// <summary>NGUI's on-screen log: here, the console.</summary>
public static class NGUIDebug
{
	public static void Log(string text) { Debug.Log(text); }
}
