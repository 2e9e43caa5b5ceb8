/*
 * Drives the battle header: two side HP bars with totals, a round label, side names, a weather
 * icon, a delayed skip button and a popup naming the unit that casts a skill. onRegister must run
 * first, because it finds every child by name and hides the popups, the round label and the skip
 * button. topBings and bottomBings sum HP across each side and hook HpChange on each unit the
 * first time a side is assigned. onHpChange then reassigns both cached lists to redraw both bars,
 * and Clear unhooks the listeners and resets the lists.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class FightHead : BaseView
{
    UISlider leftHpBar;
    UISlider rightHpBar;
    UILabel leftHp;
    UILabel rightHp;
    UILabel labHuiHe;
    UILabel leftName;
    UILabel rightName;
    public UISprite labSpeed;
    public WaitLoadHelper leftWaitPic;
    public WaitLoadHelper rightWaitPic;

    GameObject leftItem;
    GameObject rightItem;
    GameObject btnSkip;
    GameObject btnSpeed;
    public GameObject btnStatus;

    /// <summary>
    /// Indexed by the HuiHe setter, so only round values 0 through 9 have an entry; any other value
    /// throws IndexOutOfRangeException.
    /// </summary>
    private string[] huihe = new string[] { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };

    private UISprite mTianQiObj;
    private UILabel mLabTianQi;

    public override void onRegister()
    {
        base.onRegister();
        mTianQiObj = this.transform.FindChild("TianQi").GetComponent<UISprite>();
        leftHpBar = this.transform.FindChild("leftHpBar").GetComponent<UISlider>();
        rightHpBar = this.transform.FindChild("rightHpBar").GetComponent<UISlider>();
        leftHp = this.transform.FindChild("leftHp").GetComponent<UILabel>();
        rightHp = this.transform.FindChild("rightHp").GetComponent<UILabel>();
        leftItem = this.transform.FindChild("leftItem").gameObject;
        rightItem = this.transform.FindChild("rightItem").gameObject;
        labHuiHe = this.transform.FindChild("labHuiHe").GetComponent<UILabel>();
        leftName = this.transform.FindChild("leftName").GetComponent<UILabel>();
        rightName = this.transform.FindChild("rightName").GetComponent<UILabel>();

        labSpeed = this.transform.FindChild("btnSpeed").FindChild("Sprite").GetComponent<UISprite>();
        btnSkip = this.transform.FindChild("btnSkip").gameObject;
        btnSpeed = this.transform.FindChild("btnSpeed").gameObject;
        btnStatus = this.transform.FindChild("btnStatus").gameObject;

        mLabTianQi = this.transform.FindChild("LabelTianQi").GetComponent<UILabel>();

        leftWaitPic = this.transform.FindChild("leftWaitPic").GetComponent<WaitLoadHelper>();
        rightWaitPic = this.transform.FindChild("rightWaitPic").GetComponent<WaitLoadHelper>();

        // Each side's item holds child slots named 0 to 4; all start hidden along with the item,
        // and SetSkillName reveals one slot at a time.
        for (int i = 0; i < 5; i++)
        {
            leftItem.transform.FindChild(i.ToString()).gameObject.SetActive(false);
            rightItem.transform.FindChild(i.ToString()).gameObject.SetActive(false);
        }
        leftItem.gameObject.SetActive(false);
        rightItem.gameObject.SetActive(false);

        this.labHuiHe.gameObject.SetActive(false);
        btnSkip.SetActive(false);
    }

    public void SkipHide()
    {
        btnSkip.SetActive(false);
    }

    /// <summary>
    /// Set by the first SkipBegin(false) call and never cleared here, so the delayed reveal happens
    /// only once per instance.
    /// </summary>
    bool initFight = false;
    /// <summary>
    /// On the first call with skip false, the button is hidden and onSkipBegin is scheduled through
    /// WaitAndRun with 10; with skip true, or on any later call, the button is shown at once.
    /// </summary>
    public void SkipBegin(bool skip)
    {
        if (!initFight&&!skip)
        {
            initFight = true;
            SkipHide();
            StartCoroutine(WaitAndRun(10, onSkipBegin, null));
        }
        else
        {
            btnSkip.SetActive(true);
        }
    }

    /// <summary>
    /// Deferred callback from SkipBegin: shows the skip button and only then dispatches
    /// FightEvent.SkipBegin.
    /// </summary>
    private void onSkipBegin(List<object> Params)
    {
        btnSkip.SetActive(true);
        dEvent(new FightEvent(FightEvent.SkipBegin));
    }

    GameObject showHead;
    GameObject showWuJiangPic;
    public string skillName;
    /// <summary>
    /// Uses leftItem when bing.GongFang is true, else rightItem, and keeps the chosen item and slot
    /// so HideSpeark hides exactly what was shown; skillName is kept to send with SkillNameClose.
    /// </summary>
    public void SetSkillName(BaseBing bing, string skillname)
    {
        if (bing.GongFang)
        {
            showHead = leftItem;
        }
        else
        {
            showHead = rightItem;
        }

        var idx=bing.Index;
        // Only slots 0 to 4 exist, so any larger Index falls back to slot 0; Index 6, for example,
        // shows slot 0.
        if (idx > 4) idx = 0;
        showWuJiangPic = showHead.transform.FindChild(idx.ToString()).gameObject;
        showWuJiangPic.SetActive(true);

        showHead.transform.FindChild("Name").GetComponent<UILabel>().text = bing.Arm.Card().name;
        showHead.transform.FindChild("skillName").GetComponent<UILabel>().text = skillname;
        skillName = skillname;
        showHead.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does nothing when no popup is open, so repeated calls raise SkillNameClose only once per
    /// SetSkillName.
    /// </summary>
    public void HideSpeark(List<object> Params)
    {
        if(showHead!=null)
        {
            showWuJiangPic.SetActive(false);
            showHead.SetActive(false);
            showHead = null;
            showWuJiangPic = null;
            vEvent(new FightEvent(FightEvent.SkillNameClose, skillName, null));
        }
    }

    /// <summary>
    /// Write-only; the label is built around the huihe entry for value and made visible when first
    /// set.
    /// </summary>
    public int HuiHe
    {
        set
        {
            labHuiHe.text = "第" + huihe[value] + "回合";
            labHuiHe.gameObject.SetActive(true);
        }
    }

    public string LeftName
    {
        set
        {
            leftName.text = value;
        }
    }

    public string RightName 
    {
        set
        {
            rightName.text = value;
        }
    }

    List<BaseBing> _top;
    public List<BaseBing> topBings
    {
        // Totals are recomputed from scratch: MaxHP 100 and 200 with HP 50 and 200 give a bar of
        // 250/300, about 0.83. Listeners are added only while _top is null, so redraws from
        // onHpChange do not register them again. Entries past the fifth each overwrite slot 0's
        // url.
        set
        {
            long max = 0;
            long cur = 0;
            for (int i = 0; i < value.Count; i++)
            {
                if (_top == null)
                    value[i].addViewEventListener(FightEvent.HpChange, onHpChange);
                max += value[i].MaxHP;
                cur += value[i].HP;
                if (i > 4)
                {
                    leftItem.transform.FindChild("0").GetComponent<WaitLoadHelper>().url = IDSE.me.GetIDString((int)value[i].Arm.card_id) + ".jpg";
                    leftItem.transform.FindChild("0").GetComponent<WaitLoadHelper>().Load();
                }
                else
                {
                    leftItem.transform.FindChild(i.ToString()).GetComponent<WaitLoadHelper>().url = IDSE.me.GetIDString((int)value[i].Arm.card_id) + ".jpg";
                    leftItem.transform.FindChild(i.ToString()).GetComponent<WaitLoadHelper>().Load();
                }
            }
            _top = value;
            leftHpBar.sliderValue = (float)cur / max;
            leftHp.text = cur + "/" + max;
        }
    }

    /// <summary>
    /// Any unit on either side triggers it, and it reassigns both cached lists, so both topBings
    /// and bottomBings must be set before any HpChange arrives.
    /// </summary>
    private void onHpChange(CEvent evt)
    {
        this.topBings = _top;
        this.bottomBings = _bottom;
    }

    List<BaseBing> _bottom;
    /// <summary>
    /// Mirrors topBings for the right bar, label and rightItem portraits, using _bottom to decide
    /// whether to add listeners.
    /// </summary>
    public List<BaseBing> bottomBings
    {
        set
        {
            long max = 0;
            long cur = 0;
            for (int i = 0; i < value.Count; i++)
            {
                if (_bottom == null)
                    value[i].addViewEventListener(FightEvent.HpChange, onHpChange);
                max += value[i].MaxHP;
                cur += value[i].HP;
                if (i > 4)
                {
                    rightItem.transform.FindChild("0").GetComponent<WaitLoadHelper>().url = IDSE.me.GetIDString((int)value[i].Arm.card_id) + ".jpg";
                    rightItem.transform.FindChild("0").GetComponent<WaitLoadHelper>().Load();
                }
                else
                {
                    rightItem.transform.FindChild(i.ToString()).GetComponent<WaitLoadHelper>().url = IDSE.me.GetIDString((int)value[i].Arm.card_id) + ".jpg";
                    rightItem.transform.FindChild(i.ToString()).GetComponent<WaitLoadHelper>().Load();
                }
            }
            _bottom = value;
            rightHpBar.sliderValue =(float) cur / max;
            rightHp.text = cur + "/" + max;
        }
    }

    /// <summary>
    /// Nulling the lists makes the next assignment hook listeners again; both lists must have been
    /// assigned first.
    /// </summary>
    internal void Clear()
    {
        foreach (BaseBing bing in _bottom)
        {
            bing.removeEvent(FightEvent.HpChange, onHpChange);
        }
        foreach (BaseBing bing in _top)
        {
            bing.removeEvent(FightEvent.HpChange, onHpChange);
        }
        _top = null;
        _bottom = null;
    }

    /// <summary>
    /// Sets the icon sprite and the label to the same text for each of four E_WEATHER values; any
    /// other value leaves both unchanged.
    /// </summary>
    internal void ChangeTianQi(protoc.gameproto.E_WEATHER e_WEATHER)
    {
        switch (e_WEATHER)
        {
            case protoc.gameproto.E_WEATHER.e_brume:
                mTianQiObj.spriteName = "雾";
                mLabTianQi.text = "雾";
                break;
            case protoc.gameproto.E_WEATHER.e_rain:
                mTianQiObj.spriteName = "雨";
                mLabTianQi.text = "雨";
                break;
            case protoc.gameproto.E_WEATHER.e_sun:
                mTianQiObj.spriteName = "晴";
                mLabTianQi.text = "晴";
                break;
            case protoc.gameproto.E_WEATHER.e_wind:
                mTianQiObj.spriteName = "风";
                mLabTianQi.text = "风";
                break;
        }
    }
}
