/*
 * Task-related event types, each with a static factory that returns a new event of that type; a
 * name string can be attached through the two-argument constructor.
 */
using NbLab.U3D.Event;

public class RenWuEvent : CEvent
{
	public static readonly string _JinJieShow = "RenWuEvent.JinJieShow";
	public static readonly string _QiyueShow = "RenWuEvent.QiyueShow";
	public static readonly string _countChange = "RenWuEvent.countChange";
	public static readonly string _updateTask = "RenWuEvent.updateTask";
	public static readonly string _updateAcceptTask = "RenWuEvent.updateAcceptTask";
	public static readonly string _weiTuoChange = "RenWuEvent.WeiTuoChange";
	public static readonly string _weiTuoLinJian = "RenWuEvent.WeiTuoLinJian";
	/// <summary>
	/// Stays null unless the two-argument constructor is used.
	/// </summary>
	public string name;
	public RenWuEvent(string type, string _name)
		: base(type)
	{
		name = _name;
	}
	/// <summary>
	/// All seven static factories go through this constructor, so none of their events carry a
	/// name.
	/// </summary>
	public RenWuEvent(string type)
        : base(type)
    {
    }
	/// <summary>
	/// Each factory returns a fresh instance per call, so listeners never share one event object.
	/// </summary>
	public static RenWuEvent WeiTuoChange()
	{
		RenWuEvent weituo = new RenWuEvent(_weiTuoChange);
		return weituo;
	}
	public static RenWuEvent JinJieShow()
	{
		RenWuEvent jinjie = new RenWuEvent(_JinJieShow);
		return jinjie;
	}
	public static RenWuEvent QiyueShow()
	{
		RenWuEvent jinjie = new RenWuEvent(_QiyueShow);
		return jinjie;
	}
	public static RenWuEvent countChange()
	{
		RenWuEvent jinjie = new RenWuEvent(_countChange);
		return jinjie;
	}
	public static RenWuEvent updateTask()
	{
		RenWuEvent jinjie = new RenWuEvent(_updateTask);
		return jinjie;
	}
	public static RenWuEvent updateAcceptTask()
	{
		RenWuEvent jinjie = new RenWuEvent(_updateAcceptTask);
		return jinjie;
	}
	public static RenWuEvent WeiTuoLinJian()
	{
		RenWuEvent jinjie = new RenWuEvent(_weiTuoLinJian);
		return jinjie;
	}


}
