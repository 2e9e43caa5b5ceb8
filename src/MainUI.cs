/*
 * Runs the main screen view. onRegister caches child objects, registers UI, network and
 * Python-message listeners, fills the top resource labels from player data and sets up the daily
 * online-gift countdown. UI_OnClick routes clicks by the clicked object's name. ButtomMenu toggles
 * between a collapsed and an expanded layout by tweening to the Start and End position fields.
 * Most other buttons first collapse the layout through zd折叠十字架, then open another UI or send a
 * request. A request that shows the loading indicator with ShowXiaoJuHua relies on its ack handler
 * to close it again with CloseXiaoJuHua.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using protoc;
using pEntitys.Config;
using protoc.gameproto;
using NbLab.U3D.Event;
using System.Text;

public class MainUI : BaseView
{
    /// <summary>
    /// Has 20 slots, but onRegister fills only indexes 0–7, 9 and 10, so the rest stay null.
    /// ShowPlayer and onQYuanBaoChange rely on this index-to-label mapping, with index 5 holding
    /// the Q-yuanbao label.
    /// </summary>
    private GameObject[] tabObjects;
    /// <summary>
    /// Toggled by each ColdPanel click. True means the panel has been pulled out to x = -92; false
    /// means it sits at x = 220.
    /// </summary>
    public bool isShow = false;
    GameObject mRight;
    GameObject mLeft;
    GameObject mBtnTask;
    UILabel mLabLeftTime;
    GameObject mJianLiObj;
    GameObject mWeiTuoObj;
    GameObject mChaChaObj;
    GameObject mChatContextUI;
    GameObject mChatUIobj;
    GameObject mColdUIobj;
    GameObject mLeftObj;
    GameObject mBottumObj;
    GameObject mUserCenterObj;
    GameObject[] mCirclesObj;
    GameObject MainFrontBG;
    GameObject topChatObj;
    GameObject bossWarObj;
    GameObject sysTipObj;
    /// <summary>
    /// True while the main menu is expanded. It is set by the ButtomMenu expand branch and cleared
    /// by the collapse branch and by zd折叠十字架.
    /// </summary>
    bool mIsClick;
    ColdArrayUI mCloArrayUi;
    //Start:移动开关
    float LeftObjXStart = 369f;
    /// <summary>
    /// Each Start/End pair gives the collapsed (Start) and expanded (End) target for one UI group,
    /// as used by UI_OnClick. SetPositionByScreen runs at the end of onRegister and overwrites
    /// these initial values.
    /// </summary>
    float LeftObjXEnd = -250f;

    float UserCenterStart = 500f;
    float UserCenterEnd = 800f;

    float BottumObjYStart = -260f;
    float BottumObjYEnd = 150f;

    /// <summary>
    /// Full local positions for mColdUIobj, passed to the Vector3 overload of UIMoveTo.
    /// </summary>
    Vector3 ColdStartPos = new Vector3(220f, 0f, 0f);
    Vector3 ColdEndPos = new Vector3(350f, 0f, 0f);

    Vector3 ChartStartPos = Vector3.zero;
    Vector3 ChartEndPos = new Vector3(-500f, 0f, 0f);

    /// <summary>
    /// Holds one entry per circle in mCirclesObj. CircleMoveTo reads vect[i] for every circle
    /// index, so this array must have at least as many entries as mCirclesObj has (four).
    /// </summary>
    Vector3[] CircleStartPos = new Vector3[]{
        new Vector3(1f, -45f, 0f),
        new Vector3(7f, -4f, 0f),
        new Vector3(36f, 25f, 0f),
        new Vector3(76f, 30f, 0f)
    };
    /// <summary>
    /// Every entry is the same point, so expanding pulls all four circles together onto one spot
    /// while they fade out.
    /// </summary>
    Vector3[] CircleEndPos = new Vector3[]{
        new Vector3(62f, -32f, 0f),
        new Vector3(62f, -32f, 0f),
        new Vector3(62f, -32f, 0f),
        new Vector3(62f, -32f, 0f)
    };
    public int PageIndex = 0;
    /// <summary>
    /// Taken from the gift info ack and sent back as activity_id when the gift is claimed.
    /// </summary>
    uint curReiJiID = 0;
    double curReiJiTime = 0;
    BattleAward curReiJiAward = null;
    TimeItem time;

    /// <summary>
    /// Gates the btnJiangLi claim. It becomes true when the ack reports next_time &lt;= server_time
    /// or when the countdown timer ends. It becomes false after a successful claim, while a
    /// countdown is running, or when the ack has activity_id 0.
    /// </summary>
    bool isAllowGetGift = false;
    /// <summary>
    /// Holds the most recent general selection. It is filled by SelectArmsResult and passed back
    /// into SelectWuJiang on the next 001btnWuJian click.
    /// </summary>
    List<object> _data = new List<object>();

    /// <summary>
    /// Selection callback for SelectWuJiang. It logs each selected ArmObject or CardItemObj, then
    /// copies the list into _data, so later changes to the caller's list do not reach _data.
    /// </summary>
    void SelectArmsResult(List<object> Data)
    {
        foreach (var item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject arm = (ArmObject)item;
                Debug.Log("选择了武将:" + arm.Card.name + "(" + arm.id + ")");
            }
            if (item is CardItemObj)
            {
                CardItemObj arm = (CardItemObj)item;
                Debug.Log("选择了卡:" + arm.Record.name);
            }

        }
        _data = new List<object>(Data);
    }
    /// <summary>
    /// Status-text callback for SelectWuJiang. It shows the selected count against maxCount, plus
    /// an energy total. Each ArmObject adds 400 if its card's PinZhiID is 4 and 300 otherwise; a
    /// CardItemObj adds nothing. Example: one PinZhiID-4 general and one other general, with
    /// maxCount 8, give a count of 2/8 and an energy total of 700.
    /// </summary>
    string onShowCount(List<object> Data, int maxCount)
    {
        StringBuilder strB = new StringBuilder();
        strB.Append("当前:" + Data.Count + "/共" + maxCount);
        int addNp = 0;
        foreach (var item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject arm = (ArmObject)item;
                Debug.Log("选择了武将:" + arm.Card.name + "(" + arm.id + ")");
                if (arm.Card.PinZhiID == 4) addNp += 400;
                else addNp += 300;
            }
            if (item is CardItemObj)
            {
                CardItemObj arm = (CardItemObj)item;
                Debug.Log("选择了卡:" + arm.Record.name);
            }
        }
        strB.Append("    获得精力值:" + addNp);
        return strB.ToString();
    }
    /// <summary>
    /// Does nothing when the menu is already collapsed, so every button can call it unconditionally
    /// before opening its own UI. When the menu is expanded, it tweens the groups back to their
    /// Start positions, fades the circles and chat back in and resets the cold panel.
    /// </summary>
    void zd折叠十字架()
    {
        if (mIsClick)
        {
            AppContext.me.MainIsOpen = false;
            CircleMoveTo(CircleStartPos, 0f, 1f);
            UIMoveTo(mLeftObj, "x", LeftObjXStart);
            UIMoveTo(mBottumObj, "y", BottumObjYStart);
            UIMoveTo(mColdUIobj, ColdStartPos);
            UIColorTo(mChatUIobj, 0f, 1f);
            UIColorTo(AppContext.me.mChatUIObj, 0f, 1f);
            ChaChaXuanzhuan(0f);
            mIsClick = false;
            mCloArrayUi.restPanel();
        }
    }
    /// <summary>
    /// Dispatches on the clicked target's GameObject name. ButtomMenu is handled by the if block
    /// before the switch, because the switch has no case for it.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {

        String BtnName = evt.Targert.name;
        Debug.Log(BtnName);
        if (BtnName == "ButtomMenu")
        {
            // Collapse branch. UIColorTo with from 0 fades the chat in and reactivates the chat
            // parent object.
            if (mIsClick)
            {
                mIsClick = false;
                CircleMoveTo(CircleStartPos, 0f, 1f);
                UIMoveTo(mLeftObj, "x", LeftObjXStart);
                UIMoveTo(mBottumObj, "y", BottumObjYStart);
                UIMoveTo(mUserCenterObj, "x", UserCenterStart);
                UIMoveTo(mColdUIobj, ColdStartPos);
                UIColorTo(mChatUIobj, 0f, 1f);
                UIColorTo(AppContext.me.mChatUIObj, 0f, 1f);
                ChaChaXuanzhuan(0f);
                mCloArrayUi.restPanel();
                AppContext.me.MainIsOpen = false;
            }
            else
            {
                // Expand branch. The circles fade from alpha 1 to 0 while converging on
                // CircleEndPos. The chat fades out, which also deactivates the chat parent inside
                // UIColorTo. The object turned by ChaChaXuanzhuan is rotated to 45 degrees.
                mIsClick = true;
                CircleMoveTo(CircleEndPos, 1f, 0);
                UIMoveTo(mLeftObj, "x", LeftObjXEnd);
                UIMoveTo(mBottumObj, "y", BottumObjYEnd);
                UIMoveTo(mUserCenterObj, "x", UserCenterEnd);
                UIMoveTo(mColdUIobj, ColdEndPos);
                UIColorTo(mChatUIobj, 1f, 0f);
                UIColorTo(AppContext.me.mChatUIObj, 1f, 0f);

                ChaChaXuanzhuan(45f);
                AppContext.me.MainIsOpen = true;
            }



        }
        switch (BtnName)
        {
            case "btnUserCenter":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    //进入平台个人中心
                    if (AppContext.me.Sdk != null)
                    {
                        // Each cast matches one sdkType value. onRegister hides this button for
                        // any other SDK type or when Sdk is null.
                        if(AppContext.me.sdkType==SDKType.yy丫丫玩)
                        (AppContext.me.Sdk as YYWCall).enterUserCenter();
                        if(AppContext.me.sdkType==SDKType.xm小米)
                        (AppContext.me.Sdk as miuiCall).enterUserCenter();
                    }
                }

                break;
            case "btnJiangLi":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // isAllowGetGift is true only once the countdown has finished or the ack
                    // reported the gift as ready. Otherwise the click just warns.
                    if (isAllowGetGift)
                    {
                        zd折叠十字架();
                        AppContext.me.ShowXiaoJuHua("请求数据中...");

                        // Sends the current activity id. The ack handler closes the loading
                        // indicator whether or not the claim succeeds.
                        PyMeiRiLeiJiZaiXianGetGiftReq req = new PyMeiRiLeiJiZaiXianGetGiftReq();
                        req.activity_id = curReiJiID;
                        PySend(PythonMsgType.PyMeiRiLeiJiZaiXianGetGiftReq, req);
                    }
                    else
                    {
                        Warn("条件不够");
                    }

                }
                break;
            case "btnTask":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.RenWuUI).MiniLoader().dEvent();
                }
                break;
            case "Touxiang":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);

                    PlayerEvent evt2 = new PlayerEvent(PlayerEvent.ViewDangAn);
                    evt2.playerid = PlayerSE.me.PlayerID;
                    this.dEvent(evt2);
                }

                break;
            case "btnVip":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.VipUI).MiniLoader().dEvent();
                }
                break;
            case "btnXiaoxi":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.ChatUI).MiniLoader().dEvent();
                }
                break;
            case "btnChongzhi":
                {
                    zd折叠十字架();
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.ShopUINew).MiniLoader().dEvent();
                }
                break;
            case "btnHuoDong":
                {
                    // For buttons gated by CheckFunc, a false result means nothing happens at all,
                    // not even the click sound.
                    if (AppContext.me.CheckFunc(FunctionType.hd活动))
                    {
                        zd折叠十字架();
                        PlaySoundEff(MusicManagerUI.me.MusicButton);
                        UIShow(UI.HuoDongUI).OnlyOne().MiniLoader().SetParent(UILayer.middle).dEvent();
                    }

                }
                break;
            case "001btnWuJian":
                if (AppContext.me.CheckFunc(FunctionType.wj武将))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Allows up to 8 selections. It passes the result and status-text callbacks
                    // plus the previous selection.
                    SelectWuJiang(SelectArmsResult, 8, WuJiangUIMode.Default, onShowCount, _data);
                }
                break;
            case "002btnBianDu":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.BianDui).MiniLoader().dEvent();
                break;
            case "003btnZhengZhan":
                {
                    if (AppContext.me.CheckFunc(FunctionType.zz征战))
                    {
                        PlaySoundEff(MusicManagerUI.me.MusicButton);
                        // The loading indicator shown next is closed in onReadCurrentOpenCityAck,
                        // but only when that handler's conditions pass.
                        sendReadCurrentOpenCityReq();
                        AppContext.me.ShowXiaoJuHua("载入征战地图数据，请稍等...");


                    }


                }
                break;
            case "004btnHaoYou":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // When friend data is not yet initialised, this branch only sets WaitOpenWin,
                // sends EnterSocialReq and shows the loading indicator; it does not open FriendUI
                // itself.
                if (FriendSE.me.InitFlag)
                {
                    UIShow(UI.FriendUI).MiniLoader().dEvent();
                }
                else
                {
                    FriendSE.me.WaitOpenWin = true;
                    EnterSocialReq req = new EnterSocialReq();
                    Send(ProtocType.EnterSocialReq, req);
                    AppContext.me.ShowXiaoJuHua("等待好友数据");
                }
                break;
            case "005BtFuncLianMeng":
                if (AppContext.me.CheckFunc(FunctionType.lm联盟))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.LianMengUI).MiniLoader().dEvent();
                }
                break;
            case "007BtFuncGongNeng":
                if (AppContext.me.CheckFunc(FunctionType.gn功能))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.FuncUI).MiniLoader().dEvent();
                }
                break;
            case "006BtnRongHun":
                if (AppContext.me.CheckFunc(FunctionType.rh融魂))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.RonghunUI).MiniLoader().dEvent();
                }
                break;
            case "008BtnXingJi":
                if (AppContext.me.CheckFunc(FunctionType.xj星级))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.ShowXingJiDia).MiniLoader().dEvent();
                }
                break;
            case "009BtnQiangHua":
                if (AppContext.me.CheckFunc(FunctionType.qh强化))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Count() enumerates the whole sequence. If any skill is waiting to be
                    // learned, the method warns and returns before the strengthening dialog opens.
                    IEnumerable<WaitLearnSkill> learn = ArmSE.me.WaitLearnSkills();
                    if (learn.Count() > 0)
                    {
                        Warn("您有新技能尚未学习!");
                        return;
                    }
                    UIShow(UI.QiangHuaDia).MiniLoader().dEvent();
                }
                break;
            case "010BtnBeiBao":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.BeiBaoUI).Params("ViewPackage", string.Empty).MiniLoader().SetParent(UILayer.middle).dEvent();
                break;
            case "ColdPanel":
                {

                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Flips the cold panel between shown and hidden. The shown state sets y and z
                    // to 0 and mirrors the arrow with a negative x scale. The hidden state keeps
                    // the current y and z. The Title and the background collider are switched on
                    // only while shown.
                    isShow = !isShow;
                    Transform pan = transform.FindChild("ColdPanel");

                    if (isShow)
                    {
                        pan.localPosition = new Vector3(-92f, 0, 0);
                        pan.FindChild("HuiArrow").localScale = new Vector3(-1f, 1f, 1f);
                        pan.FindChild("Title").gameObject.SetActive(true);
                        pan.FindChild("ColdBg").FindChild("bg").GetComponent<BoxCollider>().enabled = true;
                    }
                    else
                    {
                        pan.localPosition = new Vector3(220f, pan.localPosition.y, pan.localPosition.z);
                        pan.FindChild("HuiArrow").localScale = new Vector3(1f, 1f, 1f);
                        pan.FindChild("Title").gameObject.SetActive(false);
                        pan.FindChild("ColdBg").FindChild("bg").GetComponent<BoxCollider>().enabled = false;
                    }
                }
                break;

        }

    }
    /// <summary>
    /// Forces the cold panel into the same hidden layout as the ColdPanel click's hidden branch. It
    /// does not change isShow.
    /// </summary>
    private void oncoldPanelIsShow(CEvent evt)
    {
        Transform pan = transform.FindChild("ColdPanel");
        pan.localPosition = new Vector3(220f, pan.localPosition.y, pan.localPosition.z);
        pan.FindChild("HuiArrow").localScale = new Vector3(1f, 1f, 1f);
        pan.FindChild("Title").gameObject.SetActive(false);
        pan.FindChild("ColdBg").FindChild("bg").GetComponent<BoxCollider>().enabled = false;
    }
    private void sendReadCurrentOpenCityReq()
    {
        ReadCurrentOpenCityReq req = new ReadCurrentOpenCityReq();
        Send(ProtocType.ReadCurrentOpenCityReq, req);
    }
    /// <summary>
    /// The unbraced nested if means both conditions must hold: waitMap must be false and no
    /// wordMaps UI may exist. Otherwise the ack is ignored entirely, and the loading indicator is
    /// not closed here.
    /// </summary>
    private void onReadCurrentOpenCityAck(ReviceEvent evt)
    {
        if (!AppContext.me.waitMap)
        if (AppContext.me.ViewController.GetUI(UI.wordMaps) == null)
        {
            AppContext.me.CloseXiaoJuHua();
            ReadCurrentOpenCityAck msg = evt.GetMsg<ReadCurrentOpenCityAck>();
            TueiTuSE.me.curCityList = msg.city_id;
            UIShow(UI.TueiTuMapSelect).OnlyOne().MiniLoader().dEvent();
        }
    }
    private void sendGetExerciseRankReq()
    {
        GetExerciseRankReq req = new GetExerciseRankReq();
        this.Send(ProtocType.GetExerciseRankReq, req);

        AppContext.me.ShowXiaoJuHua("数据加载中，请稍等...");
    }

    /// <summary>
    /// Stores the rank records and closes the loading indicator. It opens ShiLianUI only while
    /// NoFightRoot is active.
    /// </summary>
    private void onGetExerciseRankAck(ReviceEvent evt)
    {
        GetExerciseRankAck msg = evt.GetMsg<GetExerciseRankAck>();
        ShiLianSE.me.records = msg.record;

        AppContext.me.CloseXiaoJuHua();
        if (AppContext.me.NoFightRoot.gameObject.activeSelf)
        {
            UIShow(UI.ShiLianUI).MiniLoader().OnlyOne().dEvent();
        }
    }

    /// <summary>
    /// Picks a layout by exact Screen.width match. The four branches differ only in the user-center
    /// pair: 1920 gives 485/650, 1280 and 854 give 485/800, and any other width gives 430/800.
    /// Every other field is reset to the same values as its initializer. Example: a 1366-wide
    /// screen takes the last branch, so UserCenterStart becomes 430.
    /// </summary>
    private void SetPositionByScreen()
    {
        Debug.LogWarning("当前屏幕宽度像素为:" + Screen.width + "x" + Screen.height);
        if (Screen.width == 1920)//1080
        {
            LeftObjXStart = 369f;
            LeftObjXEnd = -250f;
            UserCenterStart = 485f;
            UserCenterEnd = 650f;

            BottumObjYStart = -260f;
            BottumObjYEnd = 150f;

            ColdStartPos = new Vector3(220f, 0f, 0f);
            ColdEndPos = new Vector3(350f, 0f, 0f);


            CircleStartPos = new Vector3[]{
            new Vector3(1f, -45f, 0f),
            new Vector3(7f, -4f, 0f),
            new Vector3(36f, 25f, 0f),
            new Vector3(76f, 30f, 0f)
            };
            CircleEndPos = new Vector3[]{
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f)
            };
        }
        else if (Screen.width == 1280)//720
        {
            print("默认进来了");
            LeftObjXStart = 369f;
            LeftObjXEnd = -250f;
            UserCenterStart = 485f;
            UserCenterEnd = 800f;

            BottumObjYStart = -260f;
            BottumObjYEnd = 150f;

            ColdStartPos = new Vector3(220f, 0f, 0f);
            ColdEndPos = new Vector3(350f, 0f, 0f);


            CircleStartPos = new Vector3[]{
            new Vector3(1f, -45f, 0f),
            new Vector3(7f, -4f, 0f),
            new Vector3(36f, 25f, 0f),
            new Vector3(76f, 30f, 0f)
            };
            CircleEndPos = new Vector3[]{
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f)
            };
        }
        else if (Screen.width == 854)//480
        {
            LeftObjXStart = 369f;
            LeftObjXEnd = -250f;
            UserCenterStart = 485f;
            UserCenterEnd = 800f;

            BottumObjYStart = -260f;
            BottumObjYEnd = 150f;

            ColdStartPos = new Vector3(220f, 0f, 0f);
            ColdEndPos = new Vector3(350f, 0f, 0f);


            CircleStartPos = new Vector3[]{
            new Vector3(1f, -45f, 0f),
            new Vector3(7f, -4f, 0f),
            new Vector3(36f, 25f, 0f),
            new Vector3(76f, 30f, 0f)
            };
            CircleEndPos = new Vector3[]{
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f)
            };
        }
        else
        {//未知
            Debug.Log("当前屏幕宽度像素为:" + Screen.width);
            LeftObjXStart = 369f;
            LeftObjXEnd = -250f;
            UserCenterStart = 430f;
            UserCenterEnd = 800f;

            BottumObjYStart = -260f;
            BottumObjYEnd = 150f;

            ColdStartPos = new Vector3(220f, 0f, 0f);
            ColdEndPos = new Vector3(350f, 0f, 0f);


            CircleStartPos = new Vector3[]{
            new Vector3(1f, -45f, 0f),
            new Vector3(7f, -4f, 0f),
            new Vector3(36f, 25f, 0f),
            new Vector3(76f, 30f, 0f)
            };
            CircleEndPos = new Vector3[]{
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f),
            new Vector3(62f, -32f, 0f)
            };
        }
    }
    /// <summary>
    /// Restarts obj's TweenAlpha over 0.1 s, so obj must carry that component. As a side effect, it
    /// turns mChatUIParentObj on when _from is 0 and off otherwise, whichever object is passed in.
    /// Each toggle calls it twice with the same values.
    /// </summary>
    void UIColorTo(GameObject obj, float _from, float _to)
    {
        TweenAlpha tw = obj.GetComponent<TweenAlpha>();
        tw.from = _from;
        tw.to = _to;
        tw.duration = 0.1f;
        tw.Reset();
        tw.enabled = true;
        if (_from == 0)
        {
            AppContext.me.mChatUIParentObj.SetActive(true);
        }
        else
        {
            AppContext.me.mChatUIParentObj.SetActive(false);
        }
    }
    void UIMoveTo(GameObject obj, Vector3 vect)
    {
        // Moves obj's local position to vect over 0.3 s with linear easing and no loop.
        iTween.MoveTo(obj, iTween.Hash("position", vect, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }
    /// <summary>
    /// Chooses the tween direction from the current position. If localPosition.x is exactly 0, it
    /// tweens from zero to vect; otherwise it tweens from vect back to zero. This uses the NGUI
    /// TweenPosition already on obj.
    /// </summary>
    void UIMoveTo(GameObject obj, Vector3 vect, bool isNGUI)
    {
        bool isZero = false;
        if (obj.transform.localPosition.x == 0)
        {
            isZero = true;
        }
        TweenPosition tw = obj.GetComponent<TweenPosition>();
        if (isZero)
        {
            tw.from = Vector3.zero;
            tw.to = vect;
        }
        else
        {
            tw.from = vect;
            tw.to = Vector3.zero;
        }
        tw.duration = 0.3f;
        tw.enabled = true;
    }
    void UIMoveTo(GameObject obj, string xory, float offset)
    {
        // xory names the single axis to animate, such as "x" or "y". Only that local coordinate
        // moves to offset, and the other axes stay put.
        iTween.MoveTo(obj, iTween.Hash(xory, offset, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }
    /// <summary>
    /// Each circle gets a restarted 0.1 s alpha tween and a 0.1 s local move to vect[i]. The fade
    /// and the move therefore finish together.
    /// </summary>
    void CircleMoveTo(Vector3[] vect, float _from, float _to)
    {
        for (int i = 0; i < mCirclesObj.Length; i++)
        {
            TweenAlpha tw = mCirclesObj[i].GetComponent<TweenAlpha>();
            tw.Reset();
            tw.from = _from;
            tw.to = _to;
            tw.duration = 0.1f;
            tw.enabled = true;

            iTween.MoveTo(mCirclesObj[i], iTween.Hash("position", vect[i], "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

        }

    }
    void ChaChaXuanzhuan(float _z)
    {
        // Rotates to the absolute local z angle _z, not by a delta. Expanding uses 45 and
        // collapsing uses 0, so repeated clicks never accumulate rotation.
        iTween.RotateTo(mChaChaObj, iTween.Hash("z", _z, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeInOutBounce));
    }
    /// <summary>
    /// Order matters here. mColdUIobj is found before mCloArrayUi is read from it. tabObjects is
    /// filled before ShowPlayer. mBtnTask is found before onTaskFinishStartStyle. time is created
    /// before its listener is added and before the cached gift ack is applied. SetPositionByScreen
    /// runs last, so its values replace the field initializers.
    /// </summary>
    public override void onRegister()
    {
        mChaChaObj = transform.FindChild("MainButton").FindChild("ButtomMenu").FindChild("BG").gameObject;
        mChatUIobj = transform.FindChild("ChatInfoUI").FindChild("bg").gameObject;
        mColdUIobj = transform.FindChild("ColdPanel").gameObject;
        mLeftObj = transform.FindChild("ButtomsUI").FindChild("P1Soft").FindChild("page1").gameObject;
        mBottumObj = transform.FindChild("ButtomsUI").FindChild("P2Soft").FindChild("page2").gameObject;
        mUserCenterObj = transform.FindChild("btnUserCenter").gameObject;
        // The four circles are the children named "0" to "3" under ButtomStyle, matching the four
        // entries in the Circle position arrays.
        mCirclesObj = new GameObject[4];
        for (int i = 0; i < mCirclesObj.Length; i++)
        {
            mCirclesObj[i] = transform.FindChild("MainButton").FindChild("ButtomStyle").FindChild(i.ToString()).gameObject;

        }
        mCloArrayUi = mColdUIobj.GetComponent<ColdArrayUI>();
        this.addEventListener(DataChangeEvent.GetMeiRiLeiJiData, onGetMeiRiLeiJiData);
        this.addEventListener(DataChangeEvent.PlayerChange, onPlayerChange);
        AppContext.me.QiPaoObj = this.transform.FindChild("qipao").gameObject;

        mBtnTask = transform.FindChild("Left").FindChild("btnTask").gameObject;
        mLabLeftTime = transform.FindChild("Left").FindChild("btnJiangLi").FindChild("Label").GetComponent<UILabel>();
        mJianLiObj = transform.FindChild("Left").FindChild("btnJiangLi").gameObject;
        // mLabLeftTime's parent is btnJiangLi, so the countdown TimeItem lives on the same object
        // as mJianLiObj.
        time = mLabLeftTime.transform.parent.gameObject.AddComponent<TimeItem>();

        tabObjects = new GameObject[20];
        tabObjects[0] = base.gameObject.transform.FindChild("Top").FindChild("FoodGroup").FindChild("Number").gameObject;
        tabObjects[1] = base.gameObject.transform.FindChild("Top").FindChild("GoldGroup").FindChild("Number").gameObject;
        tabObjects[2] = base.gameObject.transform.FindChild("Top").FindChild("LiJuanGroup").FindChild("Number").gameObject;
        tabObjects[3] = base.gameObject.transform.FindChild("Top").FindChild("BingLiGroup").FindChild("Number").gameObject;
        tabObjects[4] = base.gameObject.transform.FindChild("Top").FindChild("JiangHueiGroup").FindChild("Number").gameObject;
        tabObjects[5] = base.gameObject.transform.FindChild("Top").FindChild("YuanBaoGroup").FindChild("Number").gameObject;
        tabObjects[6] = base.gameObject.transform.FindChild("Top").FindChild("ShengWangGroup").FindChild("Number").gameObject;
        tabObjects[7] = base.gameObject.transform.FindChild("Top").FindChild("JieWeiGroup").FindChild("Number").gameObject;

        tabObjects[9] = base.gameObject.transform.FindChild("Left").FindChild("btnVip").FindChild("Label").gameObject;

        tabObjects[10] = base.gameObject.transform.FindChild("Top").FindChild("Touxiang").FindChild("textureLoading").gameObject;

        this.ShowPlayer(PlayerSE.me.Data);

        recivePyListener(PythonMsgType.PyMeiRiLeiJiZaiXianGetGiftAck, onPyMeiRiLeiJiZaiXianGetGiftAck);
        transform.FindChild("ColdPanel").FindChild("Title").gameObject.SetActive(false);
        transform.FindChild("ColdPanel").FindChild("HuiArrow").localScale = new Vector3(1, 1, 0);
        transform.FindChild("ColdPanel").FindChild("ColdBg").FindChild("bg").GetComponent<BoxCollider>().enabled = false;
        this.addEventListener(FightEvent.ResultEnd, onResultEnd);

        this.addEventListener(DataChangeEvent.JinJieChange, onJinJieChange);
        this.addEventListener(HelpEvent.MainScollPage, onScollPage);
        this.reciveListener(ProtocType.GetExerciseRankAck, onGetExerciseRankAck);
        this.reciveListener(ProtocType.ReadCurrentOpenCityAck, onReadCurrentOpenCityAck);

        this.reciveListener(ProtocType.ShowDongTaiAck, onShowDongTaiAck);

        this.addEventListener(DataChangeEvent.QYuanBaoChange, onQYuanBaoChange);
        this.addEventListener(RenWuEvent._weiTuoLinJian, on_weiTuoLinJian);
        this.addEventListener(HelpEvent.GuidEnd, onGuidEnd);
        this.addEventListener(HelpEvent.NoGuid, onNoGuid);
        this.addEventListener(DataChangeEvent.coldPanelIsShow, oncoldPanelIsShow);
        this.reciveListener(ProtocType.GetBattlePanelAck, onGetBattlePanelAck);


        this.PySend(PythonMsgType.PyBossBattleAwardInfoReq, new PyBossBattleAwardInfoReq());

        if (TaskSE.me.CheckState())
        {
            onTaskFinishStartStyle(null);
        }
        UIShow(UI.ChatPaoMaDengUI).MiniLoader().SetParent(UILayer.top0).dEvent();
        this.time.addViewEventListener(TimeChangeEvt.End, onTimeEnd);

        sendShowDongTaiReq();

        // Applies a gift info ack that was already received and cached before this view
        // registered. Later updates arrive through the GetMeiRiLeiJiData event.
        if (AppContext.me.meiliAck != null)
        {
            onPyMeiRiLeiJiZaiXianGiftInfoAck(AppContext.me.meiliAck);
        }
        MainFrontBG = transform.FindChild("Texture").gameObject;
        // The front background is hidden when isGuid is false, or when task 620 is in EndTasks.
        // Otherwise it stays visible until onNoGuid or onGuidEnd sees task 620 completed.
        if (!AppContext.me.isGuid)
        {
            MainFrontBG.SetActive(false);
            Debug.Log("执行了这里");
        }
        else
        {
            if (AppContext.me.EndTasks.Contains(620))
            {
                MainFrontBG.SetActive(false);
            }
            else
            {
                MainFrontBG.SetActive(true);
            }
        }
        this.addEventListener(ViewEvent.Loaded, onViewLoaded);

        this.addEventListener(ViewEvent.Closed, onViewClosed);
        // Hides the user-center button unless there is an SDK of one of the two types that
        // btnUserCenter can cast.
        if (AppContext.me.Sdk == null)
        {
            mUserCenterObj.SetActive(false);
        }
        else if (AppContext.me.sdkType != SDKType.yy丫丫玩 && AppContext.me.sdkType != SDKType.xm小米)
        {
            mUserCenterObj.SetActive(false);
        }
        SetPositionByScreen();

    }

    void onNoGuid(NbLab.U3D.Event.CEvent e)
    {
        if (AppContext.me.EndTasks.Contains(620))
        {
            MainFrontBG.SetActive(false);
        }
    }
    void onGuidEnd(NbLab.U3D.Event.CEvent e)
    {
        if (AppContext.me.EndTasks.Contains(620))
        {
            MainFrontBG.SetActive(false);
        }
    }

    /// <summary>
    /// Records the ChatTopUI and SysTip objects as they load. When HZMain or BSBossWarUI loads, it
    /// hides this view along with those captured objects, so they must have loaded first.
    /// </summary>
    private void onViewLoaded(NbLab.U3D.Event.CEvent evt)
    {
        var eg = evt.toEvent<ViewEvent>();
        if (eg.UI == UI.HZMain)
        {
            this.gameObject.SetActive(false);
            topChatObj.SetActive(false);
        }
        else if (eg.UI == UI.ChatTopUI)
        {
            topChatObj = eg.GameObject;
        }
        else if (eg.UI == UI.SysTip)
        {
            sysTipObj = eg.GameObject;
        }
        else if (eg.UI == UI.BSBossWarUI)
        {
            bossWarObj = eg.GameObject;
            this.gameObject.SetActive(false);
            topChatObj.SetActive(false);
            sysTipObj.SetActive(false);
        }
    }
    /// <summary>
    /// Closing either HZMain or BSBossWarUI reactivates this view, the top chat and the system tip,
    /// whichever of the two closed.
    /// </summary>
    private void onViewClosed(NbLab.U3D.Event.CEvent evt)
    {
        var eg = evt.toEvent<ViewEvent>();
        if (eg.UI == UI.HZMain || eg.UI == UI.BSBossWarUI)
        {
            this.gameObject.SetActive(true);
            topChatObj.SetActive(true);
            this.sysTipObj.SetActive(true);
        }

    }
    #region 获取战斗面板信息
    private void sendGetBattlePanelReq()
    {
        GetBattlePanelReq req = new GetBattlePanelReq();
        Send(ProtocType.GetBattlePanelReq, req);
    }
    /// <summary>
    /// Stores the panel data and closes the loading indicator before checking the error code.
    /// HZMain opens only when ErrorCode returns true, and its loading in turn hides this view
    /// through onViewLoaded.
    /// </summary>
    private void onGetBattlePanelAck(ReviceEvent evt)
    {
        GetBattlePanelAck msg = evt.GetMsg<GetBattlePanelAck>();

        HuizhanSE.me.battlePanelData = msg;
        AppContext.me.CloseXiaoJuHua();
        Debug.Log("会战返回错误码：" + msg.err_no);
        if (ErrorCode(msg.err_no))
        {
            UIShow(UI.HZMain).SetParent(UILayer.NoFightLayerBg).OnlyOne().MiniLoader().dEvent();
        }
    }
    #endregion

    /// <summary>
    /// Refreshes only the Q-yuanbao label at index 5, using PlayerSE rather than player base data.
    /// </summary>
    void onQYuanBaoChange(NbLab.U3D.Event.CEvent evt)
    {
        Debug.Log("Q元宝刷新");
        tabObjects[5].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(PlayerSE.me.qYuanBao) + "[-]";
    }
    void ScollPageEnd()
    {

    }
    void onScollPage(CEvent e)
    {

    }
    #region 每日累计赠礼
    void onGetMeiRiLeiJiData(NbLab.U3D.Event.CEvent e)
    {
        DataChangeEvent ev = e.toEvent<DataChangeEvent>();
        // The explicit cast throws if ev.Data holds any other type.
        onPyMeiRiLeiJiZaiXianGiftInfoAck((PyMeiRiLeiJiZaiXianGiftInfoAck)ev.Data);
    }
    /// <summary>
    /// On success, it warns, requests fresh gift info with a null payload and blocks further claims
    /// until that info arrives. The loading indicator is closed on every path.
    /// </summary>
    void onPyMeiRiLeiJiZaiXianGetGiftAck(PyEvent e)
    {
        PyMeiRiLeiJiZaiXianGetGiftAck ack = e.GetMsg<PyMeiRiLeiJiZaiXianGetGiftAck>();
        if (ErrorCode(ack.error_code))
        {
            Warn("领取奖励成功");
            this.PySend(PythonMsgType.PyMeiRiLeiJiZaiXianGiftInfoReq, null);
            isAllowGetGift = false;
        }
        AppContext.me.CloseXiaoJuHua();
    }

    /// <summary>
    /// activity_id 0 hides the gift button and blocks claiming. If next_time is later than
    /// server_time, the difference becomes the countdown: for example, 1000 and 940 give leftTimes
    /// 60. Otherwise the gift is claimable right away, and its animation and flag are shown.
    /// </summary>
    void onPyMeiRiLeiJiZaiXianGiftInfoAck(PyMeiRiLeiJiZaiXianGiftInfoAck ack)
    {
        if (ack.activity_id != 0)
        {
            mJianLiObj.SetActive(true);
            curReiJiID = ack.activity_id;
            if (ack.next_time > ack.server_time)
            {
                curReiJiTime = (ack.next_time - ack.server_time);
                curReiJiAward = ack.gift_info;
                mJianLiObj.transform.FindChild("name").gameObject.SetActive(false);
                isAllowGetGift = false;
                // Stops any running countdown before reassigning the label and time, so the new
                // value restarts the countdown cleanly.
                time.Stop();
                time.label = mLabLeftTime;
                time.leftTimes = curReiJiTime;
                time.Start();
                // FindChild returns null for a missing child, and Unity's implicit bool on objects
                // skips the optional Flag child and Animation component when absent.
                if (mJianLiObj.transform.FindChild("Flag"))
                {
                    mJianLiObj.transform.FindChild("Flag").gameObject.SetActive(false);
                }
                if (mJianLiObj.GetComponent<Animation>())
                {
                    mJianLiObj.GetComponent<Animation>().Stop();
                }
                mJianLiObj.transform.localScale = Vector3.one;
            }
            else
            {
                isAllowGetGift = true;
                mJianLiObj.transform.FindChild("name").gameObject.SetActive(true);
                mLabLeftTime.text = "[00EE00][-]";
                if (mJianLiObj.GetComponent<Animation>())
                {
                    mJianLiObj.GetComponent<Animation>().Play();
                }
                if (mJianLiObj.transform.FindChild("Flag"))
                {
                    mJianLiObj.transform.FindChild("Flag").gameObject.SetActive(true);
                }
            }
        }
        else
        {
            isAllowGetGift = false;
            mJianLiObj.SetActive(false);
            mLabLeftTime.text = "已领完";
        }
    }
    /// <summary>
    /// Runs when the TimeItem countdown started in the gift info handler reaches zero. It makes the
    /// gift claimable and starts the attention animation and flag.
    /// </summary>
    void onTimeEnd(NbLab.U3D.Event.CEvent evt)
    {
        isAllowGetGift = true;
        if (mJianLiObj.GetComponent<Animation>())
        {
            mJianLiObj.GetComponent<Animation>().Play();
        }
        if (mJianLiObj.transform.FindChild("Flag"))
        {
            mJianLiObj.transform.FindChild("Flag").gameObject.SetActive(true);
            mLabLeftTime.text = "[00EE00][-]";
        }
    }
    #endregion
    /// <summary>
    /// Removes the timer's End listener and stops it before base cleanup. Clearing the field makes
    /// a second call skip this block.
    /// </summary>
    public override void OnDestroy()
    {
        if (time != null)
        {
            time.removeViewEvent(TimeChangeEvt.End, onTimeEnd);
            time.Stop();
            time = null;
        }
        base.OnDestroy();
    }

    private void sendShowDongTaiReq()
    {
        ShowDongTaiReq req = new ShowDongTaiReq();
        Send(ProtocType.ShowDongTaiReq, req);
    }

    private void onShowDongTaiAck(ReviceEvent evt)
    {
        ShowDongTaiAck msg = evt.GetMsg<ShowDongTaiAck>();
        LiangMenSE.me.liangMenGongGao = msg.strgengao;
    }
    private void onResultEnd(NbLab.U3D.Event.CEvent evt)
    {
        // Replays the task button animation only if its Flag is already showing. This assumes the
        // button has an Animation component.
        if (mBtnTask.transform.FindChild("Flag").gameObject.activeSelf)
        {
            Animation anim = mBtnTask.GetComponent<Animation>();
            anim.enabled = true;
            anim.Play();
        }
    }
    /// <summary>
    /// Keeps the task button's highlight in step with TaskSE's state on each JinJieChange event.
    /// </summary>
    private void onJinJieChange(NbLab.U3D.Event.CEvent e)
    {
        if (TaskSE.me.CheckState())
        {
            onTaskFinishStartStyle(null);
        }
        else
        {
            onTaskFinishCloseStyle(null);
        }
    }
    private void onTaskFinishCloseStyle(CEvent evt)
    {
        Animation anim = mBtnTask.GetComponent<Animation>();
        anim.enabled = false;

        mBtnTask.transform.FindChild("Flag").gameObject.SetActive(false);
        mBtnTask.transform.localScale = Vector3.one;
    }
    private void onTaskFinishStartStyle(CEvent evt)
    {
        // Shows the flag and plays the animation only when an Animation component is present.
        if (mBtnTask.GetComponent<Animation>())
        {
            Animation anim = mBtnTask.GetComponent<Animation>();
            anim.enabled = true;
            anim.Play();
            mBtnTask.transform.FindChild("Flag").gameObject.SetActive(true);
        }
    }
    private void on_weiTuoLinJian(CEvent evt)
    {
    }
    /// <summary>
    /// Writes each resource as an NGUI color-tagged number. The rank label reads PlayerLevelRecords
    /// at index title_id, so title_id must be a valid index. The head texture loads from headid
    /// followed by ".png".
    /// </summary>
    private void ShowPlayer(protoc.gameproto.PlayerBaseData pd)
    {

        tabObjects[0].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.food) + "[-]";
        tabObjects[1].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.gold) + "[-]";
        tabObjects[2].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.yuan_bao) + "[-]";
        tabObjects[3].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.binglizhi) + "[-]";
        tabObjects[4].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.np) + "[-]";
        tabObjects[5].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(PlayerSE.me.qYuanBao) + "[-]";
        tabObjects[6].GetComponent<UILabel>().text = "[fffec7]" + StrHelper.ToNumber(pd.exp) + "[-]";

        tabObjects[7].GetComponent<UILabel>().text = "[fffec7]" + ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)pd.title_id].name + "[-]";

        tabObjects[9].GetComponent<UILabel>().text = "[fffec7]" + pd.vip_level.ToString() + "[-]";
        WaitLoadHelper wl = tabObjects[10].GetComponent<WaitLoadHelper>();
        wl.url = PlayerSE.me.headid.ToString() + ".png";

        wl.Load();
    }
    private void onPlayerChange(NbLab.U3D.Event.CEvent evt)
    {
        // Re-reads the current player data from PlayerSE instead of using the event payload.
        protoc.gameproto.PlayerBaseData pd = PlayerSE.me.Data;
        this.ShowPlayer(pd);
    }

}
