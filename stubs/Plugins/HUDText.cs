// Stand-in for Tasharen's HUDText: floating text shown as labels below it that stay, then rise and fade out.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	/// <summary>Seconds an entry takes to rise and fade once its stay is over.</summary>
	const float fadeTime = 1f;

	class Entry
	{
		public UILabel label;
		public float start;
		public float stay;
	}

	readonly List<Entry> mList = new List<Entry>();

	/// <summary>Shows text (a number is shown signed, 0 not at all) in colour c, still for
	/// stayDuration seconds, then rising and fading.</summary>
	public void Add(object text, Color c, float stayDuration)
	{
		if (text == null || !enabled) return;
		string s = text.ToString();
		double v;
		if (!(text is string) && double.TryParse(s, out v))
		{
			if (v == 0) return;
			s = (v < 0 ? "-" : "+") + System.Math.Abs(System.Math.Round(v));
		}
		GameObject go = NGUITools.AddChild(gameObject);
		go.name = "Label";
		UILabel label = go.AddComponent<UILabel>();
		label.text = s;
		label.color = c;
		mList.Add(new Entry { label = label, start = Time.time, stay = stayDuration });
	}

	void Update()
	{
		foreach (Entry e in mList.ToArray())
		{
			if (e.label == null)
			{
				mList.Remove(e);
				continue;
			}
			float t = Time.time - e.start - e.stay;
			if (t <= 0f) continue;
			if (t >= fadeTime)
			{
				mList.Remove(e);
				Destroy(e.label.gameObject);
				continue;
			}
			e.label.transform.localPosition = new Vector3(0f, 40f * t / fadeTime, 0f);
			e.label.alpha = 1f - t / fadeTime;
		}
	}
}
