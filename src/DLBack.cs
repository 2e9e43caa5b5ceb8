/*
 * Handles SDK callback events and turns them into game state. onRegister subscribes to init,
 * login, logout, info, pay and user-center events and finds the Welcome child. Each handler reads
 * the event's JSON payload. A successful login copies the account onto the DLCall held by
 * AppContext and raises a LoginEvent, while any other code calls login on the SDK again. Init
 * calls AppContext.me.CloseXiaoJuHua and shows Welcome.
 */
using System;
using NbLab.U3D.Event;
using UnityEngine;
using LitJson;

public class DLBack : BaseView
{
	private GameObject Welcome;


	public DLBack():base()
	{
		
	}
	public override void onRegister ()
	{
		base.onRegister();
		this.addEventListener(SDKEvent.InitSDK,onInitSDK);
		this.addEventListener(SDKEvent.Login, onLogin);
		this.addEventListener(SDKEvent.Logout,onLogout);
		this.addEventListener(SDKEvent.Info,onInfo);
		this.addEventListener(SDKEvent.Pay,onPay);
		this.addEventListener(SDKEvent.UserCenter,onUserCenter);
		Welcome = transform.FindChild("Welcome").gameObject;

	}

	private void onInfo (CEvent e)
	{
	}

	private void onLogout(CEvent e)
	{
	}

	private void onUserCenter(CEvent e)
	{
	}

	private void onPay(CEvent e)
	{
		var sdk = AppContext.me.Sdk as DLCall;
		SDKEvent evt = e.toEvent<SDKEvent>();
		JsonData obj = evt.Data;
		String message = obj.ToJson();
		// The payload must carry an integer "code" and a "data" member, and the cast throws if
		// code is not a number.
		int code = (int) obj["code"];
		JsonData data = obj["data"];
		log(String.Format("YYWCallbackMessage - onLogin: code={0}, msg={1}", code, message));
	}

	private void onLogin(CEvent e)
	{
		var sdk = AppContext.me.Sdk as DLCall;
		SDKEvent evt = e.toEvent<SDKEvent>();
		JsonData obj = evt.Data;
		String message = obj.ToJson();
		int code = (int) obj["code"];
		JsonData data = obj["data"];
		log(String.Format("YYWCallbackMessage - onLogin: code={0}", code));

		// The four account fields and logined are set before dispatch, so handlers of the
		// LoginEvent see a complete account on the DLCall.
		if (code == YYWStatusCode.cg成功) {
			sdk.mid = (string) data["mid"];
			sdk.username = (string) data["username"];
			sdk.nickname = (string) data["nickname"];
			sdk.token = (string) data["token"];
			sdk.logined = true;
			dEvent(new LoginEvent(LoginEvent.Login, string.Empty, sdk.mid));
		} else {
			sdk.login();
		}
	}

	private void log(String msg) {
		Debug.LogWarning(msg);
	}



	private void onInitSDK(CEvent e)
	{
		var sdk = AppContext.me.Sdk as DLCall;
		SDKEvent evt = e.toEvent<SDKEvent>();

        AppContext.me.CloseXiaoJuHua();
		// Welcome is always set here, because onRegister assigns it in the same call that adds
		// this listener.
		Welcome.gameObject.SetActive(true);
	}

}
