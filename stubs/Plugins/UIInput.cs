// Stand-in for NGUI's UIInput: the typed text (value), shown in its label with a "|" caret while selected, and onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string mValue = string.Empty;
	string mDefaultText;

	/// <summary>The label that shows the text; found below the input if not set.</summary>
	public UILabel label;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? string.Empty;
			UpdateLabel();
		}
	}

	/// <summary>Whether the input has the selection (the keyboard focus).</summary>
	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value) UICamera.selectedObject = gameObject;
			else if (selected) UICamera.selectedObject = null;
		}
	}

	void Awake() { Init(); }

	void OnSelect(bool isSelected) { UpdateLabel(); }

	/// <summary>Enter: the onSubmit delegates run, OnSubmit(text) is sent, the input is deselected.</summary>
	internal void Submit()
	{
		EventDelegate.Execute(onSubmit);
		UICamera.Notify(gameObject, "OnSubmit", mValue);
		selected = false;
	}

	/// <summary>Finds the label (NGUI's is below the input, named "Label") and keeps the text it
	/// had at first as the text shown while the input is empty.</summary>
	void Init()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label == null)
		{
			Transform t = transform.FindChild("Label");
			if (t != null) label = t.GetComponent<UILabel>();
		}
		if (mDefaultText == null && label != null) mDefaultText = label.text;
	}

	void UpdateLabel()
	{
		Init();
		if (label == null) return;
		if (selected) label.text = mValue + "|";
		else label.text = mValue.Length > 0 ? mValue : mDefaultText;
	}
}
