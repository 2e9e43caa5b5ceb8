/*
 * Base class that keeps a record of every event callback it subscribes, so each one can be
 * detached again. Global listeners go through AllDispatcher (EventDispatcher.me) and view
 * listeners through a per-instance ViewDispatcher. onRegister subscribes to TimeChangeEvt.Change,
 * and each Change event counts the pending timeouts down by its ChangeTime and runs the ones that
 * reach zero. Incoming messages are routed per type through "rec."/"recPy." event keys to one
 * callback per type. Outgoing sends, dialogs, logging and audio are all dispatched as events.
 * OnDestroy detaches listeners, the pool and the helpers.
 */
using System;
using System.Collections.Generic;
using LitJson;
using ProtoBuf;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using System.IO;
using UnityEngine;
using EventCallback = NbLab.U3D.Event.EventDispatcher.EventCallback;
/// <summary>
/// BaseCommand
/// 作用：描述：视图组件的基类，提供一些基本功能
/// </summary>

public abstract class BaseCommand
{
    #region 回调函数的委托
    public delegate void ReviceEventCallback(ReviceEvent e);
    public delegate void RevicePyEventCallback(PyEvent e);
    #endregion
	
	#region TimeOut
	/// <summary>
	/// Timeout ids come from this counter, start at 1 and are never reused, so a cleared id cannot
	/// match a later timeout.
	/// </summary>
	private int TimeCount = 0;
	private Dictionary<int, double> times = new Dictionary<int, double>();
	/// <summary>
	/// times and options are keyed by the same id. timeids keeps the ids in the order they were
	/// set.
	/// </summary>
	private Dictionary<int, TipOption> options = new Dictionary<int, TipOption>();
	private List<int> timeids = new List<int>();
	
	
	/// <summary>
	/// 清除所有的Timeout
	/// </summary>
	protected void ClearAllTimeOut(){
		// Removes every pending timeout without running its callback.
		lock (timeids)
		{
			while (timeids.Count>0)
			{
				int id =timeids[0];
				timeids.RemoveAt(0);
				times.Remove(id);
				options.Remove(id);					
			}   
		}
	}
	
	/// <summary>
	/// Clears the time out.清除某个时间
	/// </summary>
	/// <param name='TimeID'>
	/// Time I.
	/// </param>
	protected void ClearTimeOut(int TimeID){
		// An id that is not pending, or has already fired, is ignored.
		if(timeids.Contains(TimeID))
		{
			lock (timeids)
			{
				timeids.Remove(TimeID);
				times.Remove(TimeID);
				options.Remove(TimeID);
			}
		}
	}
	
	/// <summary>
	/// Sets the time out.设置时间
	/// </summary>
	/// <returns>
	/// The time out.
	/// </returns>
	/// <param name='time'>
	/// Time.
	/// </param>
	/// <param name='CallBack'>
	/// Call back.
	/// </param>
	/// <param name='Params'>
	/// Params.
	/// </param>
	protected int SetTimeOut(double time,TipOption.TipCallback CallBack,params object[] Params)
	{
		// The delay is counted down in ChangeTime units. For example, SetTimeOut(2, cb) with
		// Change events of 0.5 each runs cb on the fourth event and returns the new id.
		TimeCount+=1;
		TipOption opt;
		// Params is an empty array rather than null unless the caller passes null explicitly, so
		// the first branch is the usual one.
		if(Params != null)
		{
			opt=new TipOption(TimeCount.ToString(),CallBack,TipOptions.TimeOut,new List<object>(Params));
		}else
		{
			opt=new TipOption(TimeCount.ToString(),CallBack,TipOptions.TimeOut);
		}
		lock (timeids)
		{
			timeids.Add(TimeCount);
			options.Add(TimeCount,opt);
			times.Add(TimeCount,time); 
		}
		return TimeCount;
	}
	#endregion
	#region 对象池
    public PoolHelper ObjPool = new PoolHelper();
    #endregion
	#region 模块化
	private List<BaseHelper> helpers= new List<BaseHelper>();
	/// <summary>
	/// Creates the helper.添加模块
	/// </summary>
	/// <typeparam name='T'>
	/// The 1st type parameter.
	/// </typeparam>
	/// <param name='obj'>
	/// Object.
	/// </param>
	public T CreateHelper<T>(GameObject obj)  where T : BaseHelper, new()  
	{
		// The helper is attached as a component of obj and also kept in the list, so
		// DestoryHelpers can call OnDestroy on it later.
		T Helper=obj.AddComponent<T>();
		helpers.Add(Helper);
		return Helper;
	}
	
	/// <summary>
	/// Destories the helpers.
	/// </summary>
	public void DestoryHelpers()
	{
		// The list is set to null afterwards, so this runs last in OnDestroy.
		foreach(BaseHelper helper in helpers)
		{
			helper.OnDestroy();
		}
		helpers=null;
	}
	
	/// <summary>
	/// Inits the data.这里存放对视图的初始化
	/// </summary>
    /// <param name='objects'>
    /// Objects.传入的参数
    /// </param>
    public virtual void InitData(Dictionary<string,object> objects)
    {

    }
    #endregion
   #region 事件
	/// <summary>
	/// Ons the time change.时间变化
	/// </summary>
	/// <param name='evt'>
	/// Evt.
	/// </param>
	private void onTimeChange(CEvent evt){
		// Ids without a time entry are skipped.
		TimeChangeEvt Tevent=evt.toEvent<TimeChangeEvt>();
		if(timeids.Count>0)
		{
			// Expired ids are collected first and run afterwards, so removing entries does not
			// disturb the pass over timeids. A timeout added by a callback starts counting from
			// the next event.
			List<int> delIds=new List<int>();
			for(int i=0;i<timeids.Count;i++)
			{
				int id=timeids[i];
				if(times.ContainsKey(id))
				{
					times[id]=times[id]-Tevent.ChangeTime;
					if(times[id]<=0)
					{
						delIds.Add(id);
					}
				}
			}
			while(delIds.Count>0)
			{
			    Debug.Log("完成一次timeout");
				options[delIds[0]].Run();
				lock (timeids)
				{
					options.Remove(delIds[0]);
					times.Remove(delIds[0]);
					timeids.Remove(delIds[0]);
				}
				delIds.RemoveAt(0);
			}		
		}
	}

    /// <summary>
    /// Listeners are detached before the pool and helpers are torn down.
    /// </summary>
    public virtual void OnDestroy()
    {
		onUnRegister();
		RemoveViewEvents();
        ObjPool.onDestory();
		DestoryHelpers();	
    }

    /// <summary>
    /// onRegister
    /// </summary>
    /// <description>
    /// 注册函数,由具体的类实现
    /// </description>
    public virtual void onRegister()
    {
		// Subclasses that override this call the base to keep timeouts working. RegisterState goes
		// back to false in onUnRegister.
		RegisterState=true;
		addEventListener(TimeChangeEvt.Change,onTimeChange);
    }
    public virtual void Update()
    {

    }

    /// <summary>
    /// onUpdate
    /// </summary>
    /// <description>
    /// 更新函数,由具体的类实现
    /// </description>
    public virtual void onUpdate()
    {

    }
	#endregion

    #region tip操作
    /// <summary>
    /// The single option carries YesTitle and the callback. Params of null becomes an empty list.
    /// </summary>
    public void Yes(string msg, string YesTitle, TipOption.TipCallback callback, params object[] Params)
    {
        TipEvent tevt = new TipEvent(TipEvent.Dialog);
        tevt.msg = msg;
        tevt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params != null ? new List<object>(Params) : new List<object>()));
        this.dEvent(tevt);
    }

    /// <summary>
    /// The second option has an empty title and its own callback and params.
    /// </summary>
    public void YesOrNo(string msg, string YesTitle, TipOption.TipCallback callback,List<object> Params, TipOption.TipCallback callback1, List<object> Params1)
    {
        TipEvent tevt = new TipEvent(TipEvent.Dialog);
        tevt.msg = msg;
        tevt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes,Params));
        tevt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No,Params1));
        this.dEvent(tevt);
    }

    public void Select(string msg, List<TipOption> options)
    {
        TipEvent tevt = new TipEvent(TipEvent.Dialog);
        tevt.msg = msg;
        foreach (TipOption to in options)
        {
            tevt.options.Add(to);
        }
        this.dEvent(tevt);
    }
    #endregion
	
    #region 事件调用
    /// <summary>
    /// The event type string is the key that reciveListener stored, so its callback gets the event
    /// converted to ReviceEvent.
    /// </summary>
    private void onRevice(CEvent evt)
    {
        ReviceEventCallback callback = ReviceDict[evt.type];
        callback(evt.toEvent<ReviceEvent>());
    }

    private void onPyRevice(CEvent evt)
    {
        RevicePyEventCallback callback = RevicePyDict[evt.type];
        callback(evt.toEvent<PyEvent>());
    }
    #endregion

    #region 通讯相关

    /// <summary>
    /// There is one callback per key. Adding a type that is already present throws
    /// ArgumentException from Dictionary.Add, so remove it first.
    /// </summary>
    private Dictionary<string, RevicePyEventCallback> RevicePyDict = new Dictionary<string, RevicePyEventCallback>();
    private Dictionary<string, ReviceEventCallback> ReviceDict = new Dictionary<string, ReviceEventCallback>();
    public void removePyRecive(PythonMsgType type,RevicePyEventCallback lCallback)
    {
        string str = "recPy." + type.GetHashCode();
        RevicePyDict.Remove(str);
        removeEvent(str, onPyRevice);
    }
    public void recivePyListener(PythonMsgType type,RevicePyEventCallback lCallback)
    {
        // For example, type X registers under the key "recPy." followed by X.GetHashCode(). The
        // socket side is expected to dispatch events under the same key.
        string str="recPy."+type.GetHashCode();
        RevicePyDict.Add(str, lCallback);
        addEventListener(str, onPyRevice);
    }

    public void removeRecive(ProtocType type, ReviceEventCallback lCallback)
    {
        string str = "rec." + type.GetHashCode();
        ReviceDict.Remove(str);
        removeEvent(str, onRevice);
    }
    public void reciveListener(ProtocType type,ReviceEventCallback lCallback)
    {
        
        string str="rec."+type.GetHashCode();
        ReviceDict.Add(str, lCallback);
        addEventListener(str, onRevice);
    }
	
    /// <summary>
    /// The message object goes out unserialized, with the pid taken from the type's hash code.
    /// </summary>
    public void Send(ProtocType pid,object obj)
    {
        SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
        evt.pid = pid.GetHashCode();
        evt.msg = obj;
        EventDispatcher.me.dispatchEvent(evt);
    }

    #region UI 界面事件相关操作

    /// <summary>
    /// Builds a ViewEvent bound to EventDispatcher.me without dispatching it. The caller chains its
    /// setters and then calls dEvent(), while ShowUI dispatches at once.
    /// </summary>
    public ViewEvent UIShow(string ui)
    {
        ViewEvent evt = new ViewEvent(ViewEvent.Show, ui,EventDispatcher.me);
        return evt;
    }

    public void ShowUI(string ui)
    {
        ViewEvent evt = new ViewEvent(ViewEvent.Show, ui);
        this.dEvent(evt);
    }
    #endregion

    #region python通讯相关
    /// <summary>
    /// obj is serialized with protobuf-net into bytes and wrapped in a PythonMessage tagged with
    /// its type's hash code. It is then sent under the PythonMessage protocol id.
    /// </summary>
    public void PySend(PythonMsgType pid, object obj)
    {
        SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
        PythonMessage lMsg = new PythonMessage();
        lMsg.id = pid.GetHashCode();
        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, obj);
        lMsg.msg = ms.ToArray();
        evt.pid = ProtocType.PythonMessage.GetHashCode();
        evt.msg = lMsg;
        EventDispatcher.me.dispatchEvent(evt);
    }
    #endregion
    #region 接收
    /// <summary>
    /// removeEvent only takes entries out of lists that are already there, so the dictionary being
    /// enumerated is not changed. It is replaced afterwards.
    /// </summary>
    public void onUnRegister()
	{
		foreach (KeyValuePair<string, List<EventCallback>> item in eventDict)
        {
            List<EventCallback> list = eventList(item.Key);
            // Backwards, as removeEvent takes each callback out of this same list.
            for (int i2 = list.Count - 1; i2 >= 0; i2--)
            {
                if (list[i2] != null)
                {
                    this.removeEvent(item.Key, list[i2]);
                }
            }
        }
		eventDict=new Dictionary<string, List<EventCallback>>();
        foreach (string type in RevicePyDict.Keys)
        {
            removeEvent(type, onPyRevice); 
        }
        foreach (string type in ReviceDict.Keys)
        {
            removeEvent(type, onRevice);
        }

        RevicePyDict = new Dictionary<string, RevicePyEventCallback>();
        ReviceDict = new Dictionary<string, ReviceEventCallback>();
        RegisterState = false;
	}
    #endregion
	#endregion

	#region 事件api
	
	/// <summary>
	/// Records every global subscription by event type, so onUnRegister can remove each one from
	/// the shared dispatcher.
	/// </summary>
	private Dictionary<string, List<EventCallback>> eventDict= new Dictionary<string, List<EventCallback>>();
	public bool RegisterState =false; 
	public void RemoveViewEvents()
	{
        foreach (KeyValuePair<string, List<EventCallback>> item in vEventDict)
        {
            List<EventCallback> list = vEventList(item.Key);
            for (int i2 = list.Count - 1; i2 >= 0; i2--)
            {
                if (list[i2] != null)
                {
                    this.removeViewEvent(item.Key, list[i2]);
                }
            }
        }
        vEventDict = new Dictionary<string, List<EventCallback>>();	
	}
	
	private List<EventCallback> eventList(string _type)
    {
        if (!eventDict.ContainsKey(_type))
        {
            eventDict.Add(_type, new List<EventCallback>());
        }
        return eventDict[_type];
    }
	
	private Dictionary<string, List<EventCallback>> vEventDict= new Dictionary<string, List<EventCallback>>();
	
	private List<EventCallback> vEventList(string _type){
		
        if (!vEventDict.ContainsKey(_type))
        {
            vEventDict.Add(_type, new List<EventCallback>());
        }
        return vEventDict[_type];
	}
	public EventDispatcher AllDispatcher=EventDispatcher.me;
	/// <summary>
	/// Each instance gets its own view dispatcher. Events sent with vEvent reach only callbacks
	/// added through addViewEventListener on this instance.
	/// </summary>
	public EventDispatcher ViewDispatcher=new EventDispatcher();
	
    public void removeViewEvent(string type, EventCallback lCallback)
    {
        vEventList(type).Remove(lCallback);
        ViewDispatcher.removeEventListener(type, lCallback);
    }
	
    public void addViewEventListener(string type, EventCallback lCallback)
    {
        vEventList(type).Add(lCallback);
        ViewDispatcher.addEventListener(type, lCallback);
    }

    /// <summary>
    /// Removes the callback both from the local record and from the shared dispatcher.
    /// </summary>
    public void removeEvent(string type, EventCallback lCallback)
    {
        eventList(type).Remove(lCallback);
        AllDispatcher.removeEventListener(type, lCallback);
    }
    public void addEventListener(string type, EventCallback lCallback)
    {
        // A null callback throws before anything is recorded.
        if (lCallback == null)
        {
            throw new Exception("不能侦听空方法");
        }
        eventList(type).Add(lCallback);
        AllDispatcher.addEventListener(type, lCallback);
    }
    public void vEvent(CEvent evt)
    {
        ViewDispatcher.dispatchEvent(evt);
    }
    public void dEvent(CEvent evt)
    {
        AllDispatcher.dispatchEvent(evt);
    }
	#endregion
	#region Error处理
	/// <summary>
	/// Errors the code.处理错误码
	/// </summary>
	/// <returns>
	/// The code.
	/// </returns>
	/// <param name='code'>
	/// Code.
	/// </param>
	public bool ErrorCode(int code)
	{
        // Code 0 counts as success. Any other code logs the message mapped in ErrorSE, or the raw
        // code, and returns false.
        if (code == 0)
        {
            return true;
        }
		if(ErrorSE.me.Err.ContainsKey(code))
		{
			Error(ErrorSE.me.Err[code]);
		}else
		{
			Error("错误码:"+code);
		}
		return false;
	}
	 #endregion
	#region 日志
	public virtual void LogF(object obj)
	{
		// The object is converted to JSON, pretty-printed, and written as a Write log event.
		LogEvent evt=new LogEvent(LogEvent.Write,JsonHelper.FormatJson(JsonMapper.ToJson(obj)));
        EventDispatcher.me.dispatchEvent(evt);		
	}
	
	public virtual void Log(string msg)
	{
		LogEvent evt=new LogEvent(LogEvent.Log,msg);
        EventDispatcher.me.dispatchEvent(evt);
	}
	
    public void Warn(string msg)
    {
        LogEvent evt = new LogEvent(LogEvent.Warn, msg);
        EventDispatcher.me.dispatchEvent(evt);
    }

    public virtual void Error(Exception ex)
    {
        // Logs the message and the stack trace, each ending in a CRLF.
        Error(ex.Message + "\r\n" + ex.StackTrace + "\r\n");
    }
    public void Error(string msg)
    {
        LogEvent evt = new LogEvent(LogEvent.Error, msg);
        EventDispatcher.me.dispatchEvent(evt);
    }
	#endregion
	#region 音乐
	 public void PlaySoundEff(string name)
    {
		AudioEvent evt = new AudioEvent(AudioEvent.PlayFXMusic);
        evt.MusicClipStr = name;
        this.dEvent(evt);
    }

    public void PlayBGM(string name)
    {
        AudioEvent evt = new AudioEvent(AudioEvent.PlayBGMusic);
        evt.MusicClipStr = name;
        this.dEvent(evt);
    }
	#endregion
}
