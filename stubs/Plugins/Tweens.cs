// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenColor, TweenPosition), run over game time while enabled.
using System.Linq;
using UnityEngine;

/// <summary>
/// An enabled tween advances each frame; Once stops (disables itself) at the end, PingPong goes
/// back and forth. Reset puts it back at the start, so Reset then enabled = true replays it.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, PingPong }

	float mFactor;
	float mAmountPerDelta = 1f;

	public Style style;
	public float duration = 1f;

	public void Reset()
	{
		mAmountPerDelta = Mathf.Abs(mAmountPerDelta);
		mFactor = 0f;
		Sample(0f);
	}

	void Update()
	{
		mFactor += (duration > 0f ? 1f / duration : 1000f) * mAmountPerDelta * Time.deltaTime;
		if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
			mAmountPerDelta = -mAmountPerDelta;
		}
		if (style == Style.Once && (duration == 0f || mFactor >= 1f))
		{
			mFactor = 1f;
			Sample(1f);
			enabled = false;
		}
		else Sample(Mathf.Clamp01(mFactor));
	}

	protected abstract void Sample(float factor);
}

/// <summary>Fades the panel on its object, else the widget on or below it.</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float factor)
	{
		float a = Mathf.Lerp(from, to, factor);
		UIPanel panel = gameObject.GetComponents<UIPanel>().FirstOrDefault();
		UIWidget widget = panel == null ? GetComponentInChildren<UIWidget>() : null;
		if (panel != null) panel.alpha = a;
		else if (widget != null) widget.alpha = a;
	}
}

/// <summary>Tints the widget on (or below) its object.</summary>
public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Sample(float factor)
	{
		UIWidget widget = GetComponentInChildren<UIWidget>();
		if (widget != null) widget.color = Color.Lerp(from, to, factor);
	}
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}
