/*
 * A MonoBehaviour base for screens that sends requests, dialogs, logs and sound through event
 * dispatchers instead of calling other systems directly. Listeners added with addEventListener go
 * on the global AllDispatcher and are tracked in eventDict, while those added with
 * addViewEventListener go on the private ViewDispatcher and are tracked in vEventDict, so
 * OnDestroy can detach both sets. Server replies are keyed by strings built from the reply enum
 * and routed through one private forwarder per family. The view also owns its helpers and object
 * pool, tears them down in OnDestroy, and keeps one click timestamp for throttling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using UnityEngine;

using NbLab.U3D.Event;
using protoc;
using pEntitys.Config;
using LitJson;

public abstract class BaseView : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// Incremented on each WaitAndRun call that takes a callback, giving each timed option a
    /// distinct title.
    /// </summary>
    private int TimeCount;

    /// <summary>
    /// Helpers reach this pool through their ObjPool property; OnDestroy disposes it through
    /// onDestory.
    /// </summary>
    public PoolHelper ObjPool = new PoolHelper();

    /// <summary>
    /// 界面的记录
    /// </summary>
    public UIRecord Record;

	

    /// <summary>
    /// Reads activeSelf, the object's own flag, so it can be true while an inactive parent still
    /// keeps the object hidden.
    /// </summary>
    public bool Visable
    {
        get { return gameObject.activeSelf; }
        set
        {
            gameObject.SetActive(value);
        }
    }

    protected void SelectWuPin(
        BeiBaoUI.ClickCommit SelectCallBack, 
        ArmObject curArmObj,BianDuiObj bianDuiObj)
    {
        // Builds an unsent show request for the bag screen and attaches the squad, the commit
        // callback and the current arm as named parameters.
        ViewEvent evt = UIShow(UI.BeiBaoUI).MiniLoader()
                         .Params("BianDui",  bianDuiObj)
                         .Params("ClickCommit", SelectCallBack)
                         .Params("CurrentArm", curArmObj);
        // The request is placed on the top UI layer and marked OnlyOne before being dispatched.
        evt.SetParent(UILayer.top);
        evt.OnlyOne().dEvent();
    }

    protected void SelectWuJiang(
        WuJiangUI.ClickCommit SelectCallBack
        , int MaxCount
        , WuJiangUIMode mode
        , WuJiangUI.ShowCount onShowCount
        ,List<object> Selected
        ,List<ulong> hides
        ,BianDuiObj bianduiobj = null
        ,BuildingObj buildobj = null
        ,params WuJiangTab[] tabs)
    {
        ViewEvent evt = UIShow(UI.WujiangUI).MiniLoader()
                         .Params("mode", mode)
                         .Params("ClickCommit", SelectCallBack)
                         .Params("ShowCount", onShowCount)
                         .Params("hide", hides)
                         .Params("biandui", bianduiobj)
                         .Params("build", buildobj)
                         .Params("maxCount", MaxCount);
        evt.SetParent(UILayer.top);
        // No "Selected" parameter is added at all when Selected is null.
        if (Selected != null) evt.Params("Selected", Selected);
        evt.OnlyOne().dEvent();
    }

    protected void SelectWuJiang(
        WuJiangUI.ClickCommit SelectCallBack
        , int MaxCount
        , WuJiangUIMode mode
        , WuJiangUI.ShowCount onShowCount = null
        , List<object> Selected = null
        , params WuJiangTab[] tabs)
    {
        // Fills the extra arguments with an empty hide list and new, empty squad and building
        // objects instead of null, and passes no tabs.
        SelectWuJiang(SelectCallBack, MaxCount, mode, onShowCount, Selected, new List<ulong>(), new BianDuiObj(), new BuildingObj(), null);
    }


    public IEnumerator WaitAndRun(Single Second, TipOption option)
    {
        // Coroutine body: waits the given seconds of scaled game time, then runs the option.
        yield return new WaitForSeconds(Second);
        option.Run();
    }

    /// <summary>
    /// 等待时间后运行
    /// </summary>
    /// <param name="Second"></param>
    /// <param name="CallBack"></param>
    /// <returns></returns>
    public IEnumerator WaitAndRun(Single Second, TipOption.TipCallback CallBack, List<object> Params)
    {
        // This overload has no yield, so its body runs as soon as it is called, not when the
        // coroutine starts; successive calls produce the titles "1", "2", and so on.
        TimeCount++;
        TipOption option;
        // A null Params selects the constructor without an argument list.
        if (Params != null)
        {
            option = new TipOption(TimeCount.ToString(), CallBack, TipOptions.TimeOut, Params);
        }
        else
        {
            option = new TipOption(TimeCount.ToString(), CallBack, TipOptions.TimeOut);
        }
        return WaitAndRun(Second, option);
    }
    /// <summary>
    /// helpers
    /// </summary>
    List<BaseHelper> helpers = new List<BaseHelper>();
    /// <summary>
    /// 注入组件
    /// </summary>
    /// <returns>The helper.</returns>
    /// <param name="obj">Object.</param>
    public T CreateHelper<T>(GameObject obj) where T : BaseHelper, new()
    {
        // AddComponent runs the helper's Awake immediately, so View is not yet set there; it is
        // set before Start, which Unity calls later.
        T comp = obj.AddComponent<T>();
        helpers.Add(comp);
        comp.View = this;
        return comp;
    }

    /// <summary>
    /// 把Helper销毁
    /// </summary>
    public void DestoryHelpers()
    {
        foreach (BaseHelper item in helpers)
        {
            item.OnDestroy();
        }
        // After this the list is null, so a later CreateHelper or a second call would throw a
        // NullReferenceException; OnDestroy runs it as its last step.
        helpers = null;

    }

    #region 基础组件

    /// <summary>
    /// 侦听器列表
    /// </summary>
    private Dictionary<string, List<EventDispatcher.EventCallback>> eventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();

    /// <summary>
    /// 事件分发器
    /// </summary>
    public EventDispatcher AllDispatcher = EventDispatcher.me;

    /// <summary>
    /// 内部事件分发器
    /// </summary>
    public EventDispatcher ViewDispatcher = new EventDispatcher();
    /// <summary>
    /// 收到py消息回调字典
    /// </summary>
    Dictionary<string, BaseCommand.RevicePyEventCallback> RevicePyDict = new Dictionary<string, BaseCommand.RevicePyEventCallback>();

    /// <summary>
    /// Set by onRegister and cleared by onUnRegister; Start registers only while it is false.
    /// </summary>
    public bool RegisterState;
    /// <summary>
    /// 收到消息回调字典
    /// </summary>
    Dictionary<string, BaseCommand.ReviceEventCallback> ReviceDict = new Dictionary<string, BaseCommand.ReviceEventCallback>();

    /// <summary>
    /// 视图注册的所有回调事件,用于退出时移除
    /// </summary>
    Dictionary<string, List<EventDispatcher.EventCallback>> vEventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();
    #endregion

    /// <summary>
    /// Starting at DateTime.MinValue makes the first throttle check pass, since the elapsed time is
    /// enormous.
    /// </summary>
    private DateTime lasttime = DateTime.MinValue;

    public virtual void OnDrawGizmosSelected()
    {

    }

    public virtual void OnDrawGizmos()
    {

    }



    /// <summary>
    /// 数据集
    /// </summary>
    /// <param name="objects">Objects.</param>
    public virtual void InitData(Dictionary<string, object> objects)
    {

    }

    public virtual void UI_OnClick(NGUIEvent evt)
    {

    }

    public virtual void UI_OnDrag(NGUIEvent evt)
    {

    }

    public virtual void UI_OnPress(NGUIEvent evt)
    {
        
    }

    public virtual void UI_OnDrop(NGUIEvent evt)
    {

    }

    public virtual void UI_onDragEnd(NGUIEvent evt)
    {

    }

    public virtual void UI_onActivate(NGUIEvent evt)
    {

    }

    public virtual void UI_onSelect(NGUIEvent evt)
    {

    }

    public virtual void UI_onSubmit(NGUIEvent evt)
    {

    }

    public virtual void Start()
    {
		// Unity calls Start once before the first Update; registration is skipped if onRegister
		// already ran.
		if (!RegisterState)
        {
			onRegister();
        }

    }

    public virtual void OnDestroy()
    {
        // Global listeners and reply forwarders go first, then view-local listeners, then the
        // pool, and finally every helper created through CreateHelper.
        onUnRegister();
		RemoveViewEvents();
        ObjPool.onDestory();
        DestoryHelpers();

    }

    public virtual void onRegister()
    {
		RegisterState = true;
    }



    public virtual void Update()
    {

    }

    public virtual void Awake()
    {

    }


    /// <summary>
    /// Has the EventCallback shape, so it can be registered as a listener that closes this view on
    /// any event it receives.
    /// </summary>
    public void onClose(CEvent evt) 
    {
        Close();
    }

    /// <summary>
    /// 关闭视图
    /// </summary>
    public void Close()
    {

        // Closing is requested by screen name and layer id from Record, which must be set or this
        // throws a NullReferenceException.
        ViewEvent evt = new ViewEvent(ViewEvent.CloseByID, Record.ui);
        evt.ID = Record.LayerID;
        dEvent(evt);
    }

    public void Yes(string msg,string YesTitle, TipOption.TipCallback callback = null, params object[] Params)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        // Params is null only when a caller passes null explicitly; with no extra arguments it is
        // an empty array and becomes an empty list.
        if (Params == null)
        {
            evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, null));
        }
        else
        {
            List<object> pList = new List<object>();
            foreach (object o in Params)
            {
                pList.Add(o);
            }
            evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, pList));
        }

        dEvent(evt);
    }

    public void YesOrNo(
        string msg, 
        string YesTitle, 
        TipOption.TipCallback callback, 
        List<object> Params, 
        TipOption.TipCallback callback1, 
        List<object> Params1,string _yesTitle,string _noTitle)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        // Options are added as Yes, then No; the No option's own title is empty, and the button
        // labels come from yesTitle and noTitle.
        evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params));
        evt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No, Params1));
        evt.yesTitle = _yesTitle;
        evt.noTitle = _noTitle;
        dEvent(evt);
    }

    public void YesOrNo2(
       string msg,
       string YesTitle,
       TipOption.TipCallback callback,
       List<object> Params,
       TipOption.TipCallback callback1,
       List<object> Params1, string _yesTitle, string _noTitle)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params));
        evt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No, Params1));
        evt.yesTitle = _yesTitle;
        evt.noTitle = _noTitle;
        // Same dialog as YesOrNo with custom labels, except that NoVisable is cleared on the
        // event.
        evt.NoVisable = false;
        dEvent(evt);
    }

    public void YesOrNo2(
       string msg,
       string YesTitle,
       TipOption.TipCallback callback = null,
       List<object> Params = null,
       TipOption.TipCallback callback1 = null,
       List<object> Params1 = null)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params));
        evt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No, Params1));
        // Same dialog as the default-argument YesOrNo, with NoVisable turned off.
        evt.NoVisable = false;
        dEvent(evt);
    }

    public void YesOrNo(
        string msg,
        string YesTitle,
        TipOption.TipCallback callback = null,
        List<object> Params = null,
        TipOption.TipCallback callback1 = null,
        List<object> Params1 = null)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params));
        evt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No, Params1));
        dEvent(evt);
    }

    public void Select(string msg, List<TipOption> options)
    {
        TipEvent evt = new TipEvent(TipEvent.Dialog);
        evt.msg = msg;
        // Options keep the caller's order and are sent on the global dispatcher.
        foreach (TipOption option in options)
        {
            evt.options.Add(option);

        }
        dEvent(evt);
    }



    /// <summary>
    /// 收到消息
    /// </summary>
    /// <param name="evt">Evt.</param>
    void onRevice(CEvent evt)
    {
        // evt.type is the key built in reciveListener, so the lookup finds the callback stored for
        // this reply; the event is converted to a ReviceEvent before the call.
        BaseCommand.ReviceEventCallback callback = ReviceDict[evt.type];
        callback(evt.toEvent<ReviceEvent>());
    }

    /// <summary>
    /// 收到py消息
    /// </summary>
    /// <param name="evt">Evt.</param>
    void onPyRevice(CEvent evt)
    {
        // Same lookup as onRevice, keyed by the "recPy." string, with the event converted to a
        // PyEvent.
        BaseCommand.RevicePyEventCallback callback = RevicePyDict[evt.type];
        callback(evt.toEvent<PyEvent>());
    }

    public void removePyRecive(PythonMsgType type, BaseCommand.RevicePyEventCallback lCallback)
    {

        // Builds the same "recPy." key as recivePyListener; the dispatcher holds onPyRevice, not
        // the caller's callback, so onPyRevice is what gets detached.
        string svrcmd = "recPy." + type.GetHashCode();

        RevicePyDict.Remove(svrcmd);
        removeEvent(svrcmd, onPyRevice);

    }

    public void recivePyListener(PythonMsgType type, BaseCommand.RevicePyEventCallback lCallback)
    {
        string svrcmd = "recPy." + type.GetHashCode();
        
        // One callback per message type: Dictionary.Add throws ArgumentException on a repeat,
        // before the listener is attached.
        RevicePyDict.Add(svrcmd, lCallback);
        addEventListener(svrcmd, onPyRevice);
       
    }



    public void removeRecive(ProtocType type, BaseCommand.ReviceEventCallback lCallback)
    {
        // Uses the same key scheme as reciveListener, so a matching pair removes exactly what was
        // added.
        string svrcmd = "rec." + type.GetHashCode();
        ReviceDict.Remove(svrcmd);
        removeEvent(svrcmd, onRevice);
    }

    /// <summary>
    /// 侦听服务器回复
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="lCallback">L callback.</param>
    public void reciveListener(ProtocType type,BaseCommand.ReviceEventCallback lCallback)
    {
        string svrcmd = "rec." + type.GetHashCode();

        ReviceDict.Add(svrcmd, lCallback);
        // The forwarder listens on AllDispatcher, the global dispatcher, so replies raised
        // anywhere reach this view.
        addEventListener(svrcmd, onRevice);
    }

    public void LoginSend(ProtocType pid, object obj)
    {
		// Feature gate: ids listed in FunctionConfig are sent only when AppContext reports that
		// feature as available, and otherwise the call returns silently; ids not listed always go
		// through.
		if (FunctionConfig.me.Packs.ContainsKey(pid))
		{
            FunctionSet ft = FunctionConfig.me.Packs[pid];

            if (!AppContext.me.CheckFunc(ft.type))
            {
                return;
            }
		}
        // Uses the LoginSend event type, while Send uses the ordinary send type; msgtype carries
        // the enum name of pid.
        SocketEvent evt = new SocketEvent(SocketEvent.LoginSend);
        evt.pid = pid.GetHashCode();
        evt.msg = obj;
        evt.msgtype = pid.ToString();
        EventDispatcher.me.dispatchEvent(evt);
    }

    public void Send(ProtocType pid, object obj)
    {
		// The same feature gate as LoginSend is applied before sending.
		if (FunctionConfig.me.Packs.ContainsKey(pid))
		{
            FunctionSet ft = FunctionConfig.me.Packs[pid];
            if (!AppContext.me.CheckFunc(ft.type))
            {
                return;
            }
		}
        
        SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
        evt.pid = pid.GetHashCode();
        evt.msg = obj;
        evt.msgtype = pid.ToString();
        EventDispatcher.me.dispatchEvent(evt);
    }

    public void PySend(PythonMsgType pid, object obj)
    {
        // No feature gate here; the payload is protobuf-serialised into bytes inside a
        // PythonMessage that carries the Python id, and the packet goes out under the single
        // PythonMessage protocol id.
        SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
        protoc.gameproto.PythonMessage pMSG = new protoc.gameproto.PythonMessage();
        pMSG.id = (Int32)pid.GetHashCode();
        MemoryStream m = new MemoryStream();
        ProtoBuf.Serializer.Serialize(m, obj);
        pMSG.msg = m.ToArray();
        evt.pid = (Int32)ProtocType.PythonMessage.GetHashCode();
        evt.msg = pMSG;
        // msgtype names the inner Python message, not the outer protocol id.
        evt.msgtype = pid.ToString();
        EventDispatcher.me.dispatchEvent(evt);
    }


    public ViewEvent UIShow(string ui)
    {
        // Returns the show request unsent, so callers can chain MiniLoader, Params and similar
        // calls and dispatch it themselves.
        ViewEvent evt = new ViewEvent(ViewEvent.Show, ui, EventDispatcher.me);
        return evt;
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="ui">Ui.</param>
    public void ShowUI(string ui)
    {
        // Dispatches immediately on the global dispatcher, with no parameters attached.
        ViewEvent evt = new ViewEvent(ViewEvent.Show, ui);
        dEvent(evt);
    }

    public ViewEvent UIShowWaitFight(string ui)
    {
		// Same as UIShow but with the ShowWaitFight event type.
		ViewEvent evt = new ViewEvent(ViewEvent.ShowWaitFight, ui, EventDispatcher.me);
		return evt;
    }



    /// <summary>
    /// 退出的时候除去上面的侦听器
    /// </summary>
    public void onUnRegister()
    {
        if (eventDict != null)
        {
            // eventList returns the existing list for each key, so eventDict is not altered while
            // it is being enumerated.
            foreach (KeyValuePair<string, List<EventDispatcher.EventCallback>> pair in eventDict)
            {
                List<EventDispatcher.EventCallback> vlist = eventList(pair.Key);

                // Counts down because removeEvent deletes from this same list, and removing index
                // i leaves the unvisited lower indices in place.
                for (int i = vlist.Count - 1; i >= 0; i--)
                {
                    if (vlist[i] != null)
                    {
                        removeEvent(pair.Key, vlist[i]);
                    }
                }
            }
        }

        // Replaced only after the loop has finished with it.
        eventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();

        // These loops detach the shared forwarders; removeEvent never touches RevicePyDict or
        // ReviceDict, so their key enumerations stay valid.
        foreach (string key in RevicePyDict.Keys)
        {
            removeEvent(key, onPyRevice);
        }

        foreach (string key in ReviceDict.Keys)
        {
            removeEvent(key, onRevice);
        }

        RevicePyDict = new Dictionary<string, BaseCommand.RevicePyEventCallback>();
        ReviceDict = new Dictionary<string, BaseCommand.ReviceEventCallback>();
        // Cleared so the view reads as unregistered again.
        RegisterState = false;
    }

    /// <summary>
    /// 移除视图事件
    /// </summary>
	public void RemoveViewEvents()
	{
        foreach (KeyValuePair<string, List<EventDispatcher.EventCallback>> pair in vEventDict)
        {
            // vEventList returns the existing list, and the countdown tolerates removeViewEvent
            // deleting from that same list.
            List<EventDispatcher.EventCallback> vlist = vEventList(pair.Key);

            for (int i = vlist.Count - 1; i >= 0; i--)
            {
                if (vlist[i] != null)
                {
                    removeViewEvent(pair.Key, vlist[i]);
                }
            }
        }
        vEventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();
	}

    /// <summary>
    /// Returns the tracking list for a type, creating an empty one on first use, so callers never
    /// meet a missing key.
    /// </summary>
    private List<EventDispatcher.EventCallback> eventList(string _type)
    {
        if (!eventDict.ContainsKey(_type))
        {
            eventDict.Add(_type, new List<EventDispatcher.EventCallback>());
        }
        return eventDict[_type];
    }

	private List<EventDispatcher.EventCallback> vEventList(string _type)
	{
		if (!vEventDict.ContainsKey(_type))
		{
			vEventDict.Add(_type, new List<EventDispatcher.EventCallback>());
		}
		return vEventDict[_type];
	}


	/// <summary>
	/// 移除视图事件侦听
	/// </summary>
	/// <param name="type">事件类型.</param>
	/// <param name="lCallback">回调函数.</param>
	public void removeViewEvent(string type, EventDispatcher.EventCallback lCallback)
	{
		// Keeps vEventDict and ViewDispatcher in step; List.Remove of a callback that is not
		// present just returns false.
		vEventList(type).Remove(lCallback);
		ViewDispatcher.removeEventListener(type, lCallback);
	}

	public void addViewEventListener(string type, EventDispatcher.EventCallback lCallback)
	{
		// Recorded so RemoveViewEvents can detach it; adding the same callback twice records it
		// twice.
		vEventList(type).Add(lCallback);
		ViewDispatcher.addEventListener(type, lCallback);
	}

    /// <summary>
    /// 移除事件侦听
    /// </summary>
    /// <param name="type">事件类型.</param>
    /// <param name="lCallback">回调函数.</param>
    public void removeEvent(string type, EventDispatcher.EventCallback lCallback)
    {
        // Counterpart of addEventListener for the global dispatcher and the eventDict record.
        eventList(type).Remove(lCallback);
        AllDispatcher.removeEventListener(type, lCallback);
    }

    /// <summary>
    /// 侦听事件
    /// </summary>
    /// <param name="type">事件类型.</param>
    /// <param name="lCallback">回调方法.</param>
    public void addEventListener(string type, EventDispatcher.EventCallback lCallback)
    {
        // A null callback is rejected before anything is recorded, so nothing null enters the
        // tracking list by this path.
        if (lCallback == null)
        {
            throw new Exception("不能侦听空方法");
        }
        eventList(type).Add(lCallback);
        AllDispatcher.addEventListener(type, lCallback);
    }

	public void vEvent(CEvent evt)
	{
		// Raises an event only on this view's private dispatcher, where listeners added with
		// addViewEventListener hear it.
		ViewDispatcher.dispatchEvent(evt);
	}

    public void dEvent(CEvent evt)
    {
        // Raises the event on the global dispatcher, where every listener hears it, including
        // those of other views.
        AllDispatcher.dispatchEvent(evt);
    }

    /// <summary>
    /// 实现cd查看 是否可点击
    /// </summary>
    /// <returns><c>true</c>, if 是否可点击 was sfed, <c>false</c> otherwise.</returns>
    /// <param name="cha">Cha.</param>
    public Boolean sf是否可点击(Int32 cha)
    {
        // Elapsed seconds since the last accepted click are compared with cha; with cha 2 and a
        // click 1.5 s after the last one, 1.5 < 2, so it warns and returns false without moving
        // lasttime, while at 2.0 s it passes and restarts the clock; cha 0 always passes.
        Double _time = (DateTime.Now - lasttime).TotalSeconds;
        if (_time >= cha)
        {
            lasttime = DateTime.Now;
            return true;
        }
        else
        {
            Warn("点得太快了亲！");
            return false;
        }
    }


    /// <summary>
    /// 防止cd间隔太短 提示信息
    /// </summary>
    /// <returns><c>true</c>, if click was checkCanClick, <c>false</c> otherwise.</returns>
    /// <param name="cha">Cha.</param>
    public Boolean checkCanClick(Int32 cha)
    {
        // Same check without the warning; it shares lasttime with sf是否可点击, so a click accepted by
        // either method restarts the wait for both.
        Double _time = (DateTime.Now - lasttime).TotalSeconds;
        if (_time >= cha)
        {
            lasttime = DateTime.Now;
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 服务端返回错误码
    /// </summary>
    /// <param name="code">错误码.</param>
    public Boolean ErrorCode(Int32 code)
    {
        // 0 is success; otherwise the message comes from ErrorSE when the code is listed, or from
        // the "未知错误:" text plus the number, so an unlisted code 7 gives "未知错误:7", and either way
        // the result is false.
        if (code == 0) return true;

        if (ErrorSE.me.Err.ContainsKey(code))
        {
            this.Error(ErrorSE.me.Err[code]);
        }
        else
        {
            this.Error("未知错误:" + code);
        }

        return false;
    }


    /// <summary>
    /// 发送一次日志
    /// </summary>
    public void LogSend(String type, String msg)
    {
        // Sends a log event of any caller-given type on the global dispatcher.
        LogEvent evt = new LogEvent(type, msg);
        dEvent(evt);
    }
    /// <summary>
    /// 格式化输出json串
    /// </summary>
    /// <param name="obj">Object.</param>
    public virtual void LogF(object obj)
    {
        // LitJson serialises obj, the text is reformatted for reading, and the result goes out as
        // a write log event.
        LogEvent _event = new LogEvent(LogEvent.Write, JsonHelper.FormatJson(JsonMapper.ToJson(obj)));
        EventDispatcher.me.dispatchEvent(_event);
    }

    public virtual void Log(string msg)
    {
        LogEvent _event = new LogEvent(LogEvent.Log, msg);
        EventDispatcher.me.dispatchEvent(_event);
    }

    public void Warn(string msg)
    {
        LogEvent _event = new LogEvent(LogEvent.Warn, msg);
        EventDispatcher.me.dispatchEvent(_event);
        // Besides logging, a warning tip event is raised carrying the same message.
        dEvent(new TipEvent(TipEvent.Warm, msg, null));
    }

    /// <summary>
    /// 错误捕获.
    /// </summary>
    /// <param name="ex">异常.</param>
    public virtual void Error(System.Exception ex)
    {
        // Rethrows the exception, so this override ends the calling code instead of logging.
        throw ex;
    }

    public void Error(string msg)
    {
        // The message goes to three places: the Unity console, an error tip event and an error log
        // event.
        UnityEngine.Debug.LogError(msg);
        TipEvent _evt = new TipEvent(TipEvent.Error);
        _evt.msg = msg;
        EventDispatcher.me.dispatchEvent(_evt);
        LogEvent _event = new LogEvent(LogEvent.Error, msg);
        EventDispatcher.me.dispatchEvent(_event);
    }

	public void JingGao(string msg)
	{

	}

	public void JingGaoWin(string msg)
	{

	}

    #region 声音播放部分

    /// <summary>
    /// 播放 声音
    /// </summary>
    /// <param name="name"></param>
    public void PlaySoundEff(string name)
    {
        AudioEvent evt = new AudioEvent(AudioEvent.PlayFXMusic);
        evt.MusicClipStr = name;
        // Sent on the global dispatcher through dEvent, with name as the clip string.
        dEvent(evt);
    }

    public void PlayMoveSoundEff(string name,bool flag)
    {
        AudioEvent evt = new AudioEvent(AudioEvent.PlayMoveMusic);
        evt.MusicClipStr = name;
        // isLoop is set from flag, so the caller decides whether the move sound repeats.
        evt.isLoop = flag;
        dEvent(evt);
    }

    /// <summary>
    /// 播放 背景音乐
    /// </summary>
    /// <param name="name"></param>
    public void PlayBGM(string name)
    {
        AudioEvent evt = new AudioEvent(AudioEvent.PlayBGMusic);
        evt.MusicClipStr = name;
        // Background music is requested on the global dispatcher under the PlayBGMusic type.
        dEvent(evt);
    }

    string RegularExpressions = string.Empty;
    public bool IsNumber(string regstr)
    {
        // Accepts digit-only strings with at least one non-zero digit: "12" and "007" match, while
        // "0", "000", "", "-3" and "1.5" do not; a null input makes Regex.Match throw
        // ArgumentNullException.
        RegularExpressions = "^[0-9]*[1-9][0-9]*$";
        Match match = Regex.Match(regstr, RegularExpressions);
        if (match.Success)
            return true;
        return false;

    }

    #endregion
}
