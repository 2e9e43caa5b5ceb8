/*
 * Event carrying one of four type strings plus two untyped payload objects, both optional.
 */
using System;
using NbLab.U3D.Event;

public class PaoMaDengEvent : CEvent
{
	public static readonly string showPaoMaDengLianSheng = "PaoMaDengEvent.showPaoMaDengLianSheng";
	public static readonly string showPaoMaDengZhongJie = "PaoMaDengEvent.showPaoMaDengZhongJie";
	public static readonly string showPaoMaDeng = "PaoMaDengEvent.showPaoMaDeng";
	public static readonly string tipShiLian = "PaoMaDengEvent.tipShiLian";

	public object Data;
	public object ChangeObj;
	/// <summary>
	/// Object here is System.Object, so any value, including null, may be passed for either
	/// payload.
	/// </summary>
	public PaoMaDengEvent(string type, Object _data = null, Object _ChangeObj = null)
		: base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}
}
