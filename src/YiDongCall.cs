/*
 * Forwards SDK requests to a static Java class on Android, creating and disposing an
 * AndroidJavaClass for each call. initSDK, login and the five-argument pay call InitSDK, starLogin
 * and starPay. The other overrides, including the six-argument pay, do nothing. username and token
 * are filled in by the YiDongCallback login handler.
 */
using UnityEngine;

public class YiDongCall : SDKCall
{
    private const string UCSDK_JAVA_CLASS = "org.nblab.yd.GameSdk";

    public string Yid;

    /// <summary>
    /// 本地游戏帐号
    /// </summary>
    public string username = string.Empty;
    public string token = string.Empty;

    public override void callSdkApi(string apiName, params object[] args)
    {
        using (AndroidJavaClass plugin = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            plugin.CallStatic(apiName, args);
        }
    }


    /// <summary>
    /// 支付
    /// </summary>
    public override void pay(float amount, ulong goodid, int count, string title, string customInfo)
    {
        // The amount is truncated to whole units, not scaled, so 6.5 is sent as 6; the arguments
        // are sent in the order customInfo, amount, title.
        callSdkApi("starPay", customInfo, (long)(amount), title);
    }

    public override void initSDK()
    {
        callSdkApi("InitSDK");
    }

    public override void login()
    {
        callSdkApi("starLogin");
    }

    public override void enterUserCenter()
    {
    }

    public override void logout()
    {
    }

    public override void exitSDK()
    {
    }

    public override string getSessionId()
    {
        return string.Empty;
    }

    public override void uPointCharge()
    {
    }

    public override void enterUI(string business)
    {
    }

    public override void submitExtendData(string dataType, string dataStr)
    {
    }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string ext)
    {
    }


}
