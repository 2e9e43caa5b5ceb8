/*
 * Receives UC SDK results as SDKEvents, reads the code and data from each JSON payload, and acts
 * through the UCSend instance in AppContext.me.Sdk. A successful init creates the floating button
 * and shows the Welcome child; a failed init offers a retry that calls initSDK again. A successful
 * login reads the session id from the SDK, marks the user logged in and broadcasts a LoginEvent,
 * while cancels and failures reopen login unless a login already succeeded. A successful logout
 * destroys the button and quits; most other handlers only log.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using NbLab.U3D.Event;
using LitJson;

public class UCCallback : BaseView
{
    /// <summary>
    /// Found in onRegister and activated only when init reports code 0.
    /// </summary>
    GameObject Welcome;
    public UCCallback()
        : base()
    {
    }

    public override void onRegister()
    {
        base.onRegister();
        Debug.Log("Welcome");
        // FindChild returns null when there is no child named Welcome, so the .gameObject access
        // throws during registration in that case.
        Welcome = transform.FindChild("Welcome").gameObject;

        addEventListener(SDKEvent.InitSDK, onInitSDK);
        addEventListener(SDKEvent.Login, onLogin);
        addEventListener(SDKEvent.Logout,onLogout);
        addEventListener(SDKEvent.FloatMenu, onFloatMenu);
        addEventListener(SDKEvent.EnterUI, onEnterUI);
        addEventListener(SDKEvent.Pay, onPay);
        addEventListener(SDKEvent.UserCenter, onUserCenter);
        addEventListener(SDKEvent.UPointCharge, onUPointCharge);
        addEventListener(SDKEvent.IsUCVip, onIsUCVip);
        addEventListener(SDKEvent.GetUCVipInfo, onGetUCVipInfo);
    }

    /// <summary>
    /// 登陆
    /// </summary>
    /// <param name="e"></param>
    internal void onLogin(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        // Each SDK handler in this class reads code this way, and the cast requires code to be a
        // JSON integer.
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnLoginResult: code={0}, msg={1}",
            code, msg));

        if (code == 0)
        {
            // The session id is fetched from the Java SDK through getSid rather than taken from
            // the payload, and it is also the id carried by the LoginEvent.
            String sid = uC.getSessionId();
            log("login succeeded: sid=" + sid);

            uC.sessionId = sid;
            uC.logined = true;
            // Shows the button that onInitSDK created, at x 100, y 20.
            uC.showFloatButton(100, 20, true);
		
		
            dEvent(new LoginEvent(LoginEvent.Login,string.Empty,sid));
        }
        else if (code == -600)
        {
            // Code -600 means the login UI was closed; login reopens only if no earlier login
            // succeeded, so closing it later keeps the current session.
            log("login UI exit, back to game UI");

            if (!uC.logined)
            {
                // 回到游戏登录界面，可显示游戏本身的登入界面
                uC.login();
            }
        }
        else
        {
            // Every code other than 0 and -600 lands here; it is logged, reported through Error,
            // and login is reopened under the same logined rule.
            log(String.Format("Failed login, code={0}, msg={1}",
                code, msg));
            Error("登陆失败");
            if (!uC.logined)
            {
                // 回到游戏登录界面，可显示游戏本身的登入界面
                uC.login();
            }
        }
    }

    //初始化
    internal void onInitSDK(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnInitResult: code={0}, msg={1}",
            code, msg));

        // The indicator is closed before the code is checked, so it also goes away on failure;
        // onResetInit shows it again before retrying.
        AppContext.me.CloseXiaoJuHua();

        if (code == 0)
        {
            // Creating the floating button here is what lets onLogin show it after login.
            log("init succeeded");

            // 初始化成功，显示游戏内悬浮按钮
            uC.createFloatButton();

            Welcome.gameObject.SetActive(true);
        }
        else
        {
            log(String.Format("Failed initing UC game sdk, code={0}, msg={1}",
                code, msg));

            // The dialog's callback is onResetInit, which restarts init and brings the new result
            // back into this handler.
            Yes("提醒", "游戏初始化失败，请检查网络重新再试！", onResetInit);
        }
    }

    //注销
    internal void onLogout(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnLogout: code={0}, msg={1}",
            code, msg));

        if (code == 0)
        {
            // A non-zero logout code skips this branch, leaving logined set, the button in place
            // and the application running.
            uC.logined = false;

            // 销毁游戏内悬浮按钮
            uC.destroyFloatButton();

            Application.Quit();
        }
        else
        {
            log(String.Format("unknown error: code={0}, msg={1}",
                code, msg));
        }
    }

    //菜单
    internal void onFloatMenu(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnFloatMenu: code={0}, msg={1}",
            code, msg));

        // Only -700 (opened) and -701 (closed) get their own log line; other codes are logged once
        // above and otherwise ignored.
        if (code == -700)
        {
            log("user opened the SDK UI");
        }
        else if (code == -701)
        {
            log("user closed the SDK UI, backed to game UI");
        }
    }

    //进入界面
    internal void onEnterUI(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnEnterUI: code={0}, msg={1}",
            code, msg));
    }

    //支付
    internal void onPay(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnPayCallback: code={0}",
            code));

        if (code == 0)
        {
            // UC收银台：
            // 跳转到“我的游戏-充值历史”成功
            // 充值成功，当前是游戏的界面
            // 游戏需要明确提醒用户充值是否成功
            // 此处可以获取所购商品的详细信息
            // 游戏的服务器应该在收到UC的通知信息后再发货
            //
            // 充值成功：订单ID，充值金额，充值方式：分配的方式的ID，支付方式的名称
            String orderId = (string)data["orderId"];
            // When code is 0, orderId and payWayName must be JSON strings and payWayId an integer,
            // or these casts throw.
            int payWayId = (int)data["payWayId"];
            String payWayName = (string)data["payWayName"];
            float orderAmount = 0f;

            JsonData order_amount = data["orderAmount"];
            // The amount may arrive as an int, a double or a numeric string, and each is turned
            // into a float, so "12.50" becomes 12.5. Any other JSON type, including a number
            // LitJson holds as Long, leaves 0 and logs a line.
            switch (order_amount.GetJsonType())
            {
                case JsonType.Int: orderAmount = (int)order_amount; break;
                case JsonType.Double: orderAmount = (float)(double)order_amount; break;
                case JsonType.String:
                    try
                    {
                        orderAmount = (float)Convert.ToDouble((string)order_amount);
                    }
                    catch (Exception)
                    {
                        log("order amount is not a valid number");
                    }
                    break;

                default: log("order amount is not a valid json number"); break;
            }

            log(String.Format("UCCallbackMessage - received order info: code={0}, orderId={1}, orderAmount={2:0.00}, payWayId={3}, payWayName={4}",
                code, orderId, orderAmount, payWayId, payWayName));
        }
    }

    //中心
    internal void onUserCenter(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];
    }

    //U点充值
    internal void onUPointCharge(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnUPointCharge: code={0}, msg={1}",
            code, msg));

        // -701 means the user center closed, and -10 and -11 mean not inited and not logged in.
        // Every other code, including 0, goes to the unknown-error log.
        if (code == -701)
        {
            log("user closed the user center UI, backed to game UI");
        }
        else if (code == -10)
        {
            log("not inited");
        }
        else if (code == -11)
        {
            log("not logined");
        }
        else
        {
            log(String.Format("unknown error: code={0}, msg={1}",
                code, msg));
        }
    }

    //是否是U帐号
    internal void onIsUCVip(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        // data is logged as it is before the code is checked, so it may be of any type for every
        // code.
        log(String.Format("UCCallbackMessage - OnIsUCVipResult: code={0}, isUCVip={1}",
            code, data));

        if (code == 0)
        {
            // data为true：当前正登录的用户是VIP会员
            // data为false：当前正登录的用户非VIP会员
        }
        else
        {
            log(String.Format("failed get whether or not current user is a UC VIP member: code={0}",
                code));
        }
    }

    //得到带有U帐号的图标（显示是否是VIP会员）
    internal void onGetUCVipInfo(CEvent e)
    {
        UCSend uC = (UCSend)AppContext.me.Sdk;
        SDKEvent se = e.toEvent<SDKEvent>();
        JsonData j = se.Data;
        String msg = j.ToString(); int code = (int)j["code"]; JsonData data = j["data"];

        log(String.Format("UCCallbackMessage - OnGetUCVipInfoResult: code={0}, data={1}",
            code, data != null ? data.ToJson() : "null"));

        if (code == 0)
        {
            // status and grade must be JSON integers and validFrom and validTo strings, or the
            // casts throw.
            int status = (int)data["status"];
            int grade = (int)data["grade"];
            String validFrom = (string)data["validFrom"];
            String validTo = (string)data["validTo"];
            log(String.Format("status={0}, grade={1}, validFrom={2}, validTo={3}",
                status, grade, validFrom, validTo));

            JsonData list = data["privilegeList"];
            // A privilegeList that is not a JSON array skips the loop; each entry's enjoy and pId
            // are read, logged and then overwritten by the next entry.
            if (list.IsArray)
            {
                int count = list.Count;
                int enjoy = 0;
                int pId = 0;
                for (int i = 0; i < count; i++)
                {
                    JsonData p = list[i];
                    enjoy = (int)p["enjoy"];
                    pId = (int)p["pId"];
                    log(String.Format("privilege list[{0}]: enjoy={1}, pId={2}", i, enjoy, pId));
                }
            }
        }
        else
        {
            log(String.Format("failed get current user's UC VIP member info: code={0}",
                code));
        }
    }


    internal void onResetInit(List<object> Params)
    {
        // The indicator shown here is closed by onInitSDK when the retried init reports back.
        AppContext.me.ShowXiaoJuHua("游戏初始化中");
        AppContext.me.Sdk.initSDK(); ;
    }

    private void log(String msg)
    {
        Debug.LogWarning(msg);
    }
}

/// <summary>
/// Values that UCSend passes to the SDK: logLevel in initSDK and setLogLevel, and orientation in
/// setOrientation.
/// </summary>
public class UCConstants
{
	/** 日志-错误 */
	public const int LOGLEVEL_ERROR   = 0;
	/** 日志-警告 */
	public const int LOGLEVEL_WARN    = 1;
	/** 日志-调试  */
	public const int LOGLEVEL_DEBUG   = 2;
	/** 屏幕方向-垂直  */
	public const int ORIENTATION_PORTRAIT    = 0;
	/** 屏幕方向-水平  */
	public const int ORIENTATION_LANDSCAPE   = 1;
}
