// Stand-in for NGUI's UISlider, UITextList, UIButton and UIButtonScale.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A progress bar or slider: value (the older name: sliderValue) from 0 to 1.</summary>
public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
	public float sliderValue { get { return value; } set { this.value = value; } }
}

/// <summary>Lines of text (chat) shown in textLabel, one paragraph a line, the oldest dropped past 50.</summary>
public class UITextList : MonoBehaviour
{
	const int maxEntries = 50;
	readonly List<string> mParagraphs = new List<string>();

	/// <summary>The label that shows the lines; found on or below the list if not set.</summary>
	public UILabel textLabel;

	void Awake() { FindLabel(); }

	public void Add(string text)
	{
		mParagraphs.Add(text ?? string.Empty);
		if (mParagraphs.Count > maxEntries) mParagraphs.RemoveAt(0);
		UpdateLabel();
	}

	public void Clear()
	{
		mParagraphs.Clear();
		UpdateLabel();
	}

	void FindLabel()
	{
		if (textLabel == null) textLabel = GetComponentInChildren<UILabel>();
		if (textLabel == null) textLabel = GetComponent<UILabel>();
	}

	void UpdateLabel()
	{
		FindLabel();
		if (textLabel != null) textLabel.text = string.Join("\n", mParagraphs.ToArray());
	}
}

/// <summary>A button; its looks are the blank art's, so it has nothing of its own here.</summary>
public class UIButton : MonoBehaviour
{
}

/// <summary>Scales its target up while pressed. ReSet (the studio's) takes a new target and its
/// current scale as the normal one.</summary>
public class UIButtonScale : MonoBehaviour
{
	Transform mTarget;
	Vector3 mScale;
	const float pressedScale = 1.05f;

	void Start() { if (mTarget == null) ReSet(transform); }

	public void ReSet(Transform target)
	{
		mTarget = target;
		mScale = target.localScale;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		if (mTarget == null) ReSet(transform);
		mTarget.localScale = isPressed ? mScale * pressedScale : mScale;
	}
}
