// Stand-in for NGUI's UIPanel, SpringPanel, UIDraggablePanel, UICenterOnChild, UIDragCamera and UIDraggableCamera.
using System.Linq;
using UnityEngine;

/// <summary>A panel: its alpha, and the clipped area (centre x, y and size z, w in the panel's space).</summary>
public class UIPanel : MonoBehaviour
{
	float mAlpha = 1f;

	public Vector4 clipRange;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

/// <summary>
/// Springs a panel to a local position over game time; the clip range moves the other way, so the
/// clipped area stays where it was on screen. onFinished is called once the panel is there.
/// </summary>
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	Vector3 mTarget;
	float mStrength;
	float mThreshold;

	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.mTarget = pos;
		sp.mStrength = strength;
		sp.onFinished = null;
		sp.mThreshold = 0f;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		if (mThreshold == 0f) mThreshold = System.Math.Max((mTarget - before).magnitude * 0.005f, 0.00001f);
		// NGUI's spring: a lerp of strength/1000 for each millisecond of the frame.
		float ms = (float)System.Math.Round(System.Math.Min(Time.deltaTime, 1f) * 1000f);
		Vector3 after = Vector3.Lerp(before, mTarget, 1f - Mathf.Pow(1f - 0.001f * mStrength, ms));
		bool done = (after - mTarget).magnitude <= mThreshold;
		if (done) after = mTarget;
		transform.localPosition = after;
		UIPanel panel = gameObject.GetComponents<UIPanel>().FirstOrDefault();
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= after.x - before.x;
			cr.y -= after.y - before.y;
			panel.clipRange = cr;
		}
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}

/// <summary>A scrollable panel (dragging itself is the studio's NBDraggablePanel). ResetPosition
/// scrolls back so the top left of its content is at the top left of the clipped area.</summary>
public class UIDraggablePanel : MonoBehaviour
{
	public void ResetPosition()
	{
		UIPanel panel = gameObject.GetComponents<UIPanel>().FirstOrDefault();
		if (panel == null) return;
		SpringPanel sp = gameObject.GetComponents<SpringPanel>().FirstOrDefault();
		if (sp != null) sp.enabled = false;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		if (b.size.x == 0f || b.size.y == 0f) return;
		Vector4 cr = panel.clipRange;
		float x = b.center.x - b.size.x * 0.5f + cr.z * 0.5f;
		float y = b.center.y + b.size.y * 0.5f - cr.w * 0.5f;
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(pos.x + cr.x - x, pos.y + cr.y - y, pos.z);
		cr.x = x;
		cr.y = y;
		panel.clipRange = cr;
	}
}

/// <summary>Centres the draggable panel above it on the child nearest the middle of its clipped
/// area when enabled; centeredObject is that child, onFinished is called when the spring stops.</summary>
public class UICenterOnChild : MonoBehaviour
{
	GameObject mCenteredObject;

	public SpringPanel.OnFinished onFinished;

	public GameObject centeredObject { get { return mCenteredObject; } }

	void OnEnable() { Recenter(); }

	void Recenter()
	{
		UIDraggablePanel drag = null;
		for (Transform t = transform.parent; t != null && drag == null; t = t.parent)
			drag = t.gameObject.GetComponents<UIDraggablePanel>().FirstOrDefault();
		UIPanel panel = drag == null ? null : drag.gameObject.GetComponents<UIPanel>().FirstOrDefault();
		if (panel == null) return;
		Transform dt = panel.transform;
		Vector4 clip = panel.clipRange;
		Vector3 center = dt.TransformPoint(new Vector3(clip.x, clip.y, 0f));
		Transform closest = null;
		float min = float.MaxValue;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			float d = (child.position - center).magnitude;
			if (d < min)
			{
				min = d;
				closest = child;
			}
		}
		if (closest == null)
		{
			mCenteredObject = null;
			return;
		}
		mCenteredObject = closest.gameObject;
		Vector3 offset = dt.InverseTransformPoint(closest.position) - dt.InverseTransformPoint(center);
		Vector3 pos = dt.localPosition;
		SpringPanel.Begin(panel.gameObject, new Vector3(pos.x - offset.x, pos.y - offset.y, pos.z), 8f).onFinished = onFinished;
	}
}

/// <summary>A camera moved by dragging (UIDragCamera sends it the drags).</summary>
public class UIDraggableCamera : MonoBehaviour
{
	internal void Drag(Vector2 delta)
	{
		if (!enabled) return;
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(pos.x - delta.x, pos.y - delta.y, pos.z);
	}
}

/// <summary>Put on a background: dragging it drags draggableCamera.</summary>
public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;

	void OnDrag(Vector2 delta)
	{
		if (enabled && draggableCamera != null) draggableCamera.Drag(delta);
	}
}
