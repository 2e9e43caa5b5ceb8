/*
 * Event for player views that takes only a type string; the sender sets playerid after
 * construction.
 */
using NbLab.U3D.Event;

public class PlayerEvent : CEvent
{
	public static readonly string Inited = "ViewEvent.Inited";

	public static readonly string ViewDangAn = "ViewEvent.ViewDangAn";
	public static readonly string ViewArm = "ViewEvent.ViewArm";
	public static readonly string ViewPlayerData = "ViewEvent.ViewPlayerData";


	public ulong playerid;
	public PlayerEvent(string type)
		: base(type)
	{

	}


}
