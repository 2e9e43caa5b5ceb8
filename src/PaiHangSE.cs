/*
 * Serves leaderboard and profile views from time-limited caches and asks the server only when an
 * entry is missing or expired. The view events (ViewDangAn, ViewArm and the three PaiHangEvent
 * kinds) check the cache first. On a hit they show the data at once; on a miss they send a request
 * and show a loading message with ShowXiaoJuHua. The matching ack handler stores the reply with an
 * expiry time, closes the message with CloseXiaoJuHua and shows the result. Player and general
 * entries live 600 seconds keyed by id, and each ranking lives 120 seconds.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;

public class PaiHangSE : BaseCommand
{
    public static readonly PaiHangSE me = new PaiHangSE();

    /// <summary>
    /// 缓存 玩家数据
    /// </summary>
    public Dictionary<ulong, object> playerData = new Dictionary<ulong, object>();
    /// <summary>
    /// 缓存 玩家数据时间
    /// </summary>
    public Dictionary<ulong, DateTime> playerTime = new Dictionary<ulong, DateTime>();
    /// <summary>
    /// 缓存 武将数据
    /// </summary>
    public Dictionary<ulong, ArmObject> armData = new Dictionary<ulong, ArmObject>();
    /// <summary>
    /// 缓存 武将数据时间
    /// </summary>
    public Dictionary<ulong, DateTime> armTime = new Dictionary<ulong, DateTime>();
    /// <summary>
    /// 缓存 排行榜数据
    /// </summary>
    TimeLimitData paihangExpData = new TimeLimitData();
    /// <summary>
    /// 缓存 排行榜数据
    /// </summary>
    TimeLimitData paihangZhanLiData = new TimeLimitData();
    /// <summary>
    /// 缓存 排行榜数据
    /// </summary>
    TimeLimitData paihangArmData = new TimeLimitData();
    public override void onRegister()
    {
        base.onRegister();

        addEventListener(PlayerEvent.ViewDangAn, onPlayerEvent);
        addEventListener(PlayerEvent.ViewArm, onViewArm);

        reciveListener(ProtocType.GetPaiHangBangExpAck, onGetPaiHangBangExpAck);
        reciveListener(ProtocType.GetPaiHangBangZhanLiAck, onGetPaiHangBangZhanLiAck);
        reciveListener(ProtocType.GetPaiHangBangArmAck, onGetPaiHangBangArmAck);



        addEventListener(PaiHangEvent.GetExp, onGetPaiHangExp);
        addEventListener(PaiHangEvent.GetZhanLi, onGetPaiHangZhanLi);
        addEventListener(PaiHangEvent.GetArm, onGetPaiHangArm);


        //玩家信息
        reciveListener(ProtocType.ViewPlayerPersonInfoAck, onViewPlayerPersonInfoAck);

        //武将信息
        reciveListener(ProtocType.GetArmInfoInPaiHangBangAck, onGetArmInfoInPaiHangBangAck);

    }
    /// <summary>
    /// 被点击的武将编号
    /// </summary>
    /// <param name="e"></param>
    private void onViewArm(CEvent e)
    {

        // The event's playerid field carries the general's id here.
        PlayerEvent evt = e.toEvent<PlayerEvent>();
        ulong armid = evt.playerid;
        bool bCache = false;
        if (armTime.ContainsKey(armid))
        {
            // Expired entries are dropped from both dictionaries before asking again. Example:
            // fetched at second 0 with a 600-second expiry, a click at second 300 reads the cache,
            // while a click at second 660 goes to the server.
            if (armTime[armid] < DateTime.Now)
            {
                bCache = false;
                armData.Remove(armid);
                armTime.Remove(armid);
            }
            else
            {
                bCache = true;
            }
        }
        if (bCache)
        {
            // WaitPlayerViewGameObject is passed through to the detail view in both the cached and
            // fetched paths.
            dEvent(new WuJiangEvent( WuJiangEvent.XiangXi, armData[armid],  AppContext.me.WaitPlayerViewGameObject));
            AppContext.me.CloseXiaoJuHua();

        }
        else
        {
            GetArmInfoInPaiHangBangReq req = new GetArmInfoInPaiHangBangReq();
            req.armid = armid;
            Send(ProtocType.GetArmInfoInPaiHangBangReq, req);
            // The loading message stays up until onGetArmInfoInPaiHangBangAck closes it.
            AppContext.me.ShowXiaoJuHua("载入武将数据中...");
        }
    }
    /// <summary>
    /// 获取武将数据成功
    /// </summary>
    private void onGetArmInfoInPaiHangBangAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();
        GetArmInfoInPaiHangBangAck ack =evt.GetMsg<GetArmInfoInPaiHangBangAck>();
        ArmObject ob = new ArmObject(ack.arminfo);
        armData.Add(ob.id, ob);
        // The expiry is stored as fetch time plus 600 seconds, which onViewArm compares against
        // DateTime.Now.
        armTime.Add(ob.id, DateTime.Now.AddSeconds(600));
        dEvent(new WuJiangEvent(WuJiangEvent.XiangXi, ob, AppContext.me.WaitPlayerViewGameObject));
    }

    private void onPlayerEvent(CEvent e)
    {
        PlayerEvent evt = e.toEvent<PlayerEvent>();
        ulong playerid = evt.playerid;
        bool bCache = false;
        // Same expiry check as onViewArm, applied to player profiles.
        if (playerTime.ContainsKey(playerid))
        {
            if (playerTime[playerid] < DateTime.Now)
            {
                bCache = false;
                playerTime.Remove(playerid);
                playerData.Remove(playerid);
            }
            else
            {
                bCache = true;
            }
        }

        if (bCache)
        {
            // A cache hit shows the stored ack on the middle UI layer and closes any loading
            // message left open.
            UIShow(UI.ShowPlayerInfo).
                Params("info", (ViewPlayerPersonInfoAck)PaiHangSE.me.playerData[evt.playerid])
                .MiniLoader()
                .SetParent(UILayer.middle)
                .dEvent();
            AppContext.me.CloseXiaoJuHua();

        }
        else
        {
            ViewPlayerPersonInfoReq req = new ViewPlayerPersonInfoReq();
            req.playerid = playerid;
            Send(ProtocType.ViewPlayerPersonInfoReq, req);
            AppContext.me.ShowXiaoJuHua("请求玩家数据");
        }
    }

    private void onViewPlayerPersonInfoAck(ReviceEvent e)
    {
        AppContext.me.MLoadView.gameObject.SetActive(false);
        ViewPlayerPersonInfoAck ack = e.GetMsg<ViewPlayerPersonInfoAck>();
        // Only a reply that ErrorCode accepts is cached and shown; the loading message is closed
        // in both cases.
        if (ErrorCode(ack.err_no))
        {
            playerData.Add(ack.info.playerid, ack);
            playerTime.Add(ack.info.playerid, DateTime.Now.AddSeconds(600));
            UIShow(UI.ShowPlayerInfo).
                Params("info", ack).MiniLoader()
                .SetParent(UILayer.middle)
                .dEvent();
        }
        AppContext.me.CloseXiaoJuHua();
    }
    //请求数据-------------------------------------------------------------

    private void onGetPaiHangBangArmAck(ReviceEvent evt)
    {
        paihangArmData.Data = evt.GetMsg<GetPaiHangBangArmAck>().arms;
        // Each ranking keeps its reply for 120 seconds; the event's last argument tells listeners
        // which ranking changed.
        paihangArmData.Time = DateTime.Now.AddSeconds(120);
        AppContext.me.CloseXiaoJuHua();
        dEvent(new DataChangeEvent(DataChangeEvent.PaiHangChange, paihangArmData.Data, "arm"));
    }

    private void onGetPaiHangBangZhanLiAck(ReviceEvent evt)
    {
        paihangZhanLiData.Data = evt.GetMsg<GetPaiHangBangZhanLiAck>().players;
        paihangZhanLiData.Time = DateTime.Now.AddSeconds(120);
        AppContext.me.CloseXiaoJuHua();
        dEvent(new DataChangeEvent(DataChangeEvent.PaiHangChange, paihangZhanLiData.Data, "zhanli"));
    }

    private void onGetPaiHangBangExpAck(ReviceEvent evt)
    {

        paihangExpData.Data = evt.GetMsg<GetPaiHangBangExpAck>().players;
        paihangExpData.Time = DateTime.Now.AddSeconds(120);
        AppContext.me.CloseXiaoJuHua();


        // The experience ranking opens the ShowPaiHangBang view directly rather than dispatching a
        // DataChangeEvent like the other two rankings.
        UIShow(UI.ShowPaiHangBang)
            .OnlyOne()
            .Params("data", paihangExpData.Data)
            .MiniLoader()
            .dEvent();
    }

    private void onGetPaiHangArm(CEvent evt)
    {
        if (paihangArmData.Data != null)
        {
            // An expiry equal to the current time already counts as stale (<=), unlike the profile
            // caches, which use <. Data is cleared before the new request, so until the ack
            // arrives this ranking reads as not loaded.
            if (paihangArmData.Time <= DateTime.Now)
            {
                paihangArmData.Data = null;
                AppContext.me.ShowXiaoJuHua("载入武将排行榜");
                // The request body is null; the ack handler sets both Data and Time.
                Send(ProtocType.GetPaiHangBangArmReq, null);
            }
            else
            {

                dEvent(new DataChangeEvent(DataChangeEvent.PaiHangChange, paihangArmData.Data, "arm"));
            }

        }
        else
        {

            AppContext.me.ShowXiaoJuHua("载入武将排行榜");
            Send(ProtocType.GetPaiHangBangArmReq, null);
        }
    }
    private void onGetPaiHangZhanLi(CEvent evt)
    {
        if (paihangZhanLiData.Data != null)
        {
            if (paihangZhanLiData.Time <= DateTime.Now)
            {

                paihangZhanLiData.Data = null;
                AppContext.me.ShowXiaoJuHua("载入经验排行榜");
                Send(ProtocType.GetPaiHangBangZhanLiReq, null);
            }
            else
            {
                dEvent(new DataChangeEvent(DataChangeEvent.PaiHangChange, paihangZhanLiData.Data, "zhanli"));
            }
        }
        else
        {
            AppContext.me.ShowXiaoJuHua("载入经验排行榜");
            Send(ProtocType.GetPaiHangBangZhanLiReq, null);
        }
    }

    private void onGetPaiHangExp(CEvent evt)
    {
        // A valid cache opens the view on the middle layer; a miss or expiry requests fresh data,
        // and the ack handler opens the view instead.
        if (paihangExpData.Data != null)
        {
            if (paihangExpData.Time <= DateTime.Now)
            {
                paihangExpData.Data = null;
                AppContext.me.ShowXiaoJuHua("载入经验排行榜");
                Send(ProtocType.GetPaiHangBangExpReq, null);
            }
            else
            {

                UIShow(UI.ShowPaiHangBang)
                    .OnlyOne()
                    .Params("data", paihangExpData.Data)
                    .MiniLoader()
                    .SetParent(UILayer.middle)
                    .dEvent();
            }
        }
        else
        {
            AppContext.me.ShowXiaoJuHua("载入经验排行榜");
            Send(ProtocType.GetPaiHangBangExpReq, null);
        }
    }

}
