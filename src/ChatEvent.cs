/*
 * Chat event with one kind string; its sole constructor requires both untyped payloads, though
 * either may be null.
 */
using NbLab.U3D.Event;

public class ChatEvent : CEvent
{
	public static readonly string ChatChange = "ChatEvent.ChatChange";


	public object Data;//data是telllog
	public object ChangeObj;
	public ChatEvent (string type,object _data , object _ChangeObj) : base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
}
