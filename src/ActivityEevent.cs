/*
 * Event class with three kind strings, each prefixed "ActivityEevent."; the constructor only
 * passes the chosen string to the CEvent base.
 */
using NbLab.U3D.Event;

public class ActivityEevent : CEvent
{
	
		public static readonly string GetAllActivtyList = "ActivityEevent.GetAllActivtyList";
		public static readonly string SetAllActivtyList = "ActivityEevent.SetAllActivtyList";
		public static readonly string GetLabaAck = "ActivityEevent.GetLabaAck";
	
		public ActivityEevent (string type) : base(type)
		{
		}
}
