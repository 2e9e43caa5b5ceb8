/*
 * Registers handlers for the init, login, logout and pay SDK events. It casts AppContext.me.Sdk to
 * miuiCall, so init closes the loading indicator and starts login through that instance. A
 * successful login copies the payload into it and broadcasts a LoginEvent, and any logout callback
 * quits the application.
 */
using System;
using UnityEngine;

using NbLab.U3D.Event;
using LitJson;

public class jyCallBack : BaseView
{
    public jyCallBack()
        : base()
    {
    }

    public override void onRegister()
    {
        base.onRegister();

        addEventListener(SDKEvent.InitSDK, onInitSDK);
        addEventListener(SDKEvent.Login, onLogin);
        addEventListener(SDKEvent.Logout, onLogout);
        addEventListener(SDKEvent.Pay, onPay);
        
    }

    void onLogout(CEvent e)
    {
        // Every Logout callback quits, whatever its payload holds.
        Application.Quit();
    }

    void onPay(CEvent e)
    {
    }

    /// <summary>
    /// 登陆
    /// </summary>
    /// <param name="e"></param>
    void onLogin(CEvent e)
    {
        miuiCall m = (miuiCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        // Requires an integer code and, on success, string uid, SessionId and Nikename and an
        // integer describeContents under data.
        String msg = j.ToJson(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("miuiCall - onLogin: code={0}, msg={1}",
            code, msg));

        if (code == PPCodes.cg成功)
        {
            m.luid = (String)data["uid"];
            m.SessionId = (String)data["SessionId"];
            m.Nikename = (String)data["Nikename"];
            m.describeContents = (int)data["describeContents"];
            m.logined = true;

            dEvent(new LoginEvent(LoginEvent.Login, string.Empty, m.sid));
        }
        else if (code == PPCodes.cancel)
        {
            // A cancel code quits the game; any other failure is only logged and does not call
            // login again.
            log("用户退出");
            //用户退出登录后退出游戏
            Application.Quit();
        }
        else
            log("登陆失败继续等待");
    }

    void log(String msg)
    {
        Debug.LogWarning(msg);
    }

    void onInitSDK(CEvent e)
    {
        miuiCall m = (miuiCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();

        // The init payload is not inspected, so login starts after any init callback.
        AppContext.me.CloseXiaoJuHua();


        m.login();
    }
}
