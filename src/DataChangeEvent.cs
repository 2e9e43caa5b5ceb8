/*
 * Defines an event class whose public string constants name kinds of data-change notification.
 * Each value is "DataChangeEvent." followed by its own field name, so every kind here is distinct
 * and none can equal a constant of the other event classes, whose values carry their own class
 * prefix. A sender passes one of these strings to the CEvent base and may attach two untyped
 * payloads, and any code reading them must cast Data and ChangeObj back to the type that sender
 * stored.
 */
using NbLab.U3D.Event;

public class DataChangeEvent : CEvent
{
	/// <summary>
	/// Each constant from here down is assigned once when the type is initialized; readonly keeps
	/// that value fixed, except for the three goods constants further down.
	/// </summary>
	public static readonly string PlayerChange = "DataChangeEvent.PlayerChange";
	public static readonly string LianMengDataChange = "DataChangeEvent.LianMengDataChange";
	public static readonly string CDChange = "DataChangeEvent.CDChange";
    public static readonly string BufferChange = "DataChangeEvent.BufferChange"; 
	public static readonly string BuildUpgradeChange = "DataChangeEvent.BuildUpgradeChange";
	public static readonly string BufferCDChange = "DataChangeEvent.BufferCDChange";
	public static readonly string ArmAndSkllChange = "DataChangeEvent.ArmAndSkllChange";
	public static readonly string ShowEmailMsg = "DataChangeEvent.ShowEmailMsg";
	public static readonly string ZhenZhanChange = "DataChangeEvent.ZhenZhanChange";
	public static readonly string BuildChange = "DataChangeEvent.BuildChange";
	public static readonly string BuildInit = "DataChangeEvent.BuildInit";
	public static readonly string PaiHangChange = "DataChangeEvent.PaiHangChange";
	public static readonly string SaoDangChange = "DataChangeEvent.SaoDangChange";
	public static readonly string SaoDangStop = "DataChangeEvent.SaoDangStop";


	/// <summary>
	/// The card constants form a trio that parallels the goods trio below; the values differ only
	/// after the class prefix, so keep names unique when adding to either set.
	/// </summary>
	public static readonly string ChangeCardNumber = "DataChangeEvent.ChangeCardNumber";
	public static readonly string RemoveCard = "DataChangeEvent.RemoveCard";
	public static readonly string ChangeCard = "DataChangeEvent.ChangeCard";

	/// <summary>
	/// Unlike the rest of the class, these three goods constants are not readonly, so any code can
	/// assign a new value at run time, and a copy taken earlier would then hold a different string.
	/// </summary>
	public static string RemoveGoods = "DataChangeEvent.RemoveGoods";
	public static string ChangeGoodsNumber = "DataChangeEvent.ChangeGoodsNumber";
	public static string ChangeGoods = "DataChangeEvent.ChangeGoods";

	public static readonly string QYuanBaoChange = "DataChangeEvent.QYuanBaoChange";
	public static readonly string zhenShouInfoChange = "DataChangeEvent.zhenShouInfoChange";
	public static readonly string zhenShouCountChange = "DataChangeEvent.zhenShouCountChange";

	public static readonly string FriendDataNotifyChange = "DataChangeEvent.FriendDataNotifyChange";
	public static readonly string FriendDataAddOneFriend = "DataChangeEvent.FriendDataAddOneFriend";
	public static readonly string FriendAddInvite = "DataChangeEvent.FriendAddInvite";
	/// <summary>
	/// TaskFinishStartStyle and TaskFinishCloseStyle form a start/close pair with distinct values.
	/// </summary>
	public static readonly string TaskFinishStartStyle = "DataChangeEvent.TaskFinishStartStyle";
	public static readonly string TaskFinishCloseStyle = "DataChangeEvent.TaskFinishCloseStyle";
	public static readonly string CDClear = "DataChangeEvent.CDClear";
	public static readonly string ClearBuffer = "DataChangeEvent.ClearBuffer";
	public static readonly string JinJieChange = "DataChangeEvent.JinJieChange";
	public static readonly string TipChange = "DataChangeEvent.TipChange";
	public static readonly string ExerciseCountChange = "DataChangeEvent.ExerciseCountChange";
	public static readonly string JinYenModelOpenChange = "DataChangeEvent.JinYenModelOpenChange";
	//学习技能事件
	public static readonly string ArmLearnSkill = "DataChangeEvent.ArmLearnSkill";
	public static readonly string WaitLearnSkill = "DataChangeEvent.WaitLearnSkill";
	//成就
	public static readonly string GetNewCJData = "DataChangeEvent.GetNewCJData";
	//每日累计消费
	public static readonly string GetMeiRiLeiJiData = "DataChangeEvent.GetMeiRiLeiJiData";
	//vip礼包
	public static readonly string IsGetVipLiBao = "DataChangeEvent.IsGetVipLiBao";
	//第一次进入显示引导
	public static readonly string coldPanelIsShow = "DataChangeEvent.coldPanelIsShow";
	//升级弹窗
	public static readonly string JinJieRemoved = "DataChangeEvent.JinJieRemoved";
	/// <summary>
	/// JinJieRemoved above and JinJieAdded form a removed/added pair under the same section
	/// comment.
	/// </summary>
	public static readonly string JinJieAdded = "DataChangeEvent.JinJieAdded";
	public static readonly string OpenFunc = "DataChangeEvent.OpenFunc";
	public static readonly string RemoveDaoJu = "DataChangeEvent.RemoveDaoJu";
    public static readonly string PlayerTitleChange = "DataChangeEvent.PlayerTitleChange";
    //进入游戏
	public static readonly string EnterGame = "DataChangeEvent.EnterGame";
	public static readonly string ChangeServer = "DataChangeEvent.ChangeServer";
	public static readonly string ChuXianEff = "DataChangeEvent.ChuXianEff";
	/// <summary>
	/// ChuXianEff and ChuXianEffEnd are separate kinds, so a sender of the first does not imply the
	/// second.
	/// </summary>
	public static readonly string ChuXianEffEnd = "DataChangeEvent.ChuXianEffEnd";
	//灵地展示升级箭头位置
	public static readonly string LingDiEffPostion = "DataChangeEvent.LingDiEffPostion";
	//marketFull
	public static readonly string PackIsFullEC = "DataChangeEvent.PackIsFullEC";

	/// <summary>
	/// From here down the constants carry no section comment, but their values still follow the
	/// class-prefix-plus-field-name pattern.
	/// </summary>
	public static readonly string BianDuiDrag = "DataChangeEvent.BianDuiDrag";
	public static readonly string TaskList = "DataChangeEvent.TaskList";
	public static readonly string WelcomeEnd = "DataChangeEvent.WelcomeEnd";
	public static readonly string RonghunEnd = "DataChangeEvent.RonghunEnd";
	public static readonly string PageMoveEnd = "DataChangeEvent.PageMoveEnd";
	//检查ui是否被正常销毁
	public static readonly string BinCheck = "DataChangeEvent.BinCheck";
	/// <summary>
	/// Untyped payload; code reading it must cast it back to the concrete type the sender stored
	/// for that event kind, and a direct cast to the wrong type throws InvalidCastException.
	/// </summary>
	public object Data;
	/// <summary>
	/// Second untyped payload, set independently of Data; nothing here ties the two together, so
	/// the sender of each kind decides what goes in each slot.
	/// </summary>
	public object ChangeObj;
    /// <summary>
    /// This is the only constructor; a payload a sender leaves out is null.
    /// </summary>
    public DataChangeEvent(string type, object _data = null, object _ChangeObj = null)
        : base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
}
