/*
 * Mail event with two kind strings; readtype is declared after the constructor and stays false
 * until a caller sets it.
 */
using NbLab.U3D.Event;

public class MailEvent : CEvent
{
		public static readonly string GetAllMailList = "MailEvent.GetAllMailList";
		public static readonly string SetAllMailList = "MailEvent.SetAllMailList";
	
		public MailEvent (string type) : base(type)
		{
		}
	
	public bool readtype;
}
