/*
 * Collects log messages in memory and mirrors some of them to files under
 * AppContext.me._FileLocation. onRegister deletes the old files, opens append-mode writers for
 * error.txt and pack.txt, subscribes to log, pack and view events, and hooks Unity's log callback.
 * All of those handlers feed LogRecord, which groups entries by type. Unity errors also go to
 * error.txt, sent and received packets to pack.txt, and Write events to log.txt. A SaveXml event
 * serializes the whole record to log.xml, and OnApplicationQuit closes the writers.
 */
using UnityEngine;
using System.IO;
using NbLab.U3D.Event;
using System;
using System.Text;
using protoc;
using System.Xml.Serialization;

[Serializable]
public class LogRecord {
    /// <summary>
    /// Keyed by log type, with the entries in each list stored oldest first.
    /// </summary>
    public SerializableDictionary<string, System.Collections.Generic.List<LogData>> logDict = new SerializableDictionary<string, System.Collections.Generic.List<LogData>>();
    /// <summary>
    /// Returns the list for name, creating and storing an empty one on first use, so callers never
    /// get null.
    /// </summary>
    public System.Collections.Generic.List<LogData> ListByName(string name) {
        System.Collections.Generic.List<LogData> result;
        if (!this.logDict.ContainsKey(name)) {
            result = new System.Collections.Generic.List<LogData>();
            this.logDict.Add(name, result);
        }
        else {
            result = this.logDict[name];
        }
        return result;
    }
    /// <summary>
    /// Keeps at most 1000 entries per type and folds a message equal to the previous one into that
    /// entry. For example, logging A, A, B stores two entries: A with repeart 2 and the second A's
    /// time, then B.
    /// </summary>
    public void Add(string msg, string type, string stackTrace, System.DateTime time) {
        System.Collections.Generic.List<LogData> list = this.ListByName(type);
        // The oldest entry is dropped whenever the list is full, before the new message is
        // compared, so this also happens when the message then merges.
        if (list.Count == 1000) {
            list.RemoveAt(0);
        }
        if (list.Count > 0) {
            if (list[list.Count - 1].msg == msg) {
                list[list.Count - 1].time = time;
                list[list.Count - 1].repeart++;
            }
            else {
                LogData item = new LogData(msg, type, time, stackTrace);
                list.Add(item);
            }
        }
        else {
            LogData item2 = new LogData(msg, type, time, stackTrace);
            list.Add(item2);
        }
    }
    internal void Clear() {
        this.logDict.Clear();
    }
}
[Serializable]
public class LogData {
    public string msg;
    public string type;
    public string stackTrace;
    public DateTime time;
    /// <summary>
    /// Starts at 1 because a new entry counts its own occurrence.
    /// </summary>
    public int repeart = 1;

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to rebuild entries.
    /// </summary>
    public LogData() {
    }
    public LogData(string _msg, string _type, DateTime dateTime, string _stackTrace) {
        this.msg = _msg;
        this.type = _type;
        this.stackTrace = _stackTrace;
        this.time = dateTime;
    }
}

public class LoggerController : BaseView
{
	StreamWriter swError;
	StreamWriter packSw;

    public LogRecord logRecord = new LogRecord();

	/// <summary>
	/// Records only the Error and Log types; warnings, exceptions and asserts from Unity are
	/// ignored. onRegister must have opened swError first.
	/// </summary>
	void HandleLog(string message, string stackTrace, LogType type)
	{
		if (type == LogType.Error)
		{
            logRecord.Add(message, LogEvent.SysError, stackTrace,DateTime.Now);
            swError.Write("\r\n--" + DateTime.Now.ToString() + "--\r\n");
			swError.Write(message + "\r\n");
			swError.Write(stackTrace + "\r\n");
		}
		if (type == LogType.Log) {
            logRecord.Add(message, LogEvent.SysLog, stackTrace, DateTime.Now);
		}
	}

	public override void onRegister()
	{
		FileInfo fileInfo;
		// Deleting first means the append-mode writers below start with empty files on each run.
		fileInfo = new System.IO.FileInfo(AppContext.me._FileLocation + "/log.txt");
		if (fileInfo.Exists)
		{
			fileInfo.Delete();
		}
		fileInfo = new System.IO.FileInfo(AppContext.me._FileLocation + "/error.txt");
		if (fileInfo.Exists)
		{
			fileInfo.Delete();
		}
		fileInfo = new System.IO.FileInfo(AppContext.me._FileLocation + "/pack.txt");
		if (fileInfo.Exists)
		{
			fileInfo.Delete();
		}
		// All three files share one folder, so checking the directory of pack.txt covers them all.
		if (!fileInfo.Directory.Exists) {
			fileInfo.Directory.Create();
		}
		swError = new StreamWriter(AppContext.me._FileLocation + "/error.txt", true, Encoding.UTF8);
		packSw = new StreamWriter(AppContext.me._FileLocation + "/pack.txt", true, Encoding.UTF8);
		// AutoFlush pushes every Write to disk at once, so entries are kept even if the app stops
		// without reaching OnApplicationQuit.
		swError.AutoFlush = true;
		packSw.AutoFlush = true;

        //监听打印debuglog
        addEventListener(LogEvent.SendPack, onListPack);
        addEventListener(LogEvent.RevicePack, onListPack);
        addEventListener(LogEvent.Resource, onListPack);
        addEventListener(LogEvent.Speed, onListPack);
        addEventListener(ViewEvent.Loaded, onView);
        addEventListener(ViewEvent.Closed, onView);
        addEventListener(ViewEvent.Show, onView);
        addEventListener(LogEvent.Log, onListPack);
        addEventListener(LogEvent.Warn, onListPack);
        addEventListener(LogEvent.Error, onListPack);
        
		addEventListener(LogEvent.Write, onWrite);
        addEventListener(LogEvent.ClearLog, onClearLog);
        addEventListener(LogEvent.SaveXml, onSaveXml);
		// Routes Unity's own Debug output into HandleLog.
		Application.RegisterLogCallback(this.HandleLog);
	}

    void onMinute(CEvent e) {

        XmlSerializer serializer = new XmlSerializer(typeof(LogRecord));
        MemoryStream ms = new MemoryStream();
        serializer.Serialize(ms, logRecord);
        ms.Position = 0;
        FileInfo fileInfo;
        fileInfo = new System.IO.FileInfo(AppContext.me._FileLocation + "/log.xml");
        if (!fileInfo.Directory.Exists) {
            fileInfo.Directory.Create();
        }
        //生成文件在本地
        using (System.IO.FileStream fileStream = System.IO.File.Create(fileInfo.FullName)) {
            int length = 2048;
            byte[] buff = new byte[length];
            while (true) {
                length = ms.Read(buff, 0, buff.Length);
                if (length > 0) {
                    fileStream.Write(buff, 0, length);
                }
                else {
                    break;
                }
            }
        }
        ms.Close();
        Warn("写入日志成功");
    }

    // 保存日志到本地
    void onSaveXml(CEvent e) {

        // Serialized to memory first, then copied into log.xml; File.Create replaces any earlier
        // log.xml.
        XmlSerializer serializer = new XmlSerializer(typeof(LogRecord));
        MemoryStream ms = new MemoryStream();
        serializer.Serialize(ms, logRecord);
        ms.Position = 0;
        FileInfo fileInfo;
        fileInfo = new System.IO.FileInfo(AppContext.me._FileLocation + "/log.xml");
        if (!fileInfo.Directory.Exists) {
            fileInfo.Directory.Create();
        }
        //生成文件在本地
        using (System.IO.FileStream fileStream = System.IO.File.Create(fileInfo.FullName)) {
            int length = 2048;
            byte[] buff = new byte[length];
            while (true) {
                length = ms.Read(buff, 0, buff.Length);
                if (length > 0) {
                    fileStream.Write(buff, 0, length);
                }
                else {
                    break;
                }
            }
        }
        ms.Close();

        //关闭所有XiaoJuHua
        AppContext.me.CloseXiaoJuHua();
    }

    void onClearLog(CEvent e) {
        logRecord.Clear();
    }

    void onView(CEvent e) {
        ViewEvent evt = e.toEvent<ViewEvent>();
        // View changes are stored under the type key View, with the event type and the UI joined
        // by a colon.
        logRecord.Add(evt.type + ":" + evt.UI, "View", string.Empty, System.DateTime.Now);
    }

	public void OnApplicationQuit()
	{
		// The null checks allow quitting before onRegister has opened the writers.
		if (packSw != null)
		{
			packSw.Close();
		}
		if (swError != null)
		{
			swError.Close();
		}
	}

	void onListPack(CEvent e)
	{
        LogEvent evt = e.toEvent<LogEvent>();
        logRecord.Add(evt.message, evt.type, string.Empty, evt.time);

        // Every event goes into logRecord, but only packet traffic is also written to pack.txt.
        if (evt.type == LogEvent.SendPack || evt.type == LogEvent.RevicePack) {
            packSw.Write("\r\n--" + evt.time.ToString() + "--\r\n");
            packSw.Write(evt.message + "\r\n");
        }
	}

	void onWrite(CEvent evt)
	{
		StreamWriter sw;
		// The file is opened and closed on each call; ASCII encoding turns any non-ASCII character
		// into a question mark.
		sw = new System.IO.StreamWriter(AppContext.me._FileLocation + "/log.txt", true, Encoding.ASCII);
		sw.Write("\r\n--" + DateTime.Now.ToString() + "--\r\n");
		sw.Write(evt.toEvent<LogEvent>().message + "\r\n");
		sw.Close();
	}

	public override void Start()
	{
	}
	
	void Update()
	{
		
	}
}
