/*
 * A MonoBehaviour base for screen helpers that keeps its own ViewDispatcher for local listeners
 * and dialogs, while sends, logs and sounds go out on the global EventDispatcher.me. Server
 * replies are registered per enum type under string keys made of "rec." or "recPy." plus the
 * enum's hash code, and one private forwarder per family looks up the stored callback and converts
 * the event before calling it. Every listener added through addEventListener is also tracked in
 * vEventDict, so OnDestroy, through onUnRegister, can detach them all. The owning BaseView sets
 * View, which ObjPool relies on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NbLab.U3D.Event;
using protoc;
using LitJson;

/// <summary>
/// 界面Helper
/// </summary>
public abstract class BaseHelper : UnityEngine.MonoBehaviour
{

	/// <summary>
	/// 收到py消息回调字典
	/// </summary>
	Dictionary<string, BaseCommand.RevicePyEventCallback> RevicePyDict = new Dictionary<string, BaseCommand.RevicePyEventCallback>();


	/// <summary>
	/// 收到消息回调字典
	/// </summary>
	Dictionary<string, BaseCommand.ReviceEventCallback> ReviceDict = new Dictionary<string, BaseCommand.ReviceEventCallback>();


	/// <summary>
	/// 视图注册的所有回调事件,用于退出时移除
	/// </summary>
	Dictionary<string, List<EventDispatcher.EventCallback>> vEventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();

	/// <summary>
	/// 内部事件分发器
	/// </summary>
	public EventDispatcher ViewDispatcher = new EventDispatcher();

	/// <summary>
	/// Set by onRegister; Start checks it so that a subclass which registered early is not
	/// registered a second time.
	/// </summary>
	public bool RegisterState;

    public BaseView View;

    public bool Enabled;

    /// <summary>
    /// Reads the owning view's pool, so View must be assigned before this is used, as
    /// BaseView.CreateHelper does; otherwise a NullReferenceException follows.
    /// </summary>
    public PoolHelper ObjPool
    {
        get { return this.View.ObjPool; }
    }

    /// <summary>
    /// 界面点击事件
    /// </summary>
    /// <param name="evt">Evt.</param>
    public virtual void Helper_OnClick(NGUIEvent evt)
    {
    }

    public virtual void Helper_OnPress(NGUIEvent evt)
    {
        
    }

    public virtual void Helper_OnDrop(NGUIEvent evt)
    {

    }

    public virtual void Helper_onDragEnd(NGUIEvent evt)
    {

    }

    public virtual void onDragEnd(NGUIEvent evt)
    {
        
    }

    public virtual void onRegister()
    {
		RegisterState = true;
        
    }

	/// <summary>
	/// Unity calls this when the component is destroyed, and BaseView.DestoryHelpers also calls it
	/// directly; it detaches every listener this helper added.
	/// </summary>
	public virtual void OnDestroy()
	{
		
        

		onUnRegister();
		
	}

    public virtual void Update()
    {
        
    }


	/// <summary>
	/// Unity calls Start once before the first Update; registration happens here unless onRegister
	/// already ran and set RegisterState.
	/// </summary>
	public virtual void Start()
	{
		if (!RegisterState)
		{
			onRegister();
		}
	}


	public void Yes(string msg, string YesTitle, TipOption.TipCallback callback,params object[] Params)
	{
		TipEvent evt = new TipEvent(TipEvent.Dialog);
		evt.msg = msg;
		// The params array becomes the callback's argument list; with no extra arguments it is an
		// empty list.
		evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, new List<object>(Params)));
		dEvent(evt);
	}

	public void YesOrNo(string msg, string YesTitle, TipOption.TipCallback callback, List<object> Params, TipOption.TipCallback callback1, List<object> Params1)
	{
		TipEvent evt = new TipEvent(TipEvent.Dialog);
		evt.msg = msg;
		evt.options.Add(new TipOption(YesTitle, callback, TipOptions.Yes, Params));
		// The No option carries an empty title, so only the Yes label comes from the caller.
		evt.options.Add(new TipOption(string.Empty, callback1, TipOptions.No, Params1));
		dEvent(evt);
	}


	public void Select(string msg, List<TipOption> options)
	{
		TipEvent evt = new TipEvent(TipEvent.Dialog);
		evt.msg = msg;
		// Options are added in the caller's order; an empty list still dispatches a dialog holding
		// only the message.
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
		// evt.type is exactly the key stored by reciveListener, so the lookup finds this reply's
		// callback; the generic CEvent is converted to a ReviceEvent before the call.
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
		// Builds the same key as recivePyListener, so the dictionary entry and the dispatcher
		// listener removed are the ones that were added.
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
		string svrcmd = "rec." + type.GetHashCode();
		ReviceDict.Remove(svrcmd);
		// The dispatcher holds the shared onRevice forwarder, not the caller's callback, so
		// onRevice is what gets detached.
		removeEvent(svrcmd, onRevice);
	}

	/// <summary>
	/// 侦听服务器回复
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="lCallback">L callback.</param>
	public void reciveListener(ProtocType type, BaseCommand.ReviceEventCallback lCallback)
	{

		string svrcmd = "rec." + type.GetHashCode();

		ReviceDict.Add(svrcmd, lCallback);
		// Every reply type shares the onRevice forwarder; the key in ReviceDict decides which
		// callback it finally calls.
		addEventListener(svrcmd, onRevice);
		
	}

	/// <summary>
	/// 发送服务端
	/// </summary>
	/// <param name="pid">Pid.</param>
	/// <param name="obj">Object.</param>
	public void Send(ProtocType pid, object obj)
	{
		SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
		// The message id is the enum's hash code, so the same enum value always produces the same
		// id; the request goes out on the global dispatcher.
		evt.pid = pid.GetHashCode();
		evt.msg = obj;
		EventDispatcher.me.dispatchEvent(evt);
	}


	public ViewEvent UIShow(string ui)
	{
		// Returns the show request without dispatching it, so the caller can configure it before
		// sending.
		ViewEvent evt = new ViewEvent(ViewEvent.Show, ui, EventDispatcher.me);
		return evt;
	}

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="ui">Ui.</param>
    public void ShowUI(string ui)
    {
        ViewEvent evt = new ViewEvent(ViewEvent.Show, ui);
        // Unlike UIShow, this dispatches right away, and on this helper's ViewDispatcher rather
        // than the global one.
        dEvent(evt);
    }

	/// <summary>
	/// 发送python服务端
	/// </summary>
	/// <param name="pid">Pid.</param>
	/// <param name="obj">Object.</param>
	public void PySend(PythonMsgType pid, object obj)
	{
		SocketEvent evt = new SocketEvent("SendMsgEvent.Send");
		protoc.gameproto.PythonMessage pMSG = new protoc.gameproto.PythonMessage();
		pMSG.id = (int)pid.GetHashCode();
		MemoryStream m = new MemoryStream();
		// The payload is protobuf-serialised to bytes and wrapped in a PythonMessage carrying its
		// own id, then sent under the single outer PythonMessage protocol id.
		ProtoBuf.Serializer.Serialize(m, obj);
		pMSG.msg = m.ToArray();
		evt.pid = (int)ProtocType.PythonMessage.GetHashCode();
		evt.msg = pMSG;
		EventDispatcher.me.dispatchEvent(evt);
	}




	/// <summary>
	/// 退出的时候除去上面的侦听器
	/// </summary>
	public void onUnRegister()
	{
		// View listeners are removed first; the two loops below then detach the shared forwarders
		// for each registered reply key.
		RemoveViewEvents();

		foreach (string key in RevicePyDict.Keys)
		{
			removeEvent(key, onPyRevice);
		}

		foreach (string key in ReviceDict.Keys)
		{
			removeEvent(key, onRevice);
		}

		// The dictionaries are replaced only after the loops have finished enumerating them.
		RevicePyDict = new Dictionary<string, BaseCommand.RevicePyEventCallback>();
		ReviceDict = new Dictionary<string, BaseCommand.ReviceEventCallback>();
	}

	/// <summary>
	/// 移除视图事件
	/// </summary>
	public void RemoveViewEvents()
	{
		foreach (KeyValuePair<string, List<EventDispatcher.EventCallback>> pair in vEventDict)
		{
			List<EventDispatcher.EventCallback> vlist = vEventList(pair.Key);
			// Counts down because removeEvent deletes from this same list, and removing index i
			// never shifts the entries still to visit below it; vEventList returns the existing
			// list here, so vEventDict is not changed during the foreach.
			for (int i = vlist.Count - 1; i >= 0; i--)
			{
				if (vlist[i] != null)
				{
					removeEvent(pair.Key, vlist[i]);
				}
			}
		}
		vEventDict = new Dictionary<string, List<EventDispatcher.EventCallback>>();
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
	/// 移除事件侦听
	/// </summary>
	/// <param name="type">事件类型.</param>
	/// <param name="lCallback">回调函数.</param>
	public void removeEvent(string type, EventDispatcher.EventCallback lCallback)
	{
		// Keeps the tracking list in step with the dispatcher; List.Remove of a callback that is
		// not present just returns false.
		vEventList(type).Remove(lCallback);
		ViewDispatcher.removeEventListener(type, lCallback);
	}

	public void addEventListener(string type, EventDispatcher.EventCallback lCallback)
	{
		// Each listener is recorded so RemoveViewEvents can detach it later; adding the same
		// callback twice records it twice.
		vEventList(type).Add(lCallback);
		ViewDispatcher.addEventListener(type, lCallback);
	}

	public void dEvent(CEvent evt)
	{
		ViewDispatcher.dispatchEvent(evt);
	}



	/// <summary>
	/// 错误码
	/// </summary>
	/// <param name="code">Code.</param>
	/// <returns><c>true</c>, if code was erroed, <c>false</c> otherwise.</returns>
	public bool ErrorCode(int code)
	{
		// Code 0 means success and returns true; any other code is reported as an error using the
		// ErrorSE table text and returns false.
		if (code == 0) return true;

		this.Error(ErrorSE.me.Err[code]);
		return false;
	}

	#region 日志操作

	/// <summary>
	/// 格式化输出json串
	/// </summary>
	/// <param name="obj">Object.</param>
	public virtual void LogF(Object obj)
	{
		// LitJson serialises obj, the JSON text is reformatted for reading, and the result is
		// written as a log event.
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
	}

	/// <summary>
	/// 错误捕获.
	/// </summary>
	/// <param name="ex">异常.</param>
	public virtual void Error(System.Exception ex)
	{
		// Joins the message and the stack trace with CRLF line breaks and logs the result as an
		// error string.
		Error(ex.Message+"\r\n"+ex.StackTrace+"\r\n");
	}

	public void Error(string msg)
	{
		LogEvent _event = new LogEvent(LogEvent.Error, msg);
		EventDispatcher.me.dispatchEvent(_event);
	}

	#endregion






	#region 声音播放部分

	/// <summary>
	/// 播放 声音
	/// </summary>
	/// <param name="name"></param>
	public void PlaySoundEff(string name)
	{
		// Playback is requested on the global dispatcher, with name passed as the clip string.
		AudioEvent evt = new AudioEvent(AudioEvent.PlayFXMusic);
		evt.MusicClipStr = name;
		EventDispatcher.me.dispatchEvent(evt);
	}


	/// <summary>
	/// 播放 背景音乐
	/// </summary>
	/// <param name="name"></param>
	public void PlayBGM(string name)
	{
		// Background music is requested the same way, under the PlayBGMusic event type.
		AudioEvent evt = new AudioEvent(AudioEvent.PlayBGMusic);
		evt.MusicClipStr = name;
		EventDispatcher.me.dispatchEvent(evt);
	}
	#endregion


}
