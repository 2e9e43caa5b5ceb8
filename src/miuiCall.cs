/*
 * Forwards SDKCall operations as static calls on org.brilaro.GameSdk. It holds appId, appKey and
 * the ishorizontal flag for init, and the account fields that miuiCallBack.onLogin fills from the
 * login payload. Pay builds its arguments from PlayerSE.me, and logout and exit both call the Java
 * Logout method. The other members do nothing or return an empty session id.
 */
using System;
using UnityEngine;


/// <summary>
/// Bridge to org.brilaro.GameSdk. The login fields are filled by miuiCallBack from the login
/// payload.
/// </summary>
public class miuiCall: SDKCall
{
	public string username;
	public string sid;
	public string time;

    /// <summary>
    /// SessionId, luid, Nikename and describeContents are written by the login callbacks from the
    /// data entries of the same names, except that luid comes from uid.
    /// </summary>
    public string SessionId;
    public String luid;
    public String Nikename;
    public int describeContents;

    public string appKey = "YOUR_APP_KEY";
    public int appId = 0;
    /// <summary>
    /// Sent with appId and appKey as the InitSDK arguments.
    /// </summary>
    bool ishorizontal = true;

    const string UCSDK_JAVA_CLASS = "org.brilaro.GameSdk";

    public miuiCall() : base() { }

    public override void callSdkApi(String apiName, params object[] args)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            jc.CallStatic(apiName, args);
        }
    }

    /** 初始化  */
    public override void initSDK()
    {
        callSdkApi("InitSDK",appId,appKey,ishorizontal);
    }

    public override void pay(float amount, UInt64 goodid, int count, string title, string customInfo, String merchantSign) { }
	
    public override void pay(float amount, UInt64 goodid, int count, string title, string customInfo)
    {
        String yueka="无";
        if (PlayerSE.me.LianMengData != null)
        {
            yueka=PlayerSE.me.LianMengData.membername;
        }
        
        // Ten string arguments, in order: qYuanBao, "vip" plus vipLevel, the level id, yueka, the
        // player name and id, "服务器" plus quhao, the truncated amount (9.99 is sent as "9"),
        // customInfo and a fixed label.
        callSdkApi("pay", PlayerSE.me.qYuanBao.ToString(), "vip" + PlayerSE.me.vipLevel.ToString(),
                PlayerSE.me.PlayerLevel.id.ToString(), yueka, PlayerSE.me.playername,
                PlayerSE.me.PlayerID.ToString(), "服务器" + PlayerSE.me.Data.quhao.ToString(),
                ((long)amount).ToString(), customInfo, "充值元宝");
    }
	
	/** 进入个人用户中心
     */
    public override void enterUserCenter()
    {
        callSdkApi("UserEnter");
    }

    public override void login()
    {
        callSdkApi("Login");
    }

    public override void logout()
    {
        callSdkApi("Logout");
    }

    public override void exitSDK()
    {
        callSdkApi("Logout");
    }

    public override string getSessionId()
    {
        return string.Empty;
    }
    public override void uPointCharge() { }

    public override void enterUI(string business) { }

    public override void submitExtendData(string dataType, string dataStr) { }
}
