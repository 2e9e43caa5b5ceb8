/*
 * Tracks server-driven cooldowns and counters and counts the timers down locally on each
 * TimeChangeEvt. The build and buy queues are replaced wholesale by their update messages. The
 * zhenshou, exercise and move timers each keep a remaining value plus a max captured when set.
 * onTimeChange lowers these by ChangeTime and reports them as prgChangeData items in a single
 * CDChange event. Handlers raise CDClear with a tag string when a timer arrives at zero or a clear
 * ack passes ErrorCode.
 */
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using System.Linq;

 

public class CdSE : BaseCommand
{
    
    
    
    /// <summary>
    /// Counts taken from UpdateZhenShouInfo; the exercise pair below comes from
    /// UpdateExerciseCount.
    /// </summary>
    public int curZhenShouCount = 0;
    public int maxZhenShouCount = 0;

    public int curExerciseCount = 0;
    public int maxExerciseCount = 0;

    
    public List<BuildCDObj> BuildCDList = new List<BuildCDObj>();
    public List<BuyCDItemObj> BuyCDItemList = new List<BuyCDItemObj>();



    public UpdateZhenShouInfo ZhenShouInfo;
    /// <summary>
    /// Remaining time as a double lowered each tick; the matching max keeps the value received and
    /// serves as the progress total.
    /// </summary>
    public double zhenshouSecond = 0;
    public long maxZhenshouSecond = 0;

    public double ExerciseStopCdTime = 0;
    public long maxExerciseStopCdTime = 0;

    public double Moveremainder_second = 0;
    public long maxMoveremainder_second = 0;


    /// <summary>
    /// Single shared instance holding all timers and queues.
    /// </summary>
    public static CdSE me = new CdSE();
    /// <summary>
    /// Empties both queues; timers and counters keep their values.
    /// </summary>
    public void Clear()
    {
        BuildCDList.Clear();
        BuyCDItemList.Clear();
    }

    public override void onRegister()
    {
        reciveListener(ProtocType.UpdateBuildingCDQueue,onUpdateBuildingCDQueue);
        reciveListener(ProtocType.UpdateZhenShouInfo,onUpdateZhenShouInfo);
        reciveListener(ProtocType.UpdateExerciseCD,onUpdateExerciseCD);
        reciveListener(ProtocType.PlayerMoveCDNtf, onPlayerMoveCDNtf);
        reciveListener(ProtocType.UpdateBuyCDQueue, onUpdateBuyCDQueue);

        reciveListener(protoc.ProtocType.UseYuanBaoClearExerciseCDAck, onUseYuanBaoClearExerciseCDAck);
        reciveListener(protoc.ProtocType.UseYuanBaoClearMoveCDAck, onUseYuanBaoClearMoveCDAck);
        reciveListener(protoc.ProtocType.UseItemClearBuildingCD, onUseItemClearBuildingCD);
        
        reciveListener(protoc.ProtocType.UpdateExerciseCount, onUpdateExerciseCount);

        addEventListener(TimeChangeEvt.Change, onTimeChange);
        
    }


    /// <summary>
    /// Subtracts the elapsed ChangeTime from each build entry and reports the survivors with (int)
    /// remaining and their total. Each timer above zero is lowered and reported even if this tick
    /// takes it negative: zhenshouSecond 1.5 minus 2 gives -0.5, sent as (int) 0. Expired build
    /// entries are dropped without a CDClear, and the event is raised only when there is at least
    /// one item.
    /// </summary>
    private void onTimeChange(CEvent evt) {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();
        List<BuildCDObj> clearIt = new List<BuildCDObj>();
        for (int i = 0; i < BuildCDList.Count; i++)
        {
            BuildCDList[i].remaining_time -= e.ChangeTime;
            if (BuildCDList[i].remaining_time <= 0)
            {
                clearIt.Add(BuildCDList[i]);
            }
        }

        List<prgChangeData> prgData = new List<prgChangeData>();

        // Removal runs in a second pass because removing inside the index loop above would skip
        // the entry after each removed one.
        foreach (BuildCDObj cld in clearIt){
            BuildCDList.Remove(cld);
        }
        foreach (BuildCDObj cld in BuildCDList)
        {
            prgChangeData prd = new prgChangeData("build", (int)cld.remaining_time,cld.total_time);
            prd.Data = cld;
            prgData.Add(prd);
        }
        //ZhenShouCD
        if (zhenshouSecond > 0){
            zhenshouSecond -= e.ChangeTime;
            prgData.Add(new prgChangeData("zhenshou", (int)zhenshouSecond, (int)maxZhenshouSecond));

     
        }

         if (ExerciseStopCdTime > 0){
            ExerciseStopCdTime -= e.ChangeTime;
            prgData.Add(new prgChangeData("shilian", (int)ExerciseStopCdTime, (int)maxExerciseStopCdTime));
        }

         if (Moveremainder_second > 0) {
             Moveremainder_second -= e.ChangeTime;
             prgData.Add(new prgChangeData("move", (int)Moveremainder_second, (int)maxMoveremainder_second));
         }

        if(prgData.Count >0)
            dEvent(new  DataChangeEvent(DataChangeEvent.CDChange,prgData,"queue"));
    }

    /// <summary>
    /// Replaces the queue with the message's entries; CDClear "build" is raised only when the queue
    /// arrives empty.
    /// </summary>
    private void onUpdateBuildingCDQueue(ReviceEvent evt)
    {
        UpdateBuildingCDQueue msg = evt.GetMsg<UpdateBuildingCDQueue>();
        BuildCDList.Clear();
        for (int i = 0; i < msg.cd.Count; i++)
        {
            BuildCDList.Add(new BuildCDObj(msg.cd[i]));
            
        }
        if (msg.cd.Count <= 0){
            dEvent(new DataChangeEvent(DataChangeEvent.CDClear, null, "build"));
        }
    }

    /// <summary>
    /// remaining_time becomes both current and max, so progress restarts full on every update.
    /// zhenShouCountChange is always raised, and CDClear with the tag "zhengshou" only when the
    /// time is zero.
    /// </summary>
    private void onUpdateZhenShouInfo(ReviceEvent evt) {
        UpdateZhenShouInfo msg = evt.GetMsg<UpdateZhenShouInfo>();
        ZhenShouInfo = msg;
        zhenshouSecond = msg.remaining_time;
        maxZhenshouSecond = msg.remaining_time;




        curZhenShouCount = msg.zhenshou_times;
        maxZhenShouCount = msg.zhenshou_max_times;

        dEvent(new DataChangeEvent(DataChangeEvent.zhenShouCountChange));

        if (zhenshouSecond == 0)
        {
            dEvent(new DataChangeEvent(DataChangeEvent.CDClear, null, "zhengshou"));
        }

    }

    /// <summary>
    /// Same current-and-max capture for the exercise timer; CDClear "shilian" is raised when it
    /// arrives at or below zero.
    /// </summary>
    private void onUpdateExerciseCD(ReviceEvent evt)
    {
        UpdateExerciseCD msg = evt.GetMsg<UpdateExerciseCD>();

        ExerciseStopCdTime = msg.stop_cd_time;
        maxExerciseStopCdTime = msg.stop_cd_time;

        if (ExerciseStopCdTime <= 0)
        {
            dEvent(new DataChangeEvent(DataChangeEvent.CDClear, null, "shilian"));
        }
    }

    private void onUpdateExerciseCount(ReviceEvent evt) {
        UpdateExerciseCount msg = evt.GetMsg<UpdateExerciseCount>();
        curExerciseCount = msg.cur_cout;
        maxExerciseCount = msg.max_cout;
        dEvent(new DataChangeEvent(DataChangeEvent.ExerciseCountChange));
    }

    private void onPlayerMoveCDNtf(ReviceEvent evt)
    {
        PlayerMoveCDNtf msg = evt.GetMsg<PlayerMoveCDNtf>();
        Error("收到奇怪的数据:PlayerMoveCDNtf");
    }

    /// <summary>
    /// Replaces the buy queue; no event is raised and onTimeChange does not count these entries
    /// down.
    /// </summary>
    private void onUpdateBuyCDQueue(ReviceEvent evt)
    {
        UpdateBuyCDQueue msg = evt.GetMsg<UpdateBuyCDQueue>();
        BuyCDItemList.Clear();
        for (int i = 0; i < msg.cd.Count; i++)
        {
            BuyCDItemList.Add(new BuyCDItemObj(msg.cd[i]));

        }
    }

    /// <summary>
    /// On success only raises CDClear "shilian"; ExerciseStopCdTime is not reset, so onTimeChange
    /// keeps counting it until an UpdateExerciseCD arrives.
    /// </summary>
    private void onUseYuanBaoClearExerciseCDAck(ReviceEvent evt)
    {
        UseYuanBaoClearExerciseCDAck msg = evt.GetMsg<UseYuanBaoClearExerciseCDAck>();
        if (!ErrorCode(msg.err_no))
        {
            return;
        }
        dEvent(new DataChangeEvent(DataChangeEvent.CDClear, null, "shilian"));

    }

    /// <summary>
    /// On success only raises CDClear "move"; Moveremainder_second is left as it was.
    /// </summary>
    private void onUseYuanBaoClearMoveCDAck(ReviceEvent evt)
    {
        UseYuanBaoClearMoveCDAck msg = evt.GetMsg<UseYuanBaoClearMoveCDAck>();
        if (!ErrorCode(msg.err_no))
        {
            return;
        }
        dEvent(new DataChangeEvent(DataChangeEvent.CDClear, null, "move"));

    }

    private void onUseItemClearBuildingCD(ReviceEvent evt)
    {
        UseItemClearBuildingCD msg = evt.GetMsg<UseItemClearBuildingCD>();

        
        
      
    }


    

}
