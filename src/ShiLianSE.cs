/*
 * Caches the player's exercise (ShiLian) data pushed by the server and re-dispatches changes as
 * ShiLianEvent. The log list is sent whole once and then extended one entry at a time. The score
 * and count messages are stored as they arrive. The award message starts a countdown that
 * onTimeChange decrements on each time-change event.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class ShiLianSE : BaseCommand
{
    /// <summary>
    /// Set wholesale by UpdateMyExerciseLogNtf and appended to by AddMyExerciseLogNtf.
    /// </summary>
    public List<ExerciseLog> Exerciselogs;
    public ExerciseLog AddExerciseLog;
    public UpdateMyExerciseScoreNtf ExerciseScore;
    public UpdateExerciseCount ExerciseCount;
    public AddSysExerciseZhongjieNtf AddSysExerciseZhongJie;
    public AddSysExerciseLianshengNtf AddSysExerciseLiangsheng;
    public int cur_cout;
    public int max_cout;

    /// <summary>
    /// Copied from has_get_award in the award notification.
    /// </summary>
    public bool canLiQu;
    public List<protoc.gameproto.ExerciseRandRecord> records;

    public UpdateGetExerciseAwardNtf _ugean;
    public TimePack shiLianAwardTimeData;
    public ShiLianSE()
    { }
    public static ShiLianSE me = new ShiLianSE();

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.UpdateMyExerciseLogNtf, this.onUpdateMyExerciseLogNtf);
        reciveListener(ProtocType.AddMyExerciseLogNtf,onAddMyExerciseLogNtf);
        reciveListener(ProtocType.UpdateMyExerciseScoreNtf,this.onUpdateMyExerciseScoreNtf);
        reciveListener(ProtocType.UpdateGetExerciseAwardNtf, this.onUpdateGetExerciseAwardNtf);
        reciveListener(ProtocType.AddSysExerciseLianshengNtf,onAddSysExerciseLianshengNtf);
        reciveListener(ProtocType.AddSysExerciseZhongjieNtf,onAddSysExerciseZhongjieNtf);

        reciveListener(ProtocType.UpdateExerciseCount, this.onUpdateExerciseCount);
        addEventListener(TimeChangeEvt.Change, this.onTimeChange);
    }

    private void onUpdateMyExerciseLogNtf(ReviceEvent evt)
    {
        Debug.Log("更新个人战报记录(全部更新，第一次发送)");
        UpdateMyExerciseLogNtf ntf = evt.GetMsg<UpdateMyExerciseLogNtf>();
        Exerciselogs = ntf.logs;
    }

    /// <summary>
    /// Requires the full-list message to have arrived first, because it appends to Exerciselogs.
    /// The new entry is also kept in AddExerciseLog and dispatched.
    /// </summary>
    private void onAddMyExerciseLogNtf(ReviceEvent evt)
    {
        Debug.Log("增加个人战报记录(局部更新，变化时更新)");
        AddMyExerciseLogNtf ntf = evt.GetMsg<AddMyExerciseLogNtf>();
        AddExerciseLog = ntf.logs;
        Exerciselogs.Add(ntf.logs);
        this.dEvent(new ShiLianEvent(ShiLianEvent.ShiLianChange, AddExerciseLog, "ExerciseLog"));
    }

    private void onUpdateMyExerciseScoreNtf(ReviceEvent evt)
    {
        Debug.Log("刷新个人试练战绩");
        ExerciseScore = evt.GetMsg<UpdateMyExerciseScoreNtf>();
        this.dEvent(new ShiLianEvent(ShiLianEvent.ExerciseScoreChange, null, null));
    }
    /// <summary>
    /// Each award message starts a fresh countdown from remaining_time.
    /// </summary>
    private void onUpdateGetExerciseAwardNtf(ReviceEvent evt)
    {
        shiLianAwardTimeData = new TimePack();
        _ugean = evt.GetMsg<UpdateGetExerciseAwardNtf>();
        Debug.Log("领奖的排行" + _ugean.rank_idx);
        canLiQu = _ugean.has_get_award;
        shiLianAwardTimeData.Data = _ugean;
        shiLianAwardTimeData.leftTime = _ugean.remaining_time;
        this.dEvent(new ShiLianEvent(ShiLianEvent.ExerciseAward, _ugean, "ExerciseAward"));
    }
    /// <summary>
    /// Subtracts before testing, so the countdown keeps falling past zero on every tick.
    /// ExerciseAwardTimeChange fires only while the result is still positive.
    /// </summary>
    void onTimeChange(CEvent evt)
    {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();
        if (shiLianAwardTimeData != null)
        {
            shiLianAwardTimeData.leftTime -= e.ChangeTime;
            if (shiLianAwardTimeData.leftTime > 0)
            {
                this.dEvent(new ShiLianEvent(ShiLianEvent.ExerciseAwardTimeChange, null, null));
            }
        }
    }
    private void onAddSysExerciseLianshengNtf(ReviceEvent evt)
    {
        Debug.Log("更新系统连胜战况(变化时候发送，client需要在线时候缓存历史记录)");
        AddSysExerciseLianshengNtf ntf = evt.GetMsg<AddSysExerciseLianshengNtf>();

    }

    private void onAddSysExerciseZhongjieNtf(ReviceEvent evt)
    {
        Debug.Log("更新系统终结战况(变化时候发送，client需要在线时候缓存历史记录)");
        AddSysExerciseZhongjieNtf ntf = evt.GetMsg<AddSysExerciseZhongjieNtf>();

    }
    /// <summary>
    /// Keeps the whole message and also copies its counts into cur_cout and max_cout for direct
    /// reads.
    /// </summary>
    private void onUpdateExerciseCount(ReviceEvent evt)
    {
        Debug.Log("试练次数");
        ExerciseCount = evt.GetMsg<UpdateExerciseCount>();
        cur_cout = ExerciseCount.cur_cout;
        max_cout = ExerciseCount.max_cout;
        this.dEvent(new ShiLianEvent(ShiLianEvent.ShiLianLength, null, null));
    }
}
