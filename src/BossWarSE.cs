/*
 * Receives boss-battle pushes from the server and turns most of them into BossWarEvent dispatches
 * through dEvent, keeping a little shared state on the singleton me. When a battle ends by time,
 * or a kill report has finish above zero, an award chain starts over the Python channel. It sends
 * an award-info request, then a claim request if the reply lists any gifts, and shows a warning
 * when the claim succeeds. Buff pushes are not dispatched; they update the stored buff type and
 * level when they name the local player. None of the handlers run until onRegister has subscribed
 * them.
 */
using protoc;
using protoc.gameproto;

public class BossWarSE:BaseCommand
{
    /// <summary>
    /// One shared instance; the state written by the handlers below lives on it.
    /// </summary>
    public static BossWarSE me = new BossWarSE();

    //全局数据
    public BossBattleMapInfoAck mapInfoAck = null;
    public GetBossBattleNPCACK NPCACK = null;
    public GetCurBossBattleCDAck BattleCDAck = null;
    public GetPlayerMsgAck PlayerMsgAck = null;
    public GetBossBattleLeftTimeAck BattleLeftTimeAck = null;

    /// <summary>
    /// Starts true and is cleared by the first ready-state push, so only that first push on this
    /// instance sets TipSE.me.BossWar.
    /// </summary>
    public bool isFirstBossWar = true;

    public bool isSkillPanel = true;

    public bool isGJ = false;//BOSS面板点击攻击
    public bool isAutoFuHo = false;//BOSS自动挂机

    public int nextwar = 0;
    /// <summary>
    /// Set by onBossBattleUseBuffInfo when a buff push names the local player; pushes for other
    /// players leave it unchanged.
    /// </summary>
    public int mybufferType = 0;//buffertype
    public int mybufferLevel = 0;//bufferlevel

    public int GJCount = -1;//攻击定时器计数
    public int ShengWan = -1;//升灵丹定时器计数
    public int DAMAGEs = 0;

    public int commonCOunt = 0;//定时器计数
    public int myCount = 0;

    public bool isSendOK = false;//发送消息1
    public bool isSendOk2 = false;//发送消息2
    public bool isSendOk3 = false;//发送消息3

    public UnityEngine.GameObject BossGJPanel = null;

    public override void onRegister()
    {
        base.onRegister();
        UnityEngine.Debug.Log("开启boss战服务");
        // Eight server protocol types are routed to the handlers below; each one raises a
        // BossWarEvent except the buff push, which only updates fields.
        reciveListener(ProtocType.UpdateYaoHun, onUpdateYaoHun);
        reciveListener(ProtocType.BossBattleReport, onBossBattleReport);
        reciveListener(ProtocType.BossBattleKillBossReport, onBossBattleKillBossReport);
        reciveListener(ProtocType.BossBattleIntoReadyState, onBossBattleIntoReadyState);
        reciveListener(ProtocType.UpdateAddCost, onUpdateAddCost);
        reciveListener(ProtocType.BossPlayerCDIsClear, onBossPlayerCDIsClear);
        reciveListener(ProtocType.BossBattleEndDueToTime, onBossBattleEndDueToTime);
        reciveListener(ProtocType.BossBattleUseBuffInfo, onBossBattleUseBuffInfo);

        //python
        recivePyListener(PythonMsgType.PyBossBattleAwardInfoAck, onPyBossBattleAwardInfoAck);
        recivePyListener(PythonMsgType.PyBossBattleGetAwardAck, onPyBossBattleGetAwardAck);
    }
    #region
    void onPyBossBattleAwardInfoAck(PyEvent evt)
    {
        PyBossBattleAwardInfoAck ack = evt.GetMsg<PyBossBattleAwardInfoAck>();
        // An empty gift list ends the chain here; otherwise one claim request is sent with no
        // fields set.
        if (ack.gifts.Count > 0)
        {
            UnityEngine.Debug.Log("有Boss奖励没领取");
            PySend(PythonMsgType.PyBossBattleGetAwardReq, new PyBossBattleGetAwardReq());
        }
    }
    void onPyBossBattleGetAwardAck(PyEvent evt)
    {
        PyBossBattleGetAwardAck ack = evt.GetMsg<PyBossBattleGetAwardAck>();
        // No warning is shown unless ErrorCode returns true for the reply's code.
        if (ErrorCode(ack.errorCode))
        {
            Warn("自动领取BOSS战奖励成功");
        }
    }
    #endregion
    //更新妖魂
    void onUpdateYaoHun(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("更新妖魂事件");
        UpdateYaoHun response = evt.GetMsg<UpdateYaoHun>();
        dEvent(new BossWarEvent(BossWarEvent.UpdateYaoHun, response, null));
    }

    void onBossBattleReport(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("更新报告战斗状态");
        BossBattleReport response = evt.GetMsg<BossBattleReport>();
        dEvent(new BossWarEvent(BossWarEvent.BossBattleReport, response, null));
    }
    //击杀的通知
    void onBossBattleKillBossReport(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("击杀的通知");
        BossBattleKillBossReport response = evt.GetMsg<BossBattleKillBossReport>();
        UnityEngine.Debug.Log("finish:" + response.finish);
        // A finish of zero or below only forwards the report; above zero it also asks for award
        // info before the event is dispatched.
        if (response.finish > 0)
        {
            PySend(PythonMsgType.PyBossBattleAwardInfoReq, new PyBossBattleAwardInfoReq());
        }
        dEvent(new BossWarEvent(BossWarEvent.BossBattleKillBossReport, response, null));
    }

    void onBossBattleIntoReadyState(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("boss战状态");
        BossBattleIntoReadyState response = evt.GetMsg<BossBattleIntoReadyState>();
        if (isFirstBossWar)
        {
            TipSE.me.BossWar = true;
            isFirstBossWar = false;
        }
        dEvent(new BossWarEvent(BossWarEvent.BossBattleIntoReadyState, response, null));
        UnityEngine.Debug.Log("boss战readystate" + response.tip);
    }
    //更新cost值

    void onUpdateAddCost(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("更新cost成功");
        UpdateAddCost response = evt.GetMsg<UpdateAddCost>();
        UnityEngine.Debug.Log("ack cost" + response.add_cost);
        // Listeners get the add_cost value itself as the payload, not the whole message as the
        // other events carry.
        dEvent(new BossWarEvent(BossWarEvent.BSUpdateAddCost, response.add_cost, null));
    }
    //玩家cd是否清理干净
    void onBossPlayerCDIsClear(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("玩家cd是否清理干净");
        BossPlayerCDIsClear response = evt.GetMsg<BossPlayerCDIsClear>();
        dEvent(new BossWarEvent(BossWarEvent.BossPlayerCDIsClear, response, null));
    }
    
       
    void onBossBattleEndDueToTime(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("endDueToTime");
        BossBattleEndDueToTime response = evt.GetMsg<BossBattleEndDueToTime>();
        //龙王战结束拉取龙王战奖励信息
        PySend(PythonMsgType.PyBossBattleAwardInfoReq, new PyBossBattleAwardInfoReq());
        dEvent(new BossWarEvent(BossWarEvent.BossBattleEndDueToTime, response, null));
    }

    void onBossBattleUseBuffInfo(ReviceEvent evt)
    {
        UnityEngine.Debug.Log("推送了usebuffer");
        BossBattleUseBuffInfo response = evt.GetMsg<BossBattleUseBuffInfo>();
        // Matching is by player name against PlayerSE.me; no event is raised for this push.
        if (response.playername == PlayerSE.me.playername)
        {
            mybufferLevel = response.level;
            mybufferType = response.bufftype;
        }
    }
}
