/*
 * Shows a detail panel for one general, given either as an ArmObject or as a CardItemObj, with a
 * front face of stats and skill slots and a back face of profile data, plus a sell button.
 * onRegister must run first: it caches the child objects and subscribes to the arm, card-removal
 * and card-count events. InitData then sets exactly one of mArm or mCard from the runtime type of
 * the "data" entry, decides whether the sell button stays visible, and fills images, count, skill
 * list and attribute grades. Clicks on a face flip mShowModel and redraw through SwitchZF, and
 * presses on a skill slot show that slot's tooltip. Every Show method branches on whichever of
 * mArm or mCard is non-null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
using pEntitys.xml;

public class WJCardUI : BaseView
{
    /// <summary>
    /// Root of the front face, which SwitchZF activates when the mode is 0.
    /// </summary>
    private GameObject mZMObj;
    /// <summary>
    /// Root of the back face, which SwitchZF activates when the mode is 1.
    /// </summary>
    private GameObject mFMObj;

    /// <summary>
    /// Sell button. InitData makes it visible first, and later checks can only hide it again.
    /// </summary>
    private GameObject mBtnSale;

    /// <summary>
    /// Three labels on the back face that hold the names of the first three skills.
    /// </summary>
    private UILabel[] mFMSkillLab;//反面显示技能

    /// <summary>
    /// Indexed by PinZhiID - 1 in ShowZMCardData, so the quality ids shown must be 1 to 5. The
    /// faction icon is chosen by quality id, not by zhenYing.
    /// </summary>
    private string[] mCardZhenYinStr = new string[] { "ic_ji", "ic_xi", "ic_zhen", "ic_pu", "ic_ws" };
    /// <summary>
    /// Quality badge sprite names, indexed by PinZhiID - 1 (ids 1 to 5).
    /// </summary>
    private string[] mCardPinZhiStr = new string[] { "_CardJi", "_CardXi", "_CardZhen", "_CardPu", "_CardWShuang" };
    private string[] mPinZhiName = new string[] { "极", "稀", "珍", "普", "无双" };
    /// <summary>
    /// Indexed by bingZhong - 1, so bingZhong must be 1 to 3.
    /// </summary>
    private string[] bzName = new string[] { "_CardIcon3", "_CardIcon2", "_CardIcon1" };//枪、骑、矢

    /// <summary>
    /// Indexed by a skill's kind - 1, so kind must be 1 to 6.
    /// </summary>
    private string[] skillKind = { "武技", "伤害计谋", "妨害计谋", "自身辅助", "己方辅助", "特殊" };
    /// <summary>
    /// Indexed directly by a skill's zhiye, so index 0 is the all-classes entry and valid values
    /// are 0 to 6.
    /// </summary>
    private string[] zhiYeName = { "全职业", "帝", "君", "将", "勇", "谋", "姬" };
    /// <summary>
    /// Indexed directly by a skill's arm_kind, so 0 means all troop types and valid values are 0 to
    /// 3.
    /// </summary>
    private string[] bzCNname = { "全兵种", "骑兵", "枪兵", "弓兵" };
    /// <summary>
    /// Skill name colours, indexed by pinzhi - 1, so a skill's pinzhi must be 1 to 5.
    /// </summary>
    private Color[] mSkillColor = { new Color(254 / 255f, 254 / 255f, 254 / 255f, 1), new Color(85 / 255f, 245 / 255f, 81 / 255f, 1), new Color(100 / 255f, 172 / 255f, 254 / 255f, 1), 
        new Color(200 / 255f, 66 / 255f, 245 / 255f, 1), new Color(254 / 255f, 129 / 255f, 56 / 255f, 1) }; //普通，完美，珍稀，无双，极品

    /// <summary>
    /// Comes from the "parent" entry in InitData. CloseAndRest resets its scale, so it must be set
    /// before any delayed close runs.
    /// </summary>
    private GameObject ParentObj;

    /// <summary>
    /// Raw "data" object from InitData. Its runtime type decides whether mArm or mCard is filled.
    /// </summary>
    private object mObj;
    /// <summary>
    /// Set only when the data is a CardItemObj. It is null whenever mArm is in use.
    /// </summary>
    private CardItemObj mCard;
    /// <summary>
    /// Set only when the data is an ArmObject. It is null whenever mCard is in use.
    /// </summary>
    private ArmObject mArm;
    /// <summary>
    /// Cache filled by getSkill(CardItemObj). getZhanliSum and the skill loops read it, so it must
    /// be refilled for the current card first.
    /// </summary>
    List<ArmSkillObj> cardSkills;
    /// <summary>
    /// Cache filled by getSkill(ArmObject), with the same refill-before-use rule as cardSkills.
    /// </summary>
    List<SkillConfig.skillItem> armSkills;
    /// <summary>
    /// Grid that receives pooled skill rows in ShowSkillInfo.
    /// </summary>
    private Transform mSkillPraentTran;
    /// <summary>
    /// Six front-face skill slots named "0_SkillItem" to "5_SkillItem". ShowShuXingInfo fills slot
    /// i for skill i, so it relies on a unit having at most six skills.
    /// </summary>
    private GameObject[] ZMSkillObj = new GameObject[6];
    /// <summary>
    /// Parallel to mAssciiList. AssciiToString finds a value's position in mAssciiList and returns
    /// the letter at the same position here, so a value equal to mAssciiList[5] yields "S".
    /// </summary>
    private string[] mProprivyLevel = { "A", "B", "C", "D", "E", "S" };
    private int[] mAssciiList = { 65, 66, 67, 68, 69, 83 };
    /// <summary>
    /// Power points added per skill, indexed by pinzhi - 1. A quality-1 skill adds 10 and a
    /// quality-5 skill adds 400.
    /// </summary>
    private int[] mZhanlis = { 10, 50, 100, 200, 400 };

    /// <summary>
    /// The "posfix" skill list. ShowSkillInfo activates it to build rows, and InitData hides it
    /// again afterwards.
    /// </summary>
    private GameObject FMSkillObj;
    /// <summary>
    /// Front-face info block that holds the skill slots and the five attribute grade labels.
    /// </summary>
    private GameObject ZMShuXingObj;
    /// <summary>
    /// Grade labels "0" to "4". Index i is passed to AssciiToString, which maps it to wu, fang,
    /// min, zhi and ren in that order.
    /// </summary>
    private GameObject[] ZMInfoLevel = new GameObject[5];
    /// <summary>
    /// Tooltip object inside each skill slot, shown by UI_OnPress while that slot is held.
    /// </summary>
    private GameObject[] mZMTipObj = new GameObject[6];
    /// <summary>
    /// Training-type names, indexed by a skill entry's Kind number - 1 for Kind 1 to 5.
    /// </summary>
    private string[] xiulianStr = new string[] { "武", "防", "敏", "智", "仁" };

    /// <summary>
    /// -1 until InitData runs. After that, 0 shows the front face and 1 shows the back face.
    /// </summary>
    private int mShowModel = -1;


    /// <summary>
    /// Caches child transforms by fixed hierarchy paths and subscribes to events. It must run
    /// before InitData, because every Show method uses these cached references.
    /// </summary>
    public override void onRegister()
    {
        mCard = null;
        mArm = null;
        cardSkills = new List<ArmSkillObj>();
        armSkills = new List<SkillConfig.skillItem>();
        mZMObj = this.transform.FindChild("CardZMUI").gameObject;
        mFMObj = this.transform.FindChild("CardFMUI").gameObject;

        mFMSkillLab = new UILabel[3];
        for (int i = 0; i < mFMSkillLab.Length; i++)
        {
            // Looks up Skill1 to Skill3 under the back face's "Jineng" node. The names count from
            // 1 while the array counts from 0.
            mFMSkillLab[i] = this.transform.FindChild("CardFMUI").FindChild("Jineng").FindChild("Skill" + (i + 1)).GetComponent<UILabel>();
        }
        mSkillPraentTran = this.transform.FindChild("posfix").FindChild("SkillList").FindChild("Grid");

        mBtnSale = this.transform.FindChild("BtnGroups").FindChild("btnSale").gameObject;
        FMSkillObj = this.transform.FindChild("posfix").gameObject;
        ZMShuXingObj = this.transform.FindChild("Info").gameObject;
        for (int i = 0; i < ZMSkillObj.Length; i++)
        {
            // Builds the child name by concatenating the index, so slot 2 is found as
            // "2_SkillItem". UI_OnPress parses the same prefix back.
            ZMSkillObj[i] = ZMShuXingObj.transform.FindChild("Skills").FindChild("SkillGroup").FindChild(i + ("_SkillItem".ToString())).gameObject;
            mZMTipObj[i] = ZMSkillObj[i].transform.FindChild("WJSkillItem").gameObject;
        }
        for (int i = 0; i < ZMInfoLevel.Length; i++)
        {
            // The grade children are named by plain digits "0" to "4".
            ZMInfoLevel[i] = ZMShuXingObj.transform.FindChild("Shuxing").FindChild("ShuXingJiBie").FindChild("" + i).gameObject;
        }
        // These subscriptions let the panel close itself or refresh its count when the shown unit
        // changes elsewhere.
        addEventListener(DataChangeEvent.ArmAndSkllChange, onArmAndSkllChange);
        addEventListener(DataChangeEvent.RemoveCard, onRemoveCard);
        addEventListener(DataChangeEvent.ChangeCardNumber, onChangeCardNumber);
    }

    /// <summary>
    /// Hides the sell button when the arm's id appears in ArmSE's fight view list or in formation
    /// 1's arms. It never shows the button, so InitData must make it visible beforehand.
    /// </summary>
    private void CheckArmIsInBiandui(ArmObject arm)
    {
        // Copies the fight list into a new List before scanning it by id.
        List<ArmObject> showList = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Fight));
        for (int i = 0; i < showList.Count; i++)
        {
            if (arm.id == showList[i].id)
            {
                mBtnSale.SetActive(false);
            }
        }
        List<ArmObject> armList = new List<ArmObject>(ArmSE.me.BianDuiDict[1].Arms);
        for (int i = 0; i < armList.Count; i++)
        {
            if (arm.id == armList[i].id)
            {
                mBtnSale.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs on any arm or skill change. When the displayed arm is no longer in armDict, it
    /// schedules a close.
    /// </summary>
    private void onArmAndSkllChange(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        if (mArm != null)
        {
            if (ArmSE.me.armDict.ContainsKey(mArm.id) == false)
            {
                // Invoke looks the method up by its string name, so renaming CloseAndRest silently
                // breaks this delayed close.
                Invoke("CloseAndRest", 0.5f);
            }
        }
    }

    /// <summary>
    /// Clears both shown objects, restores ParentObj's scale to one, and closes the view.
    /// </summary>
    private void CloseAndRest()
    {
        mCard = null;
        mArm = null;
        ParentObj.transform.localScale = Vector3.one;
        Close();
    }

    /// <summary>
    /// Closes the panel half a second after the removed card's id matches the shown card. The event
    /// data must be a boxed ulong, and a displayed arm ignores this event.
    /// </summary>
    private void onRemoveCard(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        if (mCard != null)
        {
            if (mCard.Id == (ulong)e.Data)
            {
                Invoke("CloseAndRest", 0.5f);
            }
        }
    }

    /// <summary>
    /// Rewrites the count label with the event's ChangeObj when the event's id matches the shown
    /// card.
    /// </summary>
    private void onChangeCardNumber(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        if (mCard != null)
        {
            if (mCard.Id == (ulong)e.Data)
            {
                this.transform.FindChild("Tips").FindChild("CardNumbers").GetComponent<UILabel>().text = "[fffce7]" + e.ChangeObj + "张[-]";
            }
        }
    }

    /// <summary>
    /// data:ArmObject or CardItemObj,parent为GameObject.
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        // Both references are cleared so that a reused view never keeps the previous unit.
        mArm = null;
        mCard = null;
        // Both "data" and "parent" keys must be present, because the Dictionary indexer throws
        // KeyNotFoundException for a missing key.
        mObj = objects["data"];
        ParentObj = (GameObject)objects["parent"];
        // The button is made visible first, and each following check can only hide it.
        mBtnSale.SetActive(true);
        if (mObj != null)
        {
            if (mObj is ArmObject)
            {
                mArm = (ArmObject)mObj;
                CheckArmIsInBiandui(mArm);
                // An arm absent from armDict is not owned, so it cannot be sold.
                if (ArmSE.me.armDict.ContainsKey(mArm.id) == false)
                {
                    mBtnSale.SetActive(false);
                }
            }
            if (mObj is CardItemObj)
            {
                mCard = (CardItemObj)mObj;
                // A card that CangKuSE cannot find is not owned, so its sell button is hidden.
                if (CangKuSE.me.FindCard(mCard.Id) == null)
                {
                    mBtnSale.SetActive(false);
                }
            }
        }
        // The mode is forced to 0, so opening always shows the front and the else branch below is
        // not reached from here.
        mShowModel = 0;
        if (mShowModel >= 0)
        {
            // ShowCardImgFromLocal also fills the front-face data and fills armSkills or
            // cardSkills through getSkill. The power sum there depends on this.
            ShowCardImgFromLocal();
            ShowCardImgFromWWW();
            ShowCardCount();
            ShowSkillInfo();
            ShowShuXingInfo();
            // ShowSkillInfo activates FMSkillObj to build its rows, so it is hidden again here to
            // leave the front-face layout.
            FMSkillObj.SetActive(false);
        }
        else
        {
            Debug.Log("请传递显示模式:0为正面,1为反面!");
        }
    }

    /// <summary>
    /// Loads a bundled placeholder texture only when the slot is still empty. Quality id 2 gives
    /// "card/2_0" for the front and "card/2_1" for the back. It then fills the matching face's
    /// data.
    /// </summary>
    private void ShowCardImgFromLocal()
    {
        if (mShowModel == 0)
        {
            if (mZMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture == null)
            {
                Texture tex = Resources.Load("card/" + GetPinzhiIndex() + "_0") as Texture;
                mZMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = tex;
            }
            ShowZMCardData();
        }
        else
        {
            if (mFMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture == null)
            {
                Texture tex = Resources.Load("card/" + GetPinzhiIndex() + "_1") as Texture;
                mFMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = tex;
            }
            ShowFMCardData();
        }
    }

    /// <summary>
    /// Starts the WaitLoadHelper downloads. Quality id 2 gives background "2_0.jpg" for the front
    /// or "2_1.jpg" for the back. Only the front also loads a portrait.
    /// </summary>
    private void ShowCardImgFromWWW()
    {
        if (mShowModel == 0)
        {
            WaitLoadHelper whBg = mZMObj.transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
            whBg.url = GetPinzhiIndex() + "_0.jpg";
            whBg.Load();
            WaitLoadHelper WaitPicArmHelper = mZMObj.transform.FindChild("WaitPicArm").GetComponent<WaitLoadHelper>();
            // The portrait file name comes from IDSE's string for the card id, followed by ".jpg".
            WaitPicArmHelper.url = IDSE.me.GetIDString(GetCardID()) + ".jpg";
            WaitPicArmHelper.Load();
            // Enlarges the portrait slightly and shifts it left after each load request.
            mZMObj.transform.FindChild("WaitPicArm").localScale = new Vector3(1.1f, 1.1f, 1);
            mZMObj.transform.FindChild("WaitPicArm").localPosition = new Vector3(-6.5f, 0, 0);
        }
        else
        {
            WaitLoadHelper wh = mFMObj.transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
            wh.url = GetPinzhiIndex() + "_1.jpg";
            wh.Load();
        }
    }

    /// <summary>
    /// A displayed arm always shows a count of 1, while a card shows its stack number.
    /// </summary>
    private void ShowCardCount()
    {
        if (mArm != null)
        {
            this.transform.FindChild("Tips").FindChild("CardNumbers").GetComponent<UILabel>().text = "[fffce7]" + "1" + "张[-]";
        }
        if (mCard != null)
        {
            this.transform.FindChild("Tips").FindChild("CardNumbers").GetComponent<UILabel>().text = "[fffce7]" + mCard.number + "张[-]";
        }
    }

    /// <summary>
    /// Rebuilds the pooled skill rows under mSkillPraentTran from armSkills or cardSkills, after
    /// refreshing them through getSkill.
    /// </summary>
    private void ShowSkillInfo()
    {
        FMSkillObj.SetActive(true);
        if (mSkillPraentTran.childCount > 0)
        {
            // Returns existing rows to the pool first, so repeated InitData calls do not stack old
            // rows under new ones.
            for (int i = 0; i < mSkillPraentTran.childCount; i++)
            {
                ObjPool.ReturnObj(UI.WjSkillItemUI, mSkillPraentTran.GetChild(i).gameObject);
            }
        }

        if (mArm != null)
        {
            getSkill(mArm);

            for (int i = 0; i < armSkills.Count; i++)
            {
                GameObject skillItem = ObjPool.TransformOne(mSkillPraentTran, UI.WjSkillItemUI);
                skillItem.transform.FindChild("SkillDesc").GetComponent<UILabel>().text = armSkills[i].desc;
                print("dangq" + armSkills[i].kind);
                // kind is 1-based here, so kind 1 shows the first category.
                skillItem.transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[armSkills[i].kind - 1];
                // zhiye and arm_kind are used as 0-based indexes, so 0 shows the all-classes and
                // all-troops text.
                skillItem.transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[armSkills[i].zhiye] + "  " + bzCNname[armSkills[i].arm_kind];
                skillItem.transform.FindChild("SkillName").GetComponent<UILabel>().text = armSkills[i].name;
                // The name colour comes from the skill quality, so pinzhi 3 uses the third colour.
                skillItem.transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[armSkills[i].pinzhi - 1];
            }
        }
        if (mCard != null)
        {
            getSkill(mCard);

            for (int i = 0; i < cardSkills.Count; i++)
            {
                GameObject skillItem = ObjPool.TransformOne(mSkillPraentTran, UI.WjSkillItemUI);
                skillItem.transform.FindChild("SkillDesc").GetComponent<UILabel>().text = cardSkills[i].SkillItemConfig.desc;
                skillItem.transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[cardSkills[i].SkillItemConfig.kind - 1];
                skillItem.transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[cardSkills[i].SkillItemConfig.zhiye] + "  " + bzCNname[cardSkills[i].SkillItemConfig.arm_kind];
                skillItem.transform.FindChild("SkillName").GetComponent<UILabel>().text = cardSkills[i].SkillItemConfig.name;
                skillItem.transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[cardSkills[i].SkillItemConfig.pinzhi - 1];
            }
        }
    }


    /// <summary>
    /// Fills the front-face skill slots and attribute grades. All six slots are hidden first, then
    /// one is enabled per skill, so slots beyond the skill count stay hidden.
    /// </summary>
    private void ShowShuXingInfo()
    {
        ZMShuXingObj.SetActive(true);
        for (int i = 0; i < ZMSkillObj.Length; i++)
        {
            ZMSkillObj[i].SetActive(false);
        }

        if (mArm != null)
        {
            // Uses the configs of the card's Skills, not HaveSkills, so these slots can differ
            // from the pooled list in ShowSkillInfo.
            List<SkillConfig.skillItem> skillList = new List<SkillConfig.skillItem>();
            for (int j = 0; j < mArm.Card.Skills.Count; j++)
            {
                skillList.Add(mArm.Card.Skills[j].SkillItemConfig);
            }
            for (int i = 0; i < skillList.Count; i++)
            {
                ZMSkillObj[i].SetActive(true);
                ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().text = skillList[i].name;
                ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().color = mSkillColor[skillList[i].pinzhi - 1];
                mZMTipObj[i].transform.FindChild("SkillDesc").GetComponent<UILabel>().text = skillList[i].desc;
                mZMTipObj[i].transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[skillList[i].kind - 1];
                mZMTipObj[i].transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[skillList[i].zhiye] + "  " + bzCNname[skillList[i].arm_kind];
                mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().text = skillList[i].name;
                mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[skillList[i].pinzhi - 1];

                // Finds the first skill entry with the same config id to read its Level and Kind.
                foreach (var item in mArm.Card.Skills)
                {
                    if (item.SkillItemConfig.id == skillList[i].id)
                    {
                        // Level 0 marks an innate skill. Otherwise a Kind number of 1 to 5 picks a
                        // training name, so Kind 2 with Level 3 shows "防Lv3". Any other Kind
                        // leaves the label text unchanged.
                        if (item.Level == 0)
                        {
                            ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = "天赋技能";
                        }
                        else if (item.Kind.GetHashCode() >= 1 && item.Kind.GetHashCode() <= 5)
                        {
                            ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = xiulianStr[item.Kind.GetHashCode() - 1] + "Lv" + item.Level;
                        }
                        break;
                    }
                }
            }

            // true tells AssciiToString to read the grades from mArm.Card.
            for (int i = 0; i < ZMInfoLevel.Length; i++)
            {
                ZMInfoLevel[i].transform.FindChild("Label").GetComponent<UILabel>().text = AssciiToString(true, i);
            }
        }

        if (mCard != null)
        {
            List<SkillConfig.skillItem> skillList = new List<SkillConfig.skillItem>();
            for (int j = 0; j < mCard.Record.Skills.Count; j++)
            {
                skillList.Add(mCard.Record.Skills[j].SkillItemConfig);
            }
            for (int i = 0; i < skillList.Count; i++)
            {
                ZMSkillObj[i].SetActive(true);
                ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().text = skillList[i].name;
                ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().color = mSkillColor[skillList[i].pinzhi - 1];
                mZMTipObj[i].transform.FindChild("SkillDesc").GetComponent<UILabel>().text = skillList[i].desc;
                mZMTipObj[i].transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[skillList[i].kind - 1];
                mZMTipObj[i].transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[skillList[i].zhiye] + "  " + bzCNname[skillList[i].arm_kind];
                mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().text = skillList[i].name;
                mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[skillList[i].pinzhi - 1];
                foreach (var item in mCard.Record.Skills)
                {
                    if (item.SkillItemConfig.id == skillList[i].id)
                    {
                        if (item.Level == 0)
                        {
                            ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = "天赋技能";
                        }
                        else if (item.Kind.GetHashCode() >= 1 && item.Kind.GetHashCode() <= 5)
                        {
                            ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = xiulianStr[item.Kind.GetHashCode() - 1] + "Lv" + item.Level;
                        }
                        break;
                    }
                }
            }

            for (int i = 0; i < ZMInfoLevel.Length; i++)
            {
                // false tells AssciiToString to read the grades from mCard.Record.
                ZMInfoLevel[i].transform.FindChild("Label").GetComponent<UILabel>().text = AssciiToString(false, i);
            }
        }
    }

    /// <summary>
    /// Converts one growth-kind value to its grade letter. flag true reads mArm.Card and false
    /// reads mCard.Record, and index 0 to 4 selects wu, fang, min, zhi or ren. It returns null when
    /// the index is out of range or the value is not in mAssciiList, and the label then gets null
    /// text.
    /// </summary>
    private string AssciiToString(bool flag, int index)
    {
        switch (index)
        {
            case 0:
                if (flag)
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mArm.Card.wuLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mCard.Record.wuLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                break;
            case 1:
                if (flag)
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mArm.Card.fangLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mCard.Record.fangLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                break;
            case 2:
                if (flag)
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mArm.Card.minLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mCard.Record.minLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                break;
            case 3:
                if (flag)
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mArm.Card.zhiLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mCard.Record.zhiLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                break;
            case 4:
                if (flag)
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mArm.Card.renLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mAssciiList.Length; i++)
                    {
                        if (mAssciiList[i] == mCard.Record.renLvlupKind)
                        {
                            return mProprivyLevel[i];
                        }
                    }
                }
                break;
            default:
                break;
        }
        return null;
    }

    /// <summary>
    /// Quality id of the shown unit, with an arm taking precedence. It returns 0 when neither is
    /// set, which would make resource names such as "card/0_0".
    /// </summary>
    private int GetPinzhiIndex()
    {
        if (mArm != null)
        {
            print("当前卡片品质ID是:" + mArm.Card.PinZhiID);
            return mArm.Card.PinZhiID;
        }
        else if (mCard != null)
        {
            print("当前卡片品质ID是:" + mCard.Record.PinZhiID);
            return mCard.Record.PinZhiID;
        }
        return 0;
    }

    /// <summary>
    /// Id used for the portrait file name: the arm's Card.id, or the card's cardId cast to int. It
    /// returns 0 when neither is set.
    /// </summary>
    private int GetCardID()
    {
        if (mArm != null)
        {
            print("当前卡片品质ID是:" + mArm.Card.id);
            return mArm.Card.id;
        }
        else if (mCard != null)
        {
            print("当前卡片品质ID是:" + mCard.cardId);
            return (int)mCard.cardId;
        }
        return 0;
    }

    /// <summary>
    /// 显示正面的卡片信息
    /// </summary>
    private void ShowZMCardData()
    {
        // The front-face info block is shown and the skill list hidden whenever front data is
        // drawn.
        ZMShuXingObj.SetActive(true);
        FMSkillObj.SetActive(false);
        if (mArm != null)
        {
            // getSkill refreshes armSkills here because getZhanliSum below sums over it.
            getSkill(mArm);
            mZMObj.transform.FindChild("Name_xm").GetComponent<UILabel>().text = mArm.Card.name.ToString();
            // bingZhong is 1-based here, so 1 selects the first troop icon.
            mZMObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mArm.Card.bingZhong - 1];
            mZMObj.transform.FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.fcost.ToString();
            // An arm shows its record's max_binglizhi, while a card shows its record's bingLiZhi.
            mZMObj.transform.FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.max_binglizhi.ToString();
            mZMObj.transform.FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + mArm.Card.zhenYing.ToString() + "[-]";
            mZMObj.transform.FindChild("Zhenying").FindChild("Icon").GetComponent<UISprite>().spriteName = mCardZhenYinStr[mArm.Card.PinZhiID - 1];
            mZMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.fang.ToString();
            mZMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.minjie.ToString();
            mZMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.ren.ToString();
            mZMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.wu.ToString();
            mZMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.zhi.ToString();
            // Hides all five stars, then enables the first xin of them. This relies on xin being
            // between 0 and 5, since children are found by index name.
            for (int i = 0; i < 5; i++)
            {
                mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
            }
            for (int i = 0; i < mArm.Record.xin; i++)
            {
                mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
            }
            mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().spriteName = mCardPinZhiStr[mArm.Card.PinZhiID - 1];
            // MakePixelPerfect resizes the sprite to the native size of the newly assigned quality
            // badge.
            mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().MakePixelPerfect();
            mZMObj.transform.FindChild("Level").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.level.ToString();
            mZMObj.transform.FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + getZhanliSum(mArm) + "[-]";
        }
        if (mCard != null)
        {
            getSkill(mCard);
            mZMObj.transform.FindChild("Name_xm").GetComponent<UILabel>().text = mCard.Record.name.ToString();
            mZMObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mCard.Record.bingZhong - 1];
            mZMObj.transform.FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.fcost.ToString();
            mZMObj.transform.FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.bingLiZhi.ToString();
            mZMObj.transform.FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + mCard.Record.zhenYing.ToString() + "[-]";
            mZMObj.transform.FindChild("Zhenying").FindChild("Icon").GetComponent<UISprite>().spriteName = mCardZhenYinStr[mCard.Record.PinZhiID - 1];
            mZMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.fang.ToString();
            mZMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.min.ToString();
            mZMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.ren.ToString();
            mZMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.wu.ToString();
            mZMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.zhi.ToString();
            for (int i = 0; i < 5; i++)
            {
                mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
            }
            // A card's star count comes from card_star, not from its record.
            for (int i = 0; i < mCard.card_star; i++)
            {
                mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
            }
            mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().spriteName = mCardPinZhiStr[mCard.Record.PinZhiID - 1];
            mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().MakePixelPerfect();
            mZMObj.transform.FindChild("Level").FindChild("Label").GetComponent<UILabel>().text = mCard.card_level.ToString();
            mZMObj.transform.FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + getZhanliSum(mCard) + "[-]";
        }
    }


    /// <summary>
    /// 显示反面的卡片信息
    /// </summary>
    private void ShowFMCardData()
    {
        // Shows the skill list and hides the front info block, the reverse of ShowZMCardData.
        ZMShuXingObj.SetActive(false);
        FMSkillObj.SetActive(true);
        if (mArm != null)
        {
            getSkill(mArm);
            mFMObj.transform.FindChild("Name").GetComponent<UILabel>().text = mArm.Card.name;
            mFMObj.transform.FindChild("Name_zi").GetComponent<UILabel>().text = mArm.Card.ziName;
            // An arm without an office shows "无".
            if (mArm.Office != null)
            {
                mFMObj.transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = mArm.Office.offical_name;
            }
            else
            {
                mFMObj.transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
            }

            mFMObj.transform.FindChild("Name_zi").GetComponent<UILabel>().text = mArm.Card.ziName.ToString();
            mFMObj.transform.FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = mArm.Record.exploit.ToString();
            // bind equal to 1 shows the untradeable text, and any other value shows tradeable.
            mFMObj.transform.FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.bind == 1 ? "不可交易" : "可交易";
            // Shows training progress as XiuLianLevel over the record's xiu_lian_dian.
            mFMObj.transform.FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = mArm.XiuLianLevel + "/" + mArm.Record.xiu_lian_dian;
            mFMObj.transform.FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.zhiYe;
            mFMObj.transform.FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mArm.Card.desc;
            // Labels are blanked first, so a unit with fewer than three skills shows empty slots
            // instead of earlier names.
            for (int i = 0; i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = string.Empty;
            }
            // Stops at whichever is smaller, the skill count or three labels.
            for (int i = 0; i < armSkills.Count && i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = armSkills[i].name;
                mFMSkillLab[i].color = mSkillColor[armSkills[i].pinzhi - 1];
            }
            mFMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.fang_level;
            mFMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.minjie_level;
            mFMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.ren_level;
            mFMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.zhi_level;
            mFMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.wu_level;
        }
        if (mCard != null)
        {
            // Cards show fixed back-face values: no office, 0 merit, "0/15" training and "Lv0" for
            // each attribute.
            getSkill(mCard);
            mFMObj.transform.FindChild("Name_zi").GetComponent<UILabel>().text = mCard.Record.ziName.ToString();
            mFMObj.transform.FindChild("Name").GetComponent<UILabel>().text = mCard.Record.name;
            mFMObj.transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
            mFMObj.transform.FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = "0";
            mFMObj.transform.FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = mCard.bind == 1 ? "不可交易" : "可交易";
            mFMObj.transform.FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = "0" + "/" + "15";
            mFMObj.transform.FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.zhiYe;
            mFMObj.transform.FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mCard.Record.desc;
            for (int i = 0; i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = string.Empty;
            }
            for (int i = 0; i < cardSkills.Count && i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = cardSkills[i].SkillItemConfig.name;
                mFMSkillLab[i].color = mSkillColor[cardSkills[i].SkillItemConfig.pinzhi - 1];
            }
            mFMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            mFMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            mFMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            mFMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            mFMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
        }
    }

    /// <summary>
    /// 得到卡片技能
    /// </summary>
    /// <param name="card"></param>
    private void getSkill(CardItemObj card)
    {
        // Clears before copying, so the cache always holds exactly the card record's HaveSkills.
        cardSkills.Clear();
        foreach (var item in card.Record.HaveSkills)
        {
            cardSkills.Add(item);
        }
    }

    /// <summary>
    /// 得到武将技能
    /// </summary>
    /// <param name="arm"></param>
    private void getSkill(ArmObject arm)
    {
        // Clears before copying the arm's HaveSkills, so calling it again never duplicates
        // entries.
        armSkills.Clear();
        IEnumerable<SkillConfig.skillItem> ss = arm.HaveSkills;
        foreach (var item in ss)
        {
            armSkills.Add(item);
        }
    }

    /// <summary>
    /// 战力为卡牌上属性总和加上各技能按品质计的分值。
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    private int getZhanliSum(CardItemObj card)
    {
        // Sums mCard's five stats (the callers pass mCard), then adds mZhanlis per skill in
        // cardSkills. For wu 80, fang 60, min 70, zhi 50 and ren 40 the base is 300. Skills of
        // quality 1 and 3 add 10 and 100, giving 410. cardSkills must have been filled for this
        // card first.
        int zhanli = mCard.Record.wu + mCard.Record.fang + mCard.Record.min + mCard.Record.zhi + mCard.Record.ren;
        for (int i = 0; i < cardSkills.Count; i++)
        {
            zhanli += mZhanlis[cardSkills[i].SkillItemConfig.pinzhi - 1];
        }
        return zhanli;
    }
    /// <summary>
    /// 战力为卡牌上属性总和加上各技能按品质计的分值。
    /// </summary>
    /// <param name="arm"></param>
    /// <returns></returns>
    private int getZhanliSum(ArmObject arm)
    {
        // Sums mArm's record stats, using minjie for agility, and casts the sum to int. It then
        // adds mZhanlis[pinzhi - 1] for each entry in armSkills, which getSkill must already have
        // filled.
        int zhanli = (int)(mArm.Record.wu + mArm.Record.fang + mArm.Record.minjie + mArm.Record.zhi + mArm.Record.ren);
        for (int i = 0; i < armSkills.Count; i++)
        {
            zhanli += mZhanlis[armSkills[i].pinzhi - 1];
        }
        return zhanli;
    }

    #region UI的回调事件
    /// <summary>
    /// Yes callback of the sell confirmation. It opens the sale view on the top layer with the arm
    /// and this view as parent.
    /// </summary>
    private void onSaleArm(List<object> Params)
    {
        this.UIShow(UI.SaleWJCardUI).Params("data", mArm).Params("parent", this.gameObject).MiniLoader().SetParent(UILayer.top0).dEvent();
        mCard = null;
    }

    /// <summary>
    /// No callback of the sell confirmation, which only pops the context object.
    /// </summary>
    private void onDontSaleArm(List<object> Params)
    {
        AppContext.me.PopObj();
    }
    #endregion

    #region 重写UI_OnClick方法和UI_OnPress方法
    /// <summary>
    /// Dispatches clicks by the target object's name.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnSale":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (mArm != null)
                {
                    // Arms above 1 star ask for confirmation and return early, so this view stays
                    // open until the dialog's callbacks run.
                    if (mArm.Record.xin > 1)
                    {
                        YesOrNo("警告", "该武将" + mArm.Record.xin + "星武将,确定出售该武将?", onSaleArm, null, onDontSaleArm, null);
                        return;
                    }
                    else
                    {
                        this.UIShow(UI.SaleWJCardUI).Params("data", mArm).Params("parent", this.gameObject).MiniLoader().SetParent(UILayer.top0).dEvent();
                        // Clearing mCard keeps the card branch below from opening a second sale
                        // view.
                        mCard = null;
                    }
                }
                if (mCard != null)
                {
                    this.UIShow(UI.SaleWJCardUI).Params("data", mCard).Params("parent", this.gameObject).MiniLoader().SetParent(UILayer.top0).dEvent();
                    mArm = null;
                }
                // Closes this view after handing the unit to the sale view.
                Close();
                break;
            case "CardZMUI":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Clicking the front flips to the back, and clicking the back flips to the front.
                mShowModel = 1;
                SwitchZF(mShowModel);
                break;
            case "CardFMUI":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                mShowModel = 0;
                SwitchZF(mShowModel);
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                mCard = null;
                mArm = null;
                // Quit clears both references before popping the context and closing.
                AppContext.me.PopObj();
                Close();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// evt.Data is true on press and false on release. Pressing "3_SkillItem" strips the suffix,
    /// parses 3 and shows tooltip 3, and any release hides all six tooltips.
    /// </summary>
    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        if ((bool)evt.Data)
        {
            if (evt.Targert.name.EndsWith("_SkillItem"))
            {
                string index = evt.Targert.name.Replace("_SkillItem", string.Empty);
                // int.Parse throws if the name prefix is not an integer.
                int temp = int.Parse(index);
                mZMTipObj[temp].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < mZMTipObj.Length; i++)
            {
                mZMTipObj[i].SetActive(false);
            }
        }
    }
    #endregion

    //切换显示正反面
    private void SwitchZF(int model)
    {
        // Model 0 shows the front with bg50, and model 1 shows the back without it. Any other
        // value leaves visibility unchanged but still redraws. Both paths refill the face data and
        // restart the image loads for the current mShowModel.
        GameObject bg50 = this.transform.FindChild("Win9Ultimate").FindChild("BG").FindChild("bg50").gameObject;
        if (model == 0)
        {
            mFMObj.SetActive(false);
            mZMObj.SetActive(true);
            bg50.SetActive(true);
        }
        else if (model == 1)
        {
            mFMObj.SetActive(true);
            mZMObj.SetActive(false);
            bg50.SetActive(false);
        }
        ShowCardImgFromLocal();
        ShowCardImgFromWWW();
    }
}
