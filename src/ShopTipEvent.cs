/*
 * Shop tip event with a message and option list, plus a helper that hides a window and builds a
 * Close event pointing at it.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class ShopTipEvent : CEvent
{
	public static readonly string Close = "ShopTipEvent.Close";
	public static readonly string Buy = "ShopTipEvent.Buy";
	public static readonly string shopTimeChange = "ShopTipEvent.shopTimeChange";
	public GameObject CloseWin;
	public string msg;
	public List<ShopTipOption> options;
	public ShopTipEvent(string type)
		: base(type)
	{
		options = new List<ShopTipOption>();
	}
	public ShopTipEvent(string type, string _msg, List<ShopTipOption> _options)
		: base(type)
	{
		msg = _msg;
		options = _options;
	}
	/// <summary>
	/// Deactivates the window immediately, before any listener sees the event; a null _win throws.
	/// </summary>
	public static ShopTipEvent CloseTipEvt(GameObject _win)
	{
		ShopTipEvent e = new ShopTipEvent(Close);
		_win.SetActive(false);
		e.CloseWin = _win;
		return e;
	}
}
