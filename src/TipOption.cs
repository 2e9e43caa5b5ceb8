/*
 * Describes a prompt: a message, an option and a callback with its parameter list. Run calls the
 * callback once and then drops both the callback and the list.
 */
using System.Collections.Generic;

/// <summary>
/// 提示对象
/// </summary>
public class TipOption
{
    /// <summary>
    /// 回调
    /// </summary>
    public delegate void TipCallback(List<object> Params);
    public string msg;
    public TipOptions option;
    public List<object> Params;
    public TipCallback Callback;
    /// <summary>
    /// Defaults to the Select option with a fresh empty parameter list.
    /// </summary>
    public TipOption(string _msg, TipCallback _callback)
    {
        msg = _msg;
        option = TipOptions.Select;
        Callback = _callback;
        Params = new List<object>();
    }
    public TipOption(string _msg, TipCallback _callback, TipOptions _option)
    {
        msg = _msg;
        option = _option;
        Callback = _callback;
        Params = new List<object>();
    }
    /// <summary>
    /// Keeps the caller's list itself, so AddParam appends to that list.
    /// </summary>
    public TipOption(string _msg, TipCallback _callback, TipOptions _option, List<object> _Params)
    {
        msg = _msg;
        option = _option;
        Callback = _callback;
        Params = _Params;
    }
    ~TipOption()
    {
        Callback = null;
        Params = null;
    }
    /// <summary>
    /// One-shot: after the first call Callback is null, so later calls do nothing.
    /// </summary>
    public void Run()
    {
        if (Callback != null)
        {
            Callback(Params);
            Params = null;
            Callback = null;
        }
    }
    /// <summary>
    /// Returns this for chaining, as in new TipOption(msg, cb).AddParam(a).AddParam(b).
    /// </summary>
    public TipOption AddParam(object obj)
    {
        Params.Add(obj);
        return this;
    }
}
