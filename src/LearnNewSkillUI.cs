/*
 * Pages through every arm that has a skill waiting to be learned, one arm per page, showing both
 * card faces and the waiting skill's details. It sends LearnNewSkillReq to learn, forget or swap
 * skills. onRegister copies ArmSE.me.WaitLearnSkills into armWaitLearnSkills, configures a
 * PageHepler and fills each page through onFillItem. HelpEvent.Center drives ChangeIndex, which
 * keeps mCurrentPageIndex on the shown page. btnLearn sends at once when the arm has fewer than
 * three skills; otherwise it opens ForgetSkillUI, whose TipOption callback onDelSkill picks what
 * to send. The ack closes the loading indicator, and DataChangeEvent.ArmLearnSkill rebuilds the
 * pages or closes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LearnNewSkillUI : BaseView
{
    //父将母武将资料
    private PageHepler pageHepler;
    
    private int mShowModel;
    /// <summary>
    /// The page, and the armWaitLearnSkills entry, that learn, forget and delete act on. It is set
    /// by ChangeIndex and clamped in onArmLearnSkill.
    /// </summary>
    private int mCurrentPageIndex;

    private ArmObject mArm;

    private GameObject mZMObj;
    private GameObject mFMObj;

    /// <summary>
    /// Indexed by bingZhong - 1, so bingZhong 1 gives "_CardIcon3" and bingZhong 3 gives
    /// "_CardIcon1".
    /// </summary>
    private String[] bzName = new String[] { "_CardIcon3", "_CardIcon2", "_CardIcon1" };
    /// <summary>
    /// Indexed directly by arm_kind, so value 0 selects the first entry.
    /// </summary>
    private String[] bzCNname = new String[] { "全兵种", "骑兵", "枪兵", "弓兵" };
    /// <summary>
    /// Indexed by kind - 1, so kind 1 selects the first entry and kind 6 the last.
    /// </summary>
    private String[] skillKind = new String[] { "武技", "伤害计谋", "妨害计谋", "自身辅助", "己方辅助", "特殊" };
    private String[] mPinZhiName = new string[] { "极", "稀", "珍", "普", "无双" };
    /// <summary>
    /// Each channel is a byte value divided by 255f to give Unity's 0 to 1 range; for example,
    /// 254/255f is about 0.996.
    /// </summary>
    private Color[] mSkillColor = new Color[] {
                                            new Color(254/255f,254/255f,254/255f,1f),//白
                                            new Color(85/255f,245/255f,81/255f,1f),//绿
                                            new Color(100/255f,172/255f,254/255f,1f),//蓝
                                            new Color(200/255f,66/255f,245/255f,1f),//紫
                                            new Color(254/255f,129/255f,55/255f,1f)//橙
    };
    /// <summary>
    /// Indexed directly by zhiye, so 0 selects the first entry.
    /// </summary>
    private String[] zhiYeName = new string[] { "全职业", "帝", "君", "将", "勇", "谋", "姬" };

    //副将
    private List<pEntitys.xml.SkillConfig.skillItem> armSkills;
    /// <summary>
    /// Code reads both pageHepler.GetData(i) and armWaitLearnSkills[i] for one page. This relies on
    /// InitList being given this same list with one item per page.
    /// </summary>
    private List<WaitLearnSkill> armWaitLearnSkills;

    /// <summary>
    /// Three back-side skill labels, looked up again for each page item in onFillItem and written
    /// by ShowFMCardData.
    /// </summary>
    private UILabel[] mFMSkillLab;

    private GameObject mForgetBtnObj;

    /// <summary>
    /// Text warned after a successful ack. It is set just before each SendLearnSkillReq, so it
    /// describes the latest request.
    /// </summary>
    private string mTipStr = string.Empty;
    public LearnNewSkillUI()
    {
    }

    public override void onRegister()
    {
        base.onRegister();

        armSkills = new List<pEntitys.xml.SkillConfig.skillItem>();
        armWaitLearnSkills = new List<WaitLearnSkill>();

        foreach (WaitLearnSkill wlskill in ArmSE.me.WaitLearnSkills())
        {
            armWaitLearnSkills.Add(wlskill);
        }

        // The ack listener is registered before any request can be sent from this view.
        reciveListener(protoc.ProtocType.LearnNewSkillAck, onLearnNewSkillAck);

        pageHepler = CreateHelper<PageHepler>(gameObject);
        pageHepler.pagePanel = transform.FindChild("WJSkillPlane").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("WJSkillPlane").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.LearnSkillItemUI;
        pageHepler.CacheLength = 1;
        pageHepler.onFillItem += new PageHepler.ChangeItem(onFillItem);
        pageHepler.AniLocal = new Vector3(0, 37, 0);
        pageHepler.CellWidth = 1;
        pageHepler.CellHeigth = 0;
        pageHepler.MaxPerLine = 0;
        // PageSize 1 gives each waiting skill its own page, which lets page indexes double as list
        // indexes.
        pageHepler.PageSize = 1;
        pageHepler.PageWidth = 940;
        pageHepler.BoxSize = new Vector3(865, 513, 1);
        pageHepler.BoxCenter = new Vector3(0, -36, -3);
        pageHepler.onRegister();
        pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;
        pageHepler.InitList<WaitLearnSkill>(armWaitLearnSkills);
        pageHepler.PageIndex = 0;    // 初始化页码
        pageHepler.ChangePage();
        addEventListener(HelpEvent.Center, onCenterChange);
        // Built from the zero-based PageIndex plus one; for example, PageIndex 0 with 3 pages
        // gives "第1/3页".
        transform.FindChild("Page").GetComponent<UILabel>().text = "第" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + "页";
        addEventListener(DataChangeEvent.ArmLearnSkill, onArmLearnSkill);
    }

    //中心框改变
    private void onCenterChange(NbLab.U3D.Event.CEvent evt)
    {
        GameObject tobj = evt.toEvent<HelpEvent>().go;
        
        // Page objects are named by their index, so the name parses to a page number. Re-centring
        // on the shown page does nothing.
        if (pageHepler.PageIndex == int.Parse(tobj.name))
        {
            return;
        }
        ChangeIndex(int.Parse(tobj.name));
    }

    private void ChangeIndex(int index)
    {
        mCurrentPageIndex = index;
        pageHepler.PageIndex = index;
        pageHepler.ChangePage();
        transform.FindChild("Page").GetComponent<UILabel>().text = "第" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + "页";

        List<pEntitys.xml.SkillConfig.skillItem> skilllist = new List<pEntitys.xml.SkillConfig.skillItem>(pageHepler.GetData<WaitLearnSkill>(index).armObject.HaveSkills);
        // The forget button appears only when the arm already holds three or more skills; with
        // fewer, a new skill can be learned without forgetting one.
        if (skilllist.Count < 3)
        {
            // The item is found by the name pattern index + "_LearnskillItem"; for example, page 2
            // looks up "2_LearnskillItem".
            pageHepler.CurrentPage.transform.FindChild(index + "_LearnskillItem").FindChild("btnForget").gameObject.SetActive(false);
        }
        else
        {
            pageHepler.CurrentPage.transform.FindChild(index + "_LearnskillItem").FindChild("btnForget").gameObject.SetActive(true);
        }
    }

    //当有将领学习新技能时
    private void onArmLearnSkill(NbLab.U3D.Event.CEvent evt)
    {
        DataChangeEvent ece = evt.toEvent<DataChangeEvent>();

        if (armWaitLearnSkills.Count != 0)
        {
            armWaitLearnSkills.Clear();
        }

        // Re-reads the pending list because this event signals that it changed.
        foreach (WaitLearnSkill wlskill in ArmSE.me.WaitLearnSkills())
        {
            armWaitLearnSkills.Add(wlskill);
        }

        // With nothing left to learn, the view closes before any rebuild.
        if (armWaitLearnSkills.Count == 0)
        {
            Close();
            return;
        }

        pageHepler.DataClear();
        pageHepler.Clear();
        pageHepler.InitList<WaitLearnSkill>(armWaitLearnSkills);
        // Keeps the index in range after the list shrinks. For example, on index 2 of three pages,
        // a list of two entries moves the index to 1.
        if (mCurrentPageIndex >= armWaitLearnSkills.Count)
        {
            mCurrentPageIndex = armWaitLearnSkills.Count - 1;
        }
        pageHepler.PageIndex = mCurrentPageIndex;
        pageHepler.ChangePage();
        transform.FindChild("Page").GetComponent<UILabel>().text = "第" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + "页";
    }
 
    /** 接受学习技能返回 */
    private void onLearnNewSkillAck(ReviceEvent e)
    {
        protoc.gameproto.LearnNewSkillAck ack = e.GetMsg<protoc.gameproto.LearnNewSkillAck>();
        // Closes the indicator opened in SendLearnSkillReq before the error number is checked.
        AppContext.me.CloseXiaoJuHua();
        // mTipStr is shown only when ErrorCode returns true for the error number.
        if (ErrorCode(ack.error_no))
        {
            Warn(mTipStr);
        }
    }


    private void onFillItem(System.Object item, GameObject pageitem)
    {
        WaitLearnSkill wls = (WaitLearnSkill)item;
        // mArm must be set first, because ShowSkillInfo, ShowCardImgFromLocal and
        // ShowCardImgFromWWW all read it.
        this.mArm = wls.armObject;
        mFMSkillLab = new UILabel[3];
        for (int i = 0; i < mFMSkillLab.Length; i++)
        {
            mFMSkillLab[i] = pageitem.transform.FindChild("CardFMUI").FindChild("Jineng").FindChild("Skill" + (i + 1).ToString()).GetComponent<UILabel>();
        }

        ShowSkillInfo(pageitem);
        ShowCardImgFromLocal(pageitem);
        ShowCardImgFromWWW(pageitem);
        
        // Visibility here is decided from the arm at mCurrentPageIndex and applied to that index's
        // item on the current page.
        List<pEntitys.xml.SkillConfig.skillItem> skilllist = new List<pEntitys.xml.SkillConfig.skillItem>(pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.HaveSkills);
        if (skilllist.Count < 3)
        {
            pageHepler.CurrentPage.transform.FindChild(mCurrentPageIndex + "_LearnskillItem").FindChild("btnForget").gameObject.SetActive(false);
        }
        else
        {
            pageHepler.CurrentPage.transform.FindChild(mCurrentPageIndex + "_LearnskillItem").FindChild("btnForget").gameObject.SetActive(true);
        }
    }

    //显示bundle里的卡
    private void ShowCardImgFromLocal(GameObject pageitem)
    {
        // The resource path is built from PinZhiID, "_0" for the front and "_1" for the back; for
        // example, PinZhiID 3 gives "card/3_0".
        Texture t = Resources.Load("card/" + GetPinzhiIndex() + "_0")as Texture;
        pageitem.transform.FindChild("CardZMUI").FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = t;
        ShowZMCardData(pageitem);


        Texture t2 = Resources.Load("card/" + GetPinzhiIndex() + "_1")as Texture;
        pageitem.transform.FindChild("CardFMUI").FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = t2;
        ShowFMCardData(pageitem);
    }
    //加载网络图片
    private void ShowCardImgFromWWW(GameObject pageitem)
    {
        WaitLoadHelper bgHepler = pageitem.transform.FindChild("CardZMUI").FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
        // Same naming as the local textures plus ".jpg". The arm picture name comes from
        // IDSE.me.GetIDString of the card id.
        bgHepler.url = GetPinzhiIndex().ToString() + "_0.jpg";
        bgHepler.Load();
        WaitLoadHelper waitArmHepler = pageitem.transform.FindChild("CardZMUI").FindChild("WaitPicArm").GetComponent<WaitLoadHelper>();
        waitArmHepler.url = IDSE.me.GetIDString(GetCardID()) + ".jpg";
        waitArmHepler.Load();

        WaitLoadHelper bgHepler2 = pageitem.transform.FindChild("CardFMUI").FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
        bgHepler2.url = GetPinzhiIndex().ToString() + "_1.jpg";
        bgHepler2.Load();
    }



    //武将正面名城
    private void ShowZMCardData(GameObject pageitem)
    {
        if (mArm != null)
        {
            pageitem.transform.FindChild("CardZMUI").FindChild("Name_xm").GetComponent<UILabel>().text = mArm.Card.name.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mArm.Card.bingZhong - 1];
            pageitem.transform.FindChild("CardZMUI").FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.fcost.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.max_binglizhi.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.zhenYing.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.fang.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.minjie.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.ren.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.wu.ToString();
            pageitem.transform.FindChild("CardZMUI").FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.zhi.ToString();

            // All five star objects are hidden first, then the first xin are shown; for example,
            // xin 3 shows children 0, 1 and 2.
            for (int i = 0; i < 5; i++)
            {
                pageitem.transform.FindChild("CardZMUI").FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
            }
            for (int i = 0; i < mArm.Record.xin; i++)
            {
                pageitem.transform.FindChild("CardZMUI").FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
            }

            //附加属性相关
            pageitem.transform.FindChild("CardZMUI").FindChild("Level").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.level.ToString();

            // The sum of the five stats, cast to int; for example, 80+60+70+50+40 gives 300.
            int zhanli = (int)(mArm.Record.wu + mArm.Record.fang + mArm.Record.minjie + mArm.Record.zhi + mArm.Record.ren);
            // NGUI colour tags: [fffce7] sets the text colour and [-] ends it.
            pageitem.transform.FindChild("CardZMUI").FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]战力: " + zhanli.ToString() + "[-]";
        }
    }
    //武将反面UI
    private void ShowFMCardData(GameObject pageitem)
    {
        if (mArm != null)
        {
            // Refills armSkills from mArm before the label loop below reads it.
            getSkill(mArm);

            pageitem.transform.FindChild("CardFMUI").FindChild("Name").GetComponent<UILabel>().text = mArm.Card.name;
            // An arm without an office shows the placeholder text instead.
            if (mArm.Office != null)
            {
                pageitem.transform.FindChild("CardFMUI").FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = mArm.Office.offical_name;
            }
            else
            {
                pageitem.transform.FindChild("CardFMUI").FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
            }
            pageitem.transform.FindChild("CardFMUI").FindChild("Name_zi").GetComponent<UILabel>().text = mArm.Card.ziName.ToString();
            pageitem.transform.FindChild("CardFMUI").FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = mArm.Record.exploit.ToString();
            // A bind value of 1 shows the untradable text, and any other value shows the tradable
            // text.
            pageitem.transform.FindChild("CardFMUI").FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.bind == 1 ? "不可交易" : "可交易";
            pageitem.transform.FindChild("CardFMUI").FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = mArm.XiuLianLevel + "/" + mArm.Record.xiu_lian_dian;
            pageitem.transform.FindChild("CardFMUI").FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.zhiYe;
            pageitem.transform.FindChild("CardFMUI").FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mArm.Card.desc;

            // The labels are blanked first, so an arm with fewer than three skills leaves the
            // remaining labels empty.
            for (int i = 0; i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = string.Empty;
            }

            // At most three skills are shown, one per label. pinzhi is 1-based into the five
            // colours.
            for (int i = 0; i < armSkills.Count && i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = armSkills[i].name;
                mFMSkillLab[i].color = mSkillColor[armSkills[i].pinzhi - 1];
            }
            pageitem.transform.FindChild("CardFMUI").FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.fang_level;
            pageitem.transform.FindChild("CardFMUI").FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.minjie_level;
            pageitem.transform.FindChild("CardFMUI").FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.ren_level;
            pageitem.transform.FindChild("CardFMUI").FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.zhi_level;
            pageitem.transform.FindChild("CardFMUI").FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.wu_level;
        }
    }
    private int GetCardID()
    {
        if (mArm != null)
        {
            return mArm.Card.id;
        }
        // Returns 0 when no arm is set.
        return 0;
    }
    private void getSkill(ArmObject arm)
    {
        // The list is shared across pages, so after each call it holds only the last arm's skills.
        armSkills.Clear();
        var skills = arm.HaveSkills;
        foreach (var s in skills)
        {
            armSkills.Add(s);
        }
    }
    private int GetPinzhiIndex()
    {
        if (mArm != null)
        {
            return mArm.Card.PinZhiID;
        }
        // Returns 0 when no arm is set.
        return 0;
    }
    private void ShowSkillInfo(GameObject obj)
    {
        if (mArm != null)
        {
            GameObject wjskilitem = obj.transform.FindChild("WJSkillItem").gameObject;
            // The index comes from the parent PageView rather than mCurrentPageIndex, so each item
            // shows its own waiting skill.
            int tempIndex = obj.transform.parent.GetComponent<PageView>().PageIndex;
            wjskilitem.transform.FindChild("SkillDesc").GetComponent<UILabel>().text = armWaitLearnSkills[tempIndex].skillItem.desc;
            wjskilitem.transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[armWaitLearnSkills[tempIndex].skillItem.kind - 1];
            // zhiye and arm_kind index their arrays directly from 0, while kind on the line above
            // is shifted by one.
            wjskilitem.transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[armWaitLearnSkills[tempIndex].skillItem.zhiye] + "  " + bzCNname[armWaitLearnSkills[tempIndex].skillItem.arm_kind];
            wjskilitem.transform.FindChild("SkillName").GetComponent<UILabel>().text = armWaitLearnSkills[tempIndex].skillItem.name;
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        string targetName = evt.Targert.name;
        if (string.IsNullOrEmpty(targetName))
        {
            return;
        }

        // The clicked card's parent holds both faces. The two flip cases below swap which face is
        // active.
        Transform parentTran = evt.Targert.transform.parent;

        switch (targetName)
        {
            case "btnForget"://忘掉自己身上的技能
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // On confirmation, onForgetSkill runs.
                YesOrNo("提示", "确定要遗忘该技能?", onForgetSkill);  
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "CardZMUI"://母将卡正面
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                parentTran.FindChild("CardFMUI").gameObject.SetActive(true);
                parentTran.FindChild("CardZMUI").gameObject.SetActive(false);
                break;
            case "CardFMUI"://母将卡反面
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                parentTran.FindChild("CardFMUI").gameObject.SetActive(false);
                parentTran.FindChild("CardZMUI").gameObject.SetActive(true);

                break;
            case "btnLearn"://学习新技能
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                List<pEntitys.xml.SkillConfig.skillItem> skilllist = new List<pEntitys.xml.SkillConfig.skillItem>(pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.HaveSkills);
                // With fewer than three skills, the request learns the waiting skill and sends
                // forget id 0.
                if (skilllist.Count < 3)
                {
                    ulong armid = pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.id;
                    print("当前武将:" + pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.Card.name + "即将要学习的技能" + armWaitLearnSkills[mCurrentPageIndex].skillItem.name);
                    int learnid = armWaitLearnSkills[mCurrentPageIndex].skillItem.id;
                    int forgetid = 0;
                    mTipStr = "学习技能成功";
                    SendLearnSkillReq(armid, learnid, forgetid);
                }
                else
                {
                    // ForgetSkillUI.InitData reads the "event", "arm" and "skillitem" keys. Its
                    // commit adds the chosen id to this TipOption, which onDelSkill receives.
                    TipOption to = new TipOption("delskill", onDelSkill);
                    pEntitys.xml.SkillConfig.skillItem skillitem = pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).skillItem;
                    ArmObject arm = pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject;
                    UIShow(UI.ForgetSkillDia).Params("event", to).Params("arm", arm).Params("skillitem", skillitem).SetParent(UILayer.top).MiniLoader().dEvent();
                }
                break;
        }
    }



    private void onForgetSkill(List<object> Params)
    {
        ulong armid = pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.id;
        // Sends learn id 0 and, as the forget id, the waiting skill id of the current page.
        int forgetid = armWaitLearnSkills[mCurrentPageIndex].skillItem.id;
        int skillid = forgetid;
        if (forgetid == skillid)
        {
            mTipStr = "遗忘技能成功";
            SendLearnSkillReq(armid, 0, skillid);
        }
    }





    private void onDelSkill(List<System.Object> Params)
    {
        // A Params[0] of 0 sends nothing.
        if ((int)Params[0] != 0)
        {
            ulong armid = pageHepler.GetData<WaitLearnSkill>(mCurrentPageIndex).armObject.id;
            int learnid = armWaitLearnSkills[mCurrentPageIndex].skillItem.id;
            int forgetid = (int)Params[0];
            // Picking the offered skill, tab 3 in ForgetSkillUI, sends a forget-only request with
            // learn id 0. Any other pick learns the waiting skill and forgets the pick; for
            // example, waiting 501 and picked 312 sends learn 501 and forget 312.
            if (learnid == forgetid)
            {
                mTipStr = "遗忘技能成功";
                SendLearnSkillReq(armid, 0, forgetid);
            }
            else
            {
                mTipStr = "学习技能成功";
                SendLearnSkillReq(armid, learnid, forgetid);
            }
        }
    }
    //发生学习或者遗忘技能
    private void SendLearnSkillReq(ulong armid, int learnid, int forgetid)
    {
        // The indicator stays up until onLearnNewSkillAck closes it.
        AppContext.me.ShowXiaoJuHua("数据请求中...");
        protoc.gameproto.LearnNewSkillReq que = new protoc.gameproto.LearnNewSkillReq();
        que.arm_id = armid;
        // Both ids go out as uint, and the callers send 0 in whichever field is not used.
        que.learn_skill_id = (uint)learnid;
        que.forget_skill_id = (uint)forgetid;
        Send(protoc.ProtocType.LearnNewSkillReq, que);
    }
}
