/*
 * Event class for boss-war notifications. Fourteen constants, each "BossWarEvent." plus the field
 * name, select the kind passed to the CEvent base. Senders either attach two untyped payloads,
 * Data and ChangeObj, or use the type-only constructor, and readers must cast the payloads back to
 * the type the sender stored.
 */
using NbLab.U3D.Event;

public class BossWarEvent : CEvent
{
	public static readonly string UpdateYaoHun = "BossWarEvent.UpdateYaoHun";
	public static readonly string BossBattleReport = "BossWarEvent.BossBattleReport";
	public static readonly string BossBattleKillBossReport = "BossWarEvent.BossBattleKillBossReport";
	public static readonly string BossBattleIntoReadyState = "BossWarEvent.BossBattleIntoReadyState";
	public static readonly string BSUpdateAddCost = "BossWarEvent.BSUpdateAddCost";
	public static readonly string BossPlayerCDIsClear = "BossWarEvent.BossPlayerCDIsClear";
	public static readonly string BossBattleEndDueToTime = "BossWarEvent.BossBattleEndDueToTime";
	public static readonly string BossBattleUseBuffInfo = "BossWarEvent.BossBattleUseBuffInfo";
	public static readonly string BossBianDuRefresh = "BossWarEvent.BossBianDuRefresh";
	public static readonly string BossWarClose = "BossWarEvent.BossWarClose";
	public static readonly string BossReplayTime = "BossWarEvent.BossReplayTime";
	public static readonly string BossChangeData = "BossWarEvent.BossChangeData";
	public static readonly string BossWarGJClose = "BossWarEvent.BossWarGJClose";
	public static readonly string BossRefreshTime = "BossWarEvent.BossRefreshTime";
	public object Data;
	public object ChangeObj;
	/// <summary>
	/// Both payloads are required arguments here, though either may be null; unlike HuizhanEvent,
	/// no defaults are declared.
	/// </summary>
	public BossWarEvent (string type,object _data , object _ChangeObj) : base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
	/// <summary>
	/// Leaves Data and ChangeObj null, so code reading an event built this way must not dereference
	/// them.
	/// </summary>
	public BossWarEvent (string type) : base(type)
	{
	}
}
