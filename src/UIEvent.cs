/*
 * Defines event classes derived from CEvent, each holding string type names and the payload fields
 * that listeners read. Static factories such as TabChange, OnSliderChange and cSend build an event
 * and fill its fields in one call. ViewEvent describes a view to show. It keeps its parent and
 * mask flag in a Data dictionary and offers setters that return the same instance, so several
 * options can be chained before dispatch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;

/// <summary>
/// 帮助系列指引事件
/// </summary>
public class HelpEvent : CEvent
{
    /// <summary>
    /// Every type name starts with the "HelpEvent." prefix. The readonly names cannot be
    /// reassigned, while the String fields further down are ordinary mutable statics.
    /// </summary>
    public static readonly string TabChanged = "HelpEvent.TabChanged";
    public static readonly string Center = "HelpEvent.onCenter";
    public static readonly string PageShow = "HelpEvent.PageShow";
    public static readonly string NoGuid = "HelpEvent.NoGuid";
    public static readonly string GuidBegin = "HelpEvent.GuidBegin";
    public static readonly string GuidEnd = "HelpEvent.GuidEnd";

    public static String ScollPage = "HelpEvent.ScollPage";
    public static String MainScollPage = "HelpEvent.MainScollPage";
    public static String MainScollPageEnd = "HelpEvent.MainScollPageEnd";

    public static String Center0 = "HelpEvent.Center0";
    public static String Center1 = "HelpEvent.Center1";

    public GameObject go;
    public int TabIndex;
    public HelpEvent(string type) : base(type) { }

    public HelpEvent(string type,GameObject obj)
        : base(type) {
        go = obj;   
    }

    /// <summary>
    /// Builds a TabChanged event that carries the index. Events made through the plain constructors
    /// leave TabIndex at 0.
    /// </summary>
    public static HelpEvent TabChange(int index)
    {
        HelpEvent e = new HelpEvent(HelpEvent.TabChanged);
        e.TabIndex = index;
        return e;
    }

    private string p;
    private PageView page;
}


public class LoadEvent : CEvent
{
    public static readonly string Loaded = "LoadEvent.Loaded";
    public static String SliderChange = "LoadEvent.SliderChange";
    public static readonly string Begin = "LoadEvent.Begin";
    public static readonly string ChangeTitle = "LoadEvent.ChangeTitle";

    public String p;
    public Dictionary<string, GameObject> loadData;

    public float SliderTotal;
    public float SliderCurrent;
    public float SliderValue;
    public string SliderTitle;

    /// <summary>
    /// Copies all four slider values into a new SliderChange event exactly as given. Nothing checks
    /// that current lies within total.
    /// </summary>
    public static LoadEvent OnSliderChange(float _SliderTotal, float _SliderCurrent, float _SliderValue, string _SliderTitle)
    {
        LoadEvent e = new LoadEvent(LoadEvent.SliderChange);
        e.SliderTotal = _SliderTotal;
        e.SliderCurrent = _SliderCurrent;
        e.SliderValue = _SliderValue;
        e.SliderTitle = _SliderTitle;
        return e;
    }

    public string Loader { get; set; }

    public LoadEvent(string type) : base(type) { }
}


/// <summary>
/// 用于内部通讯的事件
/// </summary>
public class LogEvent : CEvent
{
    public static readonly string SendPack = "LogEvent.SendPack";
    public static readonly string RevicePack = "LogEvent.RevicePack";
    public static readonly string SysError = "LogEvent.SysError";
    public static readonly string SysLog = "LogEvent.SysLog";
    public static readonly string Resource = "LogEvent.Resource";

    public static readonly string Log = "LogEvent.Log";
    public static readonly string Warn = "LogEvent.Warn";
    public static readonly string Error = "LogEvent.Error";
    public static readonly string Write = "LogEvent.Write";

    public static readonly string ClearLog = "LogEvent.ClearLog";
    public static readonly string SaveXml = "LogEvent.SaveXml";
    public static readonly string Speed ="LogEvent.Speed";

    public string message;
    public DateTime time;

    /// <summary>
    /// Records the local time when the event is constructed, not when it is dispatched.
    /// </summary>
    public LogEvent(string type, string _msg)
        : base(type)
    {
        message = _msg;
        time = DateTime.Now;
    }

    /// <summary>
    /// Gives, e.g., "LogEvent.Warn : msg=disk full"; the stored time is not included.
    /// </summary>
    public override string ToString()
    {
        return this.type + " : msg=" + message;
    }

}
/// <summary>
/// 用于内部通讯的事件
/// </summary>
public class SocketEvent : CEvent
{
    /// <summary>
    /// 发送消息的事件
    /// </summary>
    public const string Send = "SendMsgEvent.Send";

    /// <summary>
    /// 服务器断开连接
    /// </summary>
    public const string DisConnected = "SendMsgEvent.DisConnected";

    /// <summary>
    /// 服务器已连接上
    /// </summary>
    public const string Connected = "SendMsgEvent.Connected";

    /// <summary>
    /// 开始连接事件
    /// </summary>
    public const string BeginConnect = "SendMsgEvent.BeginConnect";
    /// <summary>
    /// Unlike the const names above, these are static fields and can be reassigned at run time.
    /// </summary>
    public static string TimOut= "SendMsgEvent.TimOut";
    public static string DnsError= "SendMsgEvent.DnsError";
    public static string ConnectError= "SendMsgEvent.ConnectError";
    public static string LoginSend = "SendMsgEvent.LoginSend";

    public static string Pasue = "SendMsgEvent.Pasue";

    public int pid;
    public object msg;
    public string IP;
    public int Port;

    /// <summary>
    /// Starts as an empty string rather than null, so reading it without setting it is allowed.
    /// </summary>
    public string msgtype = string.Empty;
    public string ServerName;


    /// <summary>
    /// Sets only pid and msg. IP, Port and ServerName keep their defaults, and msgtype stays empty.
    /// </summary>
    public static SocketEvent cSend(string type, int pid, object msg)
    {
        SocketEvent SE= new SocketEvent(type);
        SE.pid = pid;
        SE.msg = msg;
        return SE;
    }

    public SocketEvent(string type) : base(type) { }
}
/// <summary>
/// 游戏时间状态变更事件
/// </summary>
public class TimeChangeEvt : CEvent
{
    public static readonly string Change = "TimeChangeEvt.Change";
    public static readonly string End = "TimeChangeEvt.End";
    public static readonly string Second = "TimeChangeEvt.Second";
    public static readonly string Minute = "TimeChangeEvt.Minute";

    public double ChangeTime;

    public TimeChangeEvt(string type, double _time) : base(type)
    {
        ChangeTime = _time;
    }
}
/// <summary>
/// 动态加载界面的参数对象
/// </summary>
public class ViewEvent : CEvent
{
    public static readonly string Show = "ViewEvent.Show";
    public static readonly string CloseByID = "ViewEvent.CloseByID";
    public static readonly string Loaded = "ViewEvent.Loaded";
    public static readonly string FightLoad = "ViewEvent.FightLoad";
    public static readonly string Closed = "ViewEvent.Closed";
    public static readonly string ShowWaitFight = "ViewEvent.ShowWaitFight";
    public static readonly string WaitLoad = "ViewEvent.WaitLoad";

    /// <summary>
    /// FixZ defaults to -10 and is changed through SetZ. Z starts at 0, and Copy resets it to 0.
    /// </summary>
    public int FixZ = -10;
    public float Z;
    public string ID;
    public string UI;
    /// <summary>
    /// "full" by default; MiniLoader switches it to "mini" and NoLoader to "none".
    /// </summary>
    public String Loader = "full";
    public GameObject GameObject;
    public Dictionary<string, object> Data;
    public Boolean mKeepLoad;//是否保持加载图
    public Vector3 localScal = Vector3.one;//图片比例
    private EventDispatcher _dispatcher;
    /// <summary>
    /// Each constructor seeds Data with parent "20Middle" and zhezhao false, and the Parent and
    /// ZheZhao getters depend on those keys.
    /// </summary>
    public ViewEvent(string type, string ui) : base(type)
    {
        this.UI = ui;
        Data = new Dictionary<string, object>(); ;
        Data.Add("parent", "20Middle");
        Data.Add("zhezhao", false);
    }
    public ViewEvent(string type,string ui, EventDispatcher dispatcher):base(type)
    {
        this.UI = ui;
        this._dispatcher = dispatcher;
        Data = new Dictionary<string, object>(); ;
        Data.Add("parent", "20Middle");
        Data.Add("zhezhao", false);
    }
    /// <summary>
    /// Adds the defaults to the caller's own dictionary, not a copy. Dictionary.Add throws if
    /// dataList already contains "parent" or "zhezhao".
    /// </summary>
    public ViewEvent(string type, string ui, Dictionary<string,object> dataList) : base(type)
    {
        this.UI = ui;
        Data = dataList;
        Data.Add("parent", "20Middle");
        Data.Add("zhezhao", false);
    }

    public bool ZheZhao
    {
        set
        {
            Data["zhezhao"] = value;
        }
        get
        {
            // Goes through ToString, so both a stored bool and a string such as "True" parse. Any
            // other text makes Boolean.Parse throw.
            return Boolean.Parse(Data["zhezhao"].ToString());
        }
    }

    public String Parent
    {
        set
        {
            Data["parent"] = value;
        }
        get
        {
            return Data["parent"].ToString();
        }
    }
    /// <summary>
    /// Does the same as the Parent setter but returns this, e.g. new ViewEvent(ViewEvent.Show,
    /// ui).SetParent(p).NoLoader().
    /// </summary>
    public ViewEvent SetParent(String parent)
    {
        Data["parent"] = parent;
        return this;
    }


    public ViewEvent MiniLoader()
    {
        Loader = "mini";
        return this;
    }
    public ViewEvent NoLoader()
    {
        Loader = "none";
        return this;
    }

    public ViewEvent KeepLoad()
    {
        mKeepLoad = true;
        return this;
    }

    public ViewEvent SetZ(int z)
    {
        this.FixZ = z;
        return this;
    }

    /// <summary>
    /// Keeps key/value pairs in a nested dictionary under Data["params"] and creates it on first
    /// use. Calling Params("id", 1) and then Params("id", 2) leaves id = 2.
    /// </summary>
    public ViewEvent Params(string key, object value)
    {
        Dictionary<String, object> p;
        if (Data.ContainsKey("params"))
        {
            p = Data["params"] as Dictionary<String,object>;
        }
        else
        {
            p = new Dictionary<string, object>();
            Data["params"] = p;
        }

        if (p.ContainsKey(key))
        {
            p[key] = value;
        }
        else
        {
            p.Add(key, value);
        }
        return this;
    }
    /// <summary>
    /// Dispatches only if the event was built with a dispatcher, or copied from one that was;
    /// otherwise the call does nothing.
    /// </summary>
    public void dEvent()
    {
        if (_dispatcher!=null)
        {
            _dispatcher.dispatchEvent(this);
        }
    }
    public bool _onlyone;
    /// <summary>
    /// Sets _onlyone and returns this for chaining; Copy carries the flag over.
    /// </summary>
    internal ViewEvent OnlyOne()
    {
        this._onlyone = true;
        return this;
    }
    /// <summary>
    /// Re-types an existing event. Data is shared by reference, so a later change through either
    /// event shows in both, and the dictionary seeded by the constructor is dropped. mKeepLoad and
    /// localScal are not copied, so they fall back to false and Vector3.one.
    /// </summary>
    internal static ViewEvent Copy(string _type, ViewEvent viewEvent)
    {
        ViewEvent v = new ViewEvent(_type, viewEvent.UI, viewEvent._dispatcher);
        v.Data = viewEvent.Data;
        v._onlyone = viewEvent._onlyone;
        v.Z = 0;
        v.FixZ = viewEvent.FixZ;
        v.ID = viewEvent.ID;
        v.Loader = viewEvent.Loader;
        v.GameObject = viewEvent.GameObject;
        return v;
    }

    /// <summary>
    /// Chainable setter for localScal, which otherwise stays Vector3.one.
    /// </summary>
    internal ViewEvent Scal(Vector3 vector3)
    {
        this.localScal = vector3;
        return this;
    }
}
