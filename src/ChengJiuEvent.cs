/*
 * Event class with six kind strings; ChengJiuType and id are public fields that callers fill after
 * construction, because the constructor takes only the kind.
 */
using NbLab.U3D.Event;
using protoc.gameproto;

public class ChengJiuEvent : CEvent
{
    public static readonly string GetData = "ChengJiuEvent.GetData";
    public static readonly string SetData = "ChengJiuEvent.SetData";
	
	public static readonly string AwardAdd = "ChengJiuEvent.AwardAdd";
	public static readonly string AwardDec = "ChengJiuEvent.AwardDec";
	public static readonly string TotalChange = "ChengJiuEvent.TotalChange";
	public static readonly string ChangeValue = "ChengJiuEvent.ChangeValue";
    //成就类型
    public E_CHENJIU_TYPE ChengJiuType;
    /// <summary>
    /// Both fields keep their defaults, 0 and the enum's zero value, until a caller assigns them.
    /// </summary>
    public int id;
    public ChengJiuEvent (string type) : base(type)
	{
	}
}
