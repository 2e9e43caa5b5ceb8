/*
 * Forwards each SDKCall operation for this channel as a static call on the Java class
 * org.brilaro.GameSdk, and holds the login fields that MMYCallBack.onLogin writes after a
 * successful login. Calls return nothing; their results come back later as SDKEvent callbacks.
 */
using System;
using UnityEngine;


/// <summary>
/// Bridge to org.brilaro.GameSdk; the login fields are filled by MMYCallBack.
/// </summary>
public class MMYCall:SDKCall
{
	public string username;
    public string token;
    public String nick;
    public String session;
    public String uname;

    /// <summary>
    /// Sent as the only argument of the Java Login call.
    /// </summary>
    bool confirm = true;

    const string UCSDK_JAVA_CLASS = "org.brilaro.GameSdk";

    public MMYCall() : base() { }

    public override void callSdkApi(String apiName, params object[] args)
    {
        // A fresh Java class handle is opened and disposed on every call.
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            jc.CallStatic(apiName, args);
        }
    }

    public override void initSDK()
    {
        callSdkApi("Init");
    }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo)
    {
        // The cast truncates toward zero, so 6.99 becomes 6 and is then sent as the string "6".
        long i_amont=(long)(amount*1);

        callSdkApi("Pay", title, title, i_amont.ToString(),customInfo);
    }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string merchantSign) { }

    /** 进入个人用户中心
     */
    public override void enterUserCenter()
    {
        callSdkApi("UserCenter");
    }

    public override void login()
    {
        callSdkApi("Login",confirm);
    }

    public override void logout()
    {
        callSdkApi("Logout");
    }

    public override void exitSDK() {}

    public override string getSessionId()
    {
        return string.Empty;
    }

    public override void uPointCharge() {    }

    public override void enterUI(string business) {  }

    public override void submitExtendData(string dataType, string dataStr) { }
}
