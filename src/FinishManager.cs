/*
 * Reveals the text of a UILabel one character at a time. On the first Update it wraps the label's
 * text to a 743 × 90 area at size 45 and stores the result, and after that each frame adds one
 * character once the delay has passed. After the last character it sets inFinsh on the
 * CreatPlayerUI two parents up and removes itself.
 */
using UnityEngine;

public class FinishManager : BaseView
{
    CreatPlayerUI mCtreatMan;
	UILabel mLabel;
    string mText;
	Font mFont;
   int mOffset;
	float mNextChar;
	public int charsPerSecond = 40;

    private void Awake()
    {
        mCtreatMan = transform.parent.transform.parent.GetComponent<CreatPlayerUI>();
    }
	void Update()
	{
		if (mLabel == null)
		{
			mLabel = GetComponent<UILabel>();
			mLabel.supportEncoding = false;
			mLabel.symbolStyle = UIFont.SymbolStyle.None;
			mFont = mLabel.trueTypeFont;
            NGUIText.WrapText(mLabel.text, mFont, 45, FontStyle.Normal, 743, 90, 0, true, out mText);
		}

		if (mOffset < mText.Length)
		{
			if (mNextChar <= Time.time)
			{
				charsPerSecond = Mathf.Max(1, charsPerSecond);
				float delay = 1f / charsPerSecond;
				char c = mText[mOffset];
				// At 40 characters per second the delay is 0.025 s, and 0.1 s after a period, a
				// newline, '!' or '?'.
				if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;
				mNextChar = Time.time + delay;
				mLabel.text = mText.Substring(0, ++mOffset);
			}
		}
		else
		{
            mCtreatMan.inFinsh = true;
			// All of the text is now on screen
			Destroy(this);
		}
	}
}
