/*
 * Event class for the notifications named by its constants, each valued with the "HuizhanEvent."
 * prefix. A sender sets the kind through the CEvent base and may attach up to two untyped
 * payloads, and readers must cast them back to the type the sender stored.
 */
using NbLab.U3D.Event;

public class HuizhanEvent : CEvent
{
	public static readonly string UpdateAddCost = "HuizhanEvent.UpdateAddCost";
	public static readonly string onWarNotContinueNtf = "HuizhanEvent.onWarNotContinueNtf";
	public static readonly string onJunQingLogNtf = "HuizhanEvent.onJunQingLogNtf";
	public static readonly string onBattleMemberInfoNtf = "HuizhanEvent.onBattleMemberInfoNtf";
	public static readonly string onBattleStateChangeNtf = "HuizhanEvent.onBattleStateChangeNtf";
	public static readonly string onBattleBufferChangeNtf = "HuizhanEvent.onBattleBufferChangeNtf";
	public static readonly string onBattleQueueMemberNumberChangeNtf = "HuizhanEvent.onBattleQueueMemberNumberChangeNtf";
	public static readonly string onBattleJoinMemberNumberChangeNtf = "HuizhanEvent.onBattleJoinMemberNumberChangeNtf";
	public static readonly string onAddBattleWarLogNtf = "HuizhanEvent.onAddBattleWarLogNtf";
	public static readonly string onEndCurZhengZhanNtf = "HuizhanEvent.onEndCurZhengZhanNtf";
	public static readonly string onBattleStepNtf = "HuizhanEvent.onBattleStepNtf";
	public static readonly string onMM = "HuizhanEvent.onBattleStepNtf";
	public object Data;
	public object ChangeObj;
	/// <summary>
	/// With one argument, C# overload resolution prefers the constructor below because it declares
	/// no optional parameters, so only calls with two or three arguments land here.
	/// </summary>
	public HuizhanEvent (string type, object _data = null, object _ChangeObj = null) : base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
	/// <summary>
	/// Sets only the kind, so Data and ChangeObj stay null, which is the same result the
	/// optional-parameter constructor gives with one argument.
	/// </summary>
	public HuizhanEvent (string type) : base(type)
	{
	}
}
