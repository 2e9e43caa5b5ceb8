/*
 * Handles SDK callback events for the PP path; on registration it subscribes to the init, login
 * and pay events and finds its Welcome child. An init event closes the loading indicator and shows
 * Welcome. A login event reads the JSON code, and on success copies username, sid and time into
 * the PPCall held by AppContext, marks it logged in and dispatches a LoginEvent that carries the
 * sid.
 */
using UnityEngine;
using System;
using LitJson;
using NbLab.U3D.Event;

/// <summary>
/// SDK被调回
/// </summary>
public class PPCallBack : BaseView
{

    UnityEngine.GameObject Welcome;
    public PPCallBack()
        : base()
    {

    }
    public override void onRegister()
    {
        base.onRegister();

        addEventListener(SDKEvent.InitSDK, onInitSDK);
        addEventListener(SDKEvent.Login, onLogin);
        addEventListener(SDKEvent.Pay, onPay);
        // A child named Welcome must exist here, or the gameObject access throws; onInitSDK later
        // activates it.
        Welcome = transform.FindChild("Welcome").gameObject;
    }

    void onPay(CEvent e)
    {
        
    }

    void onLogin(CEvent e)
    {
        // The cast assumes AppContext holds a PPCall, which SDKEnter creates in the same case that
        // adds this component.
        PPCall s = (PPCall)AppContext.me.Sdk;
        SDKEvent ev = e.toEvent<SDKEvent>();
        JsonData data = ev.Data;
        string msg = data.ToJson();
        int code = (int)data["code"];
        JsonData _data = data["data"];
        log(string.Format("PPCall - onLogin: code={0}, msg={1}", code, msg));

        // Code -1 quits the application; any other non-zero code only logs and waits for a further
        // login callback.
        if (code == PPCodes.cg成功)
        {
            string username = (string)_data["username"];
            string sid = (string)_data["sid"];
            string time = (string)_data["time"];
            s.username = username;
            s.sid = sid;
            s.time = time;
            s.logined = true;
            this.dEvent(new LoginEvent(LoginEvent.Login, string.Empty, s.sid));
        }
        else if (code == PPCodes.cancel)
        {
            log("用户退出");
            Application.Quit();
        }
        else
        {
            log("登陆失败继续等待");
        }
    }

    private void log(string msg)
    {
        UnityEngine.Debug.LogWarning(msg);
    }

    private void onInitSDK(CEvent e)
    {
        PPCall s = (PPCall)AppContext.me.Sdk;
        SDKEvent ev = e.toEvent<SDKEvent>();
        AppContext.me.CloseXiaoJuHua();
        Welcome.gameObject.SetActive(true);
    }
}
