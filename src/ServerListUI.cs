/*
 * Runs the server selection and login sequence. It downloads the server list into a paged grid,
 * checks the store account over HTTP when Enter is clicked, then logs into the login server and
 * then the gate server. Both HTTP requests (www2 for the list, www for the check) are polled in
 * Update rather than awaited. Login and ConnectGate only raise the waitLogin and waitGate flags,
 * so each socket is started on a later Update. ConnectState orders the socket steps: a
 * "SendMsgEvent.Connected" event sends the login request in state 0 and the gate request in state
 * 2, and does nothing in any other state. Server replies then open the queue panel, character
 * creation or character selection.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using LitJson;
public class ServerListUI : BaseView
{

    public PageHepler pageHepler;
    /// <summary>
    /// Parsed server list. It stays null until Update handles the finished www2 download. List
    /// items only exist after InitList has been called, so UI_OnClick can only reach SetServer
    /// after this field is set.
    /// </summary>
    ServerList Servers;
    private UILabel labCurrentServer;
    private GameObject PaiDui;
    private GameObject fix;//不排队状态下隐藏的元素
    private UILabel labPaiDui;


    /// <summary>
    /// Server list download. It is created in onRegister and in onRewww2, and Update sets it back
    /// to null once its result has been handled.
    /// </summary>
    WWW www2;
    /// <summary>
    /// 0 before the login request, 1 after it is sent, 2 after a successful ClientLoginAck, 3 after
    /// the gate request is sent.
    /// </summary>
    public int ConnectState;//0:连接loginserver 
    /// <summary>
    /// Set by ConnectGate and cleared by the next Update, which then calls StartGate.
    /// </summary>
    bool waitGate;

    /// <summary>
    /// Set by Login and cleared by the next Update, which then calls StartConnect.
    /// </summary>
    bool waitLogin = false;

    /// <summary>
    /// Public flag. This class only ever sets it to false, which it does on a login or gate
    /// failure.
    /// </summary>
    public bool enter = false;

    /// <summary>
    /// Account check POST started by btnEnter. Update reads its reply, then sets it to null.
    /// </summary>
    WWW www;

    /// <summary>
    /// Store uid before and after the prefix was added by the last successful check.
    /// </summary>
    string unprefixedUid;
    string prefixedUid;


    public override void onRegister()
    {
        base.onRegister();
        // The children PaiDui, fix, Table, Grid and labCurrentServer must exist under this view;
        // otherwise FindChild returns null and the chained calls throw.
        PaiDui = transform.FindChild("PaiDui").gameObject;
        fix = transform.FindChild("fix").gameObject;

        labPaiDui = PaiDui.transform.FindChild("labPaiDui").GetComponent<UILabel>();
        labCurrentServer = transform.FindChild("fix").FindChild("labCurrentServer").GetComponent<UILabel>();
        pageHepler = CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("fix").FindChild("Table").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("fix").FindChild("Table").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.ServerItem;
        pageHepler.CacheLength = 2;

        pageHepler.onFillItem += this.onFillItem;
        pageHepler.AniLocal = new Vector3(-61, 0, 0);


        pageHepler.CellWidth = 540;
        pageHepler.CellHeigth = 46;
        pageHepler.MaxPerLine = 1;
        pageHepler.PageSize = 4;
        pageHepler.PageHeight = -35;
        pageHepler.BoxSize = new Vector3(550, 180, 1);
        pageHepler.BoxCenter = new Vector3(000, 000, -3);
        // PageHepler.onRegister is called only after every layout field is set and onFillItem is
        // hooked up.
        pageHepler.onRegister();


        // All listeners are registered before any request goes out. The single Connected event
        // drives both the login step and the gate step, and ConnectState tells them apart.
        addEventListener("SendMsgEvent.Connected", onConnected);
        reciveListener(ProtocType.ClientLoginAck, onClientLoginAck);
        reciveListener(ProtocType.ClientLoginGateAck, onClientLoginGateAck);
        reciveListener(ProtocType.NeedCreatePlayerName, onNeedCreatePlayerName);
        reciveListener(ProtocType.AccountAllPlayerInfoRpt, onAccountAllPlayerInfoRpt);


        addEventListener(DataChangeEvent.EnterGame, onEnterGame);
        addEventListener(ViewEvent.Loaded, onLoaded);
        reciveListener(ProtocType.WaitingLoinNtf, onWaitingLoinNtf);

        PaiDui.gameObject.SetActive(false);
        // The server list is shown only once the store account reports logged in. onLogin
        // re-applies this rule whenever LoginEvent.Login fires.
        fix.gameObject.SetActive(AppContext.me.Sdk.logined);
        addEventListener(LoginEvent.Login, onLogin);

        AppContext.me.ShowXiaoJuHua("读取服务器列表");

        // Starts the server list download, with CacheVer sent as the Ver query value. Update polls
        // the request every frame.
        www2 = new WWW(AppContext.me.WebGate + "/Servers.aspx?Ver=" + AppContext.me.CacheVer);
    }

    void onLogin(NbLab.U3D.Event.CEvent e)
    {
        Debug.Log("onLogin");
        fix.gameObject.SetActive(AppContext.me.Sdk.logined);
    }

    void onWaitingLoinNtf(ReviceEvent e)
    {
        var d = e.GetMsg<protoc.loginclient.WaitingLoinNtf>();
        // Any positive number means the player is queued, so the server list is hidden in favour
        // of the queue label. Zero or less hides the queue panel and brings the list back once the
        // store account is logged in.
        if (d.number > 0)
        {
            fix.gameObject.SetActive(false);
            PaiDui.gameObject.SetActive(true);
            // Example: a number of 3 shows the queue label with "(3)" appended.
            labPaiDui.text = "登陆排队中(" + d.number + ")";
        }
        else
        {

            PaiDui.gameObject.SetActive(false);
            fix.gameObject.SetActive(AppContext.me.Sdk.logined);
        }
    }

    void onLoaded(NbLab.U3D.Event.CEvent e)

    {
        ViewEvent evt = e.toEvent<ViewEvent>();
        // This view closes itself once the name creation view has loaded. onNeedCreatePlayerName
        // also calls Close after opening that view.
        if (evt.UI == UI.CreatePlayerName)
            Close();
    }

    void onEnterGame(NbLab.U3D.Event.CEvent e)
    {
        Close();
    }


    /// <summary> 
    /// SHA1 加密，返回大写字符串 
    /// </summary> 
    /// <param name="strSource">需要加密字符串</param> 
    /// <returns>返回40位UTF8 大写</returns> 
    public string Get_Sha1_Method(string strSource)
    {

        string ret = string.Empty;
        // Hashes the UTF-8 bytes of the input, so the input must not be null.
        System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();
        byte[] hash = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strSource));
        for (int i = 0; i < hash.Length; i++)
        {
            // ToString("X") drops a leading zero, so byte 0x0A gives "A". The padding turns it
            // into "0A", which keeps every byte at two characters and gives 40 uppercase hex
            // characters for the 20-byte digest.
            string tmpstr = hash[i].ToString("X");
            if (tmpstr.Length == 1)
            {
                tmpstr = "0" + tmpstr;
            }
            ret += tmpstr;
        }
        return ret;
    }



    void onConnected(NbLab.U3D.Event.CEvent evt)
    {
        // State 0 is the first connection, to the login server. The state is advanced before
        // sending, so a repeated Connected event does not send the request again.
        if (ConnectState == 0)
        {
            ConnectState = 1;
            protoc.loginclient.ClientWebLoginReq req = new protoc.loginclient.ClientWebLoginReq();
            // account carries the store uid. By this point the account check in Update may already
            // have prefixed it, for example "4_" plus the SDK uid.
            req.account = AppContext.me.Sdk.uid;


            // The raw key is the uid, an underscore, then one SDK-specific value (a session id,
            // token or time). Each cast assumes Sdk is the call class that matches sdkType.
            if (AppContext.me.sdkType == SDKType.jy九游)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as UCSend).sessionId;
            }
            else if (AppContext.me.sdkType == SDKType.yy丫丫玩)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as YYWCall).token;
            }
            else if (AppContext.me.sdkType == SDKType.dl当乐)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as DLCall).token;
            }
            else if (AppContext.me.sdkType == SDKType.pp琵琶)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as PPCall).time.ToString();
            }
            else if (AppContext.me.sdkType == SDKType.wd豌豆荚)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as WDJCall).token;
            }
            else if (AppContext.me.sdkType == SDKType.xm小米)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as miuiCall).SessionId;
            }
            else if (AppContext.me.sdkType == SDKType.yd移动基地)
            {
                req.session_key = AppContext.me.Sdk.uid + "_" + (AppContext.me.Sdk as YiDongCall).sessionId;
            }



            // The raw key is replaced by its SHA-1 digest in lowercase hex. The hashed value is
            // stored in AppContext.me.SessionKey so the gate request below can reuse it.
            req.session_key = Get_Sha1_Method(req.session_key).ToLower();
            req.version_id = (uint)AppContext.me.CacheVer;
            AppContext.me.SessionKey = req.session_key;

            LoginSend(ProtocType.ClientWebLoginReq, req);
        }
        else if (ConnectState == 2)
        {
            // State 2 means the connection that just opened is the gate, started by StartGate
            // after ClientLoginAck. The gate request reuses the digit account and gate key stored
            // by ConnectGate, plus the hashed session key from the state 0 branch.
            ConnectState = 3;//登入网关
            ClientLoginGateReq req = new ClientLoginGateReq();
            req.digit_account = AppContext.me.digit_account;
            // PlayerID is set to the digit account here, before the gate has replied.
            PlayerSE.me.PlayerID = AppContext.me.digit_account;
            req.gate_key = AppContext.me.gate_key;
            req.opt = string.Empty;
            req.session_key = AppContext.me.SessionKey;
            req.str_account = AppContext.me.Sdk.uid;
            Send(ProtocType.ClientLoginGateReq, req);
        }
    }


    void onClientLoginAck(ReviceEvent evt)
    {

        var d = evt.GetMsg<protoc.loginclient.ClientLoginAck>();
        // ErrorCode is consulted first. Inside that branch error_code must still be 0 to move on
        // to the gate; a non-zero code that ErrorCode accepts is only logged.
        if (ErrorCode(d.error_code))
        {
            // The username is stored under login_un, which dl_MainUserInfo reads back into its
            // name field.
            PlayerPrefs.SetString("login_un", AppContext.me.username);
            // When the login server IP equals one fixed host, the gate address from the reply is
            // replaced by that same host and port 8812.
            if (AppContext.me.ip == "203.0.113.10")
            {
                d.gate_ip = "203.0.113.10";
                d.gate_port = 8812;
            }
            if (d.error_code != 0)
            {
                Log("ClientLoginAck 错误:" + d.error_code + "," + d.error_msg);
                enter = false;
            }
            else
            {
                // State 2 makes the next Connected event, which comes from the gate socket, send
                // the gate login.
                ConnectState = 2;
                ConnectGate(d);
            }

        }
        else
        {
            Debug.LogWarning("ClientLoginAck:" + d.error_code);
            enter = false;
        }
        AppContext.me.CloseXiaoJuHua();

    }

    void onAccountAllPlayerInfoRpt(ReviceEvent evt)
    {
        // Disables every UILabel that GetComponentsInChildren finds under this view; without
        // includeInactive, labels on inactive objects are skipped. It then opens SelectPlayerUI on
        // the top layer, passing the report as parameter d.
        var icp = transform.gameObject.GetComponentsInChildren<UILabel>();
        for (int j = 0; j != icp.Length; ++j)
        {
            icp[j].enabled = false;
        }
        var d = evt.GetMsg<protoc.loginclient.AccountAllPlayerInfoRpt>();
        UIShow(UI.SelectPlayerUI).Params("d", d).SetParent(UILayer.top).dEvent();
    }

    void onNeedCreatePlayerName(ReviceEvent evt)
    {
        var d = evt.GetMsg<protoc.gameproto.NeedCreatePlayerName>();
        // One SDK type gets the separate CreatePlayerName_1920 layout and every other type gets
        // CreatePlayerName. In both cases the message is passed as d and this view closes.
        if (AppContext.me.sdkType == SDKType.xm小米)
        {
            UIShow(UI.CreatePlayerName_1920).Params("d", d).MiniLoader().SetParent(UILayer.top0).dEvent();
        }
        else
        {
            UIShow(UI.CreatePlayerName).Params("d", d).MiniLoader().SetParent(UILayer.top0).dEvent();
        }
        Close();
    }


    void onClientLoginGateAck(ReviceEvent evt)
    {


        var d = evt.GetMsg<protoc.gameproto.ClientLoginGateAck>();

        // The loading indicator is closed before the result is checked. On success the chosen
        // server's name is saved under currentServer in PlayerPrefs.
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(d.error_code))
        {
            PlayerPrefs.SetString("currentServer", AppContext.me.currentServer.name);

        }
        else
        {
            enter = false;
        }
    }

    public void ConnectGate(protoc.loginclient.ClientLoginAck ack)
    {
        // Copies the digit account, gate address and gate key from the login reply into
        // AppContext, where StartGate and the state 2 branch of onConnected read them. The actual
        // connection waits for the next Update, triggered through waitGate.
        AppContext.me.digit_account = ack.digit_account;
        AppContext.me.gate_ip = ack.gate_ip;
        AppContext.me.gate_port = ack.gate_port;
        AppContext.me.gate_key = ack.gate_key;
        waitGate = true;
        AppContext.me.ShowXiaoJuHua("链接网关服务器", 60);
    }

    internal void Login()
    {
        // Points the login connection at the selected server. Update sets currentServer when the
        // list loads and calls Login only after a successful account check.
        AppContext.me.ip = AppContext.me.currentServer.ip;
        AppContext.me.port = AppContext.me.port;

        // Resets ConnectState to 0 so the coming Connected event sends the login request.
        // StartConnect then runs on the next Update.
        ConnectState = 0;
        waitLogin = true;
    }




    void StartGate()
    {
        // Only sets the host, port, display name and a connecting status on the shared
        // GateConnect. The Connected event that follows is handled in onConnected.
        AppContext.me.GateConnect.hostname = AppContext.me.gate_ip;
        AppContext.me.GateConnect.port = (int)AppContext.me.gate_port;
        AppContext.me.GateConnect.servername = "网关服务器";
        AppContext.me.GateConnect.status = SocketStatus.lj连接中;
    }

    void StartConnect()
    {
        // Same as StartGate, but for loginConnect, using the IP set by Login and the port already
        // held in AppContext.
        AppContext.me.loginConnect.hostname = AppContext.me.ip;
        AppContext.me.loginConnect.port = AppContext.me.port;
        AppContext.me.loginConnect.servername = "登陆服务器";
        AppContext.me.loginConnect.status = SocketStatus.lj连接中;
    }

    void onFillItem(object dataitem, GameObject pageitem)
    {
        // Called by PageHepler for each item it fills. It shows the Select marker only on the item
        // whose data equals the current server (compared with ==) and writes the server name into
        // Label.
        ServerData s = (ServerData)dataitem;
        if (s == AppContext.me.currentServer)
        {
            pageitem.transform.FindChild("Select").gameObject.SetActive(true);
        }
        else
        {
            pageitem.transform.FindChild("Select").gameObject.SetActive(false);
        }
        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = s.name;

        //存储点击事件参数
        PageItem pitem = pageitem.GetComponent<PageItem>();
        // PageItem is added only when it is missing, so an item object the pager reuses keeps one
        // component and just receives new Data. UI_OnClick reads that Data back.
        if (pitem == null)
            pitem = pageitem.AddComponent<PageItem>();
        pitem.Data = s;
    }

    public override void Update()
    {
        base.Update();


        // These flags delay the socket start to a frame after Login or ConnectGate. Within one
        // frame the login flag is checked before the gate flag.
        if (waitLogin)
        {
            waitLogin = false;
            StartConnect();
        }

        if (waitGate)
        {
            waitGate = false;
            StartGate();
        }

        // The server list result is handled once: www2 is set to null after either outcome.
        if (www2 != null && www2.isDone)
        {
            if (string.IsNullOrEmpty(www2.error))
            {
                Servers = JsonMapper.ToObject<ServerList>(www2.text);

                // ServerIndex is set to 0 before Current is read into AppContext.me.currentServer.
                // onFillItem and labCurrentServer then use that value.
                Servers.ServerIndex = 0;
                AppContext.me.currentServer = Servers.Current;//最后一个服务器
                pageHepler.InitList<ServerData>(Servers.Servers);//用default;

                pageHepler.PageIndex = 0;//默认让第一个服务器显示在第一位 。
                pageHepler.ChangePage();

                labCurrentServer.text = AppContext.me.currentServer.name;
            }
            else
            {
                // On a download error a prompt appears, and its callback onRewww2 starts the
                // request again.
                Yes("提醒", "读取服务器列表错误:" + www2.error, onRewww2, null);
            }
            www2 = null;
        }


        // Account check reply. Each SDK branch parses it in its own way: JSON with errorcode, JSON
        // with a numeric result, or a plain "true" body. On success the branch rewrites Sdk.uid
        // with a numeric prefix and then calls Login.
        if (www != null && www.isDone)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                string result = www.text;
                Debug.LogWarning("验证返回：" + result);
                www = null;

                if (AppContext.me.sdkType == SDKType.jy九游)
                {
                    JsonData jd = JsonMapper.ToObject(result);
                    // An errorcode of 0 means success. The JSON result field then holds the
                    // account id, and the uid becomes "1_" plus that id.
                    int erroeCode = (int)jd["errorcode"];

                    if (erroeCode == 0)
                    {
                        Warn("获得用户信息成功,进行登陆流程");
                        AppContext.me.Sdk.uid = "1_" + (string)jd["result"];
                        Login();
                    }
                    else
                    {
                        Error((string)jd["result"]);
                    }
                }
                else if (AppContext.me.sdkType == SDKType.pp琵琶)
                {
                    JsonData jd = JsonMapper.ToObject(result);
                    // In this branch result is a number and 1 means success. The uid becomes "5_"
                    // plus the SDK username.
                    int result1 = (int)jd["result"];
                    if (result1 == 1)
                    {
                        PPCall call = AppContext.me.Sdk as PPCall;
                        AppContext.me.Sdk.uid = "5_" + call.username;
                        Login();
                    }
                    else
                    {
                        Error("用户验证失败:");
                    }
                }
                else if (AppContext.me.sdkType == SDKType.xm小米)
                {

                    // This branch trims whitespace before comparing with "true". The branches
                    // below compare the untrimmed text.
                    if (result.Trim() == "true")
                    {
                        miuiCall call = AppContext.me.Sdk as miuiCall;
                        AppContext.me.Sdk.uid = "3_" + call.luid;
                        Login();
                    }
                    else
                    {
                        Error("用户验证失败");
                    }
                }
                else if (AppContext.me.sdkType == SDKType.wd豌豆荚)
                {
                    if (result == "true")
                    {
                        WDJCall call = AppContext.me.Sdk as WDJCall;
                        AppContext.me.Sdk.uid = "4_" + call.uid;
                        Login();

                    }
                    else
                    {
                        Error("用户验证失败");
                    }
                }
                else if (AppContext.me.sdkType == SDKType.mm木蚂蚁)
                {
                    if (result == "true")
                    {
                        MMYCall call = AppContext.me.Sdk as MMYCall;
                        AppContext.me.Sdk.uid = "14_" + call.uid;
                        Login();
                    }
                    else
                    {
                        Error("用户验证失败");
                    }
                }
                else if (AppContext.me.sdkType == SDKType.yy丫丫玩)
                {
                    JsonData jd = JsonMapper.ToObject(result);
                    int erroeCode = (int)jd["errorcode"];


                    if (erroeCode == 0)
                    {
                        YYWCall call = AppContext.me.Sdk as YYWCall;
                        // The id from the reply is stored in call.Yid, while the uid itself only
                        // gets a prefix.
                        call.Yid = (string)jd["id"];
                        // The prefix is added to the existing uid; the unprefixed uid is kept so a
                        // later check starts from it again.
                        unprefixedUid = AppContext.me.Sdk.uid;
                        // Example: uid "abc" becomes "12_abc". Keeping prefixedUid lets the next
                        // btnEnter click restore "abc" before checking again.
                        AppContext.me.Sdk.uid = "12_" + AppContext.me.Sdk.uid;
                        prefixedUid = AppContext.me.Sdk.uid;

                        Login();
                    }
                    else
                    {
                        Error("用户验证失败:" + (string)jd["error_msg"]);
                    }
                }
                else if (AppContext.me.sdkType == SDKType.yd移动基地)
                {
                    JsonData jd = JsonMapper.ToObject(result);
                    int erroeCode = (int)jd["errorcode"];


                    if (erroeCode == 0)
                    {
                        YiDongCall call = AppContext.me.Sdk as YiDongCall;
                        call.Yid = (string)jd["id"];
                        // Same prefix bookkeeping as the branch above, but with "9_".
                        unprefixedUid = AppContext.me.Sdk.uid;
                        AppContext.me.Sdk.uid = "9_" + AppContext.me.Sdk.uid;
                        prefixedUid = AppContext.me.Sdk.uid;

                        Login();
                    }
                    else
                    {
                        Error("用户验证失败:" + (string)jd["error_msg"]);
                    }
                }
                else if (AppContext.me.sdkType == SDKType.dl当乐)
                {
                    JsonData jd = JsonMapper.ToObject(result);
                    int erroeCode = (int)jd["errorcode"];


                    if (erroeCode == 0)
                    {
                        DLCall call = AppContext.me.Sdk as DLCall;
                        // The uid is rebuilt as "6_" plus the SDK mid instead of prefixing the old
                        // uid.
                        AppContext.me.Sdk.uid = "6_" + call.mid;

                        Login();
                    }
                    else
                    {
                        Error("用户验证失败:" + (string)jd["error_msg"]);
                    }
                }
            }
            else
            {
                // Errors whose text contains "connect failed" get a fixed message; any other error
                // text is shown as it is.
                if (www.error.Contains("connect failed"))
                {
                    Error("注册失败:无法连接注册服务器");
                }
                else
                {

                    Error("注册失败:" + www.error);
                }
            }
            www = null;
        }

    }

    void onRewww2(List<object> Params)
    {

        // Retry callback for the error prompt. It shows the indicator again, restarts the same
        // list request and does not read Params.
        AppContext.me.ShowXiaoJuHua("读取服务器列表");

        www2 = new WWW(AppContext.me.WebGate + "/Servers.aspx?Ver=" + AppContext.me.CacheVer);

    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        // List items are recognised by a name ending in the pager's item name. Every visible
        // Select marker is cleared, the clicked item's marker is set, and the choice is saved
        // through Servers.SetServer.
        if (evt.Targert.name.EndsWith(pageHepler.itemName))
        {
            foreach (var p in pageHepler.Items())
            {
                p.transform.FindChild("Select").gameObject.SetActive(false);
            }
            evt.Targert.transform.FindChild("Select").gameObject.SetActive(true);
            AppContext.me.currentServer = (ServerData)evt.Targert.GetComponent<PageItem>().Data;
            Servers.SetServer(AppContext.me.currentServer.name);
            labCurrentServer.text = AppContext.me.currentServer.name;
        }

        // Enter starts the store account check. Update handles the reply and calls Login on
        // success.
        if (evt.Targert.name == "btnEnter")
        {
            if (AppContext.me.sdkType == SDKType.wd豌豆荚)
            {
                // The branches wrapped in this null check start a request only while www is null,
                // so a second click during a pending check does nothing.
                if (www == null)
                {
                    if (string.IsNullOrEmpty((AppContext.me.Sdk as WDJCall).uid))
                    {
                        Error("错误!uid不允许为空");
                    }
                    else
                    {
                        WWWForm form = new WWWForm();

                        WDJCall call = AppContext.me.Sdk as WDJCall;
                        Debug.Log("uid=" + call.uid);
                        form.AddField("uid", call.uid);
                        form.AddField("username", call.username);
                        form.AddField("token", call.token);
                        www = new WWW(AppContext.me.WebGate + "/CheckID.aspx", form);
                        AppContext.me.ShowXiaoJuHua("请求登陆中");
                    }
                }
            }
            else if (AppContext.me.sdkType == SDKType.jy九游)
            {
                if (www == null)
                {
                    if (string.IsNullOrEmpty((AppContext.me.Sdk as UCSend).sessionId))
                    {
                        Error("错误!sid不允许为空");
                    }
                    else
                    {
                        WWWForm form = new WWWForm();
                        form.AddField("sid", (AppContext.me.Sdk as UCSend).sessionId);
                        www = new WWW(AppContext.me.WebGate + "/sidInfo.aspx", form);
                        AppContext.me.ShowXiaoJuHua("请求登陆中");
                    }
                }
            }
            else if (AppContext.me.sdkType == SDKType.yy丫丫玩)
            {
                // If the previous check left the prefixed uid in place, the unprefixed uid is
                // restored first so the prefix is not added twice.
                if (prefixedUid != null && AppContext.me.Sdk.uid == prefixedUid)
                    AppContext.me.Sdk.uid = unprefixedUid;
                YYWCall call = AppContext.me.Sdk as YYWCall;
                if (string.IsNullOrEmpty(call.uid))
                {
                    Error("错误!uid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("uid", call.uid);
                    form.AddField("token", call.token);
                    form.AddField("username", call.username);
                    www = new WWW(AppContext.me.WebGate + "/sidInfo.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");
                }
            }
            else if (AppContext.me.sdkType == SDKType.yd移动基地)
            {
                if (prefixedUid != null && AppContext.me.Sdk.uid == prefixedUid)
                    AppContext.me.Sdk.uid = unprefixedUid;
                YiDongCall call = AppContext.me.Sdk as YiDongCall;
                if (string.IsNullOrEmpty(call.uid))
                {
                    Error("错误!uid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("uid", call.uid);
                    form.AddField("token", call.token);
                    form.AddField("username", call.username);
                    www = new WWW(AppContext.me.WebGate + "/sidInfo.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");
                }
            }
            else if (AppContext.me.sdkType == SDKType.pp琵琶)
            {
                PPCall call = AppContext.me.Sdk as PPCall;
                if (string.IsNullOrEmpty(call.sid))
                {
                    Error("错误!mid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("sid", call.sid);
                    form.AddField("username", call.username);
                    form.AddField("time", call.time);
                    www = new WWW(AppContext.me.WebGate + "/CheckID.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");

                }
            }
            else if (AppContext.me.sdkType == SDKType.mm木蚂蚁)
            {
                MMYCall call = AppContext.me.Sdk as MMYCall;
                if (string.IsNullOrEmpty(call.uid))
                {
                    Error("错误!uid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("uid", call.uid);
                    form.AddField("uname", call.uname);
                    form.AddField("token", call.token);
                    www = new WWW(AppContext.me.WebGate + "/CheckID.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");

                }
            }
            else if (AppContext.me.sdkType == SDKType.xm小米)
            {
                miuiCall call = AppContext.me.Sdk as miuiCall;
                if (string.IsNullOrEmpty(call.luid))
                {
                    Error("错误!uid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("uid", call.luid.ToString());
                    form.AddField("Nikename", call.Nikename);
                    form.AddField("SessionId", call.SessionId);
                    form.AddField("describeContents", call.describeContents);
                    www = new WWW(AppContext.me.WebGate + "/CheckID.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");

                }
            }
            else if (AppContext.me.sdkType == SDKType.dl当乐)
            {
                DLCall call = AppContext.me.Sdk as DLCall;
                if (string.IsNullOrEmpty(call.mid))
                {
                    Error("错误!mid不允许为空");
                }
                else
                {
                    WWWForm form = new WWWForm();
                    form.AddField("mid", call.mid);
                    form.AddField("token", call.token);
                    www = new WWW(AppContext.me.WebGate + "/sidInfo.aspx", form);
                    AppContext.me.ShowXiaoJuHua("请求登陆中");

                }
            }
        }



    }

}
