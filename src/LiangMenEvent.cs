/*
 * Event class for the notifications named by its twelve constants, each prefixed "LiangMenEvent."
 * even where the field name spells LianMeng or LiangMeng. A single constructor sets the kind
 * through the CEvent base and stores two untyped payloads, and readers must cast them back to the
 * type the sender stored.
 */
using NbLab.U3D.Event;

/// <summary>
/// Alliance events. Both payloads are optional and default to null.
/// </summary>
public class LiangMenEvent : CEvent
{
	public static readonly string LianMengMiCheNft = "LiangMenEvent.LianMengMiCheNft";
	public static readonly string UpdateLianMengGenGao = "LiangMenEvent.UpdateLianMengGenGao";
	public static readonly string UpdateLianMengLevel = "LiangMenEvent.UpdateLianMengLevel";
	public static readonly string UpdateLianMengMemberZhiWei = "LiangMenEvent.UpdateLianMengMemberZhiWei";
	public static readonly string UpdateLianMengJinYan = "LiangMenEvent.UpdateLianMengJinYan";
	public static readonly string UpdateLianMengMemberJinYan = "LiangMenEvent.UpdateLianMengMemberJinYan";
	public static readonly string UpdateLianMengAsk = "LiangMenEvent.UpdateLianMengAsk";
	public static readonly string LiangMengMiCeRefresh = "LiangMenEvent.LiangMengMiCeRefresh";
	public static readonly string LiangMengCreatChenGong = "LiangMenEvent.LiangMengCreatChenGong";
	public static readonly string ReplyAskChengGong = "LiangMenEvent.ReplyAskChengGong";
	public static readonly string LiangMengJieSanChengGong = "LiangMenEvent.LiangMengJieSanChengGong";
	public static readonly string ManagerLianMengMemberChengGong = "LiangMenEvent.ManagerLianMengMemberChengGong";


	public object Data;
	public object ChangeObj;
	/// <summary>
	/// Either payload accepts any object without checks, so a type mismatch only shows up when a
	/// reader casts it.
	/// </summary>
	public LiangMenEvent(string type, object _data = null, object _ChangeObj = null) : base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
}
