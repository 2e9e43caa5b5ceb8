/*
 * Event carrying one of four type strings and, optionally, two untyped payloads; the
 * single-argument constructor leaves both null.
 */
using NbLab.U3D.Event;

public class TueiTuEvent : CEvent
{
	public static readonly string cityOpen = "TueiTuEvent.cityOpen";
	public static readonly string GetData = "TueiTuEvent.";
	public static readonly string SetData = "TueiTuEvent.SetData";
	public static readonly string saveMaxCount = "TueiTuEvent.saveMaxCount";

	/// <summary>
	/// Typed as object, so listeners cast it by event type.
	/// </summary>
	public object Data;
	public object ChangeObj;
	public TueiTuEvent(string type, object _data, object _ChangeObj)
		: base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
	public TueiTuEvent(string type)
		: base(type)
	{

	}
}
