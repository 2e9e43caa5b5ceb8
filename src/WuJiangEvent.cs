/*
 * Event with an untyped Data payload and optional ParentObj, which the one-payload constructor
 * leaves null.
 */
using System;
using NbLab.U3D.Event;

public class WuJiangEvent : CEvent
{
	public static readonly string XiangXi = "WuJiangEvent.XiangXi";
	public static readonly string TuJiangXiangXi = "WuJiangEvent.TuJiangXiangXi";


	public object Data;
	public object ParentObj;
	/// <summary>
	/// Object is System.Object here, matching the field types.
	/// </summary>
	public WuJiangEvent(string type, Object _data)
		: base(type)
	{
		Data = _data;
	}
	public WuJiangEvent(string type, Object _data, Object _parentobj)
		: base(type)
	{
		Data = _data;
		ParentObj = _parentobj;
	}
}
