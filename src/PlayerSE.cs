/*
 * Keeps the client-side copy of the player's state, filled and updated by server protocol messages
 * and advanced locally by timer events, and announces each change through DataChangeEvent so other
 * code can refresh. onPlayerBaseData replaces the whole PlayerBaseData snapshot, and most
 * single-field handlers patch it only while Data is non-null, so those updates are dropped if they
 * arrive before the snapshot. Between server updates, food and troop strength (binglizhi) also
 * grow from building-level config, and two countdowns (sweep status and ZhenShou info) are
 * decremented on each time-change event. The read-only properties at the end return 0 or an empty
 * string until the snapshot exists.
 */
using UnityEngine;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using protoc;
using protoc.tableconfig;
using NbLab.U3D.Event;


public class PlayerSE : BaseCommand
{
    /// <summary>
    /// Snapshot from the last PlayerBaseData message; it is null until that message arrives, and
    /// the handlers and most properties check for that.
    /// </summary>
    public PlayerBaseData Data;
    public FriendPlace FriendPlace;
    /// <summary>
    /// Set by onUpdateVIPLevel even while Data is still null.
    /// </summary>
    public uint LeiJiChongZhi;

    /// <summary>
    /// Latest copies of the campaign notifications, each re-dispatched as ZhenZhanChange when it
    /// arrives.
    /// </summary>
    public CleanOutProgressNtf clearnOutProgress;
    /// <summary>
    /// Last sweep status. onTimeChange counts its LeftTime down, and a guaji change from true to
    /// false raises SaoDangStop.
    /// </summary>
    public SaoDangData zhenZhangStatus;
    public DareAwardResultNtf dareAwardResult;
    public EndCurZhengZhanNtf endCurZhengZhan;

    /// <summary>
    /// Fractional accumulator behind Data.binglizhi. onSecond adds non-integer amounts here and
    /// copies the truncated value into the uint field, so partial units carry over between ticks.
    /// onPlayerBaseData and onUpdateBingLiZhi reset it to the server value.
    /// </summary>
    public float binglizhi;
    /// <summary>
    /// Countdown for ZhenShou info; it is replaced on each UpdateZhenShouInfo and decremented by
    /// onTimeChange.
    /// </summary>
    public TimePack ZhenShouData;
    /// <summary>
    /// City id from the last NotifyAgreementCity message.
    /// </summary>
    public int qiyueCity;

    /// <summary>
    /// Taken from PlayerBaseData.lianmeng when present and replaced by UpdateSelfLianMeng.
    /// </summary>
    public SelfLianMengData LianMengData;
    public uint qYuanBao;//钱元宝
    /// <summary>
    /// Maps city id to minxin value; NotifyAllCityMinXin rebuilds it and UpdateCityMinXin patches
    /// one city at a time.
    /// </summary>
    public Dictionary<int, int> minXins = new Dictionary<int, int>();
    public static readonly PlayerSE me = new PlayerSE();
    public PlayerSE()
    {

    }
    /// <summary>
    /// VIP config entry for the current level. It is null at level 0; otherwise the level indexes
    /// vipDict directly. Reading it requires Data to be set, because vip_level is read without a
    /// null check.
    /// </summary>
    public pEntitys.xml.VipConfig.vipItem vipConf
    {
        get
        {
            if (Data.vip_level > 0)
            {
                return ConfigController.me.LoadConfig<pEntitys.xml.VipConfig>().vipDict[(int)Data.vip_level];
            }
            return null;
        }
    }
    /// <summary>
    /// Level record keyed by the title id. It is null when the config has no such key, which
    /// includes the title id 0 returned while Data is null.
    /// </summary>
    public PlayerLevelRecord PlayerLevel
    {
        get
        {
            if (!ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords.ContainsKey((int)this.title_id)) { return null; }
            return ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[(int)this.title_id];

        }
    }
	/// <summary>
	/// Wires protocol message types to their handlers and subscribes to the shared time events:
	/// Change drives the countdowns, Second drives troop regeneration and Minute drives food
	/// growth.
	/// </summary>
	public override void onRegister ()
	{
		reciveListener(ProtocType.PlayerBaseData,onPlayerBaseData);
        reciveListener(ProtocType.UpdateYuanBao, this.onUpdateYuanBao);
        reciveListener(ProtocType.UpdateQYuanBao, this.onUpdateQYuanBao);
        reciveListener(ProtocType.UpdateFood, this.onUpdateFood);
        reciveListener(ProtocType.UpdateGold, this.onUpdateGold);
        reciveListener(ProtocType.UpdateNP, this.onUpdateNP);
        reciveListener(ProtocType.UpdateExp, this.onUpdateExp);
        reciveListener(ProtocType.UpdateTitle, this.onUpdateTitle);
        reciveListener(ProtocType.UpdateBingLiZhi, this.onUpdateBingLiZhi);
        reciveListener(ProtocType.UpdateVIPLevel, this.onUpdateVIPLevel);
        reciveListener(ProtocType.ChenJiuDianSumNotify, this.onChenJiuDianSumNotify);
        reciveListener(ProtocType.ShowWarRecordNtf, this.onShowWarRecordNtf);
        reciveListener(ProtocType.UpdateJingPo, this.onUpdateJingPo);
        reciveListener(ProtocType.UpdateYaoHun, this.onUpdateYaoHun);
        reciveListener(ProtocType.UpdateSelfLianMeng, this.onUpdateSelfLianMeng);
        reciveListener(ProtocType.UpdateHeadIDAck, this.onUpdateHeadIDAck);
        reciveListener(ProtocType.GetCurCityAck, this.onGetCurCityAck);
        reciveListener(ProtocType.NotifyAllCityMinXin, this.onNotifyAllCityMinXin);
        reciveListener(ProtocType.UpdateCityMinXin, this.onUpdateCityMinXin);


        reciveListener(ProtocType.CleanOutProgressNtf, this.onCleanOutProgressNtf);
        reciveListener(ProtocType.DareAwardResultNtf, this.onDareAwardResultNtf);
        reciveListener(ProtocType.EndCurZhengZhanNtf, this.onEndCurZhengZhanNtf);
        reciveListener(ProtocType.NotifyZhengZhanStatus, this.onNotifyZhengZhanStatus);

        reciveListener(ProtocType.UpdateZhenShouInfo, this.onUpdateZhenShouInfo);
        addEventListener(TimeChangeEvt.Change, this.onTimeChange);
        reciveListener(ProtocType.NotifyAgreementCity, this.onNotifyAgreementCity);

        addEventListener(TimeChangeEvt.Second, this.onSecond);
        addEventListener(TimeChangeEvt.Minute, this.onMinute2);
	}
    /// <summary>
    /// On each minute event, adds one sixtieth of the shuitian food value for the level of the
    /// building at position 2, truncated by integer division. It then clamps the result to that
    /// level's liangcang save value. For example, a food value of 150 adds 2 per minute. Growth and
    /// the PlayerChange event happen only while food is below maxfood.
    /// </summary>
    void onMinute2(CEvent e)
    {
        if (Data != null)
        {
            if (Data.food < Data.maxfood)
            {
                Data.food += (uint)ConfigController.me.LoadConfig<pEntitys.xml.BuildConfig>().shuitianDict[BuildSE.me.FindBuildByPos(2).bd_level].food / 60;
                if (Data.food > ConfigController.me.LoadConfig<pEntitys.xml.BuildConfig>().liangcangDict[BuildSE.me.FindBuildByPos(2).bd_level].save)
                {
                    Data.food = (uint)ConfigController.me.LoadConfig<pEntitys.xml.BuildConfig>().liangcangDict[BuildSE.me.FindBuildByPos(2).bd_level].save;
                }
                EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, (object)Data, PlayerChangeObj.food));
            }
        }
    }
    /// <summary>
    /// On each second event, adds the mubingsuo number for the level of the building at position
    /// 11, divided by 1800, to the float accumulator and stores its truncation. For example, a
    /// number of 900 adds 0.5 per second, so Data.binglizhi rises by one every two seconds. The
    /// stored value is clamped to maxbinglizhi, and nothing happens once that cap is reached.
    /// </summary>
    void onSecond(CEvent e)
    {
        if (Data != null)
        {
            if (Data.binglizhi < Data.maxbinglizhi)
            {

                float addbing = ConfigController.me.LoadConfig<pEntitys.xml.BuildConfig>().mubingsuoDict[BuildSE.me.FindBuildByPos(11).bd_level].number / 1800f;
                binglizhi += addbing;
                Data.binglizhi = (uint)binglizhi;
                if (Data.binglizhi > Data.maxbinglizhi)
                {
                    Data.binglizhi = Data.maxbinglizhi;
                }
                EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.binglizhi));
            }
           
        }
    }
    /// <summary>
    /// Only records the city id; no event is dispatched.
    /// </summary>
    void onNotifyAgreementCity(ReviceEvent evt)
    {
        NotifyAgreementCity notify = evt.GetMsg<NotifyAgreementCity>();
        qiyueCity = (int)notify.city_id;
        Debug.Log("收到违约城池id" + qiyueCity);
    }

    /// <summary>
    /// A fresh TimePack starts the countdown from the server's remaining_time, so a new message
    /// restarts the count rather than adjusting it.
    /// </summary>
    void onUpdateZhenShouInfo(ReviceEvent evt)
    {
        ZhenShouData = new TimePack();
        UpdateZhenShouInfo upZhenS = evt.GetMsg<UpdateZhenShouInfo>();
        ZhenShouData.Data = upZhenS;
        ZhenShouData.leftTime = upZhenS.remaining_time;
        this.dEvent(new DataChangeEvent(DataChangeEvent.zhenShouInfoChange, null, null));
    }

    /// <summary>
    /// Counts both timers down by the elapsed ChangeTime while they are positive and dispatches a
    /// change at each step. A timer that reaches zero or below is no longer decremented and stops
    /// notifying, so it can end slightly below zero after its last step.
    /// </summary>
    void onTimeChange(CEvent evt)
    {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();
        if (zhenZhangStatus != null)
        {
            if (zhenZhangStatus.LeftTime > 0)
            {
                zhenZhangStatus.LeftTime -= e.ChangeTime;
                this.dEvent(new DataChangeEvent(DataChangeEvent.SaoDangChange, zhenZhangStatus, "saodang"));
            }
        }
        if (ZhenShouData != null)
        {
            if (ZhenShouData.leftTime > 0)
            {
                ZhenShouData.leftTime -= e.ChangeTime;
                this.dEvent(new DataChangeEvent(DataChangeEvent.zhenShouInfoChange, null, null));
            }
        }
    }


    /// <summary>
    /// The previous status has to be compared before it is replaced, because SaoDangStop fires only
    /// when guaji changes from true to false. The sweep window opens when the new status has guaji
    /// set with more than 5 seconds left.
    /// </summary>
    void onNotifyZhengZhanStatus(ReviceEvent evt)
    {
        Debug.Log("收到包包包.....................");
        SaoDangData data = new SaoDangData(evt.GetMsg<NotifyZhengZhanStatus>());
        if (zhenZhangStatus != null && zhenZhangStatus.Status.guaji == true && data.Status.guaji == false)
        {
            this.dEvent(new DataChangeEvent(DataChangeEvent.SaoDangStop, data, "SaoDangStop"));
        }
        zhenZhangStatus = data;
        if (data.Status.guaji && data.Status.leftSecond > 5)
        {
            this.UIShow(UI.TueiTuSaoDangWin).OnlyOne().MiniLoader().dEvent();
        }
    }

    void onCleanOutProgressNtf(ReviceEvent evt)
    {
        Debug.Log("收到扫荡进度数据包");
        clearnOutProgress = evt.GetMsg<CleanOutProgressNtf>();
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.ZhenZhanChange, clearnOutProgress, "CleanOutProgressNtf"));
    }
    void onDareAwardResultNtf(ReviceEvent evt)
    {
        Debug.Log("获得挑战结果的Ntf");

        dareAwardResult = evt.GetMsg<DareAwardResultNtf>();
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.ZhenZhanChange, dareAwardResult, "DareAwardResultNtf"));
    }
    void onEndCurZhengZhanNtf(ReviceEvent evt)
    {
        endCurZhengZhan = evt.GetMsg<EndCurZhengZhanNtf>();
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.ZhenZhanChange, endCurZhengZhan, "EndCurZhengZhanNtf"));
    }

    /// <summary>
    /// Overwrites the entry for a known city or adds one for a new city.
    /// </summary>
    void onUpdateCityMinXin(ReviceEvent evt)
    {
        UpdateCityMinXin update = evt.GetMsg<UpdateCityMinXin>();
        if (minXins.ContainsKey(update.cityminxin.city))
        {
            minXins[update.cityminxin.city] = update.cityminxin.minxin;
        }
        else
        {
            minXins.Add(update.cityminxin.city, update.cityminxin.minxin);
        }
    }
    /// <summary>
    /// Clears before refilling, so cities missing from the full list are dropped. A city id
    /// repeated within one message makes Dictionary.Add throw.
    /// </summary>
    void onNotifyAllCityMinXin(ReviceEvent evt)
    {
        minXins.Clear();
        NotifyAllCityMinXin update = evt.GetMsg<NotifyAllCityMinXin>();
        foreach (var item in update.cityminxin)
        {
            minXins.Add(item.city, item.minxin);
        }
    }

    void onGetCurCityAck(ReviceEvent evt)
    {
        GetCurCityAck ack = evt.GetMsg<GetCurCityAck>();
        if (this.Data != null)
        {
            this.Data.curcity = ack.city_id;
           this.dEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.curcity));
        }
    }
    /// <summary>
    /// Replaces LianMengData whether or not Data is set, and dispatches it under LianMengDataChange
    /// rather than PlayerChange.
    /// </summary>
    void onUpdateSelfLianMeng(ReviceEvent evt)
    {
        UpdateSelfLianMeng caiji = evt.GetMsg<UpdateSelfLianMeng>();
        this.LianMengData = caiji.lianmeng;
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.LianMengDataChange, LianMengData, PlayerChangeObj.lianmeng));
    }
    void onUpdateJingPo(ReviceEvent evt)
    {
        UpdateJingPo ack = evt.GetMsg<UpdateJingPo>();
        if (this.Data != null)
        {
            this.Data.jingPo = ack.cur_jingpo;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.jingPo));
        }
    }
    void onUpdateYaoHun(ReviceEvent evt)
    {
        UpdateYaoHun ack = evt.GetMsg<UpdateYaoHun>();
        if (this.Data != null)
        {
            this.Data.yaoHun = ack.cur_yaohun;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.yaoHun));
        }
    }
    void onShowWarRecordNtf(ReviceEvent evt)
    {
        ShowWarRecordNtf fz = evt.GetMsg<ShowWarRecordNtf>();
        if (this.Data != null)
        {
            this.Data.war = fz.war;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.war));
        }
    }
    void onChenJiuDianSumNotify(ReviceEvent evt)
    {
        protoc.gameproto.ChenJiuDianSumNotify fz = evt.GetMsg<protoc.gameproto.ChenJiuDianSumNotify>();
        if (this.Data != null)
        {
            this.Data.chenjiudiansum = fz.chenjiudian;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.chenjiudiansum));
        }
    }
    /// <summary>
    /// Server values overwrite both the current and the maximum and reset the float accumulator,
    /// which discards any fractional progress made by onSecond.
    /// </summary>
    void onUpdateBingLiZhi(ReviceEvent evt)
    {
        protoc.gameproto.UpdateBingLiZhi caiji = evt.GetMsg<protoc.gameproto.UpdateBingLiZhi>();
        if (this.Data != null)
        {
            this.Data.binglizhi = caiji.binglizhi;
            this.Data.maxbinglizhi = caiji.maxbinglizhi;
            binglizhi = Data.binglizhi;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.binglizhi));
        }
    }
    /// <summary>
    /// LeiJiChongZhi is stored before the null check, so it updates even without a snapshot.
    /// </summary>
    void onUpdateVIPLevel(ReviceEvent evt)
    {
        protoc.gameproto.UpdateVIPLevel fz = evt.GetMsg<protoc.gameproto.UpdateVIPLevel>();
        this.LeiJiChongZhi = fz.lei_ji_chong_zhi;
        if (this.Data != null)
        {
            this.Data.vip_level = fz.vip_level;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.vip_level));
        }
    }
    /// <summary>
    /// Applies the new head id only when ErrorCode accepts the ack's error code and Data is set.
    /// </summary>
    void onUpdateHeadIDAck(ReviceEvent evt)
    {
        protoc.gameproto.UpdateHeadIDAck care = evt.GetMsg<UpdateHeadIDAck>();
        if (ErrorCode(care.error_code))
        {
            if (this.Data != null)
            {
                this.Data.head_pic_id = care.headid;
                EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.head_pic_id));
            }
        }
    }

    /// <summary>
    /// Also sets maxfood, which onMinute2 uses to decide whether food may still grow.
    /// </summary>
    void onUpdateFood(ReviceEvent evt)
    {
        protoc.gameproto.UpdateFood food = evt.GetMsg<protoc.gameproto.UpdateFood>();
        if (this.Data != null)
        {
            this.Data.food = food.food;
            this.Data.maxfood = food.maxfood;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.food));
        }
    }
    void onUpdateGold(ReviceEvent evt)
    {
        protoc.gameproto.UpdateGold gold = evt.GetMsg<protoc.gameproto.UpdateGold>();
        if (this.Data != null)
        {
            this.Data.gold = gold.gold;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.gold));
        }
    }
    void onUpdateNP(ReviceEvent evt)
    {
        protoc.gameproto.UpdateNP np = evt.GetMsg<protoc.gameproto.UpdateNP>();
        if (this.Data != null)
        {
            this.Data.np = np.np;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.np));
        }
    }
    /// <summary>
    /// The old exp has to be read before it is overwritten. Each FunctionConfig set whose exp
    /// threshold lies above the old value and at or below the new one raises OpenFunc with its
    /// type. For example, going from 100 to 250 with thresholds of 100, 200 and 300 fires only the
    /// 200 entry; a drop in exp fires none.
    /// </summary>
    void onUpdateExp(ReviceEvent evt)
    {
        protoc.gameproto.UpdateExp exp = evt.GetMsg<protoc.gameproto.UpdateExp>();
        if (this.Data != null)
        {
            uint tmpExp = this.Data.exp;
            this.Data.exp = exp.exp;
            foreach (var item in FunctionConfig.me.Sets)
            {
                if ((item.Value.exp > tmpExp) && (item.Value.exp <= exp.exp))
                {
                    this.dEvent(new DataChangeEvent(DataChangeEvent.OpenFunc, item.Value.type, null));
                }
            }
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.exp));
        }
    }

    /// <summary>
    /// Dispatches PlayerChange and PlayerTitleChange only when the id actually differs, so a
    /// repeated title message raises no events.
    /// </summary>
    void onUpdateTitle(ReviceEvent evt)
    {
        protoc.gameproto.UpdateTitle title = evt.GetMsg<protoc.gameproto.UpdateTitle>();
        if (this.Data != null)
        {
            if (this.Data.title_id != title.id)
            {
                this.Data.title_id = title.id;
                EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.title_id));
                EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerTitleChange, this.Data, PlayerChangeObj.title_id));
            }
        }
    }

    /// <summary>
    /// Replaces the whole snapshot and resyncs the troop accumulator. LianMengData is overwritten
    /// only when the snapshot carries an alliance, so an earlier value survives a snapshot without
    /// one. When an SDK is present, the role is reported using PlayerID as it is currently set.
    /// </summary>
    void onPlayerBaseData(ReviceEvent evt)
    {
        this.Data = evt.GetMsg<protoc.gameproto.PlayerBaseData>();
        binglizhi = Data.binglizhi;

        if (this.Data.lianmeng != null)
        {
            LianMengData = this.Data.lianmeng;
        }
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.all));
        if (AppContext.me.Sdk != null)
        {
            AppContext.me.Sdk.SetRole(PlayerID.ToString(), Data.playername, Data.title_id.ToString(),AppContext.me.currentServer.name);
        }
    }

    void onUpdateYuanBao(ReviceEvent evt)
    {
        if (this.Data != null)
        {
            this.Data.yuan_bao = evt.GetMsg<UpdateYuanBao>().yuan_bao;
            EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.PlayerChange, this.Data, PlayerChangeObj.yuan_bao));
        }
    }
    /// <summary>
    /// Unlike yuan_bao, this balance lives outside Data, so it is stored and dispatched even before
    /// the snapshot arrives.
    /// </summary>
    void onUpdateQYuanBao(ReviceEvent evt)
    {
        this.qYuanBao = evt.GetMsg<UpdateQYuanBao>().qYuanBao;
        EventDispatcher.me.dispatchEvent(new DataChangeEvent(DataChangeEvent.QYuanBaoChange, (object)qYuanBao, "qYuanBao"));
    }
    /// <summary>
    /// These accessors read through to Data and return 0, an empty string or null while no snapshot
    /// exists.
    /// </summary>
    public WarRecord war
    {
        get
        {
            if (this.Data == null)
            { return null; }
            return this.Data.war;
        }
    }
    public int gmlevel
    {
        get
        {
            if (this.Data == null)
            { return 0; }
            return this.Data.gmlevel;
        }
    }
    /// <summary>
    /// Logs on every read.
    /// </summary>
    public uint maxbinglizhi
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            Debug.Log("包子上线=====================" + Data.maxbinglizhi);
            return this.Data.maxbinglizhi;
        }
    }
    public uint vipLevel
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.vip_level;
        }
    }
    public uint chenjiudiansum
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.chenjiudiansum;
        }
    }
    public uint yuanbao
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.yuan_bao;
        }
    }
    public uint title_id
    {
        get
        {
            if (this.Data == null)
            { return 0; }
            return this.Data.title_id;
        }
    }
    /// <summary>
    /// The getter tolerates a missing snapshot, but the setter writes straight into Data, so it
    /// requires Data to be set. The setter dispatches no change event.
    /// </summary>
    public uint curcity
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.curcity;
        }
        set
        {
            this.Data.curcity = value;
        }
    }
    public uint headid
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.head_pic_id;
        }
    }
    public string playername
    {
        get
        {
            if (this.Data == null)
            {
                return string.Empty;
            }
            return this.Data.playername;
        }
    }
    public uint maxfood
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.maxfood;
        }
    }
    public uint np
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.np;
        }
    }
    public uint food
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.food;
        }
    }
    public uint gold
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.gold;
        }
    }
    public uint exp
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.exp;
        }
    }

    public int yaoHun
    {
        get
        {
            if (this.Data == null)
            {
                return 0;
            }
            return this.Data.yaoHun;
        }
    }

    /// <summary>
    /// Reported to the SDK as the role id in onPlayerBaseData; this class only reads it.
    /// </summary>
    public ulong PlayerID { get; set; }
}
