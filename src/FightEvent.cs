/*
 * Event object for combat playback, whose type is one of the string constants below. The
 * constructors attach either an optional war log or a name and a unit.
 */
using NbLab.U3D.Event;
using protoc.gameproto;
using UnityEngine;

public class FightEvent : CEvent
{
    public FightEvent(string type, ReoprtWarLog _log)
        : base(type)
    {
        log = _log;
    }

    /// <summary>
    /// Name and BaseBing stay null when either of the other constructors is used.
    /// </summary>
    public FightEvent(string type, string _name, BaseBing _Bing)
        : base(type)
    {
        Name = _name;
        BaseBing = _Bing;
    }

    public FightEvent(string type)
        : base(type)
    {
    }

    public ReoprtWarLog log;

    // MoveEnd
    public static readonly string MoveEnd = "FightEvent.MoveEnd";
    // ShowLog
    public static readonly string ShowLog = "FightEvent.ShowLog";
    // ActionEnd
    public static readonly string ActionEnd = "FightEvent.ActionEnd";
    // AniEnd
    public static readonly string AniEnd = "FightEvent.AniEnd";
    // QiShouEnd 起手式动画结束
    public static readonly string QiShouEnd = "FightEvent.QiShouEnd";

    /// <summary>
    /// BaseSkill listens for this type on the actor and targets, and each event lowers its wait
    /// count once.
    /// </summary>
    public static readonly string WaitCountZero = "FightEvent.WaitCountZero";
    // HpChange
    public static readonly string HpChange = "FightEvent.HpChange";
    // SkillNameClose
    public static readonly string SkillNameClose = "FightEvent.SkillNameClose";
    // ResultEnd
    public static readonly string ResultEnd = "FightEvent.ResultEnd";
    // ResultBegin
    public static readonly string ResultBegin = "FightEvent.ResultBegin";
    // SkipBegin
    public static readonly string SkipBegin = "FightEvent.SkipBegin";


    /// <summary>
    /// BaseSkill.onWaitDec appends this to its log message.
    /// </summary>
    public string Name;

    public BaseBing BaseBing;


}
