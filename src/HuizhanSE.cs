/*
 * Listens for the server's battle-war (会战) notifications and turns each one into a HuizhanEvent
 * for the rest of the client. The shared static instance me has onRegister bind each ProtocType to
 * a private handler through reciveListener. Each handler decodes its payload with GetMsg and sends
 * it out through dEvent. The class also holds cached battle state in public fields, which Clear
 * resets. Handlers are bound only in onRegister, so no notification reaches this class before that
 * call.
 */
using UnityEngine;
using protoc;
using System.Collections.Generic;
using gameproto = protoc.gameproto;

public class HuizhanSE : BaseCommand
{
    /// <summary>
    /// Built when the type loads, so every caller shares this one instance and its cached fields
    /// for as long as the process runs, unless Clear is called.
    /// </summary>
    public static HuizhanSE me = new HuizhanSE();

    public gameproto.GetBattlePanelAck battlePanelData;
    public gameproto.GetMyBattleRankAck myBattleAck;
    public GameObject BattleSureGroup;
    public int addBtnNum;
    public gameproto.TryJoinBattleWarAgainAck TryAck;
    /// <summary>
    /// Clear empties these lists in place and never replaces them, so other code that holds a
    /// reference to one of these list objects keeps seeing the live list.
    /// </summary>
    public List<gameproto.AddBattleWarLogNtf> logs = new List<gameproto.AddBattleWarLogNtf>();
    public List<gameproto.JunQingLog> junQingLogs = new List<gameproto.JunQingLog>();
    public List<gameproto.GetWuHuRankAck.CampWuHuRank> wuHuRank = new List<gameproto.GetWuHuRankAck.CampWuHuRank>();
    public List<gameproto.GetBaLongRankAck.CampBailongRank> bailongRank = new List<gameproto.GetBaLongRankAck.CampBailongRank>();
    public List<gameproto.GetBaiLianRankAck.CampBaiLianRank> baiLianRank = new List<gameproto.GetBaiLianRankAck.CampBaiLianRank>();
    public bool isOpenHZ = false;
    public bool _isRed = true;

    /// <summary>
    /// Empties the five lists and nulls myBattleAck, BattleSureGroup and TryAck. battlePanelData,
    /// addBtnNum, isOpenHZ and _isRed are not touched, so their values carry over past a Clear.
    /// </summary>
    public void Clear()
    {
        logs.Clear();
        junQingLogs.Clear();
        wuHuRank.Clear();
        bailongRank.Clear();
        baiLianRank.Clear();
        myBattleAck = null;
        BattleSureGroup = null;
        TryAck = null;
    }

    // 注册事件
    public override void onRegister()
    {
        // The base registration runs before this class adds its own listeners.
        base.onRegister();
        Debug.Log("会战服务开启");
        // Each line binds one notification type to its handler. The handler names match the
        // HuizhanEvent constants they dispatch, except for TryJoinBattleWarAgainAck, which
        // dispatches onMM.
        reciveListener(ProtocType.EndCurZhengZhanNtf, onEndCurZhengZhanNtf); // 当前征战结束
        reciveListener(ProtocType.AddBattleWarLogNtf, onAddBattleWarLogNtf); // 会战战况通知
        reciveListener(ProtocType.BattleQueueMemberNumberChangeNtf, onBattleQueueMemberNumberChangeNtf); // 某个军团人数变化
        reciveListener(ProtocType.BattleBufferChangeNtf, onBattleBufferChangeNtf); // 某个阵营buffer变化
        reciveListener(ProtocType.BattleStateChangeNtf, onBattleStateChangeNtf); // 会战列车状态变化
        reciveListener(ProtocType.BattleJoinMemberNumberChangeNtf, onBattleJoinMemberNumberChangeNtf); // 阵营人数变化
        reciveListener(ProtocType.JunQingLogNtf, onJunQingLogNtf); //  军情变化通知
        reciveListener(ProtocType.BattleMemberInfoNtf, onBattleMemberInfoNtf); // 会战个人数据变化
        reciveListener(ProtocType.BattleStepNtf, onBattleStepNtf); // 会战阶段通知
        reciveListener(ProtocType.WarNotContinueNtf, onWarNotContinueNtf); // 会战打完一个战斗，如果有不能打的条件出现，则通知
        reciveListener(ProtocType.UpdateAddCost, onUpdateAddCost);
        reciveListener(ProtocType.TryJoinBattleWarAgainAck, onTryJoinBattleWarAgainAck);
    }

    #region S->C
    /// <summary>
    /// Apart from onWarNotContinueNtf and onUpdateAddCost, each handler in this region logs,
    /// decodes the message, and dispatches an event carrying the whole decoded message.
    /// </summary>
    private void onTryJoinBattleWarAgainAck(ReviceEvent evt)
    {
        Debug.Log("onTryJoinBattleWarAgainAck");
        gameproto.TryJoinBattleWarAgainAck backData = evt.GetMsg<gameproto.TryJoinBattleWarAgainAck>();
        // Saved before the dispatch because the onMM event carries no payload, so listeners have
        // to read the reply from me.TryAck.
        TryAck = backData;
        // Raised only after TryAck is set, so any listener that reacts here already sees the new
        // reply.
        dEvent(new HuizhanEvent(HuizhanEvent.onMM));
    }

    // 当前征战结束
    private void onEndCurZhengZhanNtf(ReviceEvent evt)
    {
        Debug.Log("当前征战结束通知");
        gameproto.EndCurZhengZhanNtf backData = evt.GetMsg<gameproto.EndCurZhengZhanNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onEndCurZhengZhanNtf, backData));
    }

    // 会战战况通知
    private void onAddBattleWarLogNtf(ReviceEvent evt)
    {
        Debug.Log("更新系会战战况(变化时候发送，client需要在线时候缓存历史记录)");
        gameproto.AddBattleWarLogNtf backData = evt.GetMsg<gameproto.AddBattleWarLogNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onAddBattleWarLogNtf, backData));
    }

    // 某个军团人数变化
    private void onBattleQueueMemberNumberChangeNtf(ReviceEvent evt)
    {
        Debug.Log("某个军团人数变化通知");
        gameproto.BattleQueueMemberNumberChangeNtf backData = evt.GetMsg<gameproto.BattleQueueMemberNumberChangeNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleQueueMemberNumberChangeNtf, backData));
    }

    // 某个阵营buffer变化
    private void onBattleBufferChangeNtf(ReviceEvent evt)
    {
        Debug.Log("某个阵营buffer变化通知");
        gameproto.BattleBufferChangeNtf backData = evt.GetMsg<gameproto.BattleBufferChangeNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleBufferChangeNtf, backData));
    }

    // 会战列车状态变化
    private void onBattleStateChangeNtf(ReviceEvent evt)
    {
        Debug.Log("会战战局状态变化");
        gameproto.BattleStateChangeNtf backData = evt.GetMsg<gameproto.BattleStateChangeNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleStateChangeNtf, backData));
    }

    // 阵营人数变化
    private void onBattleJoinMemberNumberChangeNtf(ReviceEvent evt)
    {
        Debug.Log("阵营人数变化通知");
        gameproto.BattleJoinMemberNumberChangeNtf backData = evt.GetMsg<gameproto.BattleJoinMemberNumberChangeNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleJoinMemberNumberChangeNtf, backData));
    }

    // 军情变化
    private void onJunQingLogNtf(ReviceEvent evt)
    {
        Debug.Log("军情变化通知");
        gameproto.JunQingLogNtf backData = evt.GetMsg<gameproto.JunQingLogNtf>();
        gameproto.JunQingLog log = backData.log;
        dEvent(new HuizhanEvent(HuizhanEvent.onJunQingLogNtf, backData));
    }

    // 会战个人数据变化
    private void onBattleMemberInfoNtf(ReviceEvent evt)
    {
        Debug.Log("会战个人数据变化通知");
        gameproto.BattleMemberInfoNtf backData = evt.GetMsg<gameproto.BattleMemberInfoNtf>();
        gameproto.BattlePersonData member = backData.member;
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleMemberInfoNtf, backData));
    }

    // 会战阶段通知
    private void onBattleStepNtf(ReviceEvent evt)
    {
        Debug.Log("会战阶段变化通知");
        gameproto.BattleStepNtf backData = evt.GetMsg<gameproto.BattleStepNtf>();
        dEvent(new HuizhanEvent(HuizhanEvent.onBattleStepNtf, backData));
    }

    // 会战打完一个战斗，如果有不能打的条件出现，则通知
    private void onWarNotContinueNtf(ReviceEvent evt)
    {
        Debug.Log("会战打完一个战斗，如果有不能在打的条件出现，则通知");
        gameproto.WarNotContinueNtf backData = evt.GetMsg<gameproto.WarNotContinueNtf>();
        // Only the error number is kept from the message.
        int err_no = backData.err_no;
        // Listeners receive this int as the event data, not the WarNotContinueNtf object.
        dEvent(new HuizhanEvent(HuizhanEvent.onWarNotContinueNtf, err_no));
    }

    private void onUpdateAddCost(ReviceEvent evt)
    {
        Debug.Log("更新cost值");
        // The decoded cost message is neither stored nor dispatched.
        gameproto.UpdateAddCost backData = evt.GetMsg<gameproto.UpdateAddCost>();
    }

    #endregion
}
