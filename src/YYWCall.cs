/*
 * Forwards this channel's SDKCall operations as static calls on org.brilaro.GameSdk: init, login,
 * pay and user center go to starAnimation, starLogin, starPay and starMember. Results come back
 * through YYWCallBack, which stores username, uid and token here after a successful login. The
 * remaining SDKCall members do nothing or return an empty session id.
 */
using System;
using UnityEngine;


/// <summary>
/// Bridge to this channel, calling static methods on org.brilaro.GameSdk.
/// </summary>
public class YYWCall: SDKCall
{
    public string Yid;
    public string yayawan_game_id = "YOUR_YAYAWAN_GAME_ID";
    public string yayawan_game_key = "YOUR_YAYAWAN_GAME_KEY";
    public string yayawan_pay_key = "YOUR_YAYAWAN_PAY_KEY";
    public string yayawan_game_secret = "YOUR_YAYAWAN_GAME_SECRET";

    const string UCSDK_JAVA_CLASS = "org.brilaro.GameSdk";
    public String username = string.Empty;
    public String token = string.Empty;

    public YYWCall()
        : base()
    { }

    public override void callSdkApi(String apiName, params object[] args)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
		{
			jc.CallStatic(apiName, args);
        }
    }

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="amount">金额</param>
    /// <param name="goodid"></param>
    /// <param name="count"></param>
    /// <param name="title"></param>
    /// <param name="customInfo">透传消息</param>
    public override void pay(float amount, UInt64 goodid, int count, string title, string customInfo)
    {
        // Only customInfo, the amount and title reach Java. The amount is truncated to a whole
        // long, so 6.8 becomes 6, and goodid and count are not sent.
        callSdkApi("starPay", customInfo,(long)amount,title);
    }

    /// <summary>
    /// 初始化动画界面
    /// </summary>
    public override void initSDK()
    {
        // Init only starts the animation screen; YYWCallBack.onInitSDK starts login when that
        // callback arrives.
        this.callSdkApi("starAnimation");
    }

    public override void login()
    {
        this.callSdkApi("starLogin");
    }

    /// <summary>
    /// 进入用户中心
    /// </summary>
    public override void enterUserCenter()
    {
        this.callSdkApi("starMember");
    }

    public override void logout() {    }

    public override void exitSDK() {}

    public override string getSessionId()
    {
        return string.Empty;
    }

    public override void uPointCharge() {    }

    public override void enterUI(string business) {  }

    public override void submitExtendData(string dataType, string dataStr) { }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string ext)
    {
    }
}
