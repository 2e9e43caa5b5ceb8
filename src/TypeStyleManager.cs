/*
 * Types out the text of a UILabel in the same way, wrapped to a 722 × 135 area at size 45. When it
 * ends it sets isClick on the CreatPlayerUI two parents up, so that view shows its Tips prompt,
 * and then it removes itself.
 */
using UnityEngine;

public class TypeStyleManager :BaseView
{
    CreatPlayerUI mCtreatMan;
    UILabel mLabel;
    Font mFont;
    string mText;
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
            NGUIText.WrapText(mLabel.text, mFont, 45, FontStyle.Normal, 722, 135, 0, true, out mText);
		}

		if (mOffset < mText.Length)
		{
			if (mNextChar <= Time.time)
			{
				// Clamping to at least 1 keeps a zero or negative value set in the inspector from
				// causing a division by zero.
				charsPerSecond = Mathf.Max(1, charsPerSecond);
				float delay = 1f / charsPerSecond;
				char currentStyleCharacter = mText[mOffset];
                if (currentStyleCharacter == '.' || currentStyleCharacter == '\n' || currentStyleCharacter == '!' || currentStyleCharacter == '?') delay *= 4f;
				mNextChar = Time.time + delay;
				mLabel.text = mText.Substring(0, ++mOffset);
			}
		}
		else
		{
            mCtreatMan.isClick = true;
            Destroy(this);
		}
	}
}
