using NbLab.U3D.Event;

/// <summary>
/// Each type selects a ranking category. The event carries no payload.
/// </summary>
public class PaiHangEvent : CEvent
{
	public static readonly string GetExp = "PaiHangEvent.GetExp";
	public static readonly string GetZhanLi = "PaiHangEvent.GetZhanLi";
	public static readonly string GetArm = "PaiHangEvent.GetArm";

	public PaiHangEvent (string type) : base(type)
	{
	}
}
