/*
 * Lets the player pick one of four tabs and hands that tab's skill id back to the caller through a
 * TipOption. Tabs 0 to 2 show an arm's first three current skills and tab 3 shows the skill on
 * offer. onRegister collects the tabs under "Table" and wires a TabHelper whose TabChanged event
 * records the chosen index and restyles every tab. InitData must then supply "arm", "skillitem"
 * and "event" before the labels are filled. On commit, the chosen tab's ID label is parsed, passed
 * to the TipOption and run, and the view closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ForgetSkillUI : BaseView
{
    private ArmObject mArm;
    private pEntitys.xml.SkillConfig.skillItem mSkillItem;
    /// <summary>
    /// Four tab slots. Indexes 0 to 2 hold the arm's current skills and index 3 holds the offered
    /// skill.
    /// </summary>
    private GameObject[] mSkillTabObjs = new GameObject[4];

    private TabHelper mTabHelper;
    /// <summary>
    /// Chosen tab index, written by onTabChanged. It defaults to 0, the same tab onRegister
    /// selects, and btnCommit reads the ID label of this tab.
    /// </summary>
    private int index;

    private TipOption mTipOption;
    private int forgetid;

    public ForgetSkillUI()
    {

    }

    public override void onRegister()
    {
        base.onRegister();

        for (int i = 0; i < 4; i++)
        {
            mSkillTabObjs[i] = transform.FindChild("Table").FindChild(i.ToString()).gameObject;
        }

        mTabHelper = CreateHelper<TabHelper>(gameObject);
        mTabHelper.Enabled = true;
        mTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        mTabHelper.objects = mSkillTabObjs;
        mTabHelper.SelectIndex = 0;
    }

    private void onTabChanged(NbLab.U3D.Event.CEvent evt)
    {
        index = evt.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < mSkillTabObjs.Length; i++)
        {
            // Only the tab whose position equals index is styled as chosen, and every other tab is
            // reset.
            tabChangeState(mSkillTabObjs[i], i == index);
        }
    }

    //改变标签状态Enable是否为选中状态
    private void tabChangeState(GameObject obj, bool Enable)
    {
        if (Enable)
        {
            // Turning the chosen tab's collider off stops it being clicked again, while the
            // unchosen tabs stay clickable.
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }

    public override void InitData(Dictionary<string, System.Object> objects)
    {
        base.InitData(objects);
        // Only "arm" is checked, but "skillitem" and "event" are then read directly, so callers
        // must pass all three together, as LearnNewSkillUI does.
        if (objects.ContainsKey("arm"))
        {
            mArm = (ArmObject)objects["arm"];
            mSkillItem = (pEntitys.xml.SkillConfig.skillItem)objects["skillitem"];
            mTipOption = (TipOption)objects["event"];
            InitSkillData();
        }
    }

    private void InitSkillData()
    {
        // The loop reads skills 0 to 2, so the arm needs at least three. LearnNewSkillUI only
        // opens this view when HaveSkills has three or more.
        List<pEntitys.xml.SkillConfig.skillItem> skilllist = new List<pEntitys.xml.SkillConfig.skillItem>(mArm.HaveSkills);

        for (int i = 0; i < 3; i++)
        {
            mSkillTabObjs[i].transform.FindChild("Label").GetComponent<UILabel>().text = skilllist[i].name;
            mSkillTabObjs[i].transform.FindChild("ID").GetComponent<UILabel>().text = skilllist[i].id.ToString();
        }
        mSkillTabObjs[3].transform.FindChild("Label").GetComponent<UILabel>().text = mSkillItem.name;
        mSkillTabObjs[3].transform.FindChild("ID").GetComponent<UILabel>().text = mSkillItem.id.ToString();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnCommit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The skill id is recovered by parsing the text InitSkillData wrote; for example,
                // an id written as "1203" parses back to 1203.
                string str = mSkillTabObjs[index].transform.FindChild("ID").GetComponent<UILabel>().text;
                forgetid = int.Parse(str);
                
                // The id is added before Run. The callback LearnNewSkillUI attaches to this
                // TipOption, onDelSkill, reads it as Params[0].
                mTipOption.AddParam(forgetid);
                mTipOption.Run();
                Close();
                break;
            case "Quit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
        }
    }
}
