/*
 * Holds the game-wide session state and wires it to the UI. The singleton is created on first
 * access to `me`. `onRegister` subscribes to UI events, timer events and server or Python replies,
 * then caches scene objects found by tag and name. Incoming war reports queue in
 * `waitFightReport`: `Update` starts one whenever `isFight` is false, and `onViewClosed` clears
 * the flag or chains the next report. The loading spinner is shown by the `ShowXiaoJuHua` family
 * and closed either directly or by counting `waitClose` down on each time event. Feature unlocks
 * are gated by comparing `FunctionConfig` requirements with the player's exp and the task ids
 * stored in `EndTasks`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NbLab.U3D.Event;
using ProtoBuf;
using UnityEngine;
using LitJson;
using protoc;
using protoc.gameproto;
using pEntitys.Config;

/**
 * 游戏全局上下文，可以理解为JS的WINDOW或JAVA的APPLICATION
 */
public class AppContext : BaseView
{
    public SDKCall Sdk;
    public string SessionKey;

    /// <summary>
    /// 当前选中区服
    /// </summary>
    public ServerData currentServer;

    public ulong digit_account;
    public string gate_ip;
    public uint gate_port;
    public string gate_key;
    public string password; //本地记录登陆密码

    /// <summary>
    /// Set only by the `me` getter when it creates the singleton, so it is the host GameObject of
    /// the lazily created instance.
    /// </summary>
    public static GameObject container;
    public GameObject Root;
    public Transform HuiShouZhan;//回收站
    public ViewController ViewController;
    public TopUI TopView;
    public SysTipUI SysTipUi;
    public MLoadUI MLoadView;
    public Camera TopCamera;//顶级相机(3d层,渲染固定对象)
    public Camera MiddleCamera;//中级相机(3d层,渲染会动的对象)
    public Console Console;
    public SocketView GateConnect;
    public SocketView loginConnect;

    public UITexture CreateBg;//创角背景
    public GameObject QiPaoObj;

    public bool MainIsOpen;
    public bool lockBuild;

    private static AppContext _me;

    public int port = 8810;
    public string ip = "192.168.1.46";
	public string username = string.Empty;
    public string WebGate = "http://203.0.113.8:8081/";

    /// <summary>
    /// Lazy singleton. Unity's bool conversion treats a destroyed object as false, so a destroyed
    /// instance is replaced by a fresh GameObject named "AppContext" with a new component. `new`
    /// hides the base class member of the same name.
    /// </summary>
    public new static AppContext me
    {
        get
        {
            if (!_me)
            {
                container = new GameObject();
                container.name = "AppContext";
                _me = container.AddComponent<AppContext>();
            }
            return _me;
        }
    }

    public int CacheVer = 100300000; //解析后的版本为 1.3.005 -- 1.3.999
    public bool isInWeiTuo;//是否在委托界面中
    /// <summary>
    /// Back stack for `PushObj` and `PopObj`. Objects pushed here are hidden and come back in
    /// reverse order.
    /// </summary>
    public Stack<GameObject>
        WaitGameObject = new Stack<GameObject>();//回退页面栈

    public NoFight NoFightRoot;
    public FightUI FightRoot;
    public GuidView GuidUI;
    public bool isGuid = true; //如果为真，则必须开启引导任务
    public bool SkipGuid;
    public bool PasueGuid;
    public HuangJinPanleDataAck LianPoData;

    /// <summary>
    /// Pushes first, then deactivates, so the object is hidden while it waits on the stack.
    /// Example: push A, then B; the first `PopObj` shows B, the second shows A, and a third does
    /// nothing because the stack is empty.
    /// </summary>
    public void PushObj(GameObject obj)
    {
        WaitGameObject.Push(obj);
        obj.gameObject.SetActive(false);
    }

    public void PopObj()
    {
        if (WaitGameObject.Count == 0)
        {
            return;
        }
        GameObject obj = WaitGameObject.Pop();
        obj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Base folder for `ReadProtoc` and `WriteProtoc`, which append "/" and a file name to it.
    /// </summary>
    public string _FileLocation = Application.persistentDataPath + "/assets/";
    public long AssetTimeOut = 1; //资源下载时间超时
    /// <summary>
    /// Starts at 10, is raised by `BSUpdateAddCost` events and is set back to 10 when the boss war
    /// closes.
    /// </summary>
    public float MaxCost = 10; //世界BOSS最大代价
    public bool isLingQu = true; //是否需要领取奖励

    #region 领取奖励的id
    PyLABAInfoAck labaAck;
    public int mLabaDay;
    public int mLabChouJiangCount;
    public int mLabaIsGetGold;
    public bool isShowLa;
    public int LingQuNumber;
    public PyMeiRiLeiJiZaiXianGiftInfoAck meiliAck;
    #endregion

    public FunctionType GuidType = FunctionType.None;
    /// <summary>
    /// Ids of finished tasks. `XingShouYingDaoFinishNtf` replaces the whole list, `onTaskEnd`
    /// appends to it, and `CheckFuncSet2`, `onTaskEnd` and `onPyLABAInfoAck` read it.
    /// </summary>
    public List<uint> EndTasks = new List<uint>();
    public float FightSpeed = 1.0f;

    public GameObject mChatUIObj;
    public GameObject mChatUIParentObj;
    public int TestFight;
    public bool TestFightFlag;
    public double waitClose;
    public bool WaitTip;
    public bool waitMap;
    public ServerList Servers;
    public SDKType sdkType;
    public bool JinJieTaskInit;
    public bool LoadLingDi;
    public string account;

    /// <summary>
    /// Registers every listener first and resolves scene objects last. The scene must contain
    /// objects tagged Root, Top0 and HuiShouZhan, an object named GuidRoot, and children
    /// GateConnect, loginConnect and Controller under Root; any missing one makes its lookup line
    /// throw a NullReferenceException.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        Debug.Log("上下文初始化一次");
        reciveListener(ProtocType.ReoprtWarLog, onViewWar);
        addEventListener(LoadEvent.Begin, onLoadBegin); //启动小菊花
        addEventListener(DataChangeEvent.BuildInit, onBuildInit);
        
        
        addEventListener(ViewEvent.Loaded, onViewLoaded);
        addEventListener(ViewEvent.Closed, onViewClosed);
        addEventListener(ViewEvent.WaitLoad, onWaitLoad);
        addEventListener(DataChangeEvent.JinJieRemoved, onTaskEnd);
        addEventListener(DataChangeEvent.OpenFunc, onOpenFunc);
        addEventListener(LoadEvent.ChangeTitle, onChangeTitle);
        recivePyListener(PythonMsgType.PyLABAInfoAck, onPyLABAInfoAck);
        reciveListener(ProtocType.WarBeginConditionErrorNtf, onWarBeginConditionErrorNtf);
        reciveListener(ProtocType.CheckWarBinglizhiAck, onCheckWarBinglizhiAck);

        #region 世界boss
        addEventListener(BossWarEvent.BSUpdateAddCost, onBSUpdateAddCost);
        addEventListener(BossWarEvent.BossWarClose, onBossWarClose);
        #endregion
        #region 武将详细界面回调
        addEventListener(WuJiangEvent.XiangXi, onXiangXi);
        addEventListener(WuJiangEvent.TuJiangXiangXi, onTuJiangXiangXi);
        #endregion

        //监听秒
        addEventListener(TimeChangeEvt.Change, onTimeChange);

        #region python 
        recivePyListener(PythonMsgType.PyVipActivityInfoAck, onPyVipActivityInfoAck);
        #endregion

        addEventListener(DataChangeEvent.IsGetVipLiBao, onIsGetVipLiBao);

        #region 秒事件的监听
        addEventListener(TimeChangeEvt.Second, onSecond);
        #endregion

        #region 战斗相关
        //战斗发起回复
        reciveListener(ProtocType.StartWarAck, onStartWarAck);
        //战前布阵：NPC 的战斗选择以 ShowWarArmQueue 打开战前界面
        reciveListener(ProtocType.ShowWarArmQueue, e => UIShow(UI.BattleReadyUI).MiniLoader().Params("queue", e).dEvent());
        #endregion

        #region 好友相关
        reciveListener(ProtocType.ReceptOneInviteNotify, onReceptOneInviteNotify);
        #endregion

        #region 星兽引导
        reciveListener(ProtocType.XingShouYingDaoFinishNtf, onXingShouYingDaoFinishNtf);
        #endregion 

        #region 累计在线
        recivePyListener(PythonMsgType.PyMeiRiLeiJiZaiXianGiftInfoAck, onPyMeiRiLeiJiZaiXianGetGiftAck);
        #endregion

        Root = GameObject.FindGameObjectWithTag("Root");//消耗时间!!
        GateConnect = Root.transform.FindChild("GateConnect").GetComponent<SocketView>();//消耗时间!!
        loginConnect = Root.transform.FindChild("loginConnect").GetComponent<SocketView>();//消耗时间!!
        TopView = GameObject.FindGameObjectWithTag("Top0").GetComponent<TopUI>();//消耗时间!!
        HuiShouZhan = GameObject.FindGameObjectWithTag("HuiShouZhan").transform;//消耗时间!!
        GuidUI = GameObject.Find("GuidRoot").GetComponent<GuidView>();
        Console = Root.transform.FindChild("Controller").GetComponent<Console>();
        // `LianPoData` caches the latest panel data so that `onShowHuangJin` can pass it when the
        // panel is opened later.
        reciveListener(ProtocType.HuangJinPanleDataAck, onHuangJinPanle);

        addEventListener(LianPoEvent.Show, onShowHuangJin);
    }

    /// <summary>
    /// Opens the panel only when no object with that name exists in the scene, so repeated Show
    /// events do not stack duplicates. It passes whatever `LianPoData` holds, which is null until
    /// the first `HuangJinPanleDataAck` arrives.
    /// </summary>
    private void onShowHuangJin(CEvent e)
    {
        if (GameObject.Find(UI.HuangJinUI) == null)
        {
            UIShow(UI.HuangJinUI)
                .Params("data", LianPoData)
                .MiniLoader()
                .SetParent(UILayer.middle)
                .dEvent();

        }
    }

    private void onHuangJinPanle(ReviceEvent e)
    {
        LianPoData = e.GetMsg<HuangJinPanleDataAck>();
    }

    #region 世界BOSS

    private void onBossWarClose(CEvent e)
    {
        BossWarEvent evt = e.toEvent<BossWarEvent>();
        MaxCost = 10;
    }

    /// <summary>
    /// `Data` is unboxed straight to float, so the sender must box a float. Example: `MaxCost` is
    /// 10 and `Data` is 2.5f, so `MaxCost` becomes 12.5.
    /// </summary>
    private void onBSUpdateAddCost(CEvent e)
    {
        BossWarEvent evt = e.toEvent<BossWarEvent>();
        MaxCost += (float)evt.Data;
    }

    #endregion

    /// <summary>
    /// `ErrorCode` is called for its own handling of `err_no`. The spinner is closed whatever it
    /// returns.
    /// </summary>
    private void onStartWarAck(ReviceEvent e)
    {
        StartWarAck msg = e.GetMsg<StartWarAck>();
        if (ErrorCode(msg.err_no))
        {
        }
        me.CloseXiaoJuHua();
    }

    /// <summary>
    /// The spinner shown by `onUserDaojuNo` is closed here when the reply arrives, whatever
    /// `ErrorCode` returns.
    /// </summary>
    private void onCheckWarBinglizhiAck(ReviceEvent e)
    {
        CheckWarBinglizhiAck msg = e.GetMsg<CheckWarBinglizhiAck>();
        if (ErrorCode(msg.err_no))
        {
        }
        me.CloseXiaoJuHua();
    }

    #region 武将详细界面
    ///武将详细页面
    private void onXiangXi(CEvent evt)
    {
        WuJiangEvent we = evt.toEvent<WuJiangEvent>();
        UIShow(UI.ShowWjInfoUI)
            .Params("data", we.Data)
            .Params("parent", we.ParentObj)
            .MiniLoader()
            .SetParent(UILayer.top)
            .dEvent();
    }

    private void onTuJiangXiangXi(CEvent e)
    {
        WuJiangEvent we = e.toEvent<WuJiangEvent>();
        UIShow(UI.TuJiangXiangXiUI)
            .Params("data", we.Data)
            .Params("isShow", false)
            .MiniLoader()
            .SetParent(UILayer.top)
            .dEvent();

    }
    #endregion

    /// <summary>
    /// `Data` must be a boxed int, which is cast to `FunctionType` and must be a key in `Sets`. The
    /// tip text is the set's `_Readme` followed by a fixed suffix.
    /// </summary>
    private void onOpenFunc(CEvent e)
    {
        DataChangeEvent ode = e.toEvent<DataChangeEvent>();
        FunctionType type = (FunctionType)((int)ode.Data);
        FunctionSet set = FunctionConfig.me.Sets[type];
        dEvent(new TipEvent(TipEvent.Warm, set._Readme + "功能开放", null));
    }

    /// <summary>
    /// 管理所有需要时刻执行的内容
    /// </summary>
    /// <param name="e"></param>
    private void onSecond(CEvent e)
    {
    }

    /// <summary>
    /// `Data` goes through `ToString` and `uint.Parse`, so any value whose text is a non-negative
    /// integer works. For each set tied to this task, the unlock check runs before and after
    /// recording the id, and `OpenFunc` is raised only on a false-to-true change. Example: a set
    /// with exp 0 and taskid 5 gives false before and true after adding 5, so it opens and the
    /// guide resumes on that function. A repeated end event for 5 finds it already true and raises
    /// nothing. If the exp is too high, both checks are false, but the id is still recorded.
    /// </summary>
    private void onTaskEnd(CEvent e)
    {
        DataChangeEvent ode = e.toEvent<DataChangeEvent>();
        uint taskID = uint.Parse(ode.Data.ToString());
        foreach (var item in FunctionConfig.me.Sets)
        {
            if (item.Value.taskid == taskID)
            {
                bool o = CheckFuncSet2(item.Value);
                if (!EndTasks.Contains(taskID))
                {
                    EndTasks.Add(taskID);
                }
                bool r = CheckFuncSet2(item.Value);
                if (r && !o)
                {
                    GuidType = item.Value.type;
                    PasueGuid = false;
                    dEvent(new DataChangeEvent(DataChangeEvent.OpenFunc, item.Value.type, null));
                }
            }
        }
        // `LoadLingDi` makes `BinCheck` fire at most once. `onBuildInit` raises the same event
        // through the `SkipGuid` path and sets the same flag.
        if (EndTasks.Contains(648u) && !me.LoadLingDi)
        {
            me.LoadLingDi = true;
            dEvent(new DataChangeEvent(DataChangeEvent.BinCheck, null, null));
        }
    }

    /// <summary>
    /// Protocol types not listed in `Packs` are always allowed. Listed ones go through `CheckFunc`,
    /// which may show an error message.
    /// </summary>
    public bool CheckProtptype(ProtocType type)
    {
        if (FunctionConfig.me.Packs.ContainsKey(type))
        {
            return CheckFunc(FunctionConfig.me.Packs[type].type);
        }
        return true;
    }

    /// <summary>
    /// Unlike `CheckFunc`, this shows no message and also requires the set's task to be finished.
    /// </summary>
    public bool CheckFuncNoTip(FunctionType type)
    {
        FunctionSet set = FunctionConfig.me.Sets[type];
        return CheckFuncSet2(set);
    }

    /// <summary>
    /// A set is unlocked when its exp requirement does not exceed the player's exp and its `taskid`
    /// is either 0 or present in `EndTasks`. Example: exp 100 against a player exp of 150, with
    /// taskid 7 not yet in `EndTasks`, gives false.
    /// </summary>
    private bool CheckFuncSet2(FunctionSet set)
    {
        if (set.exp > PlayerSE.me.exp)
        {
            return false;
        }
        if (set.taskid != 0)
        {
            if (EndTasks == null)
            {
                return false;
            }
            if (!EndTasks.Contains((uint)set.taskid))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Checks only the exp requirement and reports the required amount through `Error`. Task
    /// completion is not considered here.
    /// </summary>
    private bool CheckFuncSet(FunctionSet set)
    {
        if (set.exp > PlayerSE.me.exp)
        {
            Error("该功能需要达到声望:" + set.exp);
            return false;
        }
        return true;
    }

    /// <summary>
    /// `SkipGuid` bypasses gating entirely and returns true without looking up `Sets`.
    /// </summary>
    public bool CheckFunc(FunctionType type)
    {
        if (me.SkipGuid)
        {
            return true;
        }
        FunctionSet set = FunctionConfig.me.Sets[type];
        bool o = CheckFuncSet(set);
        return o;
    }

    /// <summary>
    /// The server list replaces `EndTasks` before the LABA request is sent, so `onPyLABAInfoAck`'s
    /// check for task 646 sees the new list. `TaskList` then tells listeners to refresh.
    /// </summary>
    private void onXingShouYingDaoFinishNtf(ReviceEvent e)
    {
        XingShouYingDaoFinishNtf msg = e.GetMsg<XingShouYingDaoFinishNtf>();
        if (msg != null)
        {
            EndTasks = msg.id_s;
            PySend(PythonMsgType.PyLABAInfoReq, null);
            dEvent(new DataChangeEvent(DataChangeEvent.TaskList,null,null));
        }
    }

    /// <summary>
    /// Only logs the invite. The title text comes from `OfficeConfig`'s `OfficeDict`, keyed by
    /// `titileid`.
    /// </summary>
    private void onReceptOneInviteNotify(ReviceEvent e)
    {
        ReceptOneInviteNotify msg = e.GetMsg<ReceptOneInviteNotify>();
        Debug.Log("收到好友请求:" + msg.invite.playername + "[" + msg.invite.askplayerid + "]" + ConfigController.me.LoadConfig<OfficeConfig>().OfficeDict[msg.invite.titileid]);
    }

    /// <summary>
    /// Created on first access: it finds the LoadView child under `TopView` (so `onRegister` must
    /// have run), activates it and calls its `onRegister` once. The result is cached in
    /// `_bloadView`.
    /// </summary>
    public BLoadUI LoadView
    {
        get
        {
            if (_bloadView == null)
            {
                _loadView = TopView.transform.FindChild("LoadView").gameObject;
                _loadView.SetActive(true);
                _bloadView = _loadView.GetComponent<BLoadUI>();
                _bloadView.onRegister();
            }
            return _bloadView;
        }
    }


    #region 小菊花提供一个接口
    /// <summary>
    /// Reacts to closed views. The fight root branch restores normal time scale and lazily resolves
    /// `NoFightRoot` before deciding whether to chain another report.
    /// </summary>
    private void onViewClosed(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
        if (ve.UI == UI.wordMaps)
            me.waitMap = false;
        if (ve.UI == FightUIName.FightRoot)
        {
            Time.timeScale = 1;
            if (NoFightRoot == null)
            {
                NoFightRoot = GuidUI.transform.FindChild("NoFight").gameObject.GetComponent<NoFight>();
            }
            // Only when the queue is empty, or boss auto mode skips replays, is ResultEnd raised
            // and isFight cleared; chained replays therefore report a single end.
            if (waitFightReport.Count > 0 && !BossWarSE.me.isGJ)
            {
                NextWar();
            }
            else
            {
                NoFightRoot.gameObject.SetActive(true);
                // Out of battle the frame rate is capped at 30.
                Application.targetFrameRate = 30;
                dEvent(new FightEvent(FightEvent.ResultEnd));
                PlayBGM(MusicManagerUI.me.mBGMusic);
                isFight = false;
            }

        }

        // Closing any of these views triggers `Resources.UnloadUnusedAssets` to free what they
        // loaded.
        if (ve.UI == UI.RonghunXSUI || ve.UI == UI.WujiangUI || ve.UI == UI.RonghunUI || ve.UI == UI.RonghunWJItem)
        {
            Resources.UnloadUnusedAssets();
        }
    }

    BLoadUI _bloadView;
    GameObject _loadView;
    /// <summary>
    /// Dispatches on the loaded view's name and caches references that other methods depend on. For
    /// example, `MLoadView` must be set here before any spinner call has an effect.
    /// </summary>
    private void onViewLoaded(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
        if (ve.UI == UI.allFont)
        {
            ve.GameObject.transform.localPosition = new Vector3(1000, 0, -110);
            //个体补丁层，负责播放特效，需要操作模型的
        }
        if (ve.UI == UI.TipFont)
        {
            TopView.hudText = TopView.GetComponentInChildren<HUDText>();
            // The title label is created only once, on the first TipFont load. Reading `LoadView`
            // here may itself trigger its lazy setup.
            if (LoadView.labTitle == null)
            {
                GameObject title = ObjPool.TransformOne(LoadView.transform, UI.lab26p);
                title.transform.localPosition = new Vector3(0, -290, -10);
                LoadView.labTitle = title.GetComponent<UILabel>();
                LoadView.labTitle.text = "";
            }
        }
        if (ve.UI == UI.SysTip)
        {
            SysTipUi = ve.GameObject.GetComponent<SysTipUI>();
            // The three top0 panels are shown as soon as SysTip exists, with `NoLoader` so they
            // show no loading indicator.
            UIShow(UI.JiaGuanJinJue).SetParent(UILayer.top0).NoLoader().dEvent();
            UIShow(UI.JiangLiPanel).SetParent(UILayer.top0).NoLoader().dEvent();
            UIShow(UI.ChengJiuDaChengUI).SetParent(UILayer.top0).NoLoader().dEvent();
        }
        if (ve.UI == UI.ChatTopUI || ve.UI == UI.ChatTopXMUI)
        {
            mChatUIParentObj = GameObject.FindGameObjectWithTag(UILayer.NoFightLayerBg).transform.FindChild("TopChatAccept").gameObject;
            mChatUIObj = GameObject.FindGameObjectWithTag(UILayer.NoFightLayerBg).transform.FindChild("TopChatAccept").FindChild("Text List").FindChild("UILabel").gameObject;
        }
        if (ve.UI == UI.mLoadView)
        {
            // The spinner view is captured and hidden at once. Until then the `ShowXiaoJuHua` and
            // `CloseXiaoJuHua` methods do nothing.
            MLoadView = ve.GameObject.GetComponent<MLoadUI>();
            MLoadView.gameObject.SetActive(false);
        }
        if (ve.UI == FightUIName.FightRoot)
        {
            FightRoot = ve.GameObject.GetComponent<FightUI>();
            // For this one SDK type the fight root is scaled unevenly, 1.2 by 1.1.
            if (me.sdkType == SDKType.xm小米)
            {
                FightRoot.transform.localScale = new Vector3(1.2f, 1.1f, 1f);
            }

            // The spinner is closed once the fight UI has loaded.
            CloseXiaoJuHua();
        }
    }

    /// <summary>
    /// `buildinit` limits this to the first `BuildInit` event. It resets and shows the progress
    /// bar, announces `EnterGame`, and shows the territory, main, chat and system tip views. The
    /// main and chat views use their XM variants only when `Sdk` is set and `sdkType` matches that
    /// member; otherwise the standard ones are used. Z values stack chat at -40, SysTip at -31 and
    /// main at -30.
    /// </summary>
    private void onBuildInit(CEvent evt)
    {
        //已经加载到手机后的反馈
        if (!buildinit)
        {
            buildinit = true;
            LoadView.Slider.sliderValue = 0;
            LoadView.gameObject.SetActive(true);
            if (NoFightRoot == null)
            {
                NoFightRoot = GuidUI.transform.FindChild("NoFight").gameObject.GetComponent<NoFight>();
            }
            Application.targetFrameRate = 30;
            dEvent(new DataChangeEvent(DataChangeEvent.EnterGame, null, null));
            PlayBGM(MusicManagerUI.me.mBGMusic);
            UIShow(UI.LingDiUI).SetParent(UILayer.LingLayer).dEvent();
            if (AppContext.me.Sdk != null)
            {
                if (AppContext.me.sdkType == SDKType.xm小米)
                {
                    UIShow(UI.MainXMUI).SetParent(UILayer.NoFightLayerBg).SetZ(-30).dEvent();
                    UIShow(UI.ChatTopXMUI).SetParent(UILayer.NoFightLayerBg).SetZ(-40).dEvent();
                }
                else
                {
                    UIShow(UI.MainUI).SetParent(UILayer.NoFightLayerBg).SetZ(-30).dEvent();
                    UIShow(UI.ChatTopUI).SetParent(UILayer.NoFightLayerBg).SetZ(-40).dEvent();       
                }
            }
            else
            {
                UIShow(UI.MainUI).SetParent(UILayer.NoFightLayerBg).SetZ(-30).dEvent();       
                UIShow(UI.ChatTopUI).SetParent(UILayer.NoFightLayerBg).SetZ(-40).dEvent();
            }
            UIShow(UI.SysTip).SetParent(UILayer.NoFightLayerBg).SetZ(-31).dEvent();
            // Routed back to `onIsGetVipLiBao`, which sends the VIP info request.
            dEvent(new DataChangeEvent(DataChangeEvent.IsGetVipLiBao, null, null));
            if (SkipGuid && !LoadLingDi)
            {
                LoadLingDi = true;
                dEvent(new DataChangeEvent(DataChangeEvent.BinCheck, null, null));
            }
        }
    }

    /// <summary>
    /// Updates the progress title if it exists and also shows the spinner with the same text, which
    /// resets its countdown to 30.
    /// </summary>
    private void onChangeTitle(CEvent e)
    {
        LoadEvent le = e.toEvent<LoadEvent>();
        if (LoadView.labTitle != null)
        {
            LoadView.labTitle.text = le.SliderTitle;
        }
        ShowXiaoJuHua(le.SliderTitle);
    }

    /// <summary>
    /// "full" shows the progress bar reset to 0, "none" shows nothing, and any other loader value
    /// shows the spinner with a fixed text.
    /// </summary>
    private void onLoadBegin(CEvent evt)
    {
        LoadEvent le = evt.toEvent<LoadEvent>();
        if (le.Loader == "full")
        {
            //进度条
            LoadView.Slider.sliderValue = 0;
            if (LoadView.labTitle != null)
            {
                LoadView.labTitle.text = "";
            }
            LoadView.gameObject.SetActive(true);
        }
        else if (le.Loader != "none")
        {
            ShowXiaoJuHua("载入UI");
        }
    }
    #endregion

    /// <summary>
    /// `TestFightFlag` is a one-shot trigger. With `TestFight` at 0, a report saved as fight.log is
    /// read from disk; otherwise `FightTest` builds one using `TestFight` as the skill id. Playback
    /// starts only while `isFight` is false.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (TestFightFlag)
        {
            TestFightFlag = false;
            ReoprtWarLog log;
            if (TestFight == 0)
            {
                log = ReadProtoc<ReoprtWarLog>("fight.log");
            }
            else
            {
                log = FightTest(TestFight);
            }
            waitFightReport.Add(log);
        }
        // Because `demoFight` sets `isFight`, at most one report starts per frame.
        if (isFight == false)
        {
            if (waitFightReport.Count > 0)
            {
                NextWar();
            }
        }
    }

    /// <summary>
    /// Removes the oldest report (first in, first out). When `BossWarSE`'s `isGJ` is set, the
    /// report is discarded unplayed and `isFight` stays false, so `Update` drains one queued report
    /// per frame.
    /// </summary>
    private void NextWar()
    {
        ReoprtWarLog log = waitFightReport[0];
        waitFightReport.RemoveAt(0);
        if (!BossWarSE.me.isGJ)
        {
            demoFight(log);
        }
    }

    public bool isFight;
    private void onWaitLoad(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
    }

    /// <summary>
    /// Sets `isFight` before showing the fight UI so that `Update` does not start a second one.
    /// `NoFightRoot` must already be resolved by `onBuildInit` or `onViewClosed`. The report
    /// reaches the fight view as the "Log" parameter.
    /// </summary>
    public void demoFight(ReoprtWarLog log)
    {
        isFight = true;
        NoFightRoot.gameObject.SetActive(false);
        UIShow(FightUIName.FightRoot).SetParent(UILayer.GuidRoot).Params("Log", log).KeepLoad().dEvent();
    }

    public GameObject WaitPlayerViewGameObject;
    /// <summary>
    /// Builds a synthetic report: one own arm, obj 1 at (5,5), against five enemies with obj ids 2
    /// to 6. There are six turns. The first five each hit one enemy in order from 2 to 6 for -50,
    /// and the sixth hits all five at once. Every action uses `classid` as its skill id.
    /// </summary>
    public ReoprtWarLog FightTest(int classid)
    {
        ReoprtWarLog log = new ReoprtWarLog();
        log.our = new WarArmQueue();
        log.enemy = new WarArmQueue();
        log.our.head_id = 2;
        log.our.owner_name = "test1";
        log.our.main_arm = 1;
        log.enemy.head_id = 3;
        log.enemy.owner_name = "test2";
        log.enemy.main_arm = 2;

        WarArm arm = new WarArm();
        arm.obj_id = 1;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 5;
        arm.y = 5;
        arm.card_id = 3;
        log.our.arm_queue.Add(arm);

        #region 敌方卡牌

        arm = new WarArm();
        arm.obj_id = 2;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 4;
        arm.y = 5;
        arm.card_id = 4;
        log.enemy.arm_queue.Add(arm);

        arm = new WarArm();
        arm.obj_id = 3;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 6;
        arm.y = 5;
        arm.card_id = 4;
        log.enemy.arm_queue.Add(arm);

        arm = new WarArm();
        arm.obj_id = 4;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 5;
        arm.y = 4;
        arm.card_id = 5;
        log.enemy.arm_queue.Add(arm);

        arm = new WarArm();
        arm.obj_id = 5;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 5;
        arm.y = 6;
        arm.card_id = 2;
        log.enemy.arm_queue.Add(arm);

        arm = new WarArm();
        arm.obj_id = 6;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.x = 1;
        arm.y = 1;
        arm.card_id = 3;
        log.enemy.arm_queue.Add(arm);
        #endregion
        //一回合
        WarTurn t = new WarTurn();
        log.turns.Add(t);
        ArmAction act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        ArmActionTarget target = new ArmActionTarget();
        act.targets.Add(target);
        target.actor = 2;
        target.hit_kind = HIT_KIND.e_ming_zhong;
        HPEffect hp = new HPEffect();
        target.hp_change.Add(hp);
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;


        t = new WarTurn();
        log.turns.Add(t);
        act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        target = new ArmActionTarget();
        act.targets.Add(target);
        target.actor = 3;
        target.hit_kind = HIT_KIND.e_ming_zhong;
        hp = new HPEffect();
        target.hp_change.Add(hp);
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;

        //二回合


        t = new WarTurn();
        log.turns.Add(t);
        act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        target = new ArmActionTarget();
        act.targets.Add(target);
        target.actor = 4;
        target.hit_kind = HIT_KIND.e_ming_zhong;
        hp = new HPEffect();
        target.hp_change.Add(hp);
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;

        //3回合
        t = new WarTurn();
        log.turns.Add(t);
        act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        target = new ArmActionTarget();
        act.targets.Add(target);
        target.actor = 5;
        target.hit_kind = HIT_KIND.e_ming_zhong;
        hp = new HPEffect();
        target.hp_change.Add(hp);
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;

        //5回合
        t = new WarTurn();
        log.turns.Add(t);
        act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        target = new ArmActionTarget();
        act.targets.Add(target);
        target.actor = 6;
        target.hit_kind = HIT_KIND.e_ming_zhong;
        hp = new HPEffect();
        target.hp_change.Add(hp);
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;


        t = new WarTurn();
        log.turns.Add(t);
        act = new ArmAction();
        t.actions.Add(act);
        act.actor = 1;
        act.cp = WAR_ACTION.e_wu_ji_gongji;
        act.x = 5;
        act.y = 5;
        act.skill_id = classid;
        // i runs from 2 to 6 inclusive, matching the five enemy obj ids added above.
        for (int i = 2; i < 7; i++)
        {
            ArmActionTarget act3 = new ArmActionTarget();
            act.targets.Add(act3);
            act3.actor = i;
            act3.hit_kind = HIT_KIND.e_ming_zhong;
            HPEffect hp3 = new HPEffect();
            act3.hp_change.Add(hp3);
            hp3.changehp = -50;
            hp3.eid = GOODS_EFFECT.e_no_goods_effect;
        }
        log.result = new WarResult();
        log.result.winner_id = 0;
        log.result.result = WAR_RESULT_REASON.e_ji_tui_zhu_shuai;
        return log;
    }

    /// <summary>
    /// Same as the one-argument overload except that the auto-close countdown is `p2` instead of
    /// 30, in the same units as `TimeChangeEvt.ChangeTime`.
    /// </summary>
    internal void ShowXiaoJuHua(string msg, int p2)
    {
        if (MLoadView != null)
        {
            Debug.LogError("小菊花::::ShowXiaoJuHua:::" + msg + "," + p2);
            Debug.Log("开放小菊花");
            MLoadView.gameObject.SetActive(true);
            MLoadView.transform.FindChild("Label").GetComponent<UILabel>().text = msg;
            MLoadView.transform.localScale = new Vector3(0.613f, 0.613f, 0.613f);
            // `waitClose` is written under a lock on `MLoadView`, the same object `onTimeChange`
            // locks while counting down.
            lock (MLoadView)
            {
                waitClose = p2;
            }
        }
    }
    
    /// <summary>
    /// Shows the spinner with a label and arms a 30-unit countdown, after which `onTimeChange`
    /// closes it.
    /// </summary>
    public void ShowXiaoJuHua(string msg)
    {
        if (MLoadView != null)
        {
            Debug.LogError("小菊花::::ShowXiaoJuHua:::" + msg);
            Debug.Log("开放小菊花");
            MLoadView.gameObject.SetActive(true);
            MLoadView.transform.FindChild("Label").GetComponent<UILabel>().text = msg;
            MLoadView.transform.localScale = new Vector3(0.613f, 0.613f, 0.613f);
            lock (MLoadView)
            {
                waitClose = 30;
            }
        }
    }
    /// <summary>
    /// Shows the spinner with its bg, Label and Progress Bar children deactivated, leaving only the
    /// remaining children visible, with the same 30-unit countdown.
    /// </summary>
    public void ShowXiaoJuHua2()
    {
        if (MLoadView != null)
        {
            Debug.Log("开放小菊花");
            MLoadView.gameObject.SetActive(true);
			MLoadView.transform.FindChild("bg").gameObject.SetActive(false);
			MLoadView.transform.FindChild("Label").gameObject.SetActive(false);
			MLoadView.transform.FindChild("Progress Bar").gameObject.SetActive(false);
            MLoadView.transform.localScale = new Vector3(0.613f, 0.613f, 0.613f);
            lock (MLoadView)
            {
                waitClose = 30;
            }
        }
    }

    /// <summary>
    /// Setting `waitClose` to 0 stops `onTimeChange` from counting until the spinner is shown
    /// again.
    /// </summary>
    public void CloseXiaoJuHua()
    {
        if (MLoadView != null)
        {
            Debug.Log("关闭小菊花");
            MLoadView.gameObject.SetActive(false);
            MLoadView.transform.localScale = new Vector3(0.613f, 0.613f, 0.613f);
            lock (MLoadView)
            {
                waitClose = 0;
            }
        }
    }
    
    /// <summary>
    /// Counts the spinner timeout down by each event's `ChangeTime`. Example: `waitClose` is 30 and
    /// each event carries 1, so the thirtieth event brings it to 0 and closes the spinner.
    /// </summary>
    private void onTimeChange(CEvent evt)
    {
        TimeChangeEvt tc = evt.toEvent<TimeChangeEvt>();
        if (waitClose > 0)
        {
            lock (MLoadView)
            {
                waitClose -= tc.ChangeTime;
                if (waitClose <= 0)
                {
                    CloseXiaoJuHua();
                }
            }
        }
    }

    /// <summary>
    /// Serializes with protobuf into memory first, then writes only `ms.Length` bytes, because
    /// `GetBuffer` can return an array longer than the data. `FileMode.Create` overwrites an
    /// existing file.
    /// </summary>
    private void WriteProtoc(object _obj, string path)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            Serializer.Serialize(ms, _obj);
            FileStream f = new FileStream(_FileLocation + "/" + path, FileMode.Create);
            f.Write(ms.GetBuffer(), 0, (int)ms.Length);
            f.Close();
        }
    }

    /// <summary>
    /// Returns `default(T)`, which is null for message classes, when the file does not exist.
    /// </summary>
    private T ReadProtoc<T>(string path)
    {
        FileInfo f = new FileInfo(_FileLocation + "/" + path);
        if (f.Exists)
        {
            using (FileStream fs = f.OpenRead())
            {
                return Serializer.Deserialize<T>(fs);
            }
        }
        return default(T);
    }

    /// <summary>
    /// Another synthetic report: one own arm at (5,5), four enemies on the neighbouring cells, and
    /// a single turn with one ordinary attack for -50 on obj 2.
    /// </summary>
    private ReoprtWarLog DemoWar()
    {
        ReoprtWarLog r = new ReoprtWarLog();
        r.our = new WarArmQueue();
        r.enemy = new WarArmQueue();
        WarArm arm = new WarArm();
        arm.x = 5;
        arm.y = 5;
        arm.card_id = 1;
        arm.binglizhi = 1000;
        arm.max_binglizhi = 1000;
        arm.obj_id = 1;
        r.our.arm_queue.Add(arm);
        r.our.main_arm = 1;
        WarArm arm2 = new WarArm();
        arm2.card_id = 1;
        arm2.x = 5;
        arm2.y = 4;
        arm2.binglizhi = 1000;
        arm2.max_binglizhi = 1000;
        arm2.obj_id = 2;
        r.enemy.arm_queue.Add(arm2);
        r.our.main_arm = 2;
        arm2 = new WarArm();
        arm2.card_id = 1;
        arm2.x = 5;
        arm2.y = 6;
        arm2.binglizhi = 1000;
        arm2.max_binglizhi = 1000;
        arm2.obj_id = 3;
        r.enemy.arm_queue.Add(arm2);

        arm2 = new WarArm();
        arm2.card_id = 1;
        arm2.x = 4;
        arm2.y = 5;
        arm2.binglizhi = 1000;
        arm2.max_binglizhi = 1000;
        arm2.obj_id = 4;
        r.enemy.arm_queue.Add(arm2);

        arm2 = new WarArm();
        arm2.card_id = 1;
        arm2.x = 6;
        arm2.y = 5;
        arm2.binglizhi = 1000;
        arm2.max_binglizhi = 1000;
        arm2.obj_id = 5;
        r.enemy.arm_queue.Add(arm2);
        WarTurn t = new WarTurn();

        r.turns.Add(t);
        ArmAction act = new ArmAction();
        act.cp = WAR_ACTION.e_pu_tong_gongji;
        act.actor = 1;
        act.x = 5;
        act.y = 5;

        ArmActionTarget target = new ArmActionTarget();
        target.actor = 2;
        HPEffect hp = new HPEffect();
        hp.changehp = -50;
        hp.eid = GOODS_EFFECT.e_no_goods_effect;
        target.hp_change.Add(hp);
        act.targets.Add(target);
        t.actions.Add(act);
        return r;
    }

    public bool buildinit;
    /// <summary>
    /// Queue of reports waiting to play, filled by `onViewWar` and the test trigger and drained by
    /// `NextWar`.
    /// </summary>
    List<ReoprtWarLog> waitFightReport = new List<ReoprtWarLog>();

    /// <summary>
    /// Only queues the report. Playback starts from `Update` or from `onViewClosed` when the
    /// previous fight view closes.
    /// </summary>
    private void onViewWar(ReviceEvent evt)
    {
        waitFightReport.Add(evt.GetMsg<ReoprtWarLog>());
    }
        
    /// <summary>
    /// Outside the state flagged by `HuizhanSE`'s `isOpenHZ`, the player is asked whether to
    /// restore with an item. Yes opens the bag; no resends the check with the requirement ignored.
    /// </summary>
    private void onWarBeginConditionErrorNtf(ReviceEvent e)
    {
        WarBeginConditionErrorNtf ntf = e.GetMsg<WarBeginConditionErrorNtf>();
        Debug.LogWarning("onWarBeginConditionErrorNtf ntf.err_no " +ntf.err_no);
        if (!HuizhanSE.me.isOpenHZ)
        {
            YesOrNo("提示", "是否使用道具恢复兵力值？", onUserDaoJu, null, onUserDaojuNo, null);
        }
    }

    /// <summary>
    /// Shows the spinner before sending. `onCheckWarBinglizhiAck` closes it when the reply arrives.
    /// </summary>
    private void onUserDaojuNo(List<object> Params)
    {
        CheckWarBinglizhiReq req = new CheckWarBinglizhiReq();
        req.ignore_blz = true;
        me.ShowXiaoJuHua("修改设置");
        Send(ProtocType.CheckWarBinglizhiReq, req);
    }

    private void onUserDaoJu(List<object> Params)
    {
        me.CloseXiaoJuHua();
        PlaySoundEff(MusicManagerUI.me.MusicButton);
        UIShow(UI.BeiBaoUI).Params("ViewPackage", string.Empty).MiniLoader().SetParent(UILayer.middle).dEvent();
    }

    /// <summary>
    /// `debugstatus` mirrors `Console.enabled`, so repeated calls to `ShowDebug` or `CloseDebug`
    /// change nothing.
    /// </summary>
    internal void ShowDebug()
    {
        if (!debugstatus)
        {
            Console.enabled = true;
            debugstatus = true;
        }
    }

    internal void CloseDebug()
    {
        if (debugstatus)
        {
            Console.enabled = false;
            debugstatus = false;
        }
    }

    private bool debugstatus = false;

    public LoggerController Logger;


    #region PyLABAInfoReq
    
    /// <summary>
    /// Counters are stored only when `ErrorCode` accepts the reply. The LABA view opens
    /// automatically only if a draw or gold claim remains, task 646 is finished, the guide is not
    /// running, and it has not been shown already. `isShowLa` is never cleared here, so it opens at
    /// most once.
    /// </summary>
    private void onPyLABAInfoAck(PyEvent e)
    {
        PyLABAInfoAck msg = e.GetMsg<PyLABAInfoAck>();

        if (ErrorCode(msg.errorCode))
        {
            mLabaDay = msg.continualDay;
            mLabChouJiangCount = msg.choujiangCountLeft;
            mLabaIsGetGold = msg.getGoldCountLeft;//产生的结果，播放lab循环动画，不停的播放循环，玩家点击，停止下来---
            
            if (mLabaIsGetGold > 0 || mLabChouJiangCount > 0)
            {
                if (EndTasks.Contains(646u) && !GuidUI.isRunging && !isShowLa)
                {
                    UIShow(UI.LabaUI).MiniLoader().SetParent(UILayer.middle).dEvent();
                    isShowLa = true;
                }
            }
        }
    }

    #endregion
    
    #region PyVipActivityInfoReq
    
    /// <summary>
    /// `vipgift` is always stored. While `isLingQu` is true, a value of 0 only sets the tip flag
    /// and raises `TipChange`; when it is false, the VIP view is opened directly whatever the
    /// value.
    /// </summary>
    private void onPyVipActivityInfoAck(PyEvent evt)
    {
        PyVipActivityInfoAck msg = evt.GetMsg<PyVipActivityInfoAck>();

        LingQuNumber = msg.vipgift;

        if (isLingQu)
        {
            if (msg.vipgift == 0)  //0代表可以领取了
            {
                TipSE.me.Vip = true;
                dEvent(new DataChangeEvent(DataChangeEvent.TipChange, null, null));
            }
        }
        else
        {
            UIShow(UI.VipUI).MiniLoader().SetParent(UILayer.top).dEvent();
        }
    }

    /// <summary>
    /// Only sends the request. The answer arrives in `onPyVipActivityInfoAck`.
    /// </summary>
    private void onIsGetVipLiBao(CEvent e)
    {
        DataChangeEvent dataEvent =  e.toEvent<DataChangeEvent>();
        PySend(PythonMsgType.PyVipActivityInfoReq,null);
    }

    #endregion

    #region 累计在线
    /// <summary>
    /// Caches the latest reply in `meiliAck` and rebroadcasts it as `GetMeiRiLeiJiData` for the
    /// views that display it.
    /// </summary>
    private void onPyMeiRiLeiJiZaiXianGetGiftAck(PyEvent e)
    {
        PyMeiRiLeiJiZaiXianGiftInfoAck msg = e.GetMsg<PyMeiRiLeiJiZaiXianGiftInfoAck>();
        meiliAck = msg;
        dEvent(new DataChangeEvent(DataChangeEvent.GetMeiRiLeiJiData, msg, null));
    }
    #endregion
}
