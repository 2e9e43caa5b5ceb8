/*
 * Reacts to five SDK events for the YiDong SDK. Initialization hides the loading indicator and
 * starts login at once. On a login result with the success code, it copies username, uid and token
 * onto the active YiDongCall, marks it logged in and dispatches a LoginEvent with the uid. Any
 * other code calls login again, so login repeats until it succeeds. Pay and user-center results
 * are only logged with their code and raw JSON, and a start-user-center event forwards to
 * enterUserCenter.
 */
using System;
using UnityEngine;
using NbLab.U3D.Event;
using LitJson;

public class YiDongCallback : BaseView
{
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(SDKEvent.InitSDK, onInitSDK);
        addEventListener(SDKEvent.Login, onLogin);
        addEventListener(SDKEvent.Pay, onPay);
        addEventListener(SDKEvent.UserCenter, onUserCenter);
        addEventListener(SDKEvent.StartUserCenter, onStartUserCenter);
    }

    void onStartUserCenter(CEvent e)
    {
        // Each handler casts the active SDK to YiDongCall, which throws InvalidCastException if
        // another SDK is active.
        YiDongCall call = (YiDongCall)AppContext.me.Sdk;
        call.enterUserCenter();
    }

    void onUserCenter(CEvent e)
    {
        YiDongCall call = (YiDongCall)AppContext.me.Sdk;

        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData _data = se.Data;
        string str = _data.ToString();
        // Expects the event's JSON to hold an integer code and a data object.
        int code = (int)_data["code"];
        JsonData jdata = _data["data"];

        log(string.Format("YDCallbackMessage - onUserCenter: code={0}, msg={1}", code, str));
    }

    void onPay(CEvent e)
    {
        YiDongCall call = (YiDongCall)AppContext.me.Sdk;

        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData _data = se.Data;
        string str = _data.ToString();
        int code = (int)_data["code"];
        JsonData jdata = _data["data"];

        log(string.Format("YDCallbackMessage - onPay: code={0}, msg={1}", code, str));
    }

    void onLogin(CEvent e)
    {
        YiDongCall call = (YiDongCall)AppContext.me.Sdk;

        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData _data = se.Data;
        string str = _data.ToString();
        int code = (int)_data["code"];
        JsonData jdata = _data["data"];

        log(string.Format("YDCallbackMessage - OnInitResult: code={0}", code));

        if (code == YiDongStatusCode.cg成功)
        {
            call.username = (string)jdata["username"];
            call.uid = (string)jdata["uid"];
            call.token = (string)jdata["token"];

            call.logined = true;
            dEvent(new LoginEvent(LoginEvent.Login, string.Empty, call.uid));
        }
        else
        {
            // There is no retry limit: cancel, error and every other failure code all restart
            // login.
            call.login();
        }
    }

    void onInitSDK(CEvent e)
    {
        YiDongCall call = (YiDongCall)AppContext.me.Sdk;

        SDKEvent se = e.toEvent<SDKEvent>();

        AppContext.me.CloseXiaoJuHua();

        //调用登录接口进行登录
        call.login();
    }

    private void log(string msg)
    {
        Debug.LogWarning(msg);
    }
}
