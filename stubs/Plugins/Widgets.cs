// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture) and UIFont: what a widget shows; nothing is drawn.
using System;
using UnityEngine;

/// <summary>NGUI's widget base: colour, alpha (clamped to 0..1), depth and size in pixels.</summary>
public abstract class UIWidget : MonoBehaviour
{
	Color mColor = Color.white;
	int mDepth;
	int mWidth = 100;
	int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { mColor.a = Mathf.Clamp01(value); } }
	public int depth { get { return mDepth; } set { mDepth = value; } }

	/// <summary>NGUI keeps a widget at least 2 pixels wide and high.</summary>
	public int width { get { return mWidth; } set { mWidth = Mathf.Max(2, value); } }
	public int height { get { return mHeight; } set { mHeight = Mathf.Max(2, value); } }

	/// <summary>Snaps the widget to whole pixels (the blank art has no size of its own to take).</summary>
	public void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z));
	}
}

/// <summary>A text label; NGUI's colour tags ([rrggbb]…[-]) stay in the text.</summary>
public class UILabel : UIWidget
{
	string mText = string.Empty;

	public bool multiLine = true;
	public bool supportEncoding = true;
	public UIFont.SymbolStyle symbolStyle;
	public Font trueTypeFont;

	public string text { get { return mText; } set { mText = value ?? string.Empty; } }
}

/// <summary>A sprite of the atlas, by name; fillAmount (0..1) drives filled bars.</summary>
public class UISprite : UIWidget
{
	string mSpriteName = string.Empty;
	float mFillAmount = 1f;

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? string.Empty; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

/// <summary>A widget that shows a texture.</summary>
public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None }
}
