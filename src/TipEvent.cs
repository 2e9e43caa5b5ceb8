/*
 * Tip and dialog event carrying a message, option list, button captions and a flag, with a helper
 * that hides a window and emits a Close event for it.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class TipEvent : CEvent
{
	public static readonly string Warm = "TipEvent.Warm";
	public static readonly string Dialog = "TipEvent.Dialog";
	public static readonly string Close = "TipEvent.Close";
	public static readonly string EndJiaGuanJinJue = "TipEvent.EndJiaGuanJinJue";
	public static readonly string SysTip = "TipEvent.SysTip";
	public static readonly string EndJiangLiUI = "TipEvent.EndJiangLiUI";
	public static readonly string JiangLiBegin = "TipEvent.JiangLiBegin";
	public static readonly string JiangLiEnd = "TipEvent.JiangLiEnd";
	public static readonly string FinishChengJiuBegin="TipEvent.FinishChengJiuBegin";
	public static readonly string FinishChengJiuEnd = "TipEvent.FinishChengJiuEnd";
	public static readonly string Error = "TipEvent.Error";
	public GameObject CloseWin;
	public string msg;
	/// <summary>
	/// The message constructor replaces this list with _options, which is null when that argument
	/// is omitted.
	/// </summary>
	public List<TipOption> options = new List<TipOption>();
	/// <summary>
	/// Default captions, kept unless the caller reassigns them.
	/// </summary>
	public string yesTitle = "确定";
	public string noTitle = "取消";
	/// <summary>
	/// Defaults to true; no constructor changes it.
	/// </summary>
	public bool NoVisable = true;
    public TipEvent(string type)
        : base(type)
    {
        options = new List<TipOption>();
    }
    public TipEvent(string type, string _msg, List<TipOption> _options = null)
		:base(type)
	{
		msg = _msg;
        options = _options;
	}
    /// <summary>
    /// Deactivates the window at once; a null _win throws.
    /// </summary>
    public static TipEvent CloseTipEvt(GameObject _win)
    {
        TipEvent e = new TipEvent(Close);
        _win.SetActive(false);
        e.CloseWin = _win;
        return e;
    }
}
