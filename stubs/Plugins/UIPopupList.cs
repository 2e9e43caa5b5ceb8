// Stand-in for NGUI's UIPopupList: items, the selection shown in textLabel, onSelectionChange, and a drop-down list to click.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clicking the popup opens "Drop-down List" below it, with one child per item named by the item
/// (a UILabel and a collider); pressing an item selects it, and the list closes when the popup
/// loses the selection or is clicked again.
/// </summary>
public class UIPopupList : MonoBehaviour
{
	public delegate void LegacyEvent(string val);

	string mSelectedItem;
	GameObject mChild;

	public List<string> items = new List<string>();

	/// <summary>Shows the selection; found below the popup if not set.</summary>
	public UILabel textLabel;
	public LegacyEvent onSelectionChange;

	public string selection
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			FindLabel();
			if (textLabel != null) textLabel.text = value;
			if (onSelectionChange != null) onSelectionChange(value);
		}
	}

	void Awake() { FindLabel(); }

	void FindLabel()
	{
		if (textLabel != null || mChild != null) return;
		textLabel = GetComponentInChildren<UILabel>();
		if (textLabel == null)
		{
			Transform t = transform.FindChild("Label");
			if (t != null) textLabel = t.GetComponent<UILabel>();
		}
	}

	void OnClick()
	{
		if (mChild != null || items.Count == 0 || !enabled) { Close(); return; }
		FindLabel();
		mChild = new GameObject("Drop-down List");
		mChild.layer = gameObject.layer;
		mChild.transform.parent = transform;
		mChild.transform.localPosition = Vector3.zero;
		for (int i = 0; i < items.Count; i++)
		{
			GameObject go = NGUITools.AddChild(mChild);
			go.name = items[i];
			go.transform.localPosition = new Vector3(0f, -20f * (i + 1), 0f);
			go.AddComponent<UILabel>().text = items[i];
			go.AddComponent<BoxCollider>();
			PopupItem item = go.AddComponent<PopupItem>();
			item.popup = this;
			item.item = items[i];
		}
	}

	void OnSelect(bool isSelected) { if (!isSelected) Close(); }

	internal void Close()
	{
		if (mChild == null) return;
		Destroy(mChild);
		mChild = null;
	}
}

/// <summary>An item of an open UIPopupList: pressing it selects the item, clicking it closes the list.</summary>
class PopupItem : MonoBehaviour
{
	public UIPopupList popup;
	public string item;

	void OnPress(bool isPressed) { if (isPressed && popup != null) popup.selection = item; }

	void OnClick() { if (popup != null) popup.Close(); }
}
