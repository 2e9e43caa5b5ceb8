using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives NGUI's events as UICamera.genericEventHandler and hands each to the BaseView that owns
/// the touched object (the nearest one above it) as UI_On*, and to the BaseHelpers on the way up to
/// that view as Helper_On*, with Targert = the touched object.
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
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnClick(e), null))
		{
			helper.Helper_OnClick(new NGUIEvent { Targert = target });
		}
	}

	void OnPress(bool pressed)
	{
		GameObject target = Touched();
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnPress(e), pressed))
		{
			helper.Helper_OnPress(new NGUIEvent { Targert = target, Data = pressed });
		}
	}

	void OnDrag(Vector2 delta)
	{
		Forward(Touched(), (v, e) => v.UI_OnDrag(e), delta);
	}

	void OnDrop(GameObject dragged)
	{
		GameObject target = Touched();
		foreach (BaseHelper helper in Forward(target, (v, e) => v.UI_OnDrop(e), dragged))
		{
			helper.Helper_OnDrop(new NGUIEvent { Targert = target, Data = dragged });
		}
	}

	void OnSelect(bool isSelected)
	{
		// NGUI names the newly selected object; the one losing the selection is the one selected before.
		GameObject target = isSelected ? UICamera.selectedObject : selected;
		selected = isSelected ? target : null;
		Forward(target, (v, e) => v.UI_onSelect(e), isSelected);
	}

	void OnSubmit()
	{
		Forward(Touched(), (v, e) => v.UI_onSubmit(e), null);
	}

	private static GameObject Touched()
	{
		return UICamera.currentTouch != null ? UICamera.currentTouch.current : UICamera.selectedObject;
	}

	/// <summary>
	/// Calls the view's hook and returns the helpers met on the way up to it.
	/// </summary>
	private static List<BaseHelper> Forward(GameObject target, Action<BaseView, NGUIEvent> hook, object data)
	{
		List<BaseHelper> helpers = new List<BaseHelper>();
		if (target == null)
		{
			return helpers;
		}
		BaseView view = null;
		for (Transform t = target.transform; t != null; t = t.parent)
		{
			helpers.AddRange(t.gameObject.GetComponents<BaseHelper>());
			BaseView found = t.gameObject.GetComponent<BaseView>();
			if (found != null)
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
