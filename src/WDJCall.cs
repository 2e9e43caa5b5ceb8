/*
 * Sends SDK requests from the game to a static Java class on Android. Every operation goes through
 * callSdkApi, which opens the plugin class, calls the named static method with the given arguments
 * and then disposes it. initSDK sends the app key and secret, login sends the confirm flag, and
 * pay and logout forward to the plugin, while the other overrides do nothing.
 */
using UnityEngine;

public class WDJCall : SDKCall
{
    private const string UCSDK_JAVA_CLASS = "org.nblab.GameSdk";

    public string username;
    public string token;
    public string nick;

    public string AppKey_id = "YOUR_APP_ID";
    public string secretkey = "YOUR_SECRET_KEY";
    /// <summary>
    /// Sent as the argument of the Java Login method; nothing shown changes it from true.
    /// </summary>
    private bool confirm = true;

    public override void callSdkApi(string apiName, params object[] args)
    {
        // A new AndroidJavaClass is made for each call, and the using block disposes it
        // afterwards.
        using (AndroidJavaClass plugin = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            plugin.CallStatic(apiName, args);
        }
    }

    public override void initSDK()
    {
        callSdkApi("Init", this.AppKey_id, this.secretkey);
    }

    /// <summary>
    /// 支付
    /// </summary>
    public override void pay(float amount, ulong goodid, int count, string title, string customInfo)
    {
        // Converts to hundredths and truncates, so 6.5 becomes 650 and any fraction below a
        // hundredth is dropped; goodid and count are not sent at all.
        long iAmount = (long)(amount * 100);
        callSdkApi("Pay", title, title, iAmount + "", customInfo);
    }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string merchantSign)
    {
        
    }

    public override void enterUserCenter()
    {
    }

    public override void login()
    {
        callSdkApi("Login", confirm);
    }

    public override void logout()
    {
        callSdkApi("Logout");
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
}
