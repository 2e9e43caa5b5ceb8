/*
 * Handles this channel's SDK callbacks. Once init reports back, it closes the loading indicator
 * and starts login. A login result either fills the MMYCall fields and broadcasts a LoginEvent, or
 * asks the SDK to show login again.
 */
using System;
using UnityEngine;

using NbLab.U3D.Event;
using LitJson;

public class MMYCallBack:BaseView
{
public MMYCallBack()
		: base()
	{
	}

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
        MMYCall mC = (MMYCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        // The payload must hold an integer code and, on success, string uid, token, session and
        // uname entries under data.
        String msg = j.ToJson(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("MMY - onLogin: code={0}, msg={1}",
            code, msg));

        if (code == PPCodes.cg成功)
        {
            mC.uid = (String)data["uid"];
            mC.token = (String)data["token"];
            mC.session = (String)data["session"];
            mC.uname = (String)data["uname"];
            mC.logined = true;

            dEvent(new LoginEvent(LoginEvent.Login, string.Empty, mC.uid));
        }
        else
        {
            log("登陆失败继续等待");
            // Any code other than success reopens login, so the player stays in the login flow
            // until it succeeds.
            mC.login();
        }
        
    }

    void log(String msg)
    {
        Debug.LogWarning(msg);
    }

	void onInitSDK(CEvent e)
	{
        MMYCall b = (MMYCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        
        AppContext.me.CloseXiaoJuHua();

        AppContext.me.Sdk.login();
	}
}
