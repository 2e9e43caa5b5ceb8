/*
 * Provides a serializable server catalogue and a manual login view that runs the two-stage login
 * from its own fields instead of AppContext. A click on btnLogin parses the username, resolves
 * host and port from the free-entry fields or the selected ServerData, and raises waitLogin.
 * Update then points the login connection at that host. The Connected event in state 0 sends
 * ClientLoginReq, a successful ack stores the gate details and raises waitGate, and the Connected
 * event in state 2 sends the gate request.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;
using protoc.gameproto;
using protoc;
using protoc.loginclient;

/// <summary>
/// One selectable server: display name, host, port and two flags that only the five-argument
/// constructor sets.
/// </summary>
[Serializable]
public class ServerData{
	public string name;
	public string ip;
	public uint port;
	public bool isNew;
	public bool isTuiJian;
	public ServerData()
	{
		
	}
	public ServerData(string _name,string _ip,uint _port)
	{
		name = _name;
		ip = _ip;
		port = _port;
	}
	public ServerData(string _name,string _ip,uint _port, bool _isnew, bool _istuijian)
	{
		name = _name;
		ip = _ip;
		port = _port;
		isNew = _isnew;
		isTuiJian = _istuijian;
	}
}
/// <summary>
/// ServerIndex must stay within 0 to Count-1, because Current and the indexer read the list
/// directly and an index out of range throws.
/// </summary>
[Serializable]
public class ServerList{
	public int ServerIndex = 0;
	public List<ServerData> Servers = new List<ServerData>();
	
	public ServerData this[int index]{
		get{
			return Servers[index];
		}
	}
	
	public ServerData Current{
		get{
			return this[ServerIndex];
		}
	}
	
	/// <summary>
	/// Selects the first server whose name is exactly equal; if none matches, ServerIndex keeps its
	/// previous value.
	/// </summary>
	public void SetServer(string name)
	{
		for (int i =0;i<Servers.Count;i++)
		{
			if(Servers[i].name==name){
				ServerIndex = i;
				break;
			}
		}
	}
	
	/// <summary>
	/// Appends five fixed entries, so the default ServerIndex 0 points at the first; calling it
	/// again would append duplicates.
	/// </summary>
	public void Demo()
	{
		Servers.Add(new ServerData("开发者局域网","192.168.1.56",8810));
		Servers.Add(new ServerData("91U混合区" ,"203.0.113.10" ,8810));
		Servers.Add(new ServerData("91U混合2区","203.0.113.11"	,8810));
		Servers.Add(new ServerData("删档封测区" ,"beta-server.example" ,8810));
		Servers.Add(new ServerData("devuser","192.168.1.24"	,8801));
	}
}

public class LoginUI:BaseView
{
	public int port;
	public string ip;
	public string username;
	public string pwdstr;
	
	/// <summary>
	/// Filled from a successful ClientLoginAck by ConnectGate and read by StartGate and the gate
	/// stage of onConnected.
	/// </summary>
	private ulong digit_account = 0;
	private string gate_ip;
	private uint gate_port;
	private string gate_key;
	
	
	private ServerList Servers;
	
	private UIInput iptUserName;
	private UIPopupList lstServer;
	private UIInput iptFreeServer;
	private UIInput iptFreePort;
	
	private UIInput iptPwd;
	/// <summary>
	/// In state 0 a Connected event sends the login request and in state 2 it sends the gate
	/// request; in states 1 and 3 the event is ignored.
	/// </summary>
	public int ConnectState = 0;

	public override void InitData(Dictionary<string, object> objects)
	{
		
	}
	
	bool waitGate = false;
	bool waitLogin = false;
	
	/// <summary>
	/// Fills the popup with server names in list order and selects the current one. It then
	/// registers handlers and pre-fills the username saved under login_un by the last accepted
	/// login.
	/// </summary>
	public override void onRegister()
	{
		Servers = new ServerList();
		Servers.Demo();
		
		iptUserName = transform.FindChild("iptUserName").gameObject.GetComponent<UIInput>();
		lstServer = transform.FindChild("lstServer").gameObject.GetComponent<UIPopupList>();
		iptFreeServer = transform.FindChild("iptFreeSer").gameObject.GetComponent<UIInput>();
		iptFreePort = transform.FindChild("iptFreePort").gameObject.GetComponent<UIInput>();
		iptPwd = transform.FindChild("iptPwd").GetComponent<UIInput>();
		lstServer.items.Clear();
		
		foreach(ServerData sd in Servers.Servers)
		{
			lstServer.items.Add(sd.name);
		}
		lstServer.selection = Servers.Current.name;
		
		this.addEventListener("SendMsgEvent.Connected", onConnected);
		this.reciveListener(ProtocType.ClientLoginAck, onClientLoginAck);
		this.reciveListener(ProtocType.ClientLoginGateAck, onClientLoginGateAck);
		this.reciveListener(ProtocType.NeedCreatePlayerName, onNeedCreatePlayerName);
		this.reciveListener(ProtocType.AccountAllPlayerInfoRpt, onAccountAllPlayerInfoRpt);
		this.reciveListener(ProtocType.ClientCreateAccountAck, onClientCreateAccountAck);
		
		this.addEventListener(DataChangeEvent.EnterGame, onEnterGame);
		
		
		this.addEventListener(ViewEvent.Loaded, onLoaded);
		
		if(PlayerPrefs.HasKey ("login_un"))
			iptUserName.value=PlayerPrefs.GetString ("login_un");
	}


	void onClientCreateAccountAck(ReviceEvent e)
	{
		var createAck = e.GetMsg<ClientCreateAccountAck>();
		// A non-zero err_no only shows a warning; no state changes.
		if(createAck.err_no!=0)
		{
			Warn("账号创建失败,非法的账号名");
		}
	}


	void onEnterGame(CEvent e)
	{
		Close();
	}

	void onLoaded(CEvent e)
	{
		var viewEvent = e.toEvent<ViewEvent>();
		if(viewEvent.UI==UI.CreatePlayerName)
		{
			Close();
		}
	}

	void _Close(ReviceEvent evt)
	{
		Close();
	}

	void onAccountAllPlayerInfoRpt(ReviceEvent evt)
	{

		// Hides every label under this view before the selection view opens on top; this view is
		// not moved off-screen.
		var components = gameObject.transform.GetComponentsInChildren<UILabel>();
		for (var i = 0; i < components.Length; i++)
		{
			components[i].enabled = false;
		}
		var allPlayerInfo = evt.GetMsg<AccountAllPlayerInfoRpt>();
		UIShow(UI.SelectPlayerUI).Params("d", allPlayerInfo).SetParent(UILayer.top).dEvent();
	}

	void onNeedCreatePlayerName(ReviceEvent evt)
	{
		var createName = evt.GetMsg<NeedCreatePlayerName>();
		UIShow(UI.CreatePlayerName).Params("d", createName).MiniLoader().SetParent(UILayer.top0).dEvent();
	}

	void onClientLoginGateAck(ReviceEvent evt)
	{
		var ack = evt.GetMsg<ClientLoginGateAck>();
		AppContext.me.CloseXiaoJuHua();
		if (ErrorCode(ack.error_code))
		{
			
		}
	}
	public override void Update()
	{
		base.Update();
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
	void onClientLoginAck(ReviceEvent evt)
	{
		var ack = evt.GetMsg<ClientLoginAck>();
		// The typed username is saved as soon as ErrorCode accepts the code, even when error_code
		// is non-zero; only code 0 advances to state 2 and starts the gate connection.
		if (ErrorCode(ack.error_code))
		{
			PlayerPrefs.SetString ("login_un",iptUserName.label.text);
			// For this one login host the gate address and port from the ack are replaced with
			// fixed values.
			if(ip=="203.0.113.12")
			{
				ack.gate_ip="203.0.113.12";
				ack.gate_port=8812;
			}
			if (ack.error_code != 0)
			{
				Log("ClientLoginAck 错误:" + ack.error_code+","+ack.error_msg);
			}
			else
			{
				ConnectState = 2;
				ConnectGate(ack);
			}
		}
		AppContext.me.CloseXiaoJuHua();
	}
	public void ConnectGate(ClientLoginAck ack)
	{
		digit_account = ack.digit_account;
		gate_ip = ack.gate_ip;
		gate_port = ack.gate_port;
		gate_key = ack.gate_key;
		waitGate = true;
		AppContext.me.ShowXiaoJuHua("链接网关服务器", 60);
	}
	private void StartGate()
	{
		AppContext.me.GateConnect.hostname=gate_ip;
		AppContext.me.GateConnect.port= (int)gate_port;
		AppContext.me.GateConnect.servername="网关服务器";
		AppContext.me.GateConnect.status= SocketStatus.lj连接中;
	}
	private void StartConnect()
	{
		AppContext.me.loginConnect.hostname=ip;
		AppContext.me.loginConnect.port= port;
		AppContext.me.loginConnect.servername="登陆服务器";
		AppContext.me.loginConnect.status= SocketStatus.lj连接中;
	}
	void onConnected(CEvent evt)
	{
		if(ConnectState==0)
		{
			ConnectState = 1;
			var req = new ClientLoginReq();
			req.account = username;
			req.login_key = pwdstr;
			req.password = "testkey";
			req.session_key = "testkey";
			req.opt = 0;
			LoginSend(ProtocType.ClientLoginReq, req);
		}
		else if(ConnectState==2)
		{
			ConnectState = 3;
			var req = new ClientLoginGateReq();
			req.digit_account = digit_account;
			PlayerSE.me.PlayerID = digit_account;
			req.gate_key =gate_key;
			// str_account is the username after the @ and #0# parsing in UI_OnClick.
			req.opt = "3-0-3-100";
			req.session_key = "testkey";
			req.str_account = username;
			Send(ProtocType.ClientLoginGateReq, req);
		}
		
	}
	public override void UI_OnClick(NGUIEvent evt)
	{
		var sender = evt.Targert;
		switch(sender.name)
		{
		case "input":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			break;
		case "btnLogin":
			
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// A name@n entry selects server n and keeps only the part before the first @; for
			// example, "bob@2" gives username bob and ServerIndex 2. If the part after @ is not an
			// integer, the full text is restored, and its @ then fails the name check below.
			username = iptUserName.label.text;
			if(username.Contains("@"))
			{
				string[] ss = username.Split('@');
				username = ss[0];
				try{Servers.ServerIndex = int.Parse(ss[1]);}catch(Exception){username=iptUserName.label.text;}
			}
			// Replace removes every #0#, so "bob#0#" logs in as bob; isGuid is turned off and
			// NoGuid is raised.
			if(username.EndsWith("#0#"))
			{
				username = username.Replace("#0#",string.Empty);
				AppContext.me.isGuid = false;
				dEvent(new HelpEvent(HelpEvent.NoGuid));
			}
			if(IsNatural_Number(username)){
				// The login button is hidden once the name passes the check.
				sender.SetActive(false);
				string lst = lstServer.textLabel.text;
				// The popup selection is applied only when no @n index was given, so an explicit
				// index overrides the popup.
				if (Servers.ServerIndex == 0){
					Servers.SetServer(lst);
				}
				String pwd = iptPwd.value;
				
				// An empty password field leaves pwdstr at its previous value, which is sent as
				// login_key.
				if(!string.IsNullOrEmpty(pwd))
				{
					pwdstr = pwd;
				}
				String freeSer = iptFreeServer.value;
				// A non-blank free server field takes priority over the popup; with neither, a
				// warning is shown and the click returns before connecting.
				if(!string.IsNullOrEmpty(freeSer.Trim())){
					ip = freeSer;
				}else if(!string.IsNullOrEmpty(lstServer.textLabel.text))
				{
					ip = Servers.Current.ip;
				}else
				{
					Warn("服务器地址为空");
					return;
				}
				
				// A non-numeric port entry only shows a warning, and the login continues with
				// whatever port already holds.
				if(!string.IsNullOrEmpty(iptFreePort.value)){
					if(IsNumber(iptFreePort.value))
					{
						port = int.Parse(iptFreePort.value);
					}else{
						Warn("端口输入有错误");
					}
				}else
				{
					port = (int)Servers.Current.port;
				}
				
				// Shows the loading indicator and defers StartConnect to the next Update.
				AppContext.me.ShowXiaoJuHua("链接登陆服务器", 60);
				waitLogin = true;
			}else
			{
				Warn("用户名只能包含英文或数字");
			}
			break;
		}
	}
	/// <summary>
	/// Returns true only for a non-empty string of ASCII letters, digits and underscores; an empty
	/// name fails because of the + quantifier.
	/// </summary>
	public bool IsNatural_Number(string str)
   {
      System.Text.RegularExpressions.Regex reg1= new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9_]+$");
      return reg1.IsMatch(str);
   }
}
