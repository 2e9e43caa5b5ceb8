/*
 * Bridges the game to a second Android SDK, whose calls go to static methods of
 * org.nblab.kp.GameSdk. Only InitSDK and pay reach Java; the login, logout, user-center and exit
 * overrides are empty, as their comments note. Replies arrive as SDKEvents handled by KPCallBack.
 */
using System;
using UnityEngine;
using System.Net.Sockets;



public class KPCall : SDKCall
{
	private const String UCSDK_JAVA_CLASS = "org.nblab.kp.GameSdk";

	public  string username;
	public  string sid;
	public  string time;
	//讨瑞登录所需获得的参数
	public  String SessionId;
	public  string luid;
	public  string Nikename;
	public int describeContents;
  
    
	//iApp_id平台提供的appId  iApp_key平台所提供的appkey
	public string appId = "YOUR_APP_ID";
	public string appKey= "YOUR_APP_KEY";
	//RECEIVER_URL 是在你应用平台上填写的支付回调地址
	public string url = "http://203.0.113.10:8091/CallBack.aspx";
	public KPCall() :base() {
		
	}
	public override void callSdkApi(string apiName, params object[] args) {
		// A new AndroidJavaClass is created and disposed on every call.
		using (var sdk = new AndroidJavaClass(UCSDK_JAVA_CLASS)) {
			sdk.CallStatic(apiName, args);
		}
	}
	public override void initSDK() {
		///接口 InitSDK 在开启 SDK 功能前进行初始化
		///传入参数 appId 聚流平台分配
		///    appKey  聚流平台分配
		callSdkApi("InitSDK",appId,appKey );
	}
   
	public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string merchantSign) {
		
	}
	
	public override void pay(float amount, ulong goodid, int count, string title, string customInfo) {
		// The amount is cast to int, which drops any fraction, so 6.5 becomes 6. url goes first
		// and customInfo second; goodid, count and title are unused.
		callSdkApi("pay",url,customInfo,(int)amount);
	}
	
	public override void enterUserCenter() {
		///讨瑞无用户中心
	}
	public override void login() {
		///讨瑞无登录按钮
	}
	public override void logout() {
		///讨瑞无注销按钮
	}
	public override void exitSDK() {
		///讨瑞无显示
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
}
