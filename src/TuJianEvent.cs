/*
 * Payload-free event identified only by one of its two type strings.
 */
using NbLab.U3D.Event;

public class TuJianEvent : CEvent
{
	public static readonly string GetDianLiangData = "TuJianEvent.GetDianLiangData";
	public static readonly string SetDianLiangData = "TuJianEvent.SetDianLiangData";
	public TuJianEvent(string type)
		: base(type)
	{
	}
}
