/*
 * Runs a card screen with three modes, picked by the top tabs: category 0 sends TeachSkillReq, 1
 * sends UpgradeSkillReq and 2 sends LianHuanReq, each naming a QiangHua arm and a ZhiDao arm
 * chosen through SelectWuJiang. Choosing an arm draws its card and skill slots through
 * ShowQHWJCard, ShowZDWJCard and ShowSkill. Choosing a slot runs ShowButtomTips, which checks arm
 * kind and zhiye, picks a solid or crossing stone through GetStoreID and sends a select = 1
 * request; an ack with rate_rusult false only refreshes the shown success rate. The stone, yuanbao
 * and gauge choices set shared fields that the BtnQiangHua click reads when it sends the select =
 * 2 request. All three acks go to onTeachSkillAck, and every tab change wipes both sides through
 * ClearAllInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using pEntitys.xml;
using protoc;
using protoc.gameproto;
using skillItem = pEntitys.xml.SkillConfig.skillItem;


/// <summary>
/// A BaseView subclass: onRegister wires the hierarchy and listeners, UI_OnClick routes clicks by
/// object name, and the fields below hold the selection state that the request builders read.
/// </summary>
public class QianghuaMangerUI : BaseView
{
    /// <summary>
    /// Active mode from the top tab, 0, 1 or 2. Nearly every branch below switches on it, and
    /// changing it through onTabChanged clears all selection state.
    /// </summary>
    int mCategroyID = 0;

    /// <summary>
    /// Copies of the lists last handed back by SelectWuJiang for each side; ClearZhiDaoInfo and
    /// ClearAllInfo empty them.
    /// </summary>
    List<object> _qianghuaWJdata = new List<object>();
    List<object> _zhidaoWJdata = new List<object>();

    bool mIsCommmit = false;
    /// <summary>
    /// The chosen arm for each side, its pooled card object and the parent the card sits under. A
    /// null arm means that side is empty, and the request builders warn and return in that case.
    /// </summary>
    ArmObject mQiangHuaArmObj;
    GameObject mQiangHuaWJObj;
    GameObject mQiangHuaParent;
    ArmObject mZhidaoArmObj;
    GameObject mZhidaoWJObj;
    GameObject mZhidaoParent;

    /// <summary>
    /// The three skill slot buttons per side. Skill i of an arm is drawn into slot i, and each slot
    /// keeps the skill id and pinzhi in hidden child labels.
    /// </summary>
    GameObject[] mObjQHSkills;
    GameObject[] mObjZDSkills;

    /// <summary>
    /// Stone state for the commit. GetStoreID fills mDaoJuIndex and mDaoJuID; DaoJuDiaCallBack
    /// copies mDaoJuID into one of mGuHunStoreID or mChuangYueID when the item is in stock and
    /// zeroes the other.
    /// </summary>
    int mGuHunStoreID;
    int mChuangYueID;
    int mDaoJuIndex;
    int mDaoJuID;
    /// <summary>
    /// Label colors indexed by skill pinzhi - 1, so pinzhi must be 1 to 5; pinzhi 3, for example,
    /// uses index 2.
    /// </summary>
    Color[] mSkillColor = new Color[5] { new Color(254 / 255f, 254 / 255f, 254 / 255f, 1), new Color(85 / 255f, 245 / 255f, 81 / 255f, 1f), new Color(100 / 255f, 172 / 255f, 254 / 255f, 1f), new Color(200 / 255f, 66 / 255f, 245 / 255f, 1f), new Color(254 / 255f, 129 / 255f, 55 / 255f, 1f) };
    /// <summary>
    /// Sprite names indexed by Card.bingZhong - 1, so bingZhong 1 to 3 map to indexes 0 to 2.
    /// </summary>
    string[] bzName = new string[3] { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" };

    int[] mShiTouPinZhi = new int[5] { 1, 2, 3, 4, 5 };
    /// <summary>
    /// Solid stone item ids, indexed by the position of the ZhiDao card's pinZhi in mArmPinZhi. All
    /// are below 100, which is how BtnQiangHua and GetMsg tell them from the crossing stone ids.
    /// </summary>
    int[] mGuHunStoreIDs = new int[4] { 80, 81, 82, 83 };
    /// <summary>
    /// Crossing stone item ids, indexed by skill pinzhi - 1, so pinzhi 3 gives 157. All are above
    /// 100.
    /// </summary>
    int[] mChuangYueIDs = new int[5] { 154, 156, 157, 158, 159 };
    /// <summary>
    /// Dialog names parallel to mGuHunStoreIDs and mChuangYueIDs; GetMsg reads them with
    /// mDaoJuIndex.
    /// </summary>
    string[] mGuHunName = new string[4] { "低级固魂石", "中级固魂石", "高级固魂石", "特级固魂石" };
    string[] mChuanYueName = new string[5] { "穿越白石", "穿越碧玉", "穿越蓝宝", "穿越紫晶", "穿越橙钻" };
    /// <summary>
    /// Card grades matched against Card.pinZhi. The position found picks the solid stone and, plus
    /// one, the LianHuan tips range.
    /// </summary>
    string[] mArmPinZhi = new string[4] { "珍", "稀", "极", "无双" };
    /// <summary>
    /// Success bonus in percent, added to the shown rate only. It is indexed by vipLevel - 1, with
    /// levels above 10 read as 10: level 4 adds 2 and level 10 adds 5.
    /// </summary>
    float[] mVipSucc = new float[10] { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5 };

   

    /// <summary>
    /// mMenuTabHelper switches the category; mQHTabHelper and mZDTabHelper turn the slot rows into
    /// single-choice tabs whose TabChanged events set mQHSkillIndex and mZDSkillIndex.
    /// </summary>
    GameObject[] mCategroyItems;
    TabHelper mMenuTabHelper;
    TabHelper mQHTabHelper;
    TabHelper mZDTabHelper;

    GameObject mQHtabObj;
    GameObject mZDtabObj;
    /// <summary>
    /// Picked slot per side, -1 when none. The request builders add a skill only when the index is
    /// 0 or more.
    /// </summary>
    int mQHSkillIndex = -1;
    int mZDSkillIndex = -1;

    /// <summary>
    /// Tips panel holding the title, text and stone button; SkillTabClearInfo hides it and
    /// ShowButtomTips shows it.
    /// </summary>
    GameObject mButtomTips;

    UILabel mLabTips;
    UILabel mLabTitle;

    GameObject mBtnUseStroe;
    int mCurrentStroeID = 0;

    /// <summary>
    /// Opens the yuanbao rate dialog; UseYBcallBack disables it after one use until
    /// SkillTabClearInfo turns it back on.
    /// </summary>
    GameObject mBtnUseYuanBao;
    UILabel mLabPercentage;
    /// <summary>
    /// Last success rate from the server, clamped to 100 and scaled by ShowPercentage. The VIP
    /// bonus goes only into the label and is never stored here.
    /// </summary>
    float mCurrPerce = 0;
    /// <summary>
    /// True when the picked skill's zhiye doesn't fit the QiangHua card, so a crossing stone is
    /// needed; the rate stays at 0% until DaoJuDiaCallBack sends a select = 1 request naming the
    /// stone.
    /// </summary>
    bool mGetPercentFromWWW = false;
    bool mIsUseStore = false;
    /// <summary>
    /// Gates the yuanbao dialog. It is set only after ShowButtomTips finds the pair compatible, or
    /// after the rate ack in crossing stone mode.
    /// </summary>
    bool mCanUseAddPerceBtn = false;

    /// <summary>
    /// Sent as the yuanbao cost type: 0 when no yuanbao was chosen, otherwise the dialog's index
    /// plus one. mUpgrdateIndex is the ZhiDao skill matching the picked QiangHua skill's
    /// skill_class, and UpgradeSkillReq names it.
    /// </summary>
    int mYuanBaoIndex = 0;
    int mUpgrdateIndex = 0;

    GameObject mLabQH;
    GameObject mLabZD;

    /// <summary>
    /// np label, set on register and refreshed after every ack.
    /// </summary>
    UILabel mLabCostNP;

    /// <summary>
    /// Gauge and commit flags: isShowHunLiTip turns true once fail_times reaches sum_times,
    /// isUseHunLi marks the gauge spent for the next request (jihunding = 1), mSkillIsFull blocks a
    /// category 0 commit until a slot to cover is picked, and isUsedStroe records that the stone
    /// dialog was confirmed.
    /// </summary>
    float mHunLiValue = 0;
    UILabel mLabHunli;
    UISprite mSprHunli;
    GameObject mBtnHunli;
    bool isShowHunLiTip = false;
    bool isUseHunLi = false;
    bool mSkillIsFull = false;
    bool isUsedStroe = false;
    /// <summary>
    /// Looks up every widget by a fixed child path, so a renamed node in the prefab makes the
    /// lookup fail here. The tab helpers are set up, the gauge count is requested, and the teach,
    /// upgrade and LianHuan acks are routed to one handler.
    /// </summary>
    public override void onRegister()
    {
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff, null, null));
        mObjQHSkills = new GameObject[3];
        mObjZDSkills = new GameObject[3];
        mCategroyItems = new GameObject[3];


        // Card parents for the two sides; the card methods use their childCount to tell whether a
        // pooled card is already placed.
        mQiangHuaParent = transform.FindChild("WJcardGropu").FindChild("QiangHua").gameObject;
        mZhidaoParent = transform.FindChild("WJcardGropu").FindChild("ZhiDao").gameObject;

        mObjQHSkills[0] = transform.FindChild("SkillGroup").FindChild("LeftList").FindChild("LItem1").gameObject;
        mObjQHSkills[1] = transform.FindChild("SkillGroup").FindChild("LeftList").FindChild("LItem2").gameObject;
        mObjQHSkills[2] = transform.FindChild("SkillGroup").FindChild("LeftList").FindChild("LItem3").gameObject;

        mObjZDSkills[0] = transform.FindChild("SkillGroup").FindChild("RightList").FindChild("RItem1").gameObject;
        mObjZDSkills[1] = transform.FindChild("SkillGroup").FindChild("RightList").FindChild("RItem2").gameObject;
        mObjZDSkills[2] = transform.FindChild("SkillGroup").FindChild("RightList").FindChild("RItem3").gameObject;

        mCategroyItems[0] = transform.FindChild("LeiBieGroup").FindChild("btnChuanShou").gameObject;
        mCategroyItems[1] = transform.FindChild("LeiBieGroup").FindChild("btnLianHun").gameObject;
        mCategroyItems[2] = transform.FindChild("LeiBieGroup").FindChild("btnShengji").gameObject;

        // Placeholder labels on the select buttons, hidden while a card is shown and shown again
        // by the clear methods.
        mLabQH = transform.FindChild("ButtonGroup").FindChild("BtnSelectQH").FindChild("Label").gameObject;
        mLabZD = transform.FindChild("ButtonGroup").FindChild("BtnSelectZD").FindChild("Label").gameObject;

        mButtomTips = transform.FindChild("ButtomTips").gameObject;
        mLabTips = transform.FindChild("ButtomTips").FindChild("Tips").GetComponent<UILabel>();
        mLabTitle = transform.FindChild("ButtomTips").FindChild("Title").GetComponent<UILabel>();
        // The stone button sits inside the tips panel, so it can only be seen while ShowButtomTips
        // has the panel open.
        mBtnUseStroe = transform.FindChild("ButtomTips").FindChild("BtnUseDaoJu").gameObject;
        mBtnUseYuanBao = transform.FindChild("ButtonGroup").FindChild("BtnAddRate").gameObject;

        mLabPercentage = transform.FindChild("Percentage").FindChild("Label").GetComponent<UILabel>();

        mQHtabObj = transform.FindChild("SkillGroup").FindChild("LeftList").gameObject;
        mZDtabObj = transform.FindChild("SkillGroup").FindChild("RightList").gameObject;

        mSprHunli = transform.FindChild("GuanziGroup").FindChild("Sprite (guanziFoward)").GetComponent<UISprite>();
        mLabHunli = transform.FindChild("GuanziGroup").FindChild("Label").GetComponent<UILabel>();
        mBtnHunli = transform.FindChild("GuanziGroup").gameObject;

        mLabCostNP = transform.FindChild("JiangHun").FindChild("Label").GetComponent<UILabel>();

        // The category tabs start at index 0, which matches the starting value of mCategroyID.
        mMenuTabHelper = CreateHelper<TabHelper>(gameObject);
        mMenuTabHelper.Enabled = true;
        mMenuTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        mMenuTabHelper.objects = this.mCategroyItems;
        mMenuTabHelper.SelectIndex = 0;

        // The slot helpers get no starting index; ShowSkill sets SelectIndex and Enabled each time
        // an arm is drawn.
        mQHTabHelper = CreateHelper<TabHelper>(mQHtabObj);
        mQHTabHelper.Enabled = true;
        mQHTabHelper.addEventListener(HelpEvent.TabChanged, onQHTabChanged);
        mQHTabHelper.objects = mObjQHSkills;

        mZDTabHelper = CreateHelper<TabHelper>(mZDtabObj);
        mZDTabHelper.Enabled = true;
        mZDTabHelper.addEventListener(HelpEvent.TabChanged, onZDTabChanged);
        mZDTabHelper.objects = mObjZDSkills;

        // Asks for the current fail count for the gauge; onGetStrengFailTimesAck handles the
        // reply.
        onGetStrengFailTimesReq();
        reciveListener(ProtocType.GetStrengFailTimesAck, onGetStrengFailTimesAck);
        reciveListener(ProtocType.TeachSkillAck, onTeachSkillAck);
        // Upgrade and LianHuan acks reuse the teach handler, which branches on mCategroyID and not
        // on the ack type.
        reciveListener(ProtocType.UpgradeSkillAck, onTeachSkillAck);
        reciveListener(ProtocType.LianHuanAck, onTeachSkillAck);

        addEventListener(DataChangeEvent.ArmAndSkllChange, onArmAndSkllChange);

        mLabCostNP.text = PlayerSE.me.np.ToString();
    }

    private void onArmAndSkllChange(CEvent e)
    {
        DataChangeEvent de = e.toEvent<DataChangeEvent>();
        if ((string)de.ChangeObj == "UpdateArm")
        {
        }
    }

    /// <summary>
    /// Dispatches on the clicked object's name, so each case string must equal a node name in the
    /// prefab. Every case plays the button sound first.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "BtnUseDaoJu":
                {

                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Confirmation whose text GetMsg builds from mDaoJuID; only a confirm runs
                    // DaoJuDiaCallBack.
                    Yes("提示", GetMsg(), DaoJuDiaCallBack);
                }
                break;
            case "BtnAddRate":
                {

                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    ShowSelectRYDia();
                }
                break;
            case "BtnSelectZD":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Each category opens SelectWuJiang with its own WuJiangUIMode; the chosen arm
                    // comes back through SelectZhiDaoWJ, and for BtnSelectQH through
                    // SelectQiangHuaWJ.
                    if (mCategroyID == 0)
                    {
                        SelectWuJiang(SelectZhiDaoWJ, 1, WuJiangUIMode.ChuanShouZhiDao, null, null);
                    }
                    else if (mCategroyID == 1)
                    {
                        SelectWuJiang(SelectZhiDaoWJ, 1, WuJiangUIMode.ShengJiZhiDao, null, null);
                    }
                    else if (mCategroyID == 2)
                    {
                        SelectWuJiang(SelectZhiDaoWJ, 1, WuJiangUIMode.LianHunZhidao, null, null);
                    }

                }
                break;
            case "BtnSelectQH":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    if (mCategroyID == 0)
                    {
                        SelectWuJiang(SelectQiangHuaWJ, 1, WuJiangUIMode.NoBuffer, null, null);
                    }
                    else if (mCategroyID == 1)
                    {
                        SelectWuJiang(SelectQiangHuaWJ, 1, WuJiangUIMode.ShengJiQiangHua, null, null);
                    }
                    else if (mCategroyID == 2)
                    {
                        SelectWuJiang(SelectQiangHuaWJ, 1, WuJiangUIMode.LianHunQiangHua, null, null);
                    }

                }
                break;
            case "BtnHelp":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // This object is pushed before HelpUI opens, which gets this window's name
                    // through the winname parameter; btnQuit pops the stack again.
                    AppContext.me.PushObj(gameObject);

                    UIShow(UI.HelpUI).Params("winname", UI.QiangHuaDia).MiniLoader().SetParent(UILayer.top).dEvent();
                }
                break;
            case "GuanziGroup":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // The gauge can be spent only when full, as reported by
                    // onGetStrengFailTimesAck, and only with both arms chosen, since the rate it
                    // raises belongs to that pair.
                    if (isShowHunLiTip)
                    {
                        if (mQiangHuaArmObj != null && mZhidaoArmObj != null)
                        {
                            JuHunDingCallBack(null);
                        }
                        else
                        {
                            Warn("请选择2个武将再使用聚魂鼎提高成功率!");
                        }

                    }
                    else
                    {
                        Warn("当前魂力未满,不能使用!");
                    }



                }
                break;
            case "BtnQiangHua":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);

                    // mDaoJuID is non-zero only after ShowButtomTips ran GetStoreID for a valid
                    // pair and skill; otherwise nothing is set up yet and the else branch tells
                    // the player what is missing.
                    if (mDaoJuID != 0)//道具不为空,走正式道具传授升级的逻辑
                    {

                        // Ids above 100 come from mChuangYueIDs. This path needs the stone dialog
                        // confirmed and mChuangYueID set. The np thresholds match the np each
                        // request builder sends: 100 for teach and upgrade, 50 for LianHuan.
                        if (mDaoJuID > 100)//使用穿越石
                        {
                            // isUsedStroe is set by DaoJuDiaCallBack and cleared by
                            // SkillTabClearInfo, so it reflects only the current pair and skill.
                            if (isUsedStroe)
                            {
                                if (mCategroyID == 0)
                                {
                                    if (PlayerSE.me.np < 100)
                                    {
                                        Warn("将魂不足无法强化");
                                        return;
                                    }
                                    Debug.Log("mSkillIsFull:~~~~~~~~~~~~~~~~~~~~~~~~~~" + mSkillIsFull);
                                    // True when the QiangHua card already has three skills and no
                                    // slot to cover has been picked in onQHTabChanged.
                                    if (mSkillIsFull)
                                    {

                                        Warn("指导武将技能已满,请遗弃指导武将一个技能");
                                        return;
                                    }
                                    if (mChuangYueID == 0)
                                    {
                                        Warn("未使用穿越石");
                                        return;
                                    }
                                    Debug.Log("固魂石ID:" + mGuHunStoreID + "穿越石头ID" + mChuangYueID);
                                    // select 2 commits. mGuHunStoreID is 0 here because
                                    // DaoJuDiaCallBack zeroes it when it stores a crossing stone.
                                    onTeachSkillReq(2, mGuHunStoreID, mChuangYueID);
                                }
                                else if (mCategroyID == 1)
                                {
                                    //升级
                                    if (PlayerSE.me.np < 100)
                                    {
                                        Warn("将魂不足无法强化");
                                        return;
                                    }
                                    if (mChuangYueID == 0)
                                    {
                                        Warn("未使用穿越石");
                                        return;
                                    }
                                    Debug.Log("固魂石ID:" + mGuHunStoreID + "穿越石头ID" + mChuangYueID);
                                    onUpgradeSkillReq(2, mGuHunStoreID, mChuangYueID);
                                }
                                else if (mCategroyID == 2)
                                {
                                    if (PlayerSE.me.np < 50)
                                    {
                                        Warn("将魂不足无法强化");
                                        return;
                                    }
                                    // The LianHuan commit is refused once the QiangHua arm's
                                    // xiu_lian_dian total reaches 80.
                                    if (GetAllXiuLianDian(mQiangHuaArmObj) >= 80)
                                    {
                                        Warn("武将修炼总和已满");
                                        return;
                                    }

                                    // onLianHuanReq takes no crossing stone argument.
                                    onLianHuanReq(2, mGuHunStoreID);
                                }
                            }
                            else
                            {
                                Warn("检查穿越石");
                            }
                        }
                        else
                        {
                            // Solid stone path. The stone is optional, so mGuHunStoreID may be 0
                            // and the request then names none.
                            if (mCategroyID == 0)
                            {
                                if (PlayerSE.me.np < 100)
                                {
                                    Warn("将魂不足无法强化");
                                    return;
                                }
                                if (mSkillIsFull)
                                {

                                    Warn("指导武将技能已满,请遗弃指导武将一个技能");
                                    return;
                                }
                                Debug.Log("固魂石ID:" + mGuHunStoreID + "穿越石头ID" + mChuangYueID);
                                onTeachSkillReq(2, mGuHunStoreID, mChuangYueID);
                            }
                            else if (mCategroyID == 1)
                            {
                                if (PlayerSE.me.np < 100)
                                {
                                    Warn("将魂不足无法强化");
                                    return;
                                }
                                Debug.Log("固魂石ID:" + mGuHunStoreID + "穿越石头ID" + mChuangYueID);
                                onUpgradeSkillReq(2, mGuHunStoreID, mChuangYueID);
                            }
                            else if (mCategroyID == 2)
                            {
                                if (PlayerSE.me.np < 50)
                                {
                                    Warn("将魂不足无法强化");
                                    return;
                                }
                                if (GetAllXiuLianDian(mQiangHuaArmObj) >= 80)
                                {
                                    Warn("武将修炼总和已满");
                                    return;
                                }

                                onLianHuanReq(2, mGuHunStoreID);
                            }
                        }


                    }
                    else
                    {
                        // Reached when mDaoJuID is 0: with no ZhiDao arm the player is asked for
                        // one, otherwise a skill has not been picked yet.
                        if (mZhidaoArmObj == null)
                        {
                            Warn("请选择指导武将");
                            return;
                        }

                        Warn("请选择一个技能");
                        return;
                    }




                }
                break;
            case "btnQuit":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    Close();
                    AppContext.me.PopObj();
                }
                break;
        }
    }
    /// <summary>
    /// Returns the arm's xiu_lian_dian as an int, or 0 for a null arm. With no arm the cap check
    /// passes, and the request builder then warns.
    /// </summary>
    int GetAllXiuLianDian(ArmObject arm)
    {
        uint sum = 0;
        if (arm != null)
        {
            sum = arm.Record.xiu_lian_dian;
        }
        return (int)sum;
    }
    /// <summary>
    /// Callback from SelectWuJiang. The field is cleared first and each ArmObject in Data
    /// overwrites it, so the last arm wins. A rejected arm returns before Data is stored or the
    /// card drawn, which leaves mZhidaoArmObj null.
    /// </summary>
    void SelectZhiDaoWJ(List<object> Data)//指导武将数据
    {
        mZhidaoArmObj = null;
        foreach (var a in Data)
        {
            if (a is ArmObject)
            {
                ArmObject arm = (ArmObject)a;
                Debug.Log("选择了武将:" + arm.Card.name + "(" + arm.id + ")");

                //检查没有技能无法传授
                List<skillItem> zhidaoArmskilllist = new List<skillItem>(arm.HaveSkills);
                // Categories 0 and 1 use one of the ZhiDao arm's skills, so an arm with none is
                // rejected.
                if (mCategroyID == 0 || mCategroyID == 1)
                {
                    if (zhidaoArmskilllist.Count == 0)
                    {
                        Warn("该武将没有技能,无法指导!");
                        return ;
                    }
                }
                // Category 1 upgrades a leveled skill, so the ZhiDao arm needs at least one skill
                // whose name contains "Lv"; the test is a plain substring check.
                if (mCategroyID == 1)
                {
                    bool IsLastStep = false;
                    for (int i = 0; i < zhidaoArmskilllist.Count; i++)
                    {
                        if (zhidaoArmskilllist[i].name.Contains("Lv"))
                        {
                            IsLastStep = true;
                        }
                    }
                    if (!IsLastStep)
                    {
                        Warn("该武将没有可升级的技能,请重新选择!");
                        return;
                    }
                }

                mZhidaoArmObj = arm;
            }
        }
        // Data is copied, so clearing _zhidaoWJdata later leaves the caller's list alone; the
        // placeholder label hides once a card is shown.
        _zhidaoWJdata = new List<object>(Data);
        mLabZD.SetActive(false);
        ShowZDWJCard(mZhidaoArmObj);


    }

    /// <summary>
    /// Same flow as SelectZhiDaoWJ for the other side. Only category 1 checks skills here: it needs
    /// at least one name with "Lv" in it, so there is something to upgrade.
    /// </summary>
    void SelectQiangHuaWJ(List<object> Data)//强化武将数据
    {
        mQiangHuaArmObj = null;
        foreach (var a in Data)
        {
            if (a is ArmObject)
            {
                ArmObject arm = (ArmObject)a;
                if (mCategroyID == 1)
                {
                    List<skillItem> zhidaoArmskilllist = new List<skillItem>(arm.HaveSkills);
                    if (zhidaoArmskilllist.Count == 0)
                    {
                        Warn("强化武将没有技能,无法进行升级!");
                        return;
                    }
                    bool IsLastStep = false;
                    for (int i = 0; i < zhidaoArmskilllist.Count; i++)
                    {
                        if (zhidaoArmskilllist[i].name.Contains("Lv"))
                        {
                            IsLastStep = true;
                        }
                    }
                    if (!IsLastStep)
                    {
                        Warn("该武将没有可升级的技能,请重新选择!");
                        return;
                    }
                }
                mQiangHuaArmObj = arm;
            }
        }
        _qianghuaWJdata = new List<object>(Data);
        mLabQH.SetActive(false);
        ShowQHWJCard(mQiangHuaArmObj);

    }

    /// <summary>
    /// In category 1 the new pair must share a skill_class, else the ZhiDao side is cleared. If
    /// this arm is already shown as the QiangHua card, that card goes back to the pool and its
    /// slots are blanked, so one arm never fills both sides. The old ZhiDao card is returned before
    /// a fresh one is taken from the pool and filled from the arm's card data.
    /// </summary>
    void ShowZDWJCard(ArmObject arm)
    {
        if (mCategroyID == 1 && mQiangHuaArmObj != null && mZhidaoArmObj != null)
        {
            if (!CheckHasSameSkill())
            {

                Warn("指导武将和强化武将没有相同的技能,无法升级!");
                ClearZhiDaoInfo();
                return;
            }
        }
        if (mQiangHuaWJObj != null)
        {
            // A change of card drops the chosen stone, yuanbao and gauge use, so they are reset
            // before drawing.
            SkillTabClearInfo();
            string id = mQiangHuaWJObj.transform.FindChild("ID").GetComponent<UILabel>().text;
            // The compare reads the ID label of the shown card, so it works only while that label
            // still holds the arm's id.
            if (id == arm.id.ToString())
            {
                ObjPool.ReturnObj(UI.QiangHuaWJItem, mQiangHuaWJObj);
                mQiangHuaWJObj = null;
                mQiangHuaArmObj = null;

                for (int i = 0; i < mObjQHSkills.Length; i++)
                {
                    mObjQHSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                    mObjQHSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
                    mObjQHSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;

                }

            }
        }

        // childCount tells whether a card is already under the parent; only then is mZhidaoWJObj
        // returned to the pool.
        if (mZhidaoParent.transform.childCount > 0)
        {
            ObjPool.ReturnObj(UI.QiangHuaWJItem, mZhidaoWJObj);
        }
        // Both sides take their card from the same QiangHuaWJItem pool key.
        mZhidaoWJObj = ObjPool.TransformOne(mZhidaoParent.transform, UI.QiangHuaWJItem);
        mZhidaoWJObj.transform.FindChild("Name").GetComponent<UILabel>().text = (arm.Card.name);
        // The background sprite name is "b" followed by the card's PinZhiID, and bzName is read at
        // bingZhong - 1, so bingZhong 2 gives index 1.
        mZhidaoWJObj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + arm.Card.PinZhiID;
        mZhidaoWJObj.transform.FindChild("ID").GetComponent<UILabel>().text = arm.id.ToString();
        string bz = bzName[arm.Card.bingZhong - 1];
        mZhidaoWJObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bz;
        string zhiye = arm.Card.zhiYe;
        mZhidaoWJObj.transform.FindChild("Zhiye").GetComponent<UILabel>().text = (zhiye);

        WaitLoadHelper WWWpicHelper = mZhidaoWJObj.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        // WaitLoadHelper loads the portrait from the id string IDSE returns for the card id, plus
        // ".jpg".
        WWWpicHelper.url = IDSE.me.GetIDString(arm.Card.id) + ".jpg";
        WWWpicHelper.Load();

        ShowSkill(arm, false);
    }
    /// <summary>
    /// Mirror of ShowZDWJCard for the QiangHua side. On a category 1 mismatch only mQiangHuaArmObj
    /// is cleared, and the card already under mQiangHuaParent stays. The ZhiDao card is removed
    /// only when its ID label equals this arm's id; an empty label skips the compare.
    /// </summary>
    void ShowQHWJCard(ArmObject arm)
    {
        if (mCategroyID == 1 && mQiangHuaArmObj != null && mZhidaoArmObj != null)
        {
            if (!CheckHasSameSkill())
            {
                Warn("指导武将和强化武将没有相同的技能,无法升级!");
                mQiangHuaArmObj = null;
                return;
            }
        }
        if (mZhidaoWJObj != null)
        {
            SkillTabClearInfo();//强化武将卡片发生了变化,清空技能按钮
            string qhid = mZhidaoWJObj.transform.FindChild("ID").GetComponent<UILabel>().text;
            if (qhid != string.Empty)
            {
                if (qhid == arm.id.ToString())
                {
                    ObjPool.ReturnObj(UI.QiangHuaWJItem, mZhidaoWJObj);
                    mZhidaoWJObj = null;
                    mZhidaoArmObj = null;


                    for (int i = 0; i < mObjZDSkills.Length; i++)
                    {
                        mObjZDSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                        mObjZDSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
                        mObjZDSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;

                    }
                }
            }

        }
        if (mQiangHuaParent.transform.childCount > 0)
        {
            ObjPool.ReturnObj(UI.QiangHuaWJItem, mQiangHuaWJObj);
        }
        mQiangHuaWJObj = ObjPool.TransformOne(mQiangHuaParent.transform, UI.QiangHuaWJItem);
        mQiangHuaWJObj.transform.FindChild("Name").GetComponent<UILabel>().text = (arm.Card.name);
        mQiangHuaWJObj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + arm.Card.PinZhiID;
        mQiangHuaWJObj.transform.FindChild("ID").GetComponent<UILabel>().text = arm.id.ToString();
        string bz = bzName[arm.Card.bingZhong - 1];
        mQiangHuaWJObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bz;
        string zhiye = arm.Card.zhiYe;
        mQiangHuaWJObj.transform.FindChild("Zhiye").GetComponent<UILabel>().text = (zhiye);
        WaitLoadHelper WWWpicHelper = mQiangHuaWJObj.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        WWWpicHelper.url = IDSE.me.GetIDString(arm.Card.id) + ".jpg";
        WWWpicHelper.Load();
        ShowSkill(arm, true);

    }

    /// <summary>
    /// Returns true at the first pair of skills, one from each arm, with the same skill_class, and
    /// false when either arm has no skills. Both arm fields must be non-null, which the callers
    /// check first.
    /// </summary>
    bool CheckHasSameSkill()
    {
        List<skillItem> zhidaoArm = new List<skillItem>(mZhidaoArmObj.HaveSkills);//指导武将
        List<skillItem> qianghuaArm = new List<skillItem>(mQiangHuaArmObj.HaveSkills);//强化武将
        if (zhidaoArm.Count > 0 && qianghuaArm.Count > 0)
        {
            for (int i = 0; i < zhidaoArm.Count; i++)
            {
                for (int a = 0; a < qianghuaArm.Count; a++)
                {
                    if (zhidaoArm[i].skill_class == qianghuaArm[a].skill_class)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// falg true draws the QiangHua slots, false the ZhiDao slots. All three slots are blanked,
    /// then skill i goes into slot i with its name colored by pinzhi. Which slots stay clickable
    /// depends on the category; category 2 picks no slot, so its tips run at once.
    /// </summary>
    void ShowSkill(ArmObject arm, bool falg)
    {
        List<skillItem> HaveSkillList = new List<skillItem>(arm.HaveSkills);
        if (falg)//强化武将技能
        {

            for (int j = 0; j < mObjQHSkills.Length; j++)
            {
                mObjQHSkills[j].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                mObjQHSkills[j].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
                mObjQHSkills[j].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;

            }
            // Category 0: under three skills the taught skill fits without covering one, so the
            // QiangHua row is disabled. With three the row is enabled and mSkillIsFull holds until
            // a slot to cover is picked. For example, two skills give mSkillIsFull false and no
            // ucoverskill in the request.
            if (mCategroyID == 0)
            {
                if (HaveSkillList.Count < 3)
                {
                    mSkillIsFull = false;
                    mQHTabHelper.SelectIndex = -1;
                    mQHTabHelper.Enabled = false;
                }
                else
                {
                    mSkillIsFull = true;
                    mQHTabHelper.SelectIndex = -1;
                    mQHTabHelper.Enabled = true;
                }
            }
            else if (mCategroyID == 1)
            {
                // Category 1: the row is enabled so the skill to upgrade can be picked.
                mQHTabHelper.Enabled = true;
                mQHTabHelper.SelectIndex = -1;

            }
            else if (mCategroyID == 2)
            {
                // Category 2 picks no QiangHua skill, so the row is disabled.
                mQHTabHelper.Enabled = false;
                mQHTabHelper.SelectIndex = -2;
            }
            for (int i = 0; i < HaveSkillList.Count; i++)
            {
                // Colliders turn on only when the row is enabled; the checks below turn them off
                // again for skills that can't be picked.
                if (mQHTabHelper.Enabled)
                {
                    mObjQHSkills[i].GetComponent<BoxCollider>().enabled = true;
                }
                mObjQHSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = HaveSkillList[i].name;
                mObjQHSkills[i].transform.FindChild("Label").gameObject.SetActive(true);
                mObjQHSkills[i].transform.FindChild("Label").GetComponent<UILabel>().color = mSkillColor[HaveSkillList[i].pinzhi - 1];
                mObjQHSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = HaveSkillList[i].id.ToString();
                mObjQHSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = HaveSkillList[i].pinzhi.ToString();
                // In category 1 only skills whose name contains "Lv" and not "Lv5" stay clickable:
                // a name with "Lv3" stays, while a name with "Lv5" or without "Lv" is disabled.
                if (mCategroyID == 1)
                {
                    if (HaveSkillList[i].name.Contains("Lv"))
                    {
                        if (HaveSkillList[i].name.Contains("Lv5"))
                        {
                            mObjQHSkills[i].GetComponent<BoxCollider>().enabled = false;
                        }
                    }
                    else
                    {
                        mObjQHSkills[i].GetComponent<BoxCollider>().enabled = false;
                    }
                }
                else if (mCategroyID == 2)
                {
                    mObjQHSkills[i].GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
        else
        {
            for (int j = 0; j < mObjQHSkills.Length; j++)
            {
                mObjZDSkills[j].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                mObjZDSkills[j].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
                mObjZDSkills[j].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;

            }
            // Only category 0 picks a ZhiDao skill to teach. In categories 1 and 2 the ZhiDao row
            // is display-only, and each slot's collider is turned off below.
            if (mCategroyID == 0)
            {
                mZDTabHelper.SelectIndex = -1;
                mZDTabHelper.Enabled = true;
            }
            else
            {
                mZDTabHelper.SelectIndex = -1;
                mZDTabHelper.Enabled = false;
            }
            for (int i = 0; i < HaveSkillList.Count; i++)
            {
                mObjZDSkills[i].GetComponent<BoxCollider>().enabled = true;
                mObjZDSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = HaveSkillList[i].name;
                mObjZDSkills[i].transform.FindChild("Label").gameObject.SetActive(true);
                mObjZDSkills[i].transform.FindChild("Label").GetComponent<UILabel>().color = mSkillColor[HaveSkillList[i].pinzhi - 1];
                mObjZDSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = HaveSkillList[i].id.ToString();
                mObjZDSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = HaveSkillList[i].pinzhi.ToString();

                if (mCategroyID == 1)
                {
                    mObjZDSkills[i].GetComponent<BoxCollider>().enabled = false;
                }
                else if (mCategroyID == 2)
                {
                    mObjZDSkills[i].GetComponent<BoxCollider>().enabled = false;
                }
            }

        }
        // Category 2 needs no slot pick, so its tips and LianHuan rate request run right after
        // drawing.
        if (mCategroyID == 2)
        {
            ShowButtomTips();
        }

    }

    /// <summary>
    /// Scales the stored rate by times, where 0 leaves it unchanged, clamps it to 100 and shows it
    /// with the VIP bonus. For example 50 with times 1.5 stores 75; at vipLevel 4 the bonus is
    /// mVipSucc[3] = 2, so the label reads "77.00%". At a stored 100 the bonus is skipped.
    /// </summary>
    void ShowPercentage(float times)
    {
        int vipcount = 0;
        float addpercebyvip = 0;
        if (times != 0)
        {
            mCurrPerce = mCurrPerce * times;
        }
        if (mCurrPerce >= 100)
        {
            mCurrPerce = 100;
        }
        else
        {
            // A vipLevel above 10 is read as 10, so the index into mVipSucc is at most 9.
            if (PlayerSE.me.vipLevel != 0)
            {
                if (PlayerSE.me.vipLevel > 10)
                {
                    vipcount = 10;
                }
                if (PlayerSE.me.vipLevel <= 10 && PlayerSE.me.vipLevel >0)
                {
                    vipcount = (int)PlayerSE.me.vipLevel;
                }
                addpercebyvip = mVipSucc[vipcount - 1];
            }
            else
            {
                addpercebyvip = 0;
            }
        }

        // The bonus can push the sum past 100: 98 plus 3 shows "100%", while an exact 100 shows
        // "100.00%".
        if (mCurrPerce + addpercebyvip > 100)
        {
            mLabPercentage.text = "100%";
        }
        else
        {
            mLabPercentage.text = (mCurrPerce + addpercebyvip).ToString("0.00") + "%";
        }

    }



    /// <summary>
    /// This spends the full cauldron (聚魂鼎). The gauge resets to 0/60 and stays spent until a
    /// full gauge is reported again, and the rate goes up by half, for example 40 becomes 60. Only
    /// isUseHunLi carries it into the request, as jihunding = 1.
    /// </summary>
    void JuHunDingCallBack(List<object> Params)
    {
        isUseHunLi = true;
        isShowHunLiTip = false;
        mLabHunli.text = "魂力:" + 0 + "/60";
        // The loop runs within one frame, so the gauge sprite empties at once and doesn't animate.
        while (mSprHunli.fillAmount > 0)
        {
            mSprHunli.fillAmount -= 0.1f;
        }
        // The gauge button stays disabled until SkillTabClearInfo or a rate ack in crossing stone
        // mode turns it back on.
        mBtnHunli.GetComponent<BoxCollider>().enabled = false;
        ShowPercentage(1.5f);
    }
    /// <summary>
    /// Opens the yuanbao dialog only when both arms are set and mCanUseAddPerceBtn allows it; with
    /// both arms but the flag off, nothing happens and no warning shows. The dialog gets the stored
    /// rate, without the VIP bonus, as curperce.
    /// </summary>
    void ShowSelectRYDia()
    {
        if (mQiangHuaArmObj != null && mZhidaoArmObj != null)
        {
            if (mCanUseAddPerceBtn)
            {
                // The dialog runs UseYBcallBack through this TipOption.
                TipOption YBoption = new TipOption("使用元宝对话框回调", UseYBcallBack);
                UIShow(UI.AddSucRate).Params("curperce", mCurrPerce).Params("ybcallback", YBoption).SetParent(UILayer.top).MiniLoader().dEvent();
            }
        }
        else
        {
            Warn("指导武将或强化武将为空,请重新选择");
        }

    }



    /// <summary>
    /// Reads Data[0] as the float multiplier for ShowPercentage and Data[1] as the chosen index.
    /// The index is stored plus one so that 0 can mean no yuanbao, so index 0 is sent as cost type
    /// 1. The button is then disabled, so one yuanbao choice applies per setup.
    /// </summary>
    void UseYBcallBack(List<object> Data)
    {
        ShowPercentage((float)Data[0]);
        mYuanBaoIndex = (int)Data[1] + 1;
        mBtnUseYuanBao.transform.FindChild("Label").GetComponent<UILabel>().text = "已提高.";
        mBtnUseYuanBao.transform.FindChild("BG").gameObject.SetActive(false);
        mBtnUseYuanBao.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Builds the confirm text from mDaoJuIndex. It reads mChuanYueName for crossing stone ids
    /// above 100 and mGuHunName otherwise, and the solid stone branch also plays its sound while
    /// building the text.
    /// </summary>
    string GetMsg()
    {
        string msg = string.Empty;
        if (mDaoJuID > 100)
        {
            msg = "是否使用" + mChuanYueName[mDaoJuIndex] + "?";

        }
        else
        {
            PlaySoundEff(MusicManagerUI.me.MusicUseguhunStore);
            msg = "是否使用" + mGuHunName[mDaoJuIndex] + "?";
        }
        return msg;
    }

    /// <summary>
    /// Runs after the stone dialog is confirmed. It checks CangKuSE's stock of mDaoJuID and stores
    /// it as the one stone for the commit. In crossing stone mode it then asks for a new rate with
    /// the stone named; for a solid stone the button is marked used here at once.
    /// </summary>
    void DaoJuDiaCallBack(List<object> Data)
    {
        isUsedStroe = true;
        if (mDaoJuID > 100)
        {
            // GetDaojuCount is read with the item id. With none in stock the warning returns and
            // neither stone field changes.
            if (CangKuSE.me.GetDaojuCount((ulong)mDaoJuID) > 0)
            {
                mGuHunStoreID = 0;
                mChuangYueID = mDaoJuID;
            }
            else
            {
                Warn("穿越石数量不够!");
                return;
            }

        }
        else
        {
            if (CangKuSE.me.GetDaojuCount((ulong)mDaoJuID) > 0)
            {
                mGuHunStoreID = mDaoJuID;
                mChuangYueID = 0;
            }
            else
            {
                Warn("固魂石数量不够!");
                return;
            }
        }

        // Only ShowButtomTips in categories 0 and 1 turns on crossing stone mode, so there is no
        // LianHuan branch here. The stone goes in as chuanyueid, and onTeachSkillAck marks the
        // button used when the rate comes back.
        if (mGetPercentFromWWW)
        {
            if (mCategroyID == 0)
            {
                onTeachSkillReq(1, 0, mDaoJuID);
            }
            else if (mCategroyID == 1)
            {
                onUpgradeSkillReq(1, 0, mDaoJuID);
            }
        }
        else
        {
            mBtnUseStroe.transform.FindChild("BG").gameObject.SetActive(false);
            mBtnUseStroe.GetComponent<BoxCollider>().enabled = false;
            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "已使用";
        }
    }

    /// <summary>
    /// Stores the tab index as the category and restyles the three buttons. The selected one runs
    /// ClearAllInfo once through tabChangeState, so a mode switch always starts with empty sides.
    /// </summary>
    void onTabChanged(CEvent evt)
    {
        mCategroyID = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < this.mCategroyItems.Length; i++)
        {
            if (i == mCategroyID)
            {
                tabChangeState(mCategroyItems[i], true);

            }
            else
            {
                tabChangeState(mCategroyItems[i], false);
            }
        }

    }

    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            // The active tab's collider is turned off so it can't be clicked again while selected.
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_light";
            ClearAllInfo();
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_dark";
        }

    }

    /// <summary>
    /// Swaps the held arm for the entry in ArmSE.me.armDict under the same id, so the redraw shows
    /// the skills after the operation; the id must still be in the dictionary.
    /// </summary>
    void RefeshQH()
    {
        mQiangHuaArmObj = ArmSE.me.armDict[mQiangHuaArmObj.id];
        mLabQH.SetActive(false);
        ShowQHWJCard(mQiangHuaArmObj);
    }

    void RestSkillGroup()
    {
        for (int i = 0; i < this.mObjQHSkills.Length; i++)
        {

            tabQHChangeState(mObjQHSkills[i]);
        }

        for (int i = 0; i < mObjZDSkills.Length; i++)
        {
            tabZDChanageState(mObjZDSkills[i], false);
        }
    }

    /// <summary>
    /// Empties the ZhiDao side after a result or a category 1 mismatch and keeps the QiangHua arm.
    /// It also makes the QiangHua slots clickable through the one-argument tabQHChangeState and
    /// resets the stone ids, yuanbao index, rate and both slot indexes before SkillTabClearInfo
    /// resets the buttons.
    /// </summary>
    void ClearZhiDaoInfo()
    {
        if (_zhidaoWJdata.Count > 0)
        {
            _zhidaoWJdata.Clear();
        }
        if (mZhidaoArmObj != null)
        {
            mZhidaoArmObj = null;
        }
        if (mZhidaoParent.transform.childCount > 0)
        {
            ObjPool.ReturnObj(UI.QiangHuaWJItem, mZhidaoWJObj);
        }
        mZhidaoWJObj = null;
        mLabZD.SetActive(true);
        for (int i = 0; i < mObjZDSkills.Length; i++)
        {
            mObjZDSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            mObjZDSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
            mObjZDSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;
            tabQHChangeState(mObjQHSkills[i]);
            tabZDChanageState(mObjZDSkills[i], false);
        }
        mChuangYueID = 0;
        mGuHunStoreID = 0;
        mYuanBaoIndex = 0;
        mCurrPerce = 0;
        mQHSkillIndex = -1;
        mZDSkillIndex = -1;

        SkillTabClearInfo();
    }

    void RestWindows()
    {
        mChuangYueID = 0;

    }

    /// <summary>
    /// Same reset as ClearZhiDaoInfo for both sides at once, and both placeholder labels show
    /// again. The slot labels are blanked before the two-argument state calls, so every slot on
    /// both rows ends up unclickable in every category.
    /// </summary>
    void ClearAllInfo()
    {
        mLabZD.SetActive(true);
        mLabQH.SetActive(true);
        isUsedStroe = false;
        if (_qianghuaWJdata.Count > 0)
        {
            _qianghuaWJdata.Clear();
        }
        if (_zhidaoWJdata.Count > 0)
        {
            _zhidaoWJdata.Clear();
        }

        if (mZhidaoArmObj != null)
        {
            mZhidaoArmObj = null;
        }
        if (mQiangHuaArmObj != null)
        {
            mQiangHuaArmObj = null;
        }
        if (mZhidaoParent.transform.childCount > 0)
        {
            ObjPool.ReturnObj(UI.QiangHuaWJItem, mZhidaoWJObj);
        }
        mZhidaoWJObj = null;

        if (mQiangHuaParent.transform.childCount > 0)
        {
            ObjPool.ReturnObj(UI.QiangHuaWJItem, mQiangHuaWJObj);
        }
        mQiangHuaWJObj = null;

        for (int i = 0; i < mObjZDSkills.Length; i++)
        {
            mObjZDSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            mObjZDSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
            mObjZDSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;

            mObjQHSkills[i].transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            mObjQHSkills[i].transform.FindChild("ID").GetComponent<UILabel>().text = string.Empty;
            mObjQHSkills[i].transform.FindChild("Pinzhi").GetComponent<UILabel>().text = string.Empty;
            tabQHChangeState(mObjQHSkills[i], false);
            tabZDChanageState(mObjZDSkills[i], false);
        }
        mChuangYueID = 0;
        mGuHunStoreID = 0;
        mYuanBaoIndex = 0;
        mCurrPerce = 0;
        mQHSkillIndex = -1;
        mZDSkillIndex = -1;
        SkillTabClearInfo();
    }

    /// <summary>
    /// Records the picked QiangHua slot. In category 0 it is the slot to cover, which clears
    /// mSkillIsFull so BtnQiangHua may commit; in category 1 it is the skill to upgrade, so the
    /// tips and rate request run again.
    /// </summary>
    void onQHTabChanged(CEvent evt)
    {
        mQHSkillIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < this.mObjQHSkills.Length; i++)
        {
            if (i == mQHSkillIndex)
            {
                tabQHChangeState(mObjQHSkills[i], true);
                if (mCategroyID == 0)
                {
                    mSkillIsFull = false;
                }
                else if (mCategroyID == 1)
                {
                    ShowButtomTips();
                }
            }
            else
            {

                tabQHChangeState(mObjQHSkills[i], false);
            }
        }

    }

    /// <summary>
    /// falg true highlights a slot and keeps it clickable. With false, category 0 keeps a slot
    /// clickable only if its label holds a skill name, and other categories disable it.
    /// </summary>
    void tabQHChangeState(GameObject obj, bool falg)
    {
        if (falg)
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkillLight";
        }
        else
        {
            if (mCategroyID == 0)
            {
                if (obj.transform.FindChild("Label").GetComponent<UILabel>().text != string.Empty)
                {
                    obj.GetComponent<BoxCollider>().enabled = true;
                    obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
                }
                else
                {
                    obj.GetComponent<BoxCollider>().enabled = false;
                    obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
                }
            }
            else
            {
                obj.GetComponent<BoxCollider>().enabled = false;
                obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
            }
        }
    }

    /// <summary>
    /// One-argument form: makes the slot clickable with the normal sprite whatever the category or
    /// contents.
    /// </summary>
    void tabQHChangeState(GameObject obj)
    {
        obj.GetComponent<BoxCollider>().enabled = true;
        obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
    }



    /// <summary>
    /// Records the picked ZhiDao slot and runs ShowButtomTips for it.
    /// </summary>
    void onZDTabChanged(CEvent evt)
    {
        mZDSkillIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < mObjZDSkills.Length; i++)
        {
            if (i == mZDSkillIndex)
            {
                tabZDChanageState(mObjZDSkills[i], true);
                print("进了tab~~~~~~~~~~~~~~~");
                ShowButtomTips();
            }
            else
            {
                tabZDChanageState(mObjZDSkills[i], false);
            }
        }
    }

    /// <summary>
    /// Same styling as tabQHChangeState without the category check: an unselected slot stays
    /// clickable only if it shows a skill.
    /// </summary>
    void tabZDChanageState(GameObject obj, bool falg)
    {
        if (falg)
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkillLight";

        }
        else
        {
            if (obj.transform.FindChild("Label").GetComponent<UILabel>().text != string.Empty)
            {
                obj.GetComponent<BoxCollider>().enabled = true;
                obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
            }
            else
            {
                obj.GetComponent<BoxCollider>().enabled = false;
                obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_selectSkill";
            }
        }
    }

    /// <summary>
    /// Needs both arms, else returns without a message. It resets the button states first, then per
    /// category checks compatibility, picks the stone with GetStoreID, opens the yuanbao gate and
    /// sends a select = 1 request for the rate. In category 0 the tips panel appears only when no
    /// warning returned early.
    /// </summary>
    void ShowButtomTips()
    {
        if (mZhidaoArmObj == null || mQiangHuaArmObj == null)
        {
            return;
        }
        List<skillItem> zhidaoArm = new List<skillItem>(mZhidaoArmObj.HaveSkills);
        List<skillItem> qianghuaArm = new List<skillItem>(mQiangHuaArmObj.HaveSkills);
        print("进了dibu!~safd~~~~~~~~~~~~~~~");
        mIsCommmit = false;
        SkillTabClearInfo();
        // Category 0 with a ZhiDao skill picked. The skill is refused if the QiangHua card already
        // has one with the same id. arm_kind 0 or equal to bingZhong passes the arm check; then
        // zhiye 0 or equal to zhiYeindex uses a solid stone and a rate request, and any other
        // zhiye switches to crossing stone mode with the rate left at 0%.
        if (mCategroyID == 0 && mZDSkillIndex >= 0)
        {
            for (int i = 0; i < qianghuaArm.Count; i++)
            {
                if (zhidaoArm[mZDSkillIndex].id == qianghuaArm[i].id)
                {
                    Warn("强化武将已经有此技能,不能传授!");
                    return;
                }
            }
            if (zhidaoArm[mZDSkillIndex].arm_kind == 0)//指导武将技能为全兵种时
            {
                if (zhidaoArm[mZDSkillIndex].zhiye == 0)//指导武将技能为全职业时
                {
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                    // A ZhiDao card of grade "普" hides the stone button until SkillTabClearInfo
                    // shows it again. "普" is not in mArmPinZhi, so GetStoreID keeps mDaoJuIndex at
                    // 0.
                    if (mZhidaoArmObj.Card.pinZhi == "普")
                    {
                        mBtnUseStroe.SetActive(false);
                    }
                    mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                    GetStoreID(true, zhidaoArm);//获取正常的固hunstore
                    // A select = 1 request with no stones; its ack sets mCurrPerce and the rate
                    // label.
                    onTeachSkillReq(1, 0, 0);

                }
                else if (zhidaoArm[mZDSkillIndex].zhiye == mQiangHuaArmObj.Card.zhiYeindex)//不是全职业,但是职业相同时
                {
                    GetStoreID(true, zhidaoArm);//获取正常的固hunstore
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                    if (mZhidaoArmObj.Card.pinZhi == "普")
                    {
                        mBtnUseStroe.SetActive(false);
                    }
                    mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                    onTeachSkillReq(1, 0, 0);
                }
                else//都不是,需要使用穿越石
                {
                    // Crossing stone mode: the stone id comes from the picked skill's pinzhi, and
                    // the rate waits for DaoJuDiaCallBack.
                    Warn("职业不符合,请使用穿越石");
                    GetStoreID(false, zhidaoArm);
                    mGetPercentFromWWW = true;
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用穿越石";
                    mLabPercentage.text = "0%";
                }
            }
            else if (zhidaoArm[mZDSkillIndex].arm_kind == mQiangHuaArmObj.Card.bingZhong)//指导技能没有全兵种,但是兵种和强化武将一样时
            {
                if (zhidaoArm[mZDSkillIndex].zhiye == 0)//技能为全职业时
                {
                    Debug.Log("兵种相同,全职业==============");
                    GetStoreID(true, zhidaoArm);
                    mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                    if (mZhidaoArmObj.Card.pinZhi == "普")
                    {
                        mBtnUseStroe.SetActive(false);
                    }
                    onTeachSkillReq(1, 0, 0);
                }
                else if (zhidaoArm[mZDSkillIndex].zhiye == mQiangHuaArmObj.Card.zhiYeindex)//不是全职业时
                {
                    Debug.Log("兵种相同,职业相同==============");
                    GetStoreID(true, zhidaoArm);
                    mCanUseAddPerceBtn = true;
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                    if (mZhidaoArmObj.Card.pinZhi == "普")
                    {
                        mBtnUseStroe.SetActive(false);
                    }
                    onTeachSkillReq(1, 0, 0);
                }
                else
                {
                    mGetPercentFromWWW = true;
                    GetStoreID(false, zhidaoArm);
                    mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用穿越石";
                    Warn("职业不符合,请使用穿越石");
                    mLabPercentage.text = "0%";
                }
            }
            else
            {
                // Returns before the tips show, with mDaoJuID still 0, so BtnQiangHua won't
                // commit.
                Warn("兵种不符合,无法传授!");
                return;
            }

            mButtomTips.SetActive(true);
            mLabTitle.text = "传授: ";
            mLabTips.text = mQiangHuaArmObj.Card.name + "将学会" + mZhidaoArmObj.Card.name + "传授的" + zhidaoArm[mZDSkillIndex].name + ",执行后," + mZhidaoArmObj.Card.name + "卡消失.";

        }
        else if (mCategroyID == 1)
        {
            // Category 1: every ZhiDao skill sharing skill_class with the picked QiangHua skill
            // runs the same checks as category 0, through the three-argument GetStoreID. Each
            // match sends its own rate request, and mUpgrdateIndex is left at the last match.
            SkillTabClearInfo();
            for (int i = 0; i < zhidaoArm.Count; i++)
            {
                if (qianghuaArm[mQHSkillIndex].skill_class == zhidaoArm[i].skill_class)
                {
                    // onUpgradeSkillReq reads this index for uTeachSkill.
                    mUpgrdateIndex = i;
                    if (zhidaoArm[i].arm_kind == 0)//指导卡技能兵种==0时
                    {
                        if (zhidaoArm[i].zhiye == 0)//指导卡技能职业==0时
                        {
                            Debug.Log("全兵种,全职业==============");
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                            if (mZhidaoArmObj.Card.pinZhi == "普")
                            {
                                mBtnUseStroe.SetActive(false);
                            }
                            mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                            GetStoreID(true, zhidaoArm, qianghuaArm);//获取正常的固hunstore
                            onUpgradeSkillReq(1, 0, 0);

                        }
                        else if (zhidaoArm[i].zhiye == mQiangHuaArmObj.Card.zhiYeindex)//指导卡技能职业==强化卡职业时
                        {
                            Debug.Log("全兵种,职业相同==============");
                            GetStoreID(true, zhidaoArm, qianghuaArm);//获取正常的固hunstore
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                            if (mZhidaoArmObj.Card.pinZhi == "普")
                            {
                                mBtnUseStroe.SetActive(false);
                            }
                            mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                            onUpgradeSkillReq(1, 0, 0);
                        }
                        else
                        {
                            Warn("职业不符合,请使用穿越石");
                            GetStoreID(false, zhidaoArm, qianghuaArm);
                            mGetPercentFromWWW = true;
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用穿越石";
                            mLabPercentage.text = "0%";
                        }
                    }
                    else if (zhidaoArm[i].arm_kind == mQiangHuaArmObj.Card.bingZhong)//指导卡技能兵种和强化卡兵种相同时
                    {
                        if (zhidaoArm[i].zhiye == 0)//指导卡技能职业==0时
                        {
                            Debug.Log("兵种相同,全职业==============");
                            GetStoreID(true, zhidaoArm, qianghuaArm);//获取正常的固hunstore
                            mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                            if (mZhidaoArmObj.Card.pinZhi == "普")
                            {
                                mBtnUseStroe.SetActive(false);
                            }

                            onUpgradeSkillReq(1, 0, 0);

                        }
                        else if (zhidaoArm[i].zhiye == mQiangHuaArmObj.Card.zhiYeindex)//指导卡技能职业==强化卡职业时
                        {
                            Debug.Log("兵种相同,职业相同==============");
                            GetStoreID(true, zhidaoArm, qianghuaArm);//获取正常的固hunstore
                            mCanUseAddPerceBtn = true;
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
                            if (mZhidaoArmObj.Card.pinZhi == "普")
                            {
                                mBtnUseStroe.SetActive(false);
                            }
                            onUpgradeSkillReq(1, 0, 0);
                        }
                        else
                        {
                            mGetPercentFromWWW = true;
                            GetStoreID(false, zhidaoArm, qianghuaArm);
                            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用穿越石";
                            Warn("职业不符合,请使用穿越石");
                            mLabPercentage.text = "0%";
                        }
                    }
                    else
                    {
                        Warn("兵种不符合,无法传授!");
                        return;
                    }
                }
            }
            mButtomTips.SetActive(true);
            mLabTitle.text = "升级: ";
            // The tips text names the picked QiangHua skill, not the ZhiDao skill.
            mLabTips.text = "将提高" + mQiangHuaArmObj.Card.name + "的" + qianghuaArm[mQHSkillIndex].name + "的等级,执行后," + mZhidaoArmObj.Card.name + "卡消失.";
        }
        else if (mCategroyID == 2)
        {
            // mDaoJuID is still 0 here, reset by SkillTabClearInfo above and set only by
            // GetStoreID below, so this rate request names no solid stone.
            onLianHuanReq(1, mDaoJuID);

            mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "使用固魂石";
            if (mZhidaoArmObj.Card.pinZhi == "普")
            {
                mBtnUseStroe.SetActive(false);
            }
            mCanUseAddPerceBtn = true;//因为开启键盘UI会重新打开指导强化界面,此 时mQiangHuaArmObj对象为null,会报错,所以在检查完毕后,再申请开启;
            GetStoreID(true, zhidaoArm);//获取正常的固hunstore

            mButtomTips.SetActive(true);
            mLabTitle.text = "炼魂: ";
            // yanglian picks the text range: the ZhiDao card's position in mArmPinZhi plus one, or
            // 0 when the QiangHua card is "普" or no grade matches. A "极" ZhiDao card gives 3, so
            // the text reads "3-4".
            int yanglian = 0;
            string[] yanglianDian = { "1", "1-2", "2-3", "3-4", "4-5" };

            for (int i = 0; i < mArmPinZhi.Length; i++)
            {
                if (mZhidaoArmObj.Card.pinZhi == mArmPinZhi[i])
                {
                    yanglian = i + 1;
                      break;
                }
            }
            if (mQiangHuaArmObj.Card.pinZhi == "普")
            {
                yanglian = 0;
            }
            mLabTips.text = "将提高" + mQiangHuaArmObj.Card.name + "的修炼总和" + yanglianDian[yanglian] + "点,执行后," + mZhidaoArmObj.Card.name + "卡消失.";
        }
    }

    /// <summary>
    /// falg true takes the solid stone for the ZhiDao card's grade: "稀" is position 1, so mDaoJuID
    /// becomes 81, and a grade not in the table keeps the previous mDaoJuIndex. falg false takes
    /// the crossing stone for the picked ZhiDao skill's pinzhi, read through mZDSkillIndex: pinzhi
    /// 2 gives mChuangYueIDs[1] = 156.
    /// </summary>
    void GetStoreID(bool falg, List<skillItem> _armList)
    {
        if (falg)//指导武将是全职业,或者指导武将和强化武将的职业相同
        {
            for (int i = 0; i < mArmPinZhi.Length; i++)
            {
                if (mZhidaoArmObj.Card.pinZhi == mArmPinZhi[i])
                {
                    mDaoJuIndex = i;
                }
            }
            mDaoJuID = mGuHunStoreIDs[mDaoJuIndex];

        }
        else
        {
            mDaoJuIndex = _armList[mZDSkillIndex].pinzhi - 1;
            mDaoJuID = mChuangYueIDs[mDaoJuIndex];
        }
    }
    /// <summary>
    /// Same solid stone rule. For a crossing stone in category 1 the pinzhi comes from the ZhiDao
    /// skill whose skill_class matches the picked QiangHua skill, and the last match wins.
    /// </summary>
    void GetStoreID(bool falg, List<skillItem> _armZD, List<skillItem> _armQH)
    {
        if (falg)//指导武将是全职业,或者指导武将和强化武将的职业相同
        {
            for (int i = 0; i < mArmPinZhi.Length; i++)
            {
                if (mZhidaoArmObj.Card.pinZhi == mArmPinZhi[i])
                {
                    mDaoJuIndex = i;
                }
            }
            mDaoJuID = mGuHunStoreIDs[mDaoJuIndex];

        }
        else
        {
            if (mCategroyID == 1)
            {
                for (int i = 0; i < _armZD.Count; i++)
                {
                    if (_armQH[mQHSkillIndex].skill_class == _armZD[i].skill_class)
                    {
                        mDaoJuIndex = _armZD[i].pinzhi - 1;
                    }
                }
            }


            mDaoJuID = mChuangYueIDs[mDaoJuIndex];
        }

    }

    /// <summary>
    /// Resets everything tied to one pair and skill: the stone and yuanbao buttons are re-enabled
    /// and shown, the gauge button is clickable, gauge use, crossing mode and the yuanbao gate are
    /// off, the item index and id are 0, the tips are hidden and the rate label reads 0%. It leaves
    /// the arms, slot indexes, mCurrPerce and mYuanBaoIndex alone.
    /// </summary>
    void SkillTabClearInfo()
    {
        isUsedStroe = false;
        // This path reaches the same node as mBtnUseStroe, through the tips panel.
        mButtomTips.transform.FindChild("BtnUseDaoJu").GetComponent<BoxCollider>().enabled = true;
        mButtomTips.transform.FindChild("BtnUseDaoJu").FindChild("BG").gameObject.SetActive(true);
        mButtomTips.SetActive(false);
        mBtnUseYuanBao.GetComponent<BoxCollider>().enabled = true;
        mBtnUseYuanBao.transform.FindChild("BG").gameObject.SetActive(true);
        mBtnUseYuanBao.transform.FindChild("Label").GetComponent<UILabel>().text = "提高成功率";
        mBtnUseStroe.GetComponent<BoxCollider>().enabled = true;
        mBtnUseStroe.transform.FindChild("BG").gameObject.SetActive(true);
        mBtnUseStroe.SetActive(true);
        mBtnHunli.GetComponent<BoxCollider>().enabled = true;
        isUseHunLi = false;
        mGetPercentFromWWW = false;
        mCanUseAddPerceBtn = false;
        mIsUseStore = false;
        mDaoJuIndex = 0;
        mDaoJuID = 0;
        mLabPercentage.text = "0%";

    }

    /// <summary>
    /// Fills the gauge with fail_times / sum_times, so 30 of 60 gives fillAmount 0.5. Only when the
    /// two are equal is the gauge usable, and data.rate is then kept in mHunLiValue.
    /// </summary>
    void onGetStrengFailTimesAck(ReviceEvent evt)
    {

        GetStrengFailTimesAck data = evt.GetMsg<GetStrengFailTimesAck>();
        uint ownTimes = data.fail_times;
        uint sumTimes = data.sum_times;
        mLabHunli.text = "魂力:" + ownTimes.ToString() + "/" + sumTimes.ToString();
        mSprHunli.fillAmount = ownTimes / (float)sumTimes;

        if (data.fail_times == data.sum_times)
        {
            isShowHunLiTip = true;
            mHunLiValue = data.rate;
        }
    }


    void onGetStrengFailTimesReq()
    {
        Send(ProtocType.GetStrengFailTimesReq, null);
    }

    /// <summary>
    /// Handles the teach, upgrade and LianHuan acks alike. rate_rusult true is a final result: the
    /// result window opens with 0 on success or -1 on failure, a failure re-reads the gauge count,
    /// the ZhiDao side is cleared, and a success also reloads the QiangHua arm. rate_rusult false
    /// is a rate reply. np is refreshed in both cases.
    /// </summary>
    void onTeachSkillAck(ReviceEvent evt)
    {
        StrengResult data = evt.GetMsg<StrengResult>();
        AppContext.me.CloseXiaoJuHua();
        // Negative codes go to ErrorCode first; the branches below still run.
        if (data.uStrengResult < 0)
            ErrorCode(data.uStrengResult);
        if (data.rate_rusult == true)
        {
            if (mCategroyID == 0)
            {
                mSkillIsFull = false;
                if (data.uStrengResult >= 0)
                {
                    PlaySoundEff(MusicManagerUI.me.MusicQHSuc);
                    // The result window gets this object as curparent and the QiangHua arm as it
                    // was before RefeshQH swaps in the stored entry just after.
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", 0).SetParent(UILayer.top).MiniLoader().dEvent();
                    ClearZhiDaoInfo();//清除指导武将信息
                    RefeshQH();//刷新强化武将信息

                }
                else//技能传授失败
                {
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", -1).SetParent(UILayer.top).MiniLoader().dEvent();
                    // A failed attempt re-reads the fail count so the gauge shows the new value.
                    onGetStrengFailTimesReq();
                    ClearZhiDaoInfo();//清除指导武将信息

                }
            }
            else if (mCategroyID == 1)
            {
                if (data.uStrengResult >= 0)
                {
                    PlaySoundEff(MusicManagerUI.me.MusicQHSuc);
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", 0).SetParent(UILayer.top).MiniLoader().dEvent();
                    ClearZhiDaoInfo();//清除指导武将信息
                    RefeshQH();//刷新强化武将信息

                }
                else
                {
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", -1).SetParent(UILayer.top).MiniLoader().dEvent();
                    onGetStrengFailTimesReq();
                    ClearZhiDaoInfo();

                }
            }
            else if (mCategroyID == 2)
            {
                if (data.uStrengResult >= 0)
                {
                    PlaySoundEff(MusicManagerUI.me.MusicQHSuc);
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", 0).SetParent(UILayer.top).MiniLoader().dEvent();

                    // Category 2 reloads the QiangHua arm before clearing the ZhiDao side; the
                    // other categories clear first.
                    RefeshQH();//刷新强化武将信息
                    ClearZhiDaoInfo();//清除指导武将信息

                }
                else
                {
                    UIShow(UI.QiangHuaResUI).Params("curparent", gameObject).Params("arm", mQiangHuaArmObj).Params("StrengResult", -1).SetParent(UILayer.top).MiniLoader().dEvent();
                    onGetStrengFailTimesReq();
                    ClearZhiDaoInfo();
                }
            }
        }
        else
        {
            // In crossing stone mode this reply follows DaoJuDiaCallBack, so the stone button is
            // marked used and the yuanbao and gauge buttons are opened.
            if (mGetPercentFromWWW)
            {
                mBtnUseStroe.transform.FindChild("BG").gameObject.SetActive(false);

                mBtnUseStroe.GetComponent<BoxCollider>().enabled = false;
                mBtnUseStroe.transform.FindChild("Label").GetComponent<UILabel>().text = "已使用";
                mBtnUseYuanBao.GetComponent<BoxCollider>().enabled = true;
                mBtnUseYuanBao.transform.FindChild("BG").gameObject.SetActive(true);
                mBtnUseYuanBao.transform.FindChild("Label").GetComponent<UILabel>().text = "提高成功率";
                mBtnHunli.GetComponent<BoxCollider>().enabled = true;
                mCanUseAddPerceBtn = true;
            }
            // Same VIP display rule as ShowPercentage, without a multiplier: usuccessrate 55 at
            // vipLevel 12 counts as level 10, adds 5 and shows "60.00%".
            mCurrPerce = data.usuccessrate;
            if (mCurrPerce >= 100)
            {
                mCurrPerce = 100;
            }
            int vipcount = 0;
            float addpercebyvip = 0;
            if (PlayerSE.me.vipLevel != 0)
            {
                if (PlayerSE.me.vipLevel > 10)
                {
                    vipcount = 10;
                }
                if (PlayerSE.me.vipLevel <= 10 && PlayerSE.me.vipLevel >0)
                {
                    vipcount = (int)PlayerSE.me.vipLevel;
                }
                addpercebyvip = mVipSucc[vipcount - 1];
            }
            else
            {
                addpercebyvip = 0;
            }
            if (mCurrPerce + addpercebyvip > 100)
            {
                mLabPercentage.text = "100%";
            }
            else
            {
                mLabPercentage.text = (mCurrPerce + addpercebyvip).ToString("0.00") + "%";
            }
        }
        mLabCostNP.text = PlayerSE.me.np.ToString();

    }


    /// <summary>
    /// Builds TeachSkillReq from the shared state. select 2 is the commit: it sets mIsCommmit and
    /// shows the wait indicator that onTeachSkillAck closes. select 1 only asks for the rate. Stone
    /// item ids become the stored item's Id through CangKuSE, and 0 leaves that field unset.
    /// </summary>
    void onTeachSkillReq(int _select, int gunhunid, int chuanyueid)
    {
        if (mQiangHuaArmObj == null)
        {
            Warn("请选择强化武将");
            return;
        }
        if (mZhidaoArmObj == null)
        {
            Warn("请选择指导武将");
            return;
        }
        if (_select == 2)
        {
            mIsCommmit = true;

            AppContext.me.ShowXiaoJuHua("请求数据中...");
        }
        // The skill lists are copied from HaveSkills, so the slot indexes refer to the order
        // ShowSkill drew.
        List<skillItem> qianghuaArm = new List<skillItem>(mQiangHuaArmObj.HaveSkills);
        List<skillItem> zhidaoArm = new List<skillItem>(mZhidaoArmObj.HaveSkills);
        TeachSkillGate _teachskill = new TeachSkillGate();
        _teachskill.qwStrengID = mQiangHuaArmObj.id;
        _teachskill.qwTeachID = mZhidaoArmObj.id;

        // The taught skill is added only when a ZhiDao slot is picked, and the covered skill only
        // when a QiangHua slot is picked. Under three QiangHua skills no slot can be picked, so
        // ucoverskill is omitted.
        if (mZDSkillIndex >= 0)
        {
            _teachskill.uTeachSkill = (uint)zhidaoArm[mZDSkillIndex].id;
        }
        if (mQHSkillIndex >= 0)
        {
            _teachskill.ucoverskill = (uint)qianghuaArm[mQHSkillIndex].id;
        }
        TeachSkillReq _TeachSkillReq = new TeachSkillReq();
        _TeachSkillReq.select = (uint)_select;
        // np is fixed at 100, the amount BtnQiangHua checks before a teach commit.
        _TeachSkillReq.np = 100;
        if (gunhunid != 0)
        {
            _TeachSkillReq.solidstore = CangKuSE.me.FindDaoju((ulong)gunhunid).Id;
        }
        _TeachSkillReq.yuanbao = (E_STRENGCOST_TYPE)mYuanBaoIndex;//就是倍数
        _TeachSkillReq.teachskill = _teachskill;
        if (chuanyueid != 0)
        {
            _TeachSkillReq.chuanyuestore = CangKuSE.me.FindDaoju((ulong)chuanyueid).Id;
        }
        // jihunding is 1 only after JuHunDingCallBack and until SkillTabClearInfo resets
        // isUseHunLi.
        if (isUseHunLi)
        {
            _TeachSkillReq.jihunding = 1;
        }
        else
        {
            _TeachSkillReq.jihunding = 0;
        }
        this.Send(ProtocType.TeachSkillReq, _TeachSkillReq);
    }
    /// <summary>
    /// Like onTeachSkillReq, but it names the ZhiDao skill at mUpgrdateIndex from ShowButtomTips
    /// and writes 0 for any stone not given.
    /// </summary>
    void onUpgradeSkillReq(int select, int guhunid, int chuanyueid)
    {
        if (mQiangHuaArmObj == null)
        {
            Warn("请选择强化武将");
            return;
        }
        if (mZhidaoArmObj == null)
        {
            Warn("请选择指导武将");
            return;
        }
        if (select == 2)
        {
            mIsCommmit = true;

            AppContext.me.ShowXiaoJuHua("请求数据中...");
        }
        List<skillItem> qianghuaArm = new List<skillItem>(mQiangHuaArmObj.HaveSkills);
        List<skillItem> zhidaoArm = new List<skillItem>(mZhidaoArmObj.HaveSkills);
        UpgradeSkillGate _upgradeskill = new UpgradeSkillGate();
        _upgradeskill.qwStrengID = mQiangHuaArmObj.id;
        _upgradeskill.qwTeachID = mZhidaoArmObj.id;
        _upgradeskill.uTeachSkill = (uint)zhidaoArm[mUpgrdateIndex].id;
        UpgradeSkillReq _UpgradeSkillReq = new UpgradeSkillReq();
        _UpgradeSkillReq.select = (uint)select;
        _UpgradeSkillReq.np = 100;
        if (guhunid != 0)
        {
            _UpgradeSkillReq.solidstore = CangKuSE.me.FindDaoju((ulong)guhunid).Id;
        }
        else
        {
            _UpgradeSkillReq.solidstore = 0;
        }
        _UpgradeSkillReq.yuanbao = (E_STRENGCOST_TYPE)mYuanBaoIndex;
        _UpgradeSkillReq.upgradeskill = _upgradeskill;
        if (chuanyueid != 0)
        {
            _UpgradeSkillReq.chuanyuestore = CangKuSE.me.FindDaoju((ulong)chuanyueid).Id;
        }
        else
        {
            _UpgradeSkillReq.chuanyuestore = 0;
        }
        if (isUseHunLi)
        {
            _UpgradeSkillReq.jihunding = 1;
        }
        else
        {
            _UpgradeSkillReq.jihunding = 0;
        }

        this.Send(ProtocType.UpgradeSkillReq, _UpgradeSkillReq);
    }
    /// <summary>
    /// LianHuan version: np 50, a gate holding only the two arm ids, and an optional solid stone
    /// but no crossing stone.
    /// </summary>
    void onLianHuanReq(int selectIndex, int guhunid)
    {
        if (mQiangHuaArmObj == null)
        {
            Warn("请选择强化武将");
            return;
        }
        if (mZhidaoArmObj == null)
        {
            Warn("请选择指导武将");
            return;
        }
        if (selectIndex == 2)
        {
            mIsCommmit = true;

            AppContext.me.ShowXiaoJuHua("请求数据中...");
        }
        List<skillItem> qianghuaArm = new List<skillItem>(mQiangHuaArmObj.HaveSkills);
        List<skillItem> zhidaoArm = new List<skillItem>(mZhidaoArmObj.HaveSkills);
        LianHunGate _LianHunGate = new LianHunGate();
        _LianHunGate.qwStrengID = mQiangHuaArmObj.id;
        _LianHunGate.qwTeachID = mZhidaoArmObj.id;
        LianHuanReq _LianHuanReq = new LianHuanReq();
        _LianHuanReq.select = (uint)selectIndex;
        _LianHuanReq.np = 50;
        _LianHuanReq.yuanbao = (E_STRENGCOST_TYPE)mYuanBaoIndex;
        if (guhunid != 0)
        {
            _LianHuanReq.solidstore = CangKuSE.me.FindDaoju((ulong)guhunid).Id;
        }
        else
        {
            _LianHuanReq.solidstore = 0;
        }
        _LianHuanReq.lianhun = _LianHunGate;
        if (isUseHunLi)
        {
            _LianHuanReq.jihunding = 1;
        }
        else
        {
            _LianHuanReq.jihunding = 0;
        }
        this.Send(ProtocType.LianHuanReq, _LianHuanReq);
    }
}
