/*
 * Handles SDK events for the WDJ SDK. After initialization it hides the loading indicator through
 * CloseXiaoJuHua and starts login. On a login result it reads code and data from the event's JSON.
 * A success code copies uid, token, nick and username onto the active WDJCall, marks it logged in
 * and dispatches a LoginEvent carrying the uid. Cancel quits the application, and any other code
 * is only logged. Pay events are received but ignored.
 */
using System;
using UnityEngine;
using NbLab.U3D.Event;
using LitJson;

public class WDJCallBack : BaseView
{
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(SDKEvent.InitSDK, onInitSDK);
        addEventListener(SDKEvent.Login, onLogin);
        addEventListener(SDKEvent.Pay, onPay);
    }

    void onPay(CEvent e)
    {

    }

    void onLogin(CEvent e)
    {
        // Throws InvalidCastException if the active SDK is not a WDJCall.
        WDJCall wcall = (WDJCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();

        JsonData _data = se.Data;
        string str = _data.ToJson();

        int code = (int)_data["code"];
        JsonData jdata = _data["data"];

        log(string.Format("PPCall - onLogin: code={0}", code));

        if (code == PPCodes.cg成功)
        {
            wcall.uid = (string)jdata["uid"];
            wcall.token = (string)jdata["token"];
            wcall.nick = (string)jdata["nick"];
            wcall.username = (string)jdata["username"];

            wcall.logined = true;
            dEvent(new LoginEvent(LoginEvent.Login, string.Empty, wcall.uid));
        }
        else if (code == PPCodes.cancel)
        {
            log("用户退出");

            // Cancelling login ends the whole application rather than retrying.
            Application.Quit();
        }
        else
        {
            log("登陆失败继续等待");
        }
    }

    private void log(string msg)
    {
        Debug.LogWarning(msg);
    }

    void onInitSDK(CEvent e)
    {
        WDJCall wcall = (WDJCall)AppContext.me.Sdk;

        SDKEvent se = e.toEvent<SDKEvent>();

        AppContext.me.CloseXiaoJuHua();

        AppContext.me.Sdk.login();
    }
}
