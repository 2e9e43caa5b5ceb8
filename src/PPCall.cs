/*
 * Connects the abstract SDK interface to a static Java class through Unity's Android JNI wrapper,
 * forwarding each supported call by method name with its arguments. initSDK sends the merchant and
 * app identifiers, login asks for a login, and the six-argument pay sends the payment details. The
 * other overrides do nothing. The username, sid and time fields are filled in later by PPCallBack
 * when a login succeeds.
 */
using UnityEngine;
public class PPCall : SDKCall
{
    private const string UCSDK_JAVA_CLASS = "org.nblab.GameSdk";

    public string username;
    public string sid;
    public string time;
    public string merchantId = "30";
    public string merchantAppId = "60";

    public string appId = "301381404123";

    string isPipawId = "false";
    public PPCall()
        : base()
    {
    }

    public override void callSdkApi(string apiName, params object[] args)
    {
        // The AndroidJavaClass is disposed at the end of each call, so each call makes a new Java
        // class reference; it only works on an Android player that has this Java class.
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            jc.CallStatic(apiName, args);
        }
    }

    public override void initSDK()
    {
        callSdkApi("InitSDK", merchantId, merchantAppId, appId);
    }

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string merchantSign)
    {
        // The last argument is the merchantSign parameter and amount is sent as its ToString text,
        // while goodid and count are not passed on.
        callSdkApi("pay", PlayerSE.me.PlayerID.ToString(), customInfo,title, amount.ToString(), string.Empty, isPipawId, merchantSign);
    }
    public override void enterUserCenter()
    {
    }

    public override void login()
    {
        callSdkApi("Login");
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

    public override void pay(float amount, ulong goodid, int count, string title, string customInfo)
    {
       
    }
}
