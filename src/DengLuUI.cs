/*
 * Drives a two-stage login screen: a request to the login server, then a request to the gate
 * server, then either character selection or name creation. Login() resets ConnectState to 0 and
 * sets waitLogin, and the next Update points loginConnect at the stored ip and port. Each
 * SendMsgEvent.Connected advances ConnectState. From 0 it sends the hashed web login; a successful
 * ClientLoginAck then sets state 2 and stores the gate details, and from 2 the gate request is
 * sent with the same session key. Later server messages or view events decide whether this view
 * opens another UI or closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NbLab.U3D.Event;
using UnityEngine;
using protoc.gameproto;
using protoc;
using protoc.loginclient;
public class DengLuUI:BaseView
{
	/// <summary>
	/// Login step: 0 before the login request, 1 once it is sent, 2 after a successful login ack
	/// while the gate connect is pending, and 3 once the gate request is sent. Connected events in
	/// states 1 and 3 do nothing.
	/// </summary>
	public int ConnectState = 0;
	public dl_MainUserInfo mainUserInfo;
	/// <summary>
	/// Session key computed for the login request and reused unchanged in the gate request.
	/// </summary>
	private string sessionkey=string.Empty;
	GameObject PaiDui;
	UILabel labPaiDui;
	/// <summary>
	/// Set by ConnectGate and consumed by the next Update, which starts the gate connection.
	/// </summary>
	bool waitGate = false;
	public string[] UIS;
	/// <summary>
	/// Set by Login and consumed by the next Update, which starts the login server connection.
	/// </summary>
	bool waitLogin = false;
	public bool enter;
	public override void onRegister()
	{
		base.onRegister();
		
		PaiDui = transform.FindChild("PaiDui").gameObject;
		labPaiDui = PaiDui.transform.FindChild("labPaiDui").GetComponent<UILabel>();
		this.addEventListener("SendMsgEvent.Connected", onConnected);
		this.reciveListener(ProtocType.ClientLoginAck, onClientLoginAck);
		this.reciveListener(ProtocType.ClientLoginGateAck, onClientLoginGateAck);
		this.reciveListener(ProtocType.NeedCreatePlayerName, onNeedCreatePlayerName);
		this.reciveListener(ProtocType.AccountAllPlayerInfoRpt, onAccountAllPlayerInfoRpt);
		this.addEventListener(DataChangeEvent.EnterGame, onEnterGame);
		this.addEventListener(ViewEvent.Loaded, onLoaded);
		this.reciveListener(ProtocType.WaitingLoinNtf, onWaitingLoinNtf);
		this.reciveListener(ProtocType.PlayerBaseData, onPlayerBaseData);
		// The queue panel stays hidden until a WaitingLoinNtf reports a positive number.
		PaiDui.gameObject.SetActive(false);
	}
	
	private void onWaitingLoinNtf(ReviceEvent e)
	{
		WaitingLoinNtf pd = e.GetMsg<WaitingLoinNtf>();
		// A count of zero or less hides the panel; otherwise the label shows the count, so 5 gives
		// text ending in "(5)".
		if(pd.number>0)
		{
			PaiDui.gameObject.SetActive(true);
			labPaiDui.text = "登陆排队中(" + pd.number + ")";
		} else {
			PaiDui.gameObject.SetActive(false);
		}
	}
	
	void onLoaded(CEvent e)
	{
		var viewEvent = e.toEvent<ViewEvent>();
		if(viewEvent.UI==UI.CreatePlayerName)
		{
			Close();
		}
	}
	void onEnterGame(CEvent e)
	{
		Close();
	}
	
	/// <summary>
	/// Returns the SHA-1 of the UTF-8 bytes as 40 uppercase hex digits. ToString("X") drops leading
	/// zeros, so byte 0x0A gives "A" and is padded to "0A"; callers lowercase the result.
	/// </summary>
	public string Get_Sha1_Method(string strSource)
	{
		string strDest = string.Empty;
		System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create();
		byte[] hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strSource));
		
		for (int i = 0; i < hash.Length; i++)
		{
			string s = hash[i].ToString("X");
			if (s.Length == 1)
			{
				s = "0" + s;
			}
			strDest += s;
		}
		return strDest;
	}
	
	void onConnected(CEvent evt)
	{
		if(ConnectState==0)
		{
			ConnectState = 1;
			var req = new ClientWebLoginReq();
			if(AppContext.me.sdkType == SDKType.jy91)
			{
				req.account =  "2_" + AppContext.me.username;
				// The session key is the SHA-1 of the prefixed account, an underscore and the
				// lowercase SHA-1 of the password, so the password enters only through its hash.
				// The other two SDK branches differ only in the prefix.
				string _sskey = Get_Sha1_Method(AppContext.me.password).ToLower();
				req.session_key = Get_Sha1_Method("2_" + AppContext.me.username + "_" +_sskey).ToLower();
			}
			else if(AppContext.me.sdkType == SDKType.yyz叶子猪)
			{
				req.account =  "16_" + AppContext.me.username;
				string _sskey = Get_Sha1_Method(AppContext.me.password).ToLower();
				req.session_key = Get_Sha1_Method("16_" + AppContext.me.username + "_" +_sskey).ToLower();
			}
			else if(AppContext.me.sdkType == SDKType.kp酷派)
			{
				req.account =  "15_" + AppContext.me.username;
				string _sskey = Get_Sha1_Method(AppContext.me.password).ToLower();
				req.session_key = Get_Sha1_Method("15_" + AppContext.me.username + "_" +_sskey).ToLower();
			}
			// Account and session key are kept so the gate request in state 2 can reuse them.
			AppContext.me.account = req.account;
			sessionkey = req.session_key;
			req.version_id = (uint)AppContext.me.CacheVer;
			LoginSend(ProtocType.ClientWebLoginReq, req);
		}
		else if(ConnectState==2)
		{
			ConnectState = 3;
			var req = new ClientLoginGateReq();
			// digit_account and gate_key come from the login ack stored by ConnectGate;
			// str_account is rebuilt with the same prefix as the login account.
			req.digit_account = AppContext.me.digit_account;
			PlayerSE.me.PlayerID = AppContext.me.digit_account;
			req.gate_key =AppContext.me.gate_key;
			req.opt = "";
			req.session_key = sessionkey;
			if(AppContext.me.sdkType == SDKType.jy91)
			{
				req.str_account = "2_" + AppContext.me.username;
			}
			else if(AppContext.me.sdkType == SDKType.yyz叶子猪)
			{
				req.str_account = "16_" + AppContext.me.username;
			}
			else if(AppContext.me.sdkType == SDKType.kp酷派)
			{
				req.str_account = "15_" + AppContext.me.username;
			}
			
			Send(ProtocType.ClientLoginGateReq, req);
		}
		
	}
	
	void onClientLoginAck(ReviceEvent evt)
	{
		var ack = evt.GetMsg<ClientLoginAck>();
		// Inside the ErrorCode branch a nonzero error_code is only logged and clears enter; only
		// zero moves on to the gate.
		if (ErrorCode(ack.error_code))
		{
			PlayerPrefs.SetString ("login_un",AppContext.me.username);
			// For one fixed login server address, the gate address and port from the ack are
			// replaced with fixed values before ConnectGate stores them.
			if(AppContext.me.ip=="203.0.113.12")
			{
				ack.gate_ip="203.0.113.12";
				ack.gate_port=8812;
			}
			if (ack.error_code != 0)
			{
				
				Log("ClientLoginAck 错误:" + ack.error_code+","+ack.error_msg);
				enter = false;
			}
			else
			{
				ConnectState = 2;
				ConnectGate(ack);
			}
		} else {
			Debug.LogWarning("ClientLoginAck:"+ack.error_code);
			enter = false;
		}
		AppContext.me.CloseXiaoJuHua();
	}
	
	void onAccountAllPlayerInfoRpt(ReviceEvent evt)
	{

		// Disables this view's labels and moves it far off screen instead of closing it, while the
		// select UI is shown on the top layer.
		var components = gameObject.transform.GetComponentsInChildren<UILabel>();
		for (var i = 0; i < components.Length; i++)
		{
			components[i].enabled = false;
		}
		var allPlayerInfo = evt.GetMsg<AccountAllPlayerInfoRpt>();
		UIShow(UI.SelectPlayerUI).Params("d", allPlayerInfo).SetParent(UILayer.top).dEvent();
		transform.localPosition = new Vector3 (0, -100000, 0);
	}
	
	void onPlayerBaseData(ReviceEvent evt)
	{
		Close();
	}
	
	void onNeedCreatePlayerName(ReviceEvent evt)
	{
		var createName = evt.GetMsg<NeedCreatePlayerName>();
		// The _1920 variant is used only when an SDK object exists and its type matches; every
		// other case uses the plain CreatePlayerName UI.
		if(AppContext.me.Sdk!=null){
			if(AppContext.me.sdkType == SDKType.xm小米)
			{
				UIShow(UI.CreatePlayerName_1920).Params("d", createName).MiniLoader().SetParent(UILayer.top0).dEvent();
			} else {
				UIShow(UI.CreatePlayerName).Params("d", createName).MiniLoader().SetParent(UILayer.top0).dEvent();
			}
		}else{
			UIShow(UI.CreatePlayerName).Params("d", createName).MiniLoader().SetParent(UILayer.top0).dEvent();
		}
	}
	
	void onClientLoginGateAck(ReviceEvent evt)
	{
		var ack = evt.GetMsg<ClientLoginGateAck>();
		AppContext.me.CloseXiaoJuHua();
		// On success the username and server name are saved and the stored password key is
		// deleted; otherwise only enter is cleared.
		if (ErrorCode(ack.error_code))
		{
			PlayerPrefs.SetString ("login_un",AppContext.me.username);
			PlayerPrefs.DeleteKey ("login_pwd");
			PlayerPrefs.SetString ("servername",AppContext.me.currentServer.name);
			Debug.Log ("用户名"+AppContext.me.username);
		}
		else
		{
			enter = false;
		}
	}
	public void ConnectGate(ClientLoginAck ack)
	{
		AppContext.me.digit_account = ack.digit_account;
		AppContext.me.gate_ip = ack.gate_ip;
		AppContext.me.gate_port = ack.gate_port;
		AppContext.me.gate_key = ack.gate_key;
		// The gate connect is deferred to the next Update through waitGate, not started here.
		waitGate = true;
		AppContext.me.ShowXiaoJuHua("链接网关服务器", 60);
	}
	public override void InitData (Dictionary<string, object> objects)
	{
		// Throws if ip, port or un is missing; int.Parse throws if port is not an integer string.
		AppContext.me.ip = objects["ip"].ToString();
		AppContext.me.port = int.Parse (objects["port"].ToString ());
		AppContext.me.username = objects["un"].ToString();
	}
	
	internal void ChangeUI(string p)
	{
		if (UIS != null)
		{
			// Activates the child whose name equals p and deactivates the rest; if p matches no
			// entry, all are deactivated.
			for(int i = 0;i<UIS.Length;i++)
			{
				if(UIS[i]==p)
				{
					transform.FindChild(UIS[i]).gameObject.SetActive(true);
				}else
				{
					transform.FindChild(UIS[i]).gameObject.SetActive(false);
				}
			}
		}
	}
	
	internal void Login()
	{
		// Resetting to 0 makes the next Connected event send the login request again.
		ConnectState = 0;
		waitLogin = true;
	}
	
	private void StartGate()
	{
		// Same steps as StartConnect, but it targets the gate address and port stored by
		// ConnectGate.
		AppContext.me.GateConnect.hostname=AppContext.me.gate_ip;
		AppContext.me.GateConnect.port= (int)AppContext.me.gate_port;
		AppContext.me.GateConnect.servername="网关服务器";
		AppContext.me.GateConnect.status= SocketStatus.lj连接中;
	}
	private void StartConnect()
	{
		AppContext.me.loginConnect.hostname=AppContext.me.ip;
		AppContext.me.loginConnect.port= AppContext.me.port;
		AppContext.me.loginConnect.servername="登陆服务器";
		AppContext.me.loginConnect.status= SocketStatus.lj连接中;
	}
	public override void Update()
	{
		base.Update();
		// Each flag is cleared before its start method runs, so one request leads to one
		// connection start.
		if (waitLogin)
		{
			waitLogin = false;
			StartConnect();
		}
		if(waitGate)
		{
			waitGate = false;
			StartGate();
		}
	}
}
