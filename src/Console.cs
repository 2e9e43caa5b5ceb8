/*
 * An in-game debug console drawn with immediate-mode GUI. Each frame OnGUI draws a draggable
 * window that lists the log records of one category, chosen by a toolbar. It also has buttons that
 * quit the app or dispatch clear and save log events. The toggle key in Update asks AppContext to
 * close the debug view rather than hiding the window itself.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class Console : MonoBehaviour
{
	public static readonly Version version = new Version(1, 0);

	public KeyCode toggleKey = KeyCode.Escape;
	public GUISkin Skin;

	private const int margin = 24;

    /// <summary>
    /// Fills the screen minus a 24-pixel margin on each side, measured when the component is
    /// created. For example, on 1280x720 it gives 1232x672 at (24,24).
    /// </summary>
    private Rect windowRect = new Rect(margin, margin, Screen.width - (margin * 2), Screen.height - (margin * 2));
    private GUIContent clearLabel = new GUIContent("清除", "清除所有控制台内容.");
    private GUIContent exitLabel = new GUIContent("退出应用", "退出应用.");
    private GUIContent collapseLabel = new GUIContent("合并", "合并显示完全相同的内容.");

    private GUIContent clearCacheLabel = new GUIContent("清除缓存", "清除所有缓存.");
    private GUIContent SaveLabel = new GUIContent("导出日志", "导出日志.");

    /// <summary>
    /// texts, types and colors are parallel arrays indexed by LogIndex. Tab n shows records of
    /// types[n] drawn in colors[n], so all three must keep the same length and order.
    /// </summary>
    private string[] texts = new string[]
    {"Send","Recive","SysError","SysLog","resource","view","speed"
    };
    private string[] types = new string[]
    {
        LogEvent.SendPack,LogEvent.RevicePack,LogEvent.SysError,LogEvent.SysLog,
        LogEvent.Resource,"View",LogEvent.Speed
    };

    private Color[] colors = new Color[]
    {
        Color.yellow,Color.yellow,Color.red,Color.white,
        Color.green,Color.blue,Color.red
        
    };
    
	private Vector2 scrollPos;
	private bool show;
    private bool collapse;
    
    private int LogIndex;



	private void Update()
	{
		if (Input.GetKeyDown(toggleKey))
		{
			AppContext.me.CloseDebug();
		}
	}

	private void OnGUI()
	{
        
        // The window id is a fixed constant, so only one console window exists. Reassigning
        // windowRect keeps the position after the user drags it.
        windowRect = GUILayout.Window(123456, windowRect, ConsoleWindow, "控制台");
 
	}

    /// <summary>
    /// Hard-wraps msg into lines of maxlength characters, each followed by CRLF. For example,
    /// length 25 with max 10 gives chunks 0–9, 10–19 and 20–24. A message shorter than maxlength
    /// comes back unchanged, without a trailing newline.
    /// </summary>
    String reSize(String msg, int maxlength)
	{
		if (msg.Length < maxlength)
        {
            return msg;
        }
        StringBuilder sb = new StringBuilder();
        int wei = msg.Length / maxlength;
        List<String> splist = new List<String>();
        for (int i = 0; i < wei; i++)
        {
            splist.Add(msg.Substring(i * maxlength, maxlength));
        }
        if (msg.Length % maxlength != 0)
        {
            int ic = wei * maxlength;
            splist.Add(msg.Substring(ic, msg.Length - ic));
        }
        foreach (String s in splist)
        {
            sb.Append(s);
           
            sb.Append("\r\n");
        }
        return sb.ToString();
	}
	
    /// <summary>
    /// 显示小窗口
    /// </summary>
    /// <param name="windowID"></param>
	private void ConsoleWindow(int windowID)
	{
        GUI.skin = Skin;
		scrollPos = GUILayout.BeginScrollView(scrollPos);
        
        // LogIndex is set by the toolbar further down, so a tab change takes effect on the next
        // GUI pass.
        string type = types[LogIndex];
        List<LogData> records = AppContext.me.Logger.logRecord.ListByName(type);

        // Walks the list backwards so the newest record is drawn at the top.
        for (int i = records.Count-1; i >=0 ; i--)
        {
            LogData data = records[i];
            
            string msg = string.Empty;
            // A repeat count above one is shown as a bracketed prefix, such as "[3]".
            if (data.repeart > 1)
            {
                msg += ("[" + data.repeart.ToString() + "]");
            }
            msg += (data.time.ToString() + "\r\n" + data.msg);
            
            // Only the system error tab appends the stack trace.
            if (type == LogEvent.SysError)
            {
                msg+="\r\n"+data.stackTrace;
            }
            msg += "\r\n";
            GUI.contentColor = colors[LogIndex]; 
            GUILayout.Label(msg);
        }
        Skin.textField.normal.textColor = Color.white;
        // Resets the colour so the toolbar and buttons drawn after the list are not tinted.
        GUI.contentColor = Color.white;
		GUILayout.EndScrollView();
        
        GUILayout.BeginHorizontal();
        LogIndex = GUILayout.Toolbar(LogIndex, texts);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
		if (GUILayout.Button(exitLabel))
		{
			Application.Quit();
        }
        if (GUILayout.Button(clearCacheLabel))
        {
            EventDispatcher.me.dispatchEvent(new LogEvent(LogEvent.ClearLog, string.Empty));
        }
        if (GUILayout.Button(SaveLabel))
        {
            AppContext.me.ShowXiaoJuHua("保存日志中...");
            EventDispatcher.me.dispatchEvent(new LogEvent(LogEvent.SaveXml, string.Empty));
        }
		GUILayout.EndHorizontal();

        // Allow the window to be dragged by its title bar.
        GUI.DragWindow(new Rect(0, 0, 10000, 24));
       
 	}
}
