/*
 * Card display event that carries either a card record or an arm object, chosen by which
 * constructor is used; the other field stays null.
 */
using NbLab.U3D.Event;

public class ShowCardEvent : CEvent
{
	public static readonly string RongHun = "ShowCardEvent.RongHun";
	public static readonly string TipCard = "ShowCardEvent.TipCard";
	public static readonly string TipArm = "ShowCardEvent.TipArm";
	public static readonly string RongHunEnd = "ShowCardEvent.RongHunEnd";
	public CardRecordObject Card;
	public ArmObject Arm;
	public ShowCardEvent(string type)
		: base(type)
    {
    }
	public ShowCardEvent(string type,ArmObject _Arm)
		: base(type)
    {
		Arm = _Arm;
    }
	public ShowCardEvent(string type, CardRecordObject _Card)
		: base(type)
	{
		Card = _Card;
	}
}
