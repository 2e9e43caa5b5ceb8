/*
 * Shows load progress as a slider that follows LoadEvent.SliderChange, with a title label or, for
 * the title font, a separate sprite. onRegister finds the parts by child name, resets the bar to 0
 * and hides the sprite. A ViewEvent.Loaded hides the whole view unless the event sets mKeepLoad.
 */
using UnityEngine;
using NbLab.U3D.Event;

/// <summary>
/// Description:进度条界面
/// </summary>
public class BLoadUI : BaseView
{

    public UISlider Slider;
    private UISprite Foreground;
    public UILabel labTitle;
    private UISprite spFontLoad;
    public BLoadUI()
    {

    }

    public override void onRegister()
    {
        base.onRegister();

        Slider = transform.FindChild("Progress Bar").gameObject.GetComponent<UISlider>();
        Foreground = Slider.gameObject.transform.FindChild("Foreground").gameObject.GetComponent<UISprite>();
        spFontLoad = transform.FindChild("spFontLoad").gameObject.GetComponent<UISprite>();

        addEventListener(LoadEvent.SliderChange, onSliderChange);
        Slider.sliderValue = 0;

        spFontLoad.gameObject.SetActive(false);

        addEventListener(ViewEvent.Loaded, onLoaded);
    }

    void onLoaded(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
        if (!ve.mKeepLoad)
        {
            gameObject.SetActive(false);
        }
    }

    void onSliderChange(CEvent evt)
    {
        LoadEvent le = evt.toEvent<LoadEvent>();
        // Values above 1 are dropped together with their title, e.g. 1.5 leaves bar and label
        // unchanged while 1.0 fills the bar.
        if (!(le.SliderValue > 1))
        {
            Slider.sliderValue = le.SliderValue;
            //更新滑动条标题
            if (string.IsNullOrEmpty(le.SliderTitle))
            {
                // labTitle is never looked up in onRegister, so it may be unset.
                if (labTitle != null)
                {
                    labTitle.text = string.Empty;
                }
            }
            else if (le.SliderTitle == "font")
            {
                // The title font shows the sprite instead of text and leaves labTitle as it was.
                spFontLoad.gameObject.SetActive(true);
            }
            else
            {
                spFontLoad.gameObject.SetActive(false);
                if (labTitle != null)
                {
                    labTitle.text = le.SliderTitle;
                }
            }
        }
    }
}
