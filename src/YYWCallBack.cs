/*
 * Handles this channel's SDK callbacks for the YYWCall instance in AppContext.me.Sdk. After the
 * init animation reports back, it closes the loading indicator and starts login. A successful
 * login stores the account fields on YYWCall and broadcasts a LoginEvent keyed by uid, and any
 * other code starts login again. A StartUserCenter event opens the user center, while UserCenter
 * and Pay results are only logged.
 */
using System;
using UnityEngine;

using NbLab.U3D.Event;
using LitJson;

public class YYWCallBack : BaseView
{
    public YYWCallBack()
        : base()
    {
    }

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
        YYWCall yC = (YYWCall)AppContext.me.Sdk;
        // This handler opens the user center, while onUserCenter below only receives its result.
        yC.enterUserCenter();
    }

    /// <summary>
    /// 离开平台服务
    /// </summary>
    /// <param name="e"></param>
    void onUserCenter(CEvent e)
    {
        YYWCall yC = (YYWCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("YYWCallbackMessage - onUserCenter: code={0}, msg={1}",
            code, msg));

    }
    /// <summary>
    /// 充值回调
    /// </summary>
    /// <param name="e"></param>
    void onPay(CEvent e)
    {
        YYWCall yC = (YYWCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("YYWCallbackMessage - onPay: code={0}, msg={1}",
            code, msg));

    }

    /// <summary>
    /// 登陆回调
    /// </summary>
    /// <param name="e"></param>
    void onLogin(CEvent e)
    {
        YYWCall yC = (YYWCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("YYWCallbackMessage - OnInitResult: code={0}, msg={1}",
            code, msg));

        // Success is code 0 in YYWStatusCode; the payload must then hold string username, uid and
        // token entries under data.
        if (code == YYWStatusCode.cg成功)
        {
            yC.username = (String)data["username"];
            yC.uid = (String)data["uid"];
            yC.token = (string)data["token"];
            yC.logined = true;

            // The event carries uid, since YYWCall.getSessionId returns an empty string.
            dEvent(new LoginEvent(LoginEvent.Login, string.Empty, yC.uid));
        }
        else
        {
            // Every failure code, such as 104 or 201, reopens login, so the player stays in the
            // login flow until it succeeds.
            yC.login();
        }
    }

    /// <summary>
    /// 初始化动画界面回调方法
    /// </summary>
    /// <param name="e"></param>
    void onInitSDK(CEvent e)
    {
        YYWCall yC = (YYWCall)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();

        // The init payload is not read, so any init callback goes on to login.
        AppContext.me.CloseXiaoJuHua();


        yC.login();
    }

    void log(String msg)
    {
        Debug.LogWarning(msg);
    }
}

public class YYWStatusCode
{
    public static int xt系统错误 = 101;
    public static int uid错误 = 102;
    public static int money错误 = 103;
    public static int zf支付失败 = 104; 
    public static int orderid错误 = 105; 
    public static int orderid为空 = 106;
    public static int cg成功 = 0;
    public static int yayaywan_game_id错误 = 201; 
    public static int yayawan_game_key错误 = 202;
}
