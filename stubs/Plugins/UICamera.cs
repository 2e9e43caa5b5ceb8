// Stand-in for NGUI's UICamera: event delivery by SendMessage to the touched object and genericEventHandler, touches named by the host.
using UnityEngine;

/// <summary>
/// NGUI sends each event to the object under the touch and to genericEventHandler. Here the host
/// (the player, a test) names the touched object: it must be active in the hierarchy and, if it has
/// a collider, the collider must be enabled, as NGUI's raycast only hits enabled colliders.
/// </summary>
public class UICamera : MonoBehaviour
{
	/// <summary>The touch being processed: current is the object under it, pressed the one it went
	/// down on (they differ on the release of a drag).</summary>
	public class MouseOrTouch
	{
		public GameObject current;
		public GameObject pressed;
	}

	static GameObject mSel;

	/// <summary>Receives every event as well as the touched object.</summary>
	public static GameObject genericEventHandler;

	/// <summary>The touch whose events are being sent; null outside the host's calls (an OnSelect
	/// caused by the game itself, e.g. UIInput.selected = false).</summary>
	public static MouseOrTouch currentTouch;

	/// <summary>The selected object (an input being typed into, the last object clicked).
	/// Changing it sends OnSelect(false) to the old one and OnSelect(true) to the new one.</summary>
	public static GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			GameObject old = mSel;
			mSel = null;
			if (old != null) Notify(old, "OnSelect", false);
			mSel = value;
			if (mSel != null) Notify(mSel, "OnSelect", true);
		}
	}

	/// <summary>Sends funcName(obj) to go if it is active, and to genericEventHandler.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (!NGUITools.GetActive(go)) return;
		go.SendMessage(funcName, obj);
		if (genericEventHandler != null && genericEventHandler != go) genericEventHandler.SendMessage(funcName, obj);
	}

	/// <summary>Whether a touch can hit go: active, and its collider (if any) enabled.</summary>
	internal static bool IsTouchable(GameObject go)
	{
		if (!NGUITools.GetActive(go)) return false;
		Collider[] colliders = go.GetComponents<Collider>();
		if (colliders.Length == 0) return true;
		foreach (Collider c in colliders)
			if (c.enabled) return true;
		return false;
	}

	/// <summary>Host: a tap on go: OnPress(true), the old selection's OnSelect(false), OnPress(false),
	/// OnSelect(true), OnClick. False if go can't be touched.</summary>
	public static bool Click(GameObject go)
	{
		if (!IsTouchable(go)) return false;
		Begin(go);
		PressDown(go);
		Release(go);
		if (mSel != go)
		{
			mSel = go;
			Notify(go, "OnSelect", true);
		}
		Notify(go, "OnClick", null);
		currentTouch = null;
		return true;
	}

	/// <summary>Host: the finger goes down on go (OnPress(true), clearing the old selection) or
	/// comes up from it (OnPress(false), no click). False if go can't be touched.</summary>
	public static bool Press(GameObject go, bool pressed)
	{
		if (pressed ? !IsTouchable(go) : !NGUITools.GetActive(go)) return false;
		Begin(go);
		if (pressed) PressDown(go);
		else Release(go);
		currentTouch = null;
		return true;
	}

	/// <summary>Host: press on go, drag it by delta (OnDrag), release over dropTarget: OnPress(false)
	/// to go, then OnDrop(go) to dropTarget if it is another touchable object. No click.</summary>
	public static bool Drag(GameObject go, Vector2 delta, GameObject dropTarget)
	{
		if (!IsTouchable(go)) return false;
		Begin(go);
		PressDown(go);
		Notify(go, "OnDrag", delta);
		bool drop = dropTarget != null && dropTarget != go && IsTouchable(dropTarget);
		currentTouch.current = drop ? dropTarget : go;
		Release(go);
		if (drop) Notify(dropTarget, "OnDrop", go);
		currentTouch = null;
		return true;
	}

	/// <summary>Host: taps the UIInput on go, types text into it and presses Enter: its onSubmit
	/// delegates run, OnSubmit(text) is sent, and the input loses the selection. False if go has no
	/// UIInput or can't be touched.</summary>
	public static bool Type(GameObject go, string text)
	{
		UIInput[] inputs = go == null ? new UIInput[0] : go.GetComponents<UIInput>();
		if (inputs.Length == 0 || !Click(go)) return false;
		UIInput input = inputs[0];
		input.value = text;
		Begin(go);
		input.Submit();
		currentTouch = null;
		return true;
	}

	static void Begin(GameObject go)
	{
		currentTouch = new MouseOrTouch();
		currentTouch.current = go;
	}

	static void PressDown(GameObject go)
	{
		currentTouch.pressed = go;
		Notify(go, "OnPress", true);
		if (mSel != go) selectedObject = null;
	}

	static void Release(GameObject go)
	{
		currentTouch.pressed = go;
		Notify(go, "OnPress", false);
	}
}
