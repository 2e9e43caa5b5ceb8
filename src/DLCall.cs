/*
 * Bridges the game to one Android SDK. Every operation calls a static method, by name, on the Java
 * class org.nblab.GameSdk with positional arguments, and replies come back later as SDKEvents
 * handled by DLBack. The public fields hold the configuration sent at init and the account that
 * DLBack fills in after a successful login.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Net.Sockets;
public class DLCall : SDKCall
{
	private const String UCSDK_JAVA_CLASS = "org.nblab.GameSdk";
	public string mid;
	public string username;
	public string nickname;
	public string token;
	
	public String APP_KEY = "YOUR_APP_KEY";//商家在当乐创建的应用密匙
	
	public int MERCHANT_ID =0;//商家id
	public int APP_ID =0; //应用id
	
	public String PAYMENT_KEY = "YOUR_PAYMENT_KEY";//商家给支付分配的密匙
	
	public String ServerNum = "1";//服务器编号

	public Boolean FloatMenu = true;//览浮动菜单开关

	
	public DLCall():base()
	{
		
	}
	/// <summary>
	/// A fresh AndroidJavaClass is created and disposed on each call, and args must match the Java
	/// method's parameter order and types.
	/// </summary>
	public override void callSdkApi(String apiName, params object[] args) {
		using (var sdk = new AndroidJavaClass(UCSDK_JAVA_CLASS)) {
			sdk.CallStatic(apiName, args);
		}
	}
	public override void initSDK() {
		// The merchant and app ids are turned into strings, while FloatMenu is passed as a
		// boolean.
		callSdkApi("InitSDK", MERCHANT_ID.ToString(), APP_ID.ToString(), ServerNum,APP_KEY, FloatMenu);
	}
	public override void pay(float amount, ulong goodid, int count, string title, string customInfo) {
		// Only customInfo and amount are forwarded, with a fixed item name; goodid, count and
		// title are ignored.
		callSdkApi("starPay", customInfo, amount, "充值元宝");
	}
	public void getinfo()
	{
		callSdkApi("getinfo");
	}
	public override void enterUserCenter() {
		callSdkApi("starMember");
	}
	public override void login() {
		callSdkApi("starLogin");
	}
	public override void logout() {
		callSdkApi("Logout");
	}
	public override void exitSDK() {
		// Exit sends the same Java Logout call as logout.
		callSdkApi("Logout");
	}
	public override String getSessionId() {
		return string.Empty;
	}
	public override void uPointCharge() {
		
	}
	public override void enterUI(String business) {
		
	}
	public override void submitExtendData(String dataType, String dataStr) {
		
	}

	public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string ext)
	{
	}
}
