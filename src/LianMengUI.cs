/*
 * Runs the alliance screen. onRegister binds four tab buttons to four panels through a TabHelper,
 * registers server-reply and local-event handlers, and sets up a PageHepler for the paged world
 * alliance list; init then sends the first requests. Replies fill the hall panel (level, exp bar,
 * today's donations), the strategy slots and token icons, the member table and the list pages.
 * UI_OnClick turns clicks into requests or child views, hiding this object until SelectCallBack
 * gets "close". The selected row, member and slot (curdata, _curMemData, curLianMenMiCheObj) are
 * kept in fields that later sends and effect coroutines read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protoc.gameproto;
using protoc;
using pEntitys.xml;
using System.Linq;
using NbLab.U3D.Event;

/// <summary>
/// Calls Send, reciveListener, addEventListener, dEvent, Warn, Error, Close and CreateHelper
/// without defining them, so they come from BaseView. PlayerSE.me.LianMengData decides which tabs
/// and buttons are usable: id 0 or null means no alliance, and zhiwei 1 or 2 unlocks the management
/// buttons.
/// </summary>
public class LianMengUI : BaseView
{
    /// <summary>
    /// 标签页
    /// </summary>
    private GameObject[] tabObjects;
    /// <summary>
    /// 组件序号
    /// </summary>
    private int _index;
    /// <summary>
    /// 当前标签序列
    /// </summary>
    private int tabIndex;
    /// <summary>
    /// 当前联盟id
    /// </summary>
    private uint _currLangMenID = 1;
    /// <summary>
    /// 菜单帮助组件
    /// </summary>
    private TabHelper menuHelper;
    /// <summary>
    /// 子标签页
    /// </summary>
    private GameObject[] subPanels;
    /// <summary>
    /// 长度
    /// </summary>
    private int pageSize = 7;
    /// <summary>
    /// 联盟data
    /// </summary>
    LianMengData curdata;
    /// <summary>
    /// 判断是否是第一次填充数据
    /// </summary>
    private bool isFirstFill = true;
    /// <summary>
    /// 策元素的父节点
    /// </summary>
    Transform ceGroups;
    /// <summary>
    /// 当前秘策对象
    /// </summary>
    LianMenMiCheObj curLianMenMiCheObj;
    /// <summary>
    /// 金币标签
    /// </summary>
    UILabel goldNumber;
    /// <summary>
    /// 金币贡献值
    /// </summary>
    UILabel goldGongXian;
    /// <summary>
    /// 活跃度标签
    /// </summary>
    UILabel huoYueGongXian;
    /// <summary>
    /// 今日贡献度
    /// </summary>
    UILabel todyGongXian;
    /// <summary>
    /// 元宝输入框
    /// </summary>
    UILabel yuanBaoNumber;
    /// <summary>
    /// 元宝数量
    /// </summary>
    UILabel yuanBaoGongXian;
    /// <summary>
    /// 联盟等级
    /// </summary>
    UILabel lianMengLevel;
    /// <summary>
    /// 联盟等级条标签
    /// </summary>
    UILabel sliderNumber;
    /// <summary>
    /// 联盟等级条
    /// </summary>
    UISprite sliderfg;
    /// <summary>
    /// 头头标签
    /// </summary>
    UILabel titleLabel;
    /// <summary>
    /// 更高标签
    /// </summary>
    UILabel goneGaoLabel;
    /// <summary>
    /// 当前成员数据
    /// </summary>
    LianMengMemberData _curMemData;
    /// <summary>
    /// 秘策施放特效
    /// </summary>
    private GameObject _Fx;
    /// <summary>
    /// 秘策飞出特效
    /// </summary>
    private GameObject _FlyGroup;
    /// <summary>
    /// 入盟审批按钮
    /// </summary>
    private GameObject ruMingShenPiBt;
    /// <summary>
    /// 联盟列表数据
    /// </summary>
    List<LianMengData> DataList;
    /// <summary>
    /// 页签控制组件
    /// </summary>
    private PageHepler pageHepler;
    /// <summary>
    /// 判断editbox的值是否已经超过  支持
    /// </summary>
    private bool isChange = false;
    /// <summary>
    /// 判断editboxde值是已经超过 发展
    /// </summary>
    private bool isChange2 = false;
    /// <summary>
    /// 判断editbox的值 发展
    /// </summary>
    private bool isChange3 = false;
    /// <summary>
    /// 今天以前的金币贡献
    /// </summary>
    private uint _todyOldGold;
    /// <summary>
    /// 今日以前元宝贡献
    /// </summary>
    private uint _todyOldYuanBao;
    /// <summary>
    /// 判断是否是第一次填充数据
    /// </summary>
    private bool isFirstFill2 = true;
    /// <summary>
    /// 金币金钱改变时的旧值
    /// </summary>
    private string oldGold = "0";
    /// <summary>
    /// 元宝改变时的旧值
    /// </summary>
    private string oldYuanBao = "0";
    //是不是更高
    private bool isGonXian = true;
    /// <summary>
    /// 页数
    /// </summary>
    private uint mCurPage;
    /// <summary>
    /// 一共几页数
    /// </summary>
    private uint mTotalPage;
    /// <summary>
    /// 成员列表
    /// </summary>
    List<LianMengMemberData> myLianMengList;
    /// <summary>
    /// 我当前的秘策数量
    /// </summary>
    private int myMiliCount;
    /// <summary>
    /// 是不是显示小提示
    /// </summary>
    private bool isShowTip=true;

    /// <summary>
    /// Fills tabObjects and subPanels before SelectIndex is assigned, so any TabChanged raised by
    /// that assignment finds both arrays ready for onTabChanged and hiddenAllPanel.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        // Tab i goes with subPanels[i]; hiddenAllPanel relies on this. The no-alliance case
        // disables only indices 0 to 2, so index 3 (the world list) always stays reachable.
        tabObjects = new GameObject[4];
        tabObjects[0] = transform.FindChild("TongYongPage").FindChild("Table").FindChild("btnDanTing").gameObject;
        tabObjects[1] = transform.FindChild("TongYongPage").FindChild("Table").FindChild("btnMiSe").gameObject;
        tabObjects[2] = transform.FindChild("TongYongPage").FindChild("Table").FindChild("btnChengYuan").gameObject;
        tabObjects[3] = transform.FindChild("TongYongPage").FindChild("Table").FindChild("btnChengWord").gameObject;
        subPanels = new GameObject[4];
        subPanels[0] = transform.FindChild("DanTingPanel").gameObject;
        subPanels[1] = transform.FindChild("MiJiPanel").gameObject;
        subPanels[2] = transform.FindChild("ChengYuanPanel").gameObject;
        subPanels[3] = transform.FindChild("Word").gameObject;
        menuHelper = CreateHelper<TabHelper>(gameObject);
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabObjects;
        // A player in an alliance (id not 0) opens on tab 0. A player with null data or id 0 opens
        // on tab 3, the only tab still usable in that state.
        if (PlayerSE.me.LianMengData != null)
        {
            if (PlayerSE.me.LianMengData.id != 0)
            {
                menuHelper.SelectIndex = 0;
            }
            else
            {
                menuHelper.SelectIndex = 3;
            }
        }
        else
        {
            menuHelper.SelectIndex = 3;
        }

        // Each child of CeGroup is one strategy slot. showMiCheList binds server entry i to child
        // i, and playFly picks its flight animation from the child's name.
        ceGroups = subPanels[1].transform.FindChild("CeGroup");

        // These lookups follow fixed prefab paths. If a node is renamed, FindChild returns null
        // and the next chained call throws, so the prefab hierarchy must match these names.
        goldNumber = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Input").FindChild("GoldInputModel").FindChild("Number").GetComponent<UILabel>();
        goldGongXian = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Result").FindChild("GoldNum").GetComponent<UILabel>();
        yuanBaoNumber = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Input").FindChild("YuanBaoInputModel").FindChild("Number").GetComponent<UILabel>();
        goneGaoLabel = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Input").FindChild("GongKaoInputModel").FindChild("GongGaoLabel").GetComponent<UILabel>();
        yuanBaoGongXian = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Result").FindChild("YuanBaoNum").GetComponent<UILabel>();
        //今日活跃度（这个值时联盟捐献前的值，用来计算值）
        huoYueGongXian = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Result").FindChild("HuoNum").GetComponent<UILabel>();
        todyGongXian = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Result").FindChild("TodyNumber").GetComponent<UILabel>();
        lianMengLevel = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Result").FindChild("Level").GetComponent<UILabel>();
        sliderNumber = transform.FindChild("DanTingPanel").FindChild("SliderExp").FindChild("number").GetComponent<UILabel>();
        sliderfg = transform.FindChild("DanTingPanel").FindChild("SliderExp").FindChild("fg").GetComponent<UISprite>();
        titleLabel = transform.FindChild("TongYongPage").FindChild("TitleLabel").GetComponent<UILabel>();
        ruMingShenPiBt = transform.FindChild("ChengYuanPanel").FindChild("Buttons").FindChild("LiangShengPi").gameObject;
        // Reply handlers are registered before init sends its requests, so the first replies have
        // a listener waiting.
        reciveListener(ProtocType.AddToLianMengAck, onAddToLianMengAck);
        reciveListener(ProtocType.ShowAllLianMengAck, onShowAllLianMengAck);
        reciveListener(ProtocType.ShowLianMengMemberRck, onShowLianMengMemberRck);
        reciveListener(ProtocType.ShowLianMengMiCheAck, onShowLianMengMiCheAck);
        reciveListener(ProtocType.AlterLianMengMiCheAck, onAlterLianMengMiCheAck);


        // The local events come from other views or from this one (onUseLianMengMiCheAck
        // dispatches LiangMengMiCeRefresh). Each handler either re-requests data or updates
        // widgets in place.
        addEventListener(LiangMenEvent.UpdateLianMengGenGao, onUpdateLianMengGenGao);
        addEventListener(LiangMenEvent.LiangMengMiCeRefresh, onLiangMengMiCeRefresh);
        addEventListener(LiangMenEvent.LiangMengCreatChenGong, onLiangMengCreatChenGong);
        addEventListener(LiangMenEvent.ReplyAskChengGong, onReplyAskChengGong);
        addEventListener(LiangMenEvent.UpdateLianMengLevel, onUpdateLianMengLevel);
        addEventListener(LiangMenEvent.UpdateLianMengJinYan, onUpdateLianMengJinYan);
        addEventListener(LiangMenEvent.LiangMengJieSanChengGong, onLiangMengJieSanChengGong);
        addEventListener(LiangMenEvent.ManagerLianMengMemberChengGong, onManagerLianMengMemberChengGong);
        reciveListener(ProtocType.AlterLianMengAskCoditionAck, onAlterLianMengAskCoditionAck);
        reciveListener(ProtocType.ReplyAskLianMengAck, onReplyAskLianMengAck);
        reciveListener(ProtocType.LianMengGengGaoAck, onLianMengGengGaoAck);
        reciveListener(ProtocType.LianMengJianXianAck, onLianMengJianXianAck);
        reciveListener(ProtocType.ShowDevelopLianMengAck, onShowDevelopLianMengAck);
        reciveListener(ProtocType.GetLianMengNameByMemberAck, onGetLianMengNameByMemberAck);
        reciveListener(ProtocType.InviteFriendsAck, onInviteFriendsAck);
        reciveListener(ProtocType.UseLianMengMiCheAck, onUseLianMengMiCheAck);

        addEventListener(DataChangeEvent.LianMengDataChange, onLianMengDataChange);
        addEventListener(LiangMenEvent.UpdateLianMengAsk, onUpdateLianMengAsk);
        this.addEventListener(HelpEvent.Center, onCenterChange);


        //分页
        this.pageHepler = this.CreateHelper<PageHepler>(this.gameObject);
        // The list pages live under the Word panel's Panel/Tabel grid. The helper builds items
        // from UI.LianMenWordItem and calls onFillItem once per data object placed on a page.
        this.pageHepler.pagePanel = subPanels[3].transform.FindChild("Panel").GetComponent<UIPanel>();
        this.pageHepler.rootGrid = subPanels[3].transform.FindChild("Panel").FindChild("Tabel").gameObject.GetComponent<UIGrid>();
        this.pageHepler.itemName = UI.LianMenWordItem;
        this.pageHepler.CacheLength = 1;
        this.pageHepler.onFillItem += this.onFillItem;

        this.pageHepler.AniLocal = new Vector3(-50.35f, 0, -10f);
        this.pageHepler.CellWidth = 0;
        this.pageHepler.CellHeigth = 40;
        this.pageHepler.MaxPerLine = 1;
        // Equals the pageSize field, which AddPageData uses to cut DataList into pages. showWord
        // writes pageSize back into PageSize before each ChangePage.
        this.pageHepler.PageSize = 7;
        this.pageHepler.PageWidth = 0;
        this.pageHepler.PageHeight = -350;
        this.pageHepler.BoxSize = new Vector3(873f, 39f, 1f);
        this.pageHepler.BoxCenter = new Vector3(0.5f, 64, -4f);

        // Called after every layout value is set, so registration sees the final cell size, page
        // size and box values.
        this.pageHepler.onRegister();



        // Gives the grid's MyCenterOnChild the same helper that onCenterChange relies on, through
        // its page object names, when it turns the list.
        this.pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = this.pageHepler;

        // Runs last because onFinishShow inside init clears pageHepler, which must already be
        // configured and registered.
        init();
    }

    /// <summary>
    /// Refreshes the join-request badge on the approval button for zhiwei 1 or 2. A non-empty
    /// _askList shows its count, e.g. 3 pending gives "3" with Number and Sprite visible. An empty
    /// list hides those two children but keeps Background and Label on.
    /// </summary>
    private void onUpdateLianMengAsk(CEvent evt)
    {
        Debug.Log("更新联盟申请");
        LiangMenEvent e = evt.toEvent<LiangMenEvent>();
        if (PlayerSE.me.LianMengData != null && PlayerSE.me.LianMengData.id != 0)
        {
            if (PlayerSE.me.LianMengData.zhiwei == 1 || PlayerSE.me.LianMengData.zhiwei == 2)
            {
                if (LiangMenSE.me._askList.Count > 0)
                {
                    ruMingShenPiBt.transform.FindChild("Number").GetComponent<UILabel>().text = LiangMenSE.me._askList.Count.ToString();
                    ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(true);
                    ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(true);
                    ruMingShenPiBt.transform.FindChild("Background").gameObject.SetActive(true);
                    ruMingShenPiBt.transform.FindChild("Label").gameObject.SetActive(true);
                }
                else
                {
                    ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(false);
                    ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(false);
                    ruMingShenPiBt.transform.FindChild("Background").gameObject.SetActive(true);
                    ruMingShenPiBt.transform.FindChild("Label").gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Only logs. The notice label is refreshed by initGeoGao when init runs.
    /// </summary>
    private void onUpdateLianMengGenGao(CEvent evt)
    {
        Debug.Log("公告更新了。。啦啦啦啦");
    }

    private void onLianMengDataChange(CEvent evt)
    {
    }

    /// <summary>
    /// Builds the join-condition change from an action code, a title id and a VIP level, and sends
    /// it unchanged. The reply goes to onAlterLianMengAskCoditionAck.
    /// </summary>
    private void sendAlterLianMengAskCoditionReq(uint _action, uint _titleid, uint _viplevel)
    {
        Error("发送修改联盟申请条件");
        AlterLianMengAskCoditionReq req = new AlterLianMengAskCoditionReq();
        req.action = _action;
        req.titleid = _titleid;
        req.viplevel = _viplevel;
        Send(ProtocType.AlterLianMengAskCoditionReq, req);
    }

    /// <summary>
    /// Shows a message through Error only when ErrorCode accepts err_no. No widget is updated here.
    /// </summary>
    void onAlterLianMengAskCoditionAck(ReviceEvent evt)
    {
        AlterLianMengAskCoditionAck msg = evt.GetMsg<AlterLianMengAskCoditionAck>();

        uint action = msg.action;

        if (ErrorCode(msg.err_no))
        {
            Error("修改联盟申请条件成功");
        }

    }

    /// <summary>
    /// Answers one pending join request by its askid, with reply true or false.
    /// </summary>
    private void sendReplyAskLianMengReq(ulong _askid, bool _reply)
    {
        Error("回复联盟申请");
        ReplyAskLianMengReq req = new ReplyAskLianMengReq();
        req.askid = _askid;
        req.reply = _reply;
        Send(ProtocType.ReplyAskLianMengReq, req);
    }

    /// <summary>
    /// On an accepted err_no, shows a message. The badge and member list are refreshed by
    /// onReplyAskChengGong when ReplyAskChengGong is dispatched.
    /// </summary>
    void onReplyAskLianMengAck(ReviceEvent evt)
    {
        ReplyAskLianMengAck msg = evt.GetMsg<ReplyAskLianMengAck>();
        if (ErrorCode(msg.err_no))
        {
            Error("回复联盟申请成功");
        }
    }

    /// <summary>
    /// Sends the notice text as given; the btnModiGongGao branch in UI_OnClick already refuses
    /// empty text.
    /// </summary>
    private void sendLianMengGengGaoReq(string _str)
    {
        LianMengGengGaoReq req = new LianMengGengGaoReq();
        req.str = _str;
        Send(ProtocType.LianMengGengGaoReq, req);
    }

    /// <summary>
    /// On success stores the returned text in LiangMenSE.me.liangMenGongGao, which initGeoGao
    /// copies into goneGaoLabel the next time init runs.
    /// </summary>
    void onLianMengGengGaoAck(ReviceEvent evt)
    {
        LianMengGengGaoAck msg = evt.GetMsg<LianMengGengGaoAck>();
        if (ErrorCode(msg.err_no))
        {
            Error("修改联盟公告成功");
            LiangMenSE.me.liangMenGongGao = msg.str;

        }
    }



    /// <summary>
    /// Order matters: the effect object is built and hidden first, then the list page, members,
    /// strategies and development data are requested. checkHaveLianMen and initGeoGao run right
    /// away on current player data, before any reply arrives.
    /// </summary>
    void init()
    {

        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));
        // Creates a LiangMengFxYY instance under the 2D UI root's Camera/Anchor/Panel and keeps
        // its Fx child. The btnQuit branch destroys _Fx's parent, which removes this instance with
        // the view.
        _Fx = ObjPool.TransformOne(GameObject.Find("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel"), UI.LiangMengFxYY).transform.FindChild("Fx").gameObject;
        _FlyGroup = _Fx.transform.FindChild("FlyGroup").gameObject;
        // The effect stays hidden until playFx runs after a strategy is used.
        _Fx.SetActive(false);
        onFinishShow();
        sendShowLianMengMemberReq();
        sendShowLianMengMiCheReq();
        sendShowDevelopLianMengReq();
        checkHaveLianMen();
        initGeoGao();

    }
    /// <summary>
    /// 播放秘策施放特效
    /// </summary>
    public void playFx()
    {

        // Shows the ShowXiaoJuHua2 indicator for the length of the effect; yieldStopFx closes it
        // with CloseXiaoJuHua at the end of the chain.
        if (_Fx != null)
        {
            AppContext.me.ShowXiaoJuHua2();
            _Fx.SetActive(true);
            // The child name includes a trailing space; yieldStopFx looks it up with the same
            // name, so both must match the prefab exactly.
            GameObject start = _Fx.transform.FindChild("mice_chuxian ").gameObject;
            GameObject fly = _FlyGroup;
            fly.SetActive(true);
            GameObject end = _Fx.transform.FindChild("mice_jieshu").gameObject;
            if (curLianMenMiCheObj != null)
            {
                // Puts the start burst at the selected slot's Label x and y, with z set to -10.
                start.transform.localPosition = new Vector3(curLianMenMiCheObj.transform.FindChild("Label").transform.localPosition.x, curLianMenMiCheObj.transform.FindChild("Label").transform.localPosition.y, -10);
                ParticleSystem su = start.GetComponent<ParticleSystem>();

                start.SetActive(true);
                // Starts a timed chain: playFly waits 1 s and starts the flight, playEndFx waits 1
                // s and shows the end burst, and yieldStopFx waits 2 s, shows the name for 1 s,
                // then hides everything 1 s later, about 6 s after playFx.
                StartCoroutine(playFly(fly, end));
            }

        }
    }

    /// <summary>
    /// 播放飞行特效协程
    /// </summary>
    /// <param name="fly"></param>
    /// <returns></returns>
    IEnumerator playFly(GameObject fly, GameObject end)
    {
        // The slot name picks the flight child: MIT1 uses mice_feixing and MITn for n from 2 to 7
        // uses mice_feixingn. Any other name matches no case, so no flight plays and the end burst
        // is never started.
        if (fly != null)
        {
            // Reads curLianMenMiCheObj again after playFx, so the selection must stay set;
            // yieldStopFx is where it is set back to null.
            switch (curLianMenMiCheObj.transform.name)
            {
                case "MIT1":
                    GameObject _pos1 = fly.transform.FindChild("mice_feixing").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos1.GetComponent<Animation>().Play();
                    _pos1.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT2":
                    GameObject _pos2 = fly.transform.FindChild("mice_feixing2").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos2.GetComponent<Animation>().Play();
                    _pos2.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT3":
                    GameObject _pos3 = fly.transform.FindChild("mice_feixing3").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos3.GetComponent<Animation>().Play();
                    _pos3.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT4":
                    GameObject _pos4 = fly.transform.FindChild("mice_feixing4").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos4.GetComponent<Animation>().Play();
                    _pos4.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT5":
                    GameObject _pos5 = fly.transform.FindChild("mice_feixing5").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos5.GetComponent<Animation>().Play();
                    _pos5.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT6":
                    GameObject _pos6 = fly.transform.FindChild("mice_feixing6").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos6.GetComponent<Animation>().Play();
                    _pos6.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
                case "MIT7":
                    GameObject _pos7 = fly.transform.FindChild("mice_feixing7").gameObject;
                    yield return new WaitForSeconds(1);
                    _pos7.GetComponent<Animation>().Play();
                    _pos7.SetActive(true);
                    StartCoroutine(playEndFx(end));
                    break;
            }
        }
    }

    /// <summary>
    /// Waits one second after the flight starts, then shows the end burst and hands off to
    /// yieldStopFx for the cleanup.
    /// </summary>
    IEnumerator playEndFx(GameObject end)
    {
        if (end != null)
        {
            ParticleSystem endPar = end.GetComponent<ParticleSystem>();
            yield return new WaitForSeconds(1);
            end.SetActive(true);
            StartCoroutine(yieldStopFx());
        }
    }

    /// <summary>
    /// Runs last in the effect chain. The dictionary lookup by the slot's milinid throws
    /// KeyNotFoundException if LianMengConfig has no entry for that id.
    /// </summary>
    IEnumerator yieldStopFx()
    {
        yield return new WaitForSeconds(2f);
        transform.FindChild("lb").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<LianMengConfig>().lianmengmicheDict[(int)curLianMenMiCheObj.data.milinid].michename;//提示头顶飘字
        // The label is enlarged to 4.5 for the floating name, then its text is cleared one second
        // later.
        transform.FindChild("lb").transform.localScale = new Vector3(4.5f, 4.5f, 1);
        yield return new WaitForSeconds(1f);
        transform.FindChild("lb").GetComponent<UILabel>().text = string.Empty;
        yield return new WaitForSeconds(1f);
        // Hides the three effect groups and then each flight child one by one, so the next playFx
        // starts with every flight animation inactive.
        _Fx.transform.FindChild("mice_chuxian ").gameObject.SetActive(false);
        _Fx.transform.FindChild("FlyGroup").gameObject.SetActive(false);
        _Fx.transform.FindChild("mice_jieshu").gameObject.SetActive(false);
        for (int i = 0; i < _FlyGroup.transform.childCount; i++)
        {
            _FlyGroup.transform.GetChild(i).gameObject.SetActive(false);
        }
        _Fx.SetActive(false);
        AppContext.me.CloseXiaoJuHua();
        // Clears the selection, so btnUse warns until another slot is clicked.
        curLianMenMiCheObj = null;
    }

    /// <summary>
    /// 初始化公告
    /// </summary>
    void initGeoGao()
    {
        // Copies the notice cached in LiangMenSE into the notice input. Nothing here waits for a
        // server reply.
        if (goneGaoLabel != null)
        {
            goneGaoLabel.text = LiangMenSE.me.liangMenGongGao;
        }
    }

    /// <summary>
    /// 检查是否有联盟
    /// </summary>
    ///0:不存在 1:盟主 2:副盟主 3:核心成员 4:精英成员 5:高级成员 6:中级成员 7:初级成员
    void checkHaveLianMen()
    {
        GameObject createBt = transform.FindChild("Word").FindChild("Buttons").FindChild("btnCreatLiangMeng").gameObject;
        GameObject shengQingBt = transform.FindChild("Word").FindChild("Buttons").FindChild("btnShengQing").gameObject;
        GameObject modifyBt = transform.FindChild("Word").FindChild("Buttons").FindChild("btnModityXuanYan").gameObject;
        GameObject genggao = transform.FindChild("DanTingPanel").FindChild("btnModiGongGao").gameObject;
        GameObject useInputBox = transform.FindChild("DanTingPanel").FindChild("Use").FindChild("Input").FindChild("GongKaoInputModel").gameObject;
        if (PlayerSE.me.LianMengData != null)
        {
            if (PlayerSE.me.LianMengData.id != 0)
            {
                uint id = PlayerSE.me.LianMengData.id;
                uint lianmengjinyan = PlayerSE.me.LianMengData.jinyan;
                uint lianmenglevel = PlayerSE.me.LianMengData.level;
                uint lianmengmembercount = PlayerSE.me.LianMengData.membercount;
                string lianmengname = PlayerSE.me.LianMengData.membername;
                string lianmengxuanyan = PlayerSE.me.LianMengData.xuanyan;
                uint lianmengmyzhiwei = PlayerSE.me.LianMengData.zhiwei;
                // The title is taken from the membername field of the player's alliance data.
                titleLabel.text = lianmengname;
                createBt.SetActive(false);
                shengQingBt.SetActive(false);
                if (lianmengmyzhiwei == 1)
                {
                    modifyBt.SetActive(true);
                    genggao.SetActive(true);
                    useInputBox.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    modifyBt.SetActive(false);
                    genggao.SetActive(false);
                    useInputBox.GetComponent<BoxCollider>().enabled = false;
                }

                if (lianmengmyzhiwei == 1 || lianmengmyzhiwei == 2)
                {
                    ruMingShenPiBt.SetActive(true);
                    // A null _askList, as set by onLiangMengCreatChenGong, is treated like an
                    // empty list: the badge number and sprite are hidden.
                    if (LiangMenSE.me._askList != null)
                    {
                        Debug.Log("联盟请求长度" + LiangMenSE.me._askList.Count);
                        if (LiangMenSE.me._askList.Count > 0)
                        {
                            ruMingShenPiBt.transform.FindChild("Number").GetComponent<UILabel>().text = LiangMenSE.me._askList.Count.ToString();
                            ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(true);
                            ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(true);
                            ruMingShenPiBt.transform.FindChild("Background").gameObject.SetActive(true);
                            ruMingShenPiBt.transform.FindChild("Label").gameObject.SetActive(true);
                        }
                        else
                        {
                            ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(false);
                            ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(false);
                            ruMingShenPiBt.transform.FindChild("Background").gameObject.SetActive(true);
                            ruMingShenPiBt.transform.FindChild("Label").gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(false);
                        ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(false);
                        ruMingShenPiBt.transform.FindChild("Background").gameObject.SetActive(true);
                        ruMingShenPiBt.transform.FindChild("Label").gameObject.SetActive(true);
                    }
                }
                else
                {
                    ruMingShenPiBt.SetActive(false);
                }
            }
            else
            {
                titleLabel.text = string.Empty;
                // Turns off the collider and sets the dark sprite on tabs 0 to 2 only, leaving tab
                // 3 as the world list to create or join from.
                for (int i = 0; i < 3; i++)
                {
                    tabObjects[i].GetComponent<BoxCollider>().enabled = false;
                    tabObjects[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
                }

                createBt.SetActive(true);
                shengQingBt.SetActive(true);
                modifyBt.SetActive(false);
                ruMingShenPiBt.SetActive(false);
            }
        }
        else
        {
            titleLabel.text = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                tabObjects[i].GetComponent<BoxCollider>().enabled = false;
                tabObjects[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
            }

            createBt.SetActive(true);
            shengQingBt.SetActive(true);
            modifyBt.SetActive(false);
            ruMingShenPiBt.SetActive(false);
        }
    }

    /// <summary>
    /// 更新联盟秘策
    /// </summary>
    void onLiangMengMiCeRefresh(CEvent evt)
    {
        sendShowLianMengMiCheReq();
    }

    void onUpdateLianMengLevel(CEvent evt)
    {
        // Shows LiangMenSE.me._level, which onShowDevelopLianMengAck stores from each development
        // reply.
        if (lianMengLevel != null)
        {
            lianMengLevel.text = LiangMenSE.me._level.ToString();
        }
    }

    void onUpdateLianMengJinYan(CEvent evt)
    {

        // The bar target is the exp of the next level (_level + 1) in lianmengexpDict. E.g.
        // _jinyan 300 with a next-level exp of 1200 shows "300/1200" and fillAmount 0.25.
        if (sliderNumber != null)
        {
            sliderNumber.text = LiangMenSE.me._jinyan + "/" + ConfigController.me.LoadConfig<LianMengConfig>().lianmengexpDict[(int)(LiangMenSE.me._level + 1)].exp;
            sliderfg.fillAmount = (float)LiangMenSE.me._jinyan / ConfigController.me.LoadConfig<LianMengConfig>().lianmengexpDict[(int)(LiangMenSE.me._level + 1)].exp;
        }
    }

    /// <summary>
    /// Checks the gold input and previews the contribution at one point per 100 gold with integer
    /// division, e.g. 250 gives 2. Text that does not parse only warns. A value from 0 to 99 sets
    /// isChange3, and a value outside 0 to 100000 sets isChange; Update then rewrites the inputs on
    /// the next frame.
    /// </summary>
    public void OnSubmit()
    {
        int jinbi = 0;
        // Every '|' is removed before parsing, so those characters in the label do not make
        // int.Parse fail.
        string temp = goldNumber.text.Replace("|", string.Empty);
        try
        {
            jinbi = int.Parse(temp);
        }
        catch
        {
            Warn("请输入正确的金币数");
            return;
        }
        if (jinbi <= 100000 && jinbi >= 0)
        {
            int gongXianJinbi = jinbi / 100;
            goldGongXian.text = gongXianJinbi.ToString();
            if (jinbi < 100)
            {
                Warn("最少捐献100金币");
                isChange3 = true;
            }

        }
        else
        {
            Warn("请输入正确的金币数");
            isChange = true;
        }
    }

    /// <summary>
    /// Checks the yuanbao input: values from 0 to 2000 preview ten points each, e.g. 150 shows
    /// 1500. A value outside that range sets isChange2 for Update to correct. Text that does not
    /// parse only warns.
    /// </summary>
    public void OnSubmit2()
    {
        int yuanbao = 0;
        string temp = yuanBaoNumber.text.Replace("|", string.Empty);
        try
        {
            yuanbao = int.Parse(temp);
        }
        catch
        {
            Warn("请输入正确的元宝数");
            return;
        }
        if (yuanbao <= 2000 && yuanbao >= 0)
        {
            int gongXianYuanbao = yuanbao * 10;
            yuanBaoGongXian.text = gongXianYuanbao.ToString();
        }
        else
        {
            Warn("请输入正确的元宝数");
            isChange2 = true;
        }
    }

    /// <summary>
    /// After a successful creation, turns tabs 0 to 2 back on with the normal sprite and clears the
    /// cached join requests. It then reruns init, so every request is sent again and
    /// checkHaveLianMen sees the current PlayerSE data.
    /// </summary>
    void onLiangMengCreatChenGong(CEvent evt)
    {

        for (int i = 0; i < 3; i++)
        {
            tabObjects[i].GetComponent<BoxCollider>().enabled = true;
            tabObjects[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "stab_greennormal";
        }
        LiangMenSE.me._askList = null;
        init();
    }

    void onReplyAskChengGong(CEvent evt)
    {
        // Unlike checkHaveLianMen, this path changes only Number and Sprite on the badge and
        // leaves Background and Label as they are.
        if (PlayerSE.me.LianMengData.zhiwei == 1 || PlayerSE.me.LianMengData.zhiwei == 2)
        {
            ruMingShenPiBt.SetActive(true);
            if (LiangMenSE.me._askList.Count > 0)
            {
                ruMingShenPiBt.transform.FindChild("Number").GetComponent<UILabel>().text = LiangMenSE.me._askList.Count.ToString();
                ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(true);
                ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(true);
            }
            else
            {
                ruMingShenPiBt.transform.FindChild("Number").gameObject.SetActive(false);
                ruMingShenPiBt.transform.FindChild("Sprite").gameObject.SetActive(false);
            }
        }
        else
        {
            ruMingShenPiBt.SetActive(false);
        }
        // Asks for the members again so a newly accepted applicant shows up in the table.
        sendShowLianMengMemberReq();
    }

    void onManagerLianMengMemberChengGong(CEvent evt)
    {
        sendShowLianMengMemberReq();
    }

    /// <summary>
    /// A successful dissolve closes the screen, since every tab except the world list needs an
    /// alliance.
    /// </summary>
    void onLiangMengJieSanChengGong(CEvent evt)
    {
        Close();
    }

    //捐献请求
    private void sendLianMengJianXianReq(uint _type, uint _value)
    {
        LianMengJianXianReq req = new LianMengJianXianReq();
        req.type = _type;
        req.value = _value;
        Send(ProtocType.LianMengJianXianReq, req);
    }

    /// <summary>
    /// 捐献成功
    /// </summary>
    /// <param name="evt"></param>
    void onLianMengJianXianAck(ReviceEvent evt)
    {
        LianMengJianXianAck msg = evt.GetMsg<LianMengJianXianAck>();
        if (ErrorCode(msg.err_no))
        {
            Error("联盟捐献成功");
            // The development reply brings the new level, exp and today's totals, and also resets
            // the _todyOld values that Update uses.
            sendShowDevelopLianMengReq();//捐献成功再次更新发展数据
        }
    }

    /// <summary>
    /// 请求获取联盟发展信息
    /// </summary>
    private void sendShowDevelopLianMengReq()
    {
        ShowDevelopLianMengReq req = new ShowDevelopLianMengReq();
        Send(ProtocType.ShowDevelopLianMengReq, req);
    }

    /// <summary>
    /// 获取联盟发展信息
    /// </summary>
    /// <param name="evt"></param>
    void onShowDevelopLianMengAck(ReviceEvent evt)
    {
        ShowDevelopLianMengAck msg = evt.GetMsg<ShowDevelopLianMengAck>();
        uint level = msg.level;//当前等级
        LiangMenSE.me._level = level;
        uint sumexp = msg.sumexp;//总经验
        uint todaygold = msg.todaygold;//今日金币贡献
        uint todayGongxiandu = msg.todayGongxiandu;//今日贡献度
        uint todayhuoyuedu = msg.todayhuoyuedu;//今日活跃度
        uint todayyuanbao = msg.todayyuanbao;//今日元宝贡献
        uint todayzhangong = msg.todayzhangong;//今日战贡献
        _todyOldGold = msg.todaygold;
        _todyOldYuanBao = msg.todayyuanbao;
        lianMengLevel.text = level.ToString();
        todyGongXian.text = (todaygold + todayhuoyuedu + todayyuanbao).ToString();
        huoYueGongXian.text = todayhuoyuedu.ToString();
        // The level + 1 entry only exists below the top level. At the top level the number label
        // gets the fixed max-level text and fillAmount keeps its last value.
        if (ConfigController.me.LoadConfig<LianMengConfig>().lianmengexpDict.ContainsKey((int)(level + 1)))
        {
            sliderNumber.text = sumexp + "/" + ConfigController.me.LoadConfig<LianMengConfig>().lianmengexpDict[(int)(level + 1)].exp;
            sliderfg.fillAmount = (float)sumexp / ConfigController.me.LoadConfig<LianMengConfig>().lianmengexpDict[(int)(level + 1)].exp;
        }
        else
        {
            sliderNumber.text = "达到满级";
        }


    }
    /// <summary>
    /// 申请加入联盟请求
    /// </summary>
    private void sendAddToLianMengReq()
    {
        AddToLianMengReq req = new AddToLianMengReq();
        req.id = curdata.id;
        Send(ProtocType.AddToLianMengReq, req);
    }

    /// <summary>
    /// 申请加入联盟成功
    /// </summary>
    /// <param name="evt"></param>
    void onAddToLianMengAck(ReviceEvent evt)
    {
        AddToLianMengAck msg = evt.GetMsg<AddToLianMengAck>();
        // This reply carries its code in error_no, not err_no like the other replies here.
        if (ErrorCode(msg.error_no))
        {
            Error("加入联盟申请已提交，请等待审批");
        }
        else
        {
        }
    }

    /// <summary>
    /// The server counts pages from 1 and the helper from 0, hence mCurPage + 1; on first open
    /// mCurPage is 0, so page 1 is requested. The helper's items and data are cleared before the
    /// request goes out.
    /// </summary>
    private void onFinishShow()
    {
        ShowAllLianMengReq req = new ShowAllLianMengReq();
        req.pagenumber = mCurPage + 1;
        this.pageHepler.Clear();//每次都清空一次
        this.pageHepler.DataClear();
        this.Send(ProtocType.ShowAllLianMengReq, req);
    }

    /// <summary>
    /// 获取联盟信息
    /// </summary>
    /// <param name="evt"></param>
    void onShowAllLianMengAck(ReviceEvent evt)
    {
        ShowAllLianMengAck msg = evt.GetMsg<ShowAllLianMengAck>();
        //填充数据
        Debug.LogWarning("收到的世界联盟个数" + msg.data.Count + "当前页数" + msg.curpage + "总页数" + msg.pagesum);

        mCurPage = msg.curpage - 1;//页数控制页签触发事件
        mTotalPage = msg.pagesum;

        DataList = new List<LianMengData>(msg.data);
        Debug.LogWarning("DataList 长度为：" + DataList.Count);
        showWord();
    }

    /// <summary>
    /// Zero pages clears the list and warns. One page gets all of DataList. Otherwise DataList is
    /// cut into consecutive pageSize slices starting at startPage: the first page loads pages 0 and
    /// 1, the last loads the last two, and a middle page loads itself and both neighbours.
    /// </summary>
    private void showWord()
    {
        // Returning here also keeps mTotalPage - 1 below from wrapping around in the uint
        // comparison.
        if (mTotalPage == 0)
        {
            this.pageHepler.Clear();
            Warn("当前条件无数据");
            return;
        }
        if (mTotalPage == 1)
        {
            this.pageHepler.AddPage(0, DataList);
        }
        else if (mCurPage == 0)
        {
            AddPageData((int)mCurPage, DataList, 0);
            AddPageData((int)(mCurPage + 1), DataList, 0);

        }
        else if (mCurPage == mTotalPage - 1)
        {
            AddPageData((int)mCurPage - 1, DataList, (int)mCurPage - 1);
            AddPageData((int)mCurPage, DataList, (int)mCurPage - 1);
        }
        else
        {
            // E.g. 5 pages with mCurPage 2: pages 1, 2 and 3 get items 0-6, 7-13 and 14-20. If
            // only 10 items came back, page 2 gets 7-9 and page 3 gets an empty list.
            AddPageData((int)mCurPage - 1, DataList, (int)mCurPage - 1);
            AddPageData((int)mCurPage, DataList, (int)mCurPage - 1);
            AddPageData((int)mCurPage + 1, DataList, (int)mCurPage - 1);
        }
        // Page count, size and index are set after the pages are added, and ChangePage then shows
        // mCurPage.
        this.pageHepler.PageCount = (int)mTotalPage;
        this.pageHepler.PageSize = pageSize;
        this.pageHepler.PageIndex = (int)mCurPage;
        this.pageHepler.ChangePage();

    }

    /// <summary>
    /// Slice start is (curtPage - startPage) * pageSize, or 0 when curtPage is not after startPage,
    /// and the end is clamped to the list length. E.g. curtPage 3 and startPage 1 with 7 per page
    /// take items 14 up to 20, and a start past the end gives an empty page.
    /// </summary>
    void AddPageData(int curtPage, List<LianMengData> list, int startPage)
    {
        List<LianMengData> tempList = new List<LianMengData>();
        var _start = 0;
        if (curtPage > startPage)
        {
            _start = (curtPage - startPage) * pageSize;
        }
        var _end = _start + pageSize;
        if (list.Count < _end)
        {
            _end = list.Count;
        }
        Debug.Log(curtPage + " start=" + _start + ", end=" + _end);
        for (var i = _start; i < _end; i++)
        {
            tempList.Add(list[i]);
        }
        this.pageHepler.AddPage<LianMengData>(curtPage, tempList);
    }

    /// <summary>
    /// 转载后执行事件
    /// </summary>
    /// <param name="item">数据</param>
    /// <param name="pageitem">生成的对象</param>
    private void onFillItem(object item, GameObject pageitem)
    {
        LianMengData data = (LianMengData)item;
        uint _id = data.id;
        uint _level = data.level;
        string _mengzhuname = data.mengzhuname;
        uint _pos = data.pos;
        string _strname = data.strname;
        string _strXuanYan = data.strXuanYan;
        uint sumExp = data.sum_exp;
        uint _count = data.count;

        Transform lables = pageitem.transform.FindChild("mid").FindChild("Lables");
        if (_pos % 2 == 0)
        {
            pageitem.transform.FindChild("mid").FindChild("bg").GetComponent<UISprite>().alpha = 0.4f;
            pageitem.transform.FindChild("mid").FindChild("bg").gameObject.SetActive(true);
        }
        else
        {
            pageitem.transform.FindChild("mid").FindChild("bg").GetComponent<UISprite>().alpha = 0;
            pageitem.transform.FindChild("mid").FindChild("bg").gameObject.SetActive(false);
        }

        if (!pageitem.GetComponent<LiangMenData>())
        {
            pageitem.AddComponent<LiangMenData>();
        }
        LiangMenData lmData = pageitem.GetComponent<LiangMenData>();
        lmData.data = data;
        // Only the first row filled in this view's lifetime is highlighted and becomes curdata;
        // isFirstFill is never set back to true.
        if (isFirstFill)
        {
            pageitem.transform.FindChild("mid").FindChild("hight").gameObject.SetActive(true);
            curdata = data;
            isFirstFill = false;
        }

        //如果当前玩家有联盟的情况下，刷新数据的时候，显示自己的联盟为黄色
        if (PlayerSE.me.LianMengData != null)
        {
            // The player's own alliance is drawn in yellow; other rows have only their text set.
            if (PlayerSE.me.LianMengData.id == _id)
            {
                lables.FindChild("Number").GetComponent<UILabel>().color = Color.yellow;
                lables.FindChild("Name").GetComponent<UILabel>().color = Color.yellow;
                lables.FindChild("MengName").GetComponent<UILabel>().color = Color.yellow;
                lables.FindChild("Level").GetComponent<UILabel>().color = Color.yellow;
                lables.FindChild("GoneXian").GetComponent<UILabel>().color = Color.yellow;
                lables.FindChild("ChengYuanNumber").GetComponent<UILabel>().color = Color.yellow;

                lables.FindChild("Number").GetComponent<UILabel>().text = _pos.ToString();
                lables.FindChild("Name").GetComponent<UILabel>().text = _strname;
                lables.FindChild("MengName").GetComponent<UILabel>().text = _mengzhuname;
                lables.FindChild("Level").GetComponent<UILabel>().text = _level.ToString();
                lables.FindChild("GoneXian").GetComponent<UILabel>().text = sumExp.ToString();
                // Capacity shown is 16 + (level - 1), e.g. level 3 with 12 members gives "12/18".
                lables.FindChild("ChengYuanNumber").GetComponent<UILabel>().text = _count + "/" + (16 + (_level - 1));
            }
            else
            {
                lables.FindChild("Number").GetComponent<UILabel>().text = _pos.ToString();
                lables.FindChild("Name").GetComponent<UILabel>().text = _strname;
                lables.FindChild("MengName").GetComponent<UILabel>().text = _mengzhuname;
                lables.FindChild("Level").GetComponent<UILabel>().text = _level.ToString();
                lables.FindChild("GoneXian").GetComponent<UILabel>().text = sumExp.ToString();
                lables.FindChild("ChengYuanNumber").GetComponent<UILabel>().text = _count + "/" + (16 + (_level - 1));
            }
        }
        else
        {
            lables.FindChild("Number").GetComponent<UILabel>().text = _pos.ToString();
            lables.FindChild("Name").GetComponent<UILabel>().text = _strname;
            lables.FindChild("MengName").GetComponent<UILabel>().text = _mengzhuname;
            lables.FindChild("Level").GetComponent<UILabel>().text = _level.ToString();
            lables.FindChild("GoneXian").GetComponent<UILabel>().text = sumExp.ToString();
            lables.FindChild("ChengYuanNumber").GetComponent<UILabel>().text = _count + "/" + (16 + (_level - 1));
        }
    }

    /// <summary>
    /// Handles page turns on the list. The centred page object's name is parsed as its 0-based
    /// index, so a name that is not a number throws. Turning to the page already shown sends
    /// nothing; any other page is requested with a 1-based number.
    /// </summary>
    private void onCenterChange(CEvent evt)
    {
        if (enabled)
        {
            GameObject go = evt.toEvent<HelpEvent>().go;
            int pageSelect = int.Parse(go.name);
            if (pageSelect == mCurPage)
            {
                return;
            }
            ShowAllLianMengReq req = new ShowAllLianMengReq();
            req.pagenumber = (uint)(pageSelect + 1);
            Send(ProtocType.ShowAllLianMengReq, req);
        }
    }

    private void onTabChanged(CEvent evt)
    {
        // Every branch below hides all panels and shows the one for tabIndex. The selected tab
        // gets its collider off and the yellow sprite; the others get colliders on and the dark
        // green sprite.
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }
        //调用具体的方法
        if (this.tabIndex == 0)
        {
            hiddenAllPanel();
        }
        else if (this.tabIndex == 1)
        {
            hiddenAllPanel();
        }
        else if (this.tabIndex == 2)
        {
            hiddenAllPanel();
        }
        else if (this.tabIndex == 3)
        {
            hiddenAllPanel();
        }

    }

    private void hiddenAllPanel()
    {
        // subPanels[tabIndex] is then shown, so tabIndex must stay within 0 to 3.
        foreach (GameObject go in subPanels)
        {
            go.SetActive(false);
        }
        subPanels[this.tabIndex].SetActive(true);
    }

    /// <summary>
    /// Turning off the active tab's collider stops it from being clicked again while it is
    /// selected.
    /// </summary>
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }
    /// <summary>
    /// 重置背景长条
    /// </summary>
    private void ResertBar()
    {
        // Walks the list grid's pages and their rows, skipping children named "bg" and "Progress
        // Bar", and hides each row's mid/hight highlight before a new row is highlighted.
        Transform _tabel = subPanels[3].transform.FindChild("Panel").FindChild("Tabel");
        if (_tabel.childCount > 0)
        {
            for (int i = 0; i < _tabel.childCount; i++)
            {
                Transform _pre = _tabel.GetChild(i);
                for (int j = 0; j < _pre.childCount; j++)
                {
                    if (_pre.GetChild(j).name != "bg" && _pre.GetChild(j).name != "Progress Bar")
                    {
                        _pre.GetChild(j).FindChild("mid").FindChild("hight").gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 重置背景长条
    /// </summary>
    private void ResertBar2()
    {
        // For each member row, hides the highlight, sets quickShow back to false and destroys an
        // attached LiangMengQuickP(Clone) child, so any open quick menu closes before another view
        // opens or another row is selected.
        Transform _table = subPanels[2].transform.FindChild("Panel").FindChild("Table");
        if (_table.childCount > 0)
        {
            for (int i = 0; i < _table.childCount; i++)
            {
                _table.GetChild(i).FindChild("hight").gameObject.SetActive(false);

                _table.GetChild(i).GetComponent<LianMengMemberObj>().quickShow = false;
                Transform _lgQuickP = _table.GetChild(i).FindChild("LiangMengQuickP(Clone)");
                if (_lgQuickP != null)
                {
                    Destroy(_lgQuickP.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// 重置背景长条秘策
    /// </summary>
    private void ResertBar3()
    {
        // Sets the alpha of every slot's sp sprite to 0; UI_OnClick then raises it only on the
        // slot just clicked.
        Transform _table = transform.FindChild("MiJiPanel").FindChild("CeGroup").transform;
        if (_table != null)
        {
            for (int i = 0; i < _table.childCount; i++)
            {
                _table.GetChild(i).FindChild("sp").GetComponent<UISprite>().alpha = 0;
            }
        }
    }

    public override void Update()
    {
        // Sorts the member grid every frame by the number after "LiangMengChenYuanItemP(Clone)" in
        // each row name. showlMMemberData appends zhiwei there (8 for zhiwei 0), so the order runs
        // 1, 2 … 6, then 8, e.g. a leader's row ending in 1 comes before a row ending in 8.
        Transform _table = subPanels[2].transform.FindChild("Panel").FindChild("Table");
        if (_table != null)
        {
            _table.GetComponent<UIGrid>().Reposition(new System.Comparison<Transform>((a, b) =>
            {
                return int.Parse(a.name.Replace("LiangMengChenYuanItemP(Clone)", string.Empty)) - int.Parse(b.name.Replace("LiangMengChenYuanItemP(Clone)", string.Empty));

            }));
        }
        else
        {
            Debug.Log("_table为空");
        }

        if (isChange)//如果超过100000，显示（此时金币客户端计算为负，则类似666666666666先变成（7——6）7后变成6666666666）
        {
            // Fills in the rest of the 100000 daily gold cap after _todyOldGold, and its
            // contribution at one point per 100 gold; e.g. 30000 given earlier today gives 70000
            // and 700.
            goldNumber.text = (100000 - _todyOldGold).ToString();
            goldGongXian.text = ((int)((100000 - _todyOldGold) / 100)).ToString();

            isChange = false;
        }
        // Set by OnSubmit for amounts under 100, so both gold labels go back to 0.
        if (isChange3)
        {
            goldNumber.text = "0";
            goldGongXian.text = "0";
            isChange3 = false;
        }

        //元宝
        if (isChange2)//如果超过2000，显示本来的数量
        {
            Debug.Log("今日捐献的元宝数" + _todyOldYuanBao);
            // Both a negative entry and one above 2000 set isChange2; only the negative one
            // reaches this branch. It fills in the rest of the 2000 cap at ten points each, e.g.
            // 500 given earlier gives 1500 and 15000. An entry above 2000 resets both labels to 0.
            if (int.Parse(yuanBaoNumber.text.Replace("|", string.Empty)) <= 2000)
            {
                yuanBaoNumber.text = (2000 - _todyOldYuanBao).ToString();
                yuanBaoGongXian.text = ((2000 - _todyOldYuanBao) * 10).ToString();
                isChange2 = false;
            }
            else
            {
                yuanBaoNumber.text = "0";
                yuanBaoGongXian.text = "0";
                isChange2 = false;
            }
        }

    }

    #region 成员相关
    //请求联盟成员
    private void sendShowLianMengMemberReq()
    {
        ShowLianMengMemberReq req = new ShowLianMengMemberReq();
        Send(ProtocType.ShowLianMengMemberReq, req);
    }

    /// <summary>
    /// The list is kept in myLianMengList, which the LiangMengInfo branch in UI_OnClick passes to
    /// the info view.
    /// </summary>
    void onShowLianMengMemberRck(ReviceEvent evt)
    {
        ShowLianMengMemberRck msg = evt.GetMsg<ShowLianMengMemberRck>();
        List<LianMengMemberData> _memberData = msg.data;
        myLianMengList = _memberData;
        showlMMemberData(_memberData);
    }
    /// <summary>
    /// 显示联盟成员数据
    /// </summary>
    /// <param name="_memberData"></param>
    void showlMMemberData(List<LianMengMemberData> _memberData)
    {
        Transform _table = subPanels[2].transform.FindChild("Panel").FindChild("Table");
        if (_table.childCount > 0)
        {
            for (int i = 0; i < _table.childCount; i++)
            {
                Destroy(_table.GetChild(i).gameObject);
            }
        }

        int leng = _memberData.Count;
        if (leng > 0)
        {
            for (int i = 0; i < _memberData.Count; i++)
            {
                GameObject go = ObjPool.TransformOne(_table, UI.LiangMengChenYuanItem);
                go.transform.FindChild("Bg").GetComponent<UISprite>().alpha = 0.2f;//设置背景
                if (_memberData[i].zhiwei == 0)//原先这里是可以改变的，后改
                {
                    // Putting 8 for zhiwei 0 moves these members after every numbered rank in
                    // Update's sort.
                    go.name += 8;
                }
                else
                {
                    go.name += _memberData[i].zhiwei;
                }
                LianMengMemberObj temp = go.AddComponent<LianMengMemberObj>();
                temp._data = _memberData[i];
                fillMemInfo(_memberData[i], go);
            }
            _table.GetComponent<UIGrid>().Reposition();//重置grid
        }
    }

    /// <summary>
    /// Writes the member's name, rank text, prestige, total and today's contribution, and last
    /// logout time. Nothing is written while the player's alliance data is null. The player's own
    /// row is coloured red.
    /// </summary>
    void fillMemInfo(LianMengMemberData _mem, GameObject _item)
    {
        ulong _id = _mem.id;
        uint _jinyan = _mem.jinyan;
        ulong _lastlogouttime = _mem.lastlogouttime;
        string _membername = _mem.membername;
        uint _shengwang = _mem.shengwang;
        uint _todayjinyan = _mem.todayjinyan;
        uint _zhiwei = _mem.zhiwei;
        Transform _lables = _item.transform.FindChild("Labels");

        //颜色问题
        if (PlayerSE.me.LianMengData != null)
        {
            if (_id != PlayerSE.me.PlayerID)
            {
                _lables.FindChild("name").GetComponent<UILabel>().text = _membername;
                _lables.FindChild("ZhiWe").GetComponent<UILabel>().text = jieXiMemberZhiWei(_zhiwei);
                _lables.FindChild("shengWan").GetComponent<UILabel>().text = _shengwang.ToString();
                _lables.FindChild("gongXiaDu").GetComponent<UILabel>().text = _jinyan.ToString();
                _lables.FindChild("TodygongXia").GetComponent<UILabel>().text = _todayjinyan.ToString();
                _lables.FindChild("onLineTime").GetComponent<UILabel>().text = StrHelper.GetTime((long)_lastlogouttime);
            }
            else
            {
                _lables.FindChild("name").GetComponent<UILabel>().color = Color.red;
                _lables.FindChild("ZhiWe").GetComponent<UILabel>().color = Color.red;
                _lables.FindChild("shengWan").GetComponent<UILabel>().color = Color.red;
                _lables.FindChild("gongXiaDu").GetComponent<UILabel>().color = Color.red;
                _lables.FindChild("TodygongXia").GetComponent<UILabel>().color = Color.red;
                _lables.FindChild("onLineTime").GetComponent<UILabel>().color = Color.red;

                _lables.FindChild("name").GetComponent<UILabel>().text = _membername;
                _lables.FindChild("ZhiWe").GetComponent<UILabel>().text = jieXiMemberZhiWei(_zhiwei);
                _lables.FindChild("shengWan").GetComponent<UILabel>().text = _shengwang.ToString();
                _lables.FindChild("gongXiaDu").GetComponent<UILabel>().text = _jinyan.ToString();
                _lables.FindChild("TodygongXia").GetComponent<UILabel>().text = _todayjinyan.ToString();
                _lables.FindChild("onLineTime").GetComponent<UILabel>().text = StrHelper.GetTime((long)_lastlogouttime);
            }

            // Only the first row filled in this view's lifetime gets the highlight. This does not
            // set _curMemData, so a row still has to be clicked before member actions work.
            if (isFirstFill2)
            {
                _item.transform.FindChild("hight").gameObject.SetActive(true);
                isFirstFill2 = false;
            }
        }
    }

    /// <summary>
    /// Sets myMiliCount from the rank: 1 and 2 give 6, 3 to 6 give 5 down to 2, and 0 gives 1.
    /// Other codes leave the count unchanged. onShowLianMengMiCheAck sets the same field from the
    /// server's count.
    /// </summary>
    void jieXiMyMiLICount(uint _zhiwei)
    {
        switch (_zhiwei)
        {
            case 1:
                myMiliCount = 6;
                break;
            case 2:
                myMiliCount = 6;
                break;
            case 3:
                myMiliCount = 5;
                break;
            case 4:
                myMiliCount = 4;
                break;
            case 5:
                myMiliCount = 3;
                break;
            case 6:
                myMiliCount = 2;
                break;
            case 0:
                myMiliCount = 1;
                break;
        }
    }

    /// <summary>
    /// 解析职位ID
    /// </summary>
    /// <param name="_zhiwei"></param>
    /// <returns></returns>
    string jieXiMemberZhiWei(uint _zhiwei)
    {
        // Any code outside 1 to 6 gets the same text as 0.
        switch (_zhiwei)
        {
            case 1:
                return "盟主";
            case 2:
                return "副盟主";
            case 3:
                return "核心成员";
            case 4:
                return "精英成员";
            case 5:
                return "高级成员";
            case 6:
                return "中级成员";
            case 0:
                return "初级成员";
            default:
                return "初级成员";
        }
    }

    #endregion

    #region 秘策相关
    //申请联盟秘策数据
    private void sendShowLianMengMiCheReq()
    {
        ShowLianMengMiCheReq req = new ShowLianMengMiCheReq();
        Send(ProtocType.ShowLianMengMiCheReq, req);
    }

    /// <summary>
    /// Stores today's usable strategy count in myMiliCount for showTip, then refreshes the slots
    /// and the token icons.
    /// </summary>
    void onShowLianMengMiCheAck(ReviceEvent evt)
    {
        Debug.Log("达到咆咆咆咆懈+++++++++++++++++++++++++++++++++");
        ShowLianMengMiCheAck msg = evt.GetMsg<ShowLianMengMiCheAck>();
        List<MiCheData> _miche = msg.miche;
        uint _michecount = msg.michecount;//当天可用秘策数
        myMiliCount = (int)_michecount;
        uint _usemiche = msg.usemiche;//今日已用数
        uint yuanbao = msg.yuanbao;;//元宝数量
        uint _zhanggong = msg.zhanggong;//战贡献
        showMiCheList(_miche);
        initMiLing(_michecount, _usemiche);
    }

    /// <summary>
    /// Turns every slot back on first, then binds entry i to child i; there must be at least as
    /// many slot children as entries, or GetChild throws. Quality (pingzhi) above 1 picks the
    /// LianMenBoxZi frame. A sign of 1 hides the slot so it cannot be picked again.
    /// </summary>
    void showMiCheList(List<MiCheData> _miche)
    {
        foreach (Transform c in ceGroups.transform)
        {
            c.gameObject.SetActive(true);
        }
        if (_miche.Count > 0)
        {
            for (int i = 0; i < _miche.Count; i++)
            {
                uint milinid = _miche[i].milinid;
                uint _sign = _miche[i].sign;
                if (!ceGroups.GetChild(i).gameObject.GetComponent<LianMenMiCheObj>())
                {
                    ceGroups.GetChild(i).gameObject.AddComponent<LianMenMiCheObj>();
                }
                LianMenMiCheObj _lianMenMiCheObj = ceGroups.GetChild(i).gameObject.GetComponent<LianMenMiCheObj>();
                _lianMenMiCheObj.data = _miche[i];
                _lianMenMiCheObj.pos = i;
                // The name, and the quality check below, come from lianmengmicheDict by milinid,
                // which must exist in LianMengConfig.
                ceGroups.GetChild(i).FindChild("Label").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<LianMengConfig>().lianmengmicheDict[(int)milinid].michename;

                if (ConfigController.me.LoadConfig<LianMengConfig>().lianmengmicheDict[(int)milinid].pingzhi > 1)
                {
                    ceGroups.GetChild(i).FindChild("ce").GetComponent<UISprite>().spriteName = "LianMenBoxZi";
                }
                else
                {
                    ceGroups.GetChild(i).FindChild("ce").GetComponent<UISprite>().spriteName = "LiangMengBlackBox";
                }
                if (_sign == 1)
                {
                    ceGroups.GetChild(i).gameObject.SetActive(false);//被使用的就关闭
                }


            }
        }
    }



    /// <summary>
    /// 更新秘策请求
    /// </summary>
    private void sendAlterLianMengMiCheReq()
    {
        AlterLianMengMiCheReq req = new AlterLianMengMiCheReq();
        Send(ProtocType.AlterLianMengMiCheReq, req);
    }

    /// <summary>
    /// 更新秘策成功
    /// </summary>
    void onAlterLianMengMiCheAck(ReviceEvent evt)
    {
        AlterLianMengMiCheAck msg = evt.GetMsg<AlterLianMengMiCheAck>();
        if (ErrorCode(msg.err_no))//更新秘策成功
        {
            sendShowLianMengMiCheReq();

            Error("刷新秘令成功");
        }
    }

    /// <summary>
    /// 秘令描述赋值
    /// </summary>
    /// <param name="_usemiche">已经使用的个数</param>
    /// <param name="_michecount">一共的个数</param>
    private void initMiLing(uint _michecount, uint _usemiche)
    {
        Transform _nenergLingHui = transform.FindChild("MiJiPanel").FindChild("Nening").transform;
        for (int i = 0; i < _nenergLingHui.childCount; i++)
        {
            _nenergLingHui.GetChild(i).GetComponent<UISprite>().spriteName = "LianMengLingHui";
            _nenergLingHui.GetChild(i).GetComponent<UISprite>().alpha = 0f;
        }

        for (int i = 0; i < _michecount; i++)
        {
            _nenergLingHui.GetChild(i).GetComponent<UISprite>().alpha = 255f;
        }

        for (int i = 0; i < (_michecount - _usemiche); i++)
        {
            _nenergLingHui.GetChild(i).GetComponent<UISprite>().spriteName = "LianMengLing";
        }

    }

    /// <summary>
    /// 显示秘令信息描述
    /// </summary>
    /// <param name="_milinid"></param>
    void showMiLingInfo(int _milinid)
    {
        // Shows the michedesc of the clicked slot's milinid from lianmengmicheDict.
        UILabel miLingLabel = transform.FindChild("MiJiPanel").FindChild("Info").GetComponent<UILabel>();
        if (miLingLabel != null)
        {
            miLingLabel.text = ConfigController.me.LoadConfig<LianMengConfig>().lianmengmicheDict[_milinid].michedesc;
        }
    }

    /// <summary>
    /// Called by the YesOrNo dialog from btnRefresh when the player confirms.
    /// </summary>
    void onYes(List<object> Params)
    {
        sendAlterLianMengMiCheReq();

    }

    /// <summary>
    /// 使用秘策
    /// </summary>
    private void sendUseLianMengMiCheReq()
    {
        UseLianMengMiCheReq req = new UseLianMengMiCheReq();
        req.pos = (uint)curLianMenMiCheObj.pos;
        Send(ProtocType.UseLianMengMiCheReq, req);
    }

    /// <summary>
    /// 使用秘策成功
    /// </summary>
    void onUseLianMengMiCheAck(ReviceEvent evt)
    {
        UseLianMengMiCheAck msg = evt.GetMsg<UseLianMengMiCheAck>();
        uint _pos = msg.pos;
        uint _yuanbao = msg.yuanbao;
        // On success plays the effect for the selected slot and dispatches LiangMengMiCeRefresh,
        // which onLiangMengMiCeRefresh turns into a new slot request.
        if (ErrorCode(msg.err_no))//使用秘策成功
        {
            playFx();
            dEvent(new LiangMenEvent(LiangMenEvent.LiangMengMiCeRefresh));
        }
    }

    #endregion


    /// <summary>
    /// Acts on the clicked object's name. The checks are separate ifs, not else-ifs, so every check
    /// is evaluated for each click. m_option is passed to child views as "callback", and
    /// SelectCallBack shows this object again when they report "close".
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        TipOption m_option = new TipOption("yieldClose", SelectCallBack);

        if (evt.Targert.name == "btnQuit")//关闭界面  
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Destroys the whole effect instance created in init, because it sits under the UI
            // root and not under this view.
            if (_Fx != null)
            {
                Destroy(_Fx.transform.parent.gameObject);
            }
            Close();
            return;
        }
        // Sends gold and yuanbao as two separate donations, each only when its input is non-empty
        // and above 0. Unparsable gold returns at once, so no yuanbao is sent either. Range checks
        // only happen in OnSubmit and OnSubmit2.
        if (evt.Targert.name == "btnGongXian")
        {
            if (!sf是否可点击(2))//止住连续点击
            {
                return;
            }
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            int goldNum = 0;
            int yuanBaoNum = 0;
            if (goldNumber.text != string.Empty)
            {
                string temp = goldNumber.text.Replace("|", string.Empty);
                try
                {
                    goldNum = int.Parse(temp);
                }
                catch
                {
                    return;
                }
                if (goldNum > 0)
                {
                    sendLianMengJianXianReq(0, (uint)goldNum);
                }
                else
                {
                    Warn("金币数量必须大于0");
                }
            }

            if (yuanBaoNumber.text != string.Empty)
            {
                string temp = yuanBaoNumber.text.Replace("|", string.Empty);
                try
                {
                    yuanBaoNum = int.Parse(temp);
                }
                catch
                {
                    return;
                }
                if (yuanBaoNum > 0)
                {
                    sendLianMengJianXianReq(1, (uint)yuanBaoNum);
                }
                else
                {
                    Warn("元宝数量必须大于0");
                }
            }
        }
        if (evt.Targert.name == "btnFind")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Each child view opened here is shown while this screen is deactivated;
            // SelectCallBack turns it back on.
            gameObject.SetActive(false);
            UIShow(UI.LianMengFindMiCe).Params("callback", m_option).MiniLoader().dEvent();
        }

        if (evt.Targert.name == "btnRefresh")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            YesOrNo("刷新秘策", "确定使用秘策卷轴道具刷新秘策?", onYes);
        }
        if (evt.Targert.name == "btnUse")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (!sf是否可点击(2))//止住连续点击
            {
                return;
            }
            // Nothing is sent until a strategy slot has been clicked, since the request uses that
            // slot's position.
            if (curLianMenMiCheObj != null)
            {
                sendUseLianMengMiCheReq();
            }
            else
            {
                Warn("请先选择一个联盟秘策");
            }
        }
        if (evt.Targert.name == "LiangMengInfo")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Closes any member quick menu before this object is hidden.
            ResertBar2();
            gameObject.SetActive(false);
            UIShow(UI.LianMengInfoT).Params("callback", m_option).Params("myLianMengList", myLianMengList).MiniLoader().dEvent();
        }
        if (evt.Targert.name == "LiangDongTai")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            ResertBar2();
            gameObject.SetActive(false);
            UIShow(UI.LianMengDongTai).Params("callback", m_option).MiniLoader().dEvent();
        }
        if (evt.Targert.name == "BtnRenZhi")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (!sf是否可点击(2))//止住连续点击
            {
                return;
            }
            ResertBar2();
            // Only zhiwei 1 and 2 may assign ranks, and only to a selected member who is not the
            // player.
            if (PlayerSE.me.LianMengData.zhiwei == 1 || PlayerSE.me.LianMengData.zhiwei == 2)
            {
                if (_curMemData != null && _curMemData.id != PlayerSE.me.PlayerID)
                {
                    gameObject.SetActive(false);
                    UIShow(UI.LianMengRenZhiUI).Params("callback", m_option).Params("_curMemData", _curMemData).MiniLoader().dEvent();
                }
                else
                {
                    Warn("请先选择一个联盟成员，并且不能为自己任职");
                    return;
                }
            }
            else
            {
                Warn("权限不足，只有盟主或副盟主才可以执行任职操作");
            }
        }
        if (evt.Targert.name == "btnCreatLiangMeng")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (gameObject != null)
            {
                gameObject.SetActive(false);
            }
            UIShow(UI.LianMengCreat).Params("callback", m_option).MiniLoader().dEvent();
        }

        if (evt.Targert.name == "btnShengQing")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (!sf是否可点击(2))//止住连续点击
            {
                return;
            }
            sendAddToLianMengReq();
        }

        if (evt.Targert.name == "btnModityXuanYan")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            gameObject.SetActive(false);
            // Opens the same view as creation, with modiXuanYan set to "yes".
            UIShow(UI.LianMengCreat).Params("callback", m_option).Params("modiXuanYan", "yes").MiniLoader().dEvent();
        }

        if (evt.Targert.name == "btnModiGongGao")
        {
            // Sends whatever text the notice input holds; the cached notice only changes when the
            // reply succeeds.
            if (goneGaoLabel.text != string.Empty)
            {
                sendLianMengGengGaoReq(goneGaoLabel.text);

            }
            else
            {
                Warn("联盟公告内容不可以为空");
            }
        }

        if (evt.Targert.name == "Mask")//防止继续点击
        {
            ResertBar2();
        }

        if (evt.Targert.name == "LianMenSiLiao")//私聊
        {
            if (_curMemData != null)
            {
                ulong id = _curMemData.id;
                string name = _curMemData.membername;
                //打开聊天界面
                UIShow(UI.ChatUI).SetParent(UILayer.top).Params("toPlayerID", (uint)id).Params("toPlayerName", name).dEvent();
            }
        }

        if (evt.Targert.name == "LianMenShenQing")//邀请好友
        {
            if (_curMemData != null)
            {
                string name = _curMemData.membername;
                sendInviteFriendsReq(name);
            }
        }

        if (evt.Targert.name == "LianMenCopy")//复制名称
        {

        }

        if (evt.Targert.name == "LianMenDanAn")//查看档案
        {
            if (_curMemData != null)
            {
                ulong id = _curMemData.id;
                if (id != PlayerSE.me.PlayerID)
                {
                    // Other players' records only: this object is pushed onto AppContext and kept
                    // as WaitPlayerViewGameObject before ViewDangAn is dispatched.
                    AppContext.me.PushObj(gameObject);
                    AppContext.me.WaitPlayerViewGameObject = gameObject;

                    var data = new PlayerEvent(PlayerEvent.ViewDangAn)
                    {
                        playerid = id,
                    };
                    dEvent(data);
                }
            }
        }

        if (evt.Targert.name == "LiangShengPi")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            AppContext.me.PushObj(gameObject);
            // Passes the cached join requests to the approval view, which opens on the top layer.
            UIShow(UI.LianMengShengQin).SetParent(UILayer.top).MiniLoader().Params("_askdata", LiangMenSE.me._askList).dEvent();
        }


        if (evt.Targert.name.StartsWith("MIT"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Makes the clicked slot current: the other highlights are cleared, this one's sp
            // sprite is raised and its description is shown.
            curLianMenMiCheObj = evt.Targert.GetComponent<LianMenMiCheObj>();
            ResertBar3();
            evt.Targert.transform.FindChild("sp").GetComponent<UISprite>().alpha = 255;
            showMiLingInfo((int)curLianMenMiCheObj.data.milinid);
        }

        if (evt.Targert.name.Contains("LianMenWordItemP"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            ResertBar();
            evt.Targert.transform.FindChild("mid").FindChild("hight").gameObject.SetActive(true);
            // A click on a list row replaces curdata, which btnShengQing uses for the join
            // request.
            curdata = evt.Targert.GetComponent<LiangMenData>().data;
        }

        if (evt.Targert.name.StartsWith("LiangMengChenYuanItemP"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Makes the clicked member current and highlights its row. For anyone but the player,
            // a LiangMengQuick menu is attached under the row at z -2 and quickShow is set so
            // ResertBar2 can remove it later.
            LianMengMemberObj temp = evt.Targert.transform.GetComponent<LianMengMemberObj>();
            _curMemData = temp._data;
            ResertBar2();
            evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);

            if (!temp.quickShow)
            {
                if (_curMemData.id != PlayerSE.me.PlayerID)
                {
                    GameObject thisObj = ObjPool.TransformOne(evt.Targert.transform, UI.LiangMengQuick);
                    thisObj.transform.localPosition = new Vector3(0, 0, -2);
                    temp.quickShow = !temp.quickShow;
                }
            }
        }
    }

    private void showTip(bool isShow)
    {
        // Shows the player's rank text and myMiliCount while an object whose name starts with "ni"
        // is held; it needs the player's alliance data to be non-null.
        GameObject go = transform.FindChild("MiJiPanel").FindChild("TipS").gameObject;
        UILabel tabel1 = go.transform.FindChild("Label").GetComponent<UILabel>();
        UILabel tabel2 = go.transform.FindChild("Label2").GetComponent<UILabel>();
        tabel1.text = "你的职位为" + jieXiMemberZhiWei(PlayerSE.me.LianMengData.zhiwei);
        tabel2.text = "每日可使用" + myMiliCount + "个秘令";
        go.SetActive(isShow);
    }
    /// <summary>
    /// 初始化加载的参数
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {

        base.InitData(objects);

    }
    /// <summary>
    /// Child views call this with a string first parameter; only "close" makes this screen visible
    /// again.
    /// </summary>
    private void SelectCallBack(List<object> Params)
    {
        string param = (string)Params[0];
        if (param == "close")
        {
            gameObject.SetActive(true);
        }
    }



    #region 查询某个联盟的联盟名称
    /// <summary>
    /// 请求获取联盟名称
    /// </summary>
    private void sendGetLianMengNameByMemberReq(ulong _qwid)
    {
        GetLianMengNameByMemberReq req = new GetLianMengNameByMemberReq();
        req.qwid = _qwid;
        Send(ProtocType.GetLianMengNameByMemberReq, req);
    }

    /// <summary>
    /// 获取联盟名称
    /// </summary>
    /// <param name="evt"></param>
    void onGetLianMengNameByMemberAck(ReviceEvent evt)
    {
        GetLianMengNameByMemberAck msg = evt.GetMsg<GetLianMengNameByMemberAck>();
        string _strname = msg.strname;
        titleLabel.text = _strname;

    }


    #endregion


    /// <summary>
    /// Sends the invite for a member by name, as the LianMenShenQing branch in UI_OnClick does.
    /// </summary>
    private void sendInviteFriendsReq(string friendName)
    {
        InviteFriendsReq req = new InviteFriendsReq();
        req.name = friendName;
        Send(ProtocType.InviteFriendsReq, req);
    }

    /// <summary>
    /// 邀请好友回应
    /// </summary>
    void onInviteFriendsAck(ReviceEvent evt)
    {
        InviteFriendsAck msg = evt.GetMsg<InviteFriendsAck>();
        if (ErrorCode(msg.err_no))
        {
            // The target name in the message is the one returned by the reply, not the one sent.
            Warn("申请" + msg.targetname + "成功,等待对方同意");
        }
    }

    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        // evt.Data is true on press and false on release, so the tip stays visible only while the
        // press lasts.
        if ((bool)evt.Data)//点击
        {
            if (evt.Targert.name.StartsWith("ni"))
            {
                showTip(true);
            }
        }
        else//松开
        {
            if (evt.Targert.name.StartsWith("ni"))
            {
                showTip(false);
            }
        }
    }
}
