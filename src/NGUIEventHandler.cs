using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives NGUI's events as UICamera.genericEventHandler and hands each to the BaseView that owns
/// the touched object (the nearest one above it; one without that UI_On*, as a slot's
/// BianduiCollider, passes it on to the next, and a view's own root goes to the view it sits in)
/// as UI_On*, and to the BaseHelpers on the way up to the nearest view as Helper_On*, with
/// Targert = the touched object.
/// </summary>
public class NGUIEventHandler : MonoBehaviour
{
	private GameObject selected;

	void Awake()
	{
		UICamera.genericEventHandler = gameObject;
	}

	void OnClick()
	{
		GameObject target = Touched();
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnClick(e), "UI_OnClick", null))
		{
			helper.Helper_OnClick(new NGUIEvent { Targert = target });
		}
	}

	void OnPress(bool pressed)
	{
		// A drag's release goes to the object pressed, not to the one under the finger.
		GameObject target = UICamera.currentTouch != null ? UICamera.currentTouch.pressed : Touched();
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnPress(e), "UI_OnPress", pressed))
		{
			helper.Helper_OnPress(new NGUIEvent { Targert = target, Data = pressed });
		}
	}

	void OnDrag(Vector2 delta)
	{
		Forward(Touched(), (v, e) => v.UI_OnDrag(e), "UI_OnDrag", delta);
	}

	void OnDrop(GameObject dragged)
	{
		GameObject target = Touched();
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnDrop(e), "UI_OnDrop", dragged))
		{
			helper.Helper_OnDrop(new NGUIEvent { Targert = target, Data = dragged });
		}
	}

	void OnSelect(bool isSelected)
	{
		// NGUI names the newly selected object; the one losing the selection is the one selected before.
		GameObject target = isSelected ? UICamera.selectedObject : selected;
		selected = isSelected ? target : null;
		Forward(target, (v, e) => v.UI_onSelect(e), "UI_onSelect", isSelected);
	}

	void OnSubmit()
	{
		Forward(Touched(), (v, e) => v.UI_onSubmit(e), "UI_onSubmit", null);
	}

	private static GameObject Touched()
	{
		return UICamera.currentTouch != null ? UICamera.currentTouch.current : UICamera.selectedObject;
	}

	/// <summary>
	/// Calls the view's hook and returns the helpers met on the way up to it.
	/// </summary>
	private static List<BaseHelper> Forward(GameObject target, Action<BaseView, NGUIEvent> hook, string hookName, object data)
	{
		List<BaseHelper> helpers = new List<BaseHelper>();
		if (target == null)
		{
			return helpers;
		}
		BaseView view = null;
		bool owned = false;
		for (Transform t = target.transform; t != null; t = t.parent)
		{
			if (!owned) helpers.AddRange(t.gameObject.GetComponents<BaseHelper>());
			BaseView found = t.gameObject.GetComponent<BaseView>();
			owned |= found != null;
			if (found != null && found.GetType().GetMethod(hookName).DeclaringType != typeof(BaseView))
			{
				view = found;
				// A view's own root is a widget of the view it sits in (MainUI's ColdPanel carries ColdArrayUI).
				if (t != target.transform)
				{
					break;
				}
			}
		}
		if (view != null)
		{
			hook(view, new NGUIEvent { Targert = target, Data = data });
		}
		return helpers;
	}
}
