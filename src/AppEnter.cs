/*
 * Starts the client and walks it from launch to the login or server-list screen. The first Update
 * creates the speed controller and calls AppInit, which registers the data modules and waits for
 * Login and WelcomeEnd events. After login, UIInit shows the loading views, and the Loaded event
 * of mLoadView starts VerCheck. Update then polls up to three WWW requests in turn: the version
 * check, the config downloads (each cached on disk with its version in PlayerPrefs), and the
 * server list. It also keeps a run clock that dispatches TimeChangeEvt events.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System.IO;
/// <summary>
/// AppEnter
/// 作用：应用程序入口
/// </summary>
public class AppEnter: BaseView
{
	private LoggerController _loggerController;
	private ViewController _viewController;
	private ConfigController _ConfigController;
	public SpeedController _speedController; 
	public LoadM _LoadM;
	public AppContext Context;
	public BLoadUI BLoadUi; 
	public int AppState=0;
	public Rect startRect = new Rect(10, 10, 75, 50);
	public bool updateColor = true;
	public bool allowDrag = true;
	public string ver="ver1.0";
	
	private GUIStyle style;
	private SDKEnter sdkEnter;
	/// <summary>
	/// A non-null request field means a request is in flight. Update handles each one when isDone
	/// and then clears or replaces the field, so every finished response is handled only once.
	/// </summary>
	private WWW www;
	private WWW downwww;
	private WWW wwwServer;
	private bool _showdebug;
	public bool ShowDebug;
	
	/// <summary>
	/// Runs once, from the first Update. Context is registered before the view and logger
	/// controllers are attached and stored into it, and then each data module's onRegister is
	/// called in turn.
	/// </summary>
	public void AppInit()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.targetFrameRate = 25;
		Context= AppContext.me;
		Context.onRegister();
		GuidSetConfig gcs = GuidSetConfig.me; 
		_ConfigController = ConfigController.me;
		_LoadM = LoadM.me;
		_viewController = this.gameObject.AddComponent<ViewController>() as ViewController;
		_viewController.onRegister();
		Context.ViewController = _viewController;
		_loggerController = this.gameObject.AddComponent<LoggerController>() as LoggerController;
		_loggerController.onRegister();
		Context.Logger = _loggerController;
		
		CdSE.me.onRegister();
		ArmSE.me.onRegister();
		MapSE.me.onRegister();
		PlayerSE.me.onRegister();
		ChengjiuSE.me.onRegister();
		CangKuSE.me.onRegister();
		TaskSE.me.onRegister();
		BuildSE.me.onRegister();
		PaiHangSE.me.onRegister();
		FriendSE.me.onRegister();
		TueiTuSE.me.onRegister();
		ChatSE.me.onRegister();
		ShiLianSE.me.onRegister();
		TipSE.me.onRegister();
		ShopSE.me.onRegister();
		LiangMenSE.me.onRegister();
		PaoMaDengSE.me.onRegister();
		TuJianSE.me.onRegister();
		DirtywordSE.me.onRegister();
		MailSE.me.onRegister();
		HuizhanSE.me.onRegister();
		BossWarSE.me.onRegister();
		ActivitySE.me.onRegister();

		// Both lookups need the objects tagged Root and Top0 with children named SDK and LoadView.
		// If a child is missing, FindChild returns null and the GetComponent call throws.
		sdkEnter = GameObject.FindWithTag ("Root").transform.FindChild ("SDK").GetComponent<SDKEnter>();
        BLoadUi = GameObject.FindWithTag("Top0").transform.FindChild("LoadView").GetComponent<BLoadUI>();
        // The listeners are added before the SDK object is activated, so a Login or WelcomeEnd
        // dispatched once the SDK starts reaches them.
        addEventListener(LoginEvent.Login, onLogin);
        addEventListener(DataChangeEvent.WelcomeEnd, onWelcomeEnd);
        sdkEnter.gameObject.SetActive(true);
	}

    private void onWelcomeEnd(NbLab.U3D.Event.CEvent e)
    {
        UIShow(UI.LoginUI2).SetParent(UILayer.top0).dEvent();
    }

    private void onLogin(NbLab.U3D.Event.CEvent evt)
    {
        UIInit();
    }
	
	/// <summary>
	/// The Loaded listener is added before the show events are sent, so the Loaded event of
	/// mLoadView is not missed.
	/// </summary>
	private void UIInit()
	{
        BLoadUi.gameObject.SetActive(true);
        addEventListener(ViewEvent.Loaded, onViewLoaded);
		UIShow(UI.TipFont).SetParent(UILayer.top0).SetZ(-100).KeepLoad().dEvent();
        UIShow(UI.mLoadView).SetParent(UILayer.top0).SetZ(-100).KeepLoad().dEvent();
    }

    private void onViewLoaded(NbLab.U3D.Event.CEvent evt)
    {
		ViewEvent vevt = evt.toEvent<ViewEvent> ();
        // Loaded events for other views are ignored. Each load of mLoadView starts a new version
        // check.
        if (vevt.UI == UI.mLoadView)
        {
            VerCheck();
        }
    }
	
	public ulong RunSecond;
	public int RunMinute;
	public double RunTime;

    private DateTime lastTime = DateTime.MinValue;
    private List<string> urls = new List<string>();
	
	/// <summary>
	/// The first call only creates the speed controller and runs AppInit. From the next call on, it
	/// advances the clock and services the pending requests.
	/// </summary>
	public override void Update()
	{
		if (_speedController != null)
		{
			double tnow = (DateTime.Now - lastTime).TotalSeconds;
            // A tick runs at most once per 0.1 s of wall time and adds the elapsed tnow to
            // RunTime.
            if (lastTime == DateTime.MinValue || tnow > 0.1)
            {
                lastTime = DateTime.Now;
                RunTime += tnow;
                // Seconds advance by at most one per tick. For example, with RunSecond 4, RunTime
                // 4.95 and tnow 0.12, RunTime becomes 5.07, RunSecond becomes 5, and RunTime snaps
                // back to 5.0.
                if ((ulong)RunTime > RunSecond)
                {
                    RunSecond++;
                    RunTime = RunSecond;
                    this.dEvent(new TimeChangeEvt(TimeChangeEvt.Second, RunSecond));
                }
                // The minute count comes from RunTime. For example, RunTime 125 gives min 2, and
                // the event fires only when min passes the last RunMinute.
                int min = (int)(RunTime / 60);
                if (min > RunMinute)
                {
                    RunMinute = min;
                    this.dEvent(new TimeChangeEvt(TimeChangeEvt.Minute, RunMinute));
                }
                // Change events carry the raw elapsed seconds of this tick, sent on every tick
                // whether or not a second or minute boundary was crossed.
                this.dEvent(new TimeChangeEvt(TimeChangeEvt.Change, tnow));
            }
			_speedController.onUpdate();
		}else
		 {
			_speedController = SpeedController.me;
			_speedController.onRegister();
			AppInit();
		}
        if (www!=null&&www.isDone)
        {
            if (string.IsNullOrEmpty(www.error) == true)
            {
                string resText = www.text;
				Debug.Log("checkVer:"+resText);
				try{
                	JsonCheckVerData b = JsonMapper.ToObject<JsonCheckVerData>(resText);
	           		// A client older than minClientVer can only exit. One older than clientVer
	           		// just gets a warning and carries on.
	           		if (AppContext.me.CacheVer < b.minClientVer)
	                {
						Yes("提醒", "当前游戏版本过低请升级后继续游戏.", onAppExit, null);					
	                }else{
	                    if (AppContext.me.CacheVer < b.clientVer)
	                    {
	                        Warn("当前游戏已经更新为了更好的体验建议进行客户端升级");
	                    }
	                    // Urls is a '|'-separated list. If it is empty, the current list is kept,
	                    // which starts out empty.
	                    if (string.IsNullOrEmpty(b.Urls) == false)
	                    {
	                        string[] us = b.Urls.Split('|');
	                        urls = new List<string>(us);
	                    }
	                    if (urls.Count > 0)
	                    {
	                        // Only the first download starts here. The downwww block below starts
	                        // each following one as the previous one finishes.
	                        AppContext.me.ShowXiaoJuHua("", 30000);
	                        downwww = new WWW(urls[0]);
	                        urls.RemoveAt(0);
	                    }
	                    else
	                    {
	                        VerCheckOK();
	                    }
	                }
				}
                catch (Exception e)
                {
	                // Bad JSON or a mapping error shows the message with a retry that calls
	                // checkVer again.
	                Yes("提醒", e.Message, onReVerCheck, null);
                }
            }
            else
            {
                Yes("提醒",www.error , onReVerCheck, null);
            }
            www = null;
        }
		if (downwww!=null&&downwww.isDone)
        {
            if (string.IsNullOrEmpty(downwww.error) == true)
            {
                Debug.Log("更新配置成功："+downwww.url);
				//缓存文件
				int ver=1;
				int cver=0;
				string file="";
				string afile=downwww.url.Replace("http://","");
				string[] afiles=downwww.url.Split('/');
				if(afiles.Length>0){
					file=afiles[afiles.Length-1];
					afiles=file.Split('?');
					file=afiles[0];
					if(afiles.Length<2||!int.TryParse(afiles[1],out ver)) ver=1;
				}
				// With no stored key, cver stays 0, so any download with version 1 or higher is
				// written.
				if(PlayerPrefs.HasKey(file))
				{
					cver=PlayerPrefs.GetInt(file);
				}
				// The file is rewritten only when the URL's version is newer than the one stored.
				if(!string.IsNullOrEmpty(file)&&ver>cver){
					FileInfo f=new FileInfo(AppContext.me._FileLocation+file);
					if(!f.Directory.Exists)
					{
						f.Directory.Create();
					}
					// The response bytes are copied into the file in 2048-byte chunks until Read
					// returns 0.
					MemoryStream ms=new MemoryStream(downwww.bytes);
					ms.Position=0;
					FileStream fwrite=File.Create(f.FullName);
					try{
				    	// Numbers of bytes to be read at one time
				    	int length =2048;
				    	byte[]  buffer = new byte[2048];
				    	while (true)
				   		 { 	
				        	length =ms.Read(buffer,0,buffer.Length);//缓存到buffer数组
							if (length>0)
							{ 
				            	fwrite.Write(buffer,0,length);//写入到文件流
				        	} 
							else 
							{ 
				           		break; 
							}
							
				    	}
				    }
					finally
					{
						if(fwrite!=null){fwrite.Dispose();}
					}
					ms.Position=0;
					// The version is stored only after the copy finishes, so a write that throws
					// leaves the old version recorded.
					PlayerPrefs.SetInt(file,ver);
					Debug.Log("缓存:"+file+"的版本"+ver);
				}
				
            }
            else
            {
                // A failed download only logs a warning. The chain goes on with the next URL.
                Warn("更新配置:" + downwww.url + "出错");
            }
            if (urls.Count > 0)
            {
				AppContext.me.ShowXiaoJuHua("", 30000);
                downwww = new WWW(urls[0]);
                urls.RemoveAt(0);
            }
            else
            {
                // After the last URL, the busy indicator is closed and the login flow continues
                // through VerCheckOK.
                AppContext.me.CloseXiaoJuHua();
                downwww = null;
                this.VerCheckOK();
            }
        }

        if (wwwServer!=null&&wwwServer.isDone)
        {
            if (string.IsNullOrEmpty(wwwServer.error) == true)
            {
				try{
	               // ServerIndex is reset to 0 first, so Current is the first server unless a
	               // saved name is restored below.
	               AppContext.me.Servers=JsonMapper.ToObject<ServerList>(wwwServer.text);
	               AppContext.me.Servers.ServerIndex=0;
                   // The key "servername" holds the name of the last server used, and SetServer is
                   // given that name.
                   if (PlayerPrefs.HasKey("servername"))
                   {
                       string sName = PlayerPrefs.GetString("servername");
                       Debug.Log("上次登录的服务器是:" + sName);
                       AppContext.me.Servers.SetServer(sName);
                   }        
				   AppContext.me.currentServer=AppContext.me.Servers.Current;
	               ServersOK();
				}catch(Exception e)
				{
	                Yes("提醒", "读取服务器列表错误:"+e.Message, onRewwwServer, null);
				}
            }
            else
            {
                Yes("提醒", "读取服务器列表错误:" + wwwServer.error, onRewwwServer, null);
            }
            wwwServer = null;
        }
	}

    private void ServersOK()
    {
        UIShow(UI.DengLuUI).Params("ip", AppContext.me.ip).Params("port", AppContext.me.port).Params("un", AppContext.me.username).SetParent(UILayer.top0).SetZ(50).dEvent();
    }

    /// <summary>
    /// Retry callback from the server-list error dialogs. It repeats the request and shows the busy
    /// indicator while Update waits for it.
    /// </summary>
    private void onRewwwServer(List<object> Params)
    {
        AppContext.me.ShowXiaoJuHua("读取服务器列表");
        wwwServer = new WWW(AppContext.me.WebGate + "/Servers.aspx?Ver=" + AppContext.me.CacheVer);
    }

    private void onAppExit(List<object> Params)
    {
        if (AppContext.me.Sdk != null)
        {
            AppContext.me.Sdk.exitSDK();
        }
        Application.Quit();
    }

    /// <summary>
    /// When an SDK is present and logged in, the server-list UI is shown, using a 1920 variant for
    /// one SDK type. Otherwise the SDK type chooses the path: the test type shows LoginUI2, three
    /// listed types fetch the server list over the web gate, and every other type shows LoginUI.
    /// The no-SDK branch is the same, except that LoginUI2 goes on the middle layer.
    /// </summary>
    public void VerCheckOK()
    {
		if(AppContext.me.Sdk!=null)
        {
			if(AppContext.me.Sdk.logined)
			{
                AppContext.me.ShowXiaoJuHua("载入服务器列表");
				if(AppContext.me.sdkType==SDKType.xm小米)
				{
	            	UIShow(UI.ServerListUI1920).OnlyOne().SetParent(UILayer.top).dEvent();	
				}else{
	            	UIShow(UI.ServerListUI).OnlyOne().SetParent(UILayer.top).dEvent();	
				}
          	}else if(AppContext.me.sdkType==SDKType.cs测试){
				  UIShow(UI.LoginUI2).SetParent(UILayer.top0).dEvent();
              }else if(AppContext.me.sdkType==SDKType.jy91 || AppContext.me.sdkType==SDKType.kp酷派  || AppContext.me.sdkType==SDKType.yyz叶子猪){
				   AppContext.me.ShowXiaoJuHua("读取服务器列表");
                wwwServer=new WWW(AppContext.me.WebGate+"/Servers.aspx?Ver="+AppContext.me.CacheVer);

            }else
            {
                UIShow(UI.LoginUI).SetParent(UILayer.top0).dEvent();
            }
        }else{
           if(AppContext.me.sdkType==SDKType.cs测试){
              UIShow(UI.LoginUI2).SetParent(UILayer.middle).dEvent(); 
           } else if(AppContext.me.sdkType==SDKType.jy91 || AppContext.me.sdkType==SDKType.kp酷派 || AppContext.me.sdkType==SDKType.yyz叶子猪){
			   AppContext.me.ShowXiaoJuHua("读取服务器列表");
              wwwServer=new WWW(AppContext.me.WebGate+"/Servers.aspx?Ver="+AppContext.me.CacheVer);

           }
           else  {
           UIShow(UI.LoginUI).SetParent(UILayer.top0).dEvent(); 
           }
        }	
    }
    private void onNoWelcome(List<object> Params)
    {
        UIShow(UI.LoginUI2).SetParent(UILayer.top0).dEvent(); 
    }
    private void onShowWelcome(List<object> Params)
    {
        UIShow(UI.WelecomeAni).SetParent(UILayer.middle).dEvent();
    }

    #region 版本验证

    public void VerCheck()
    {
                www =new WWW(AppContext.me.WebGate+"/checkVer.aspx");
    }
    private void onReVerCheck(List<object> Params)
    {
                www =new WWW(AppContext.me.WebGate+"/checkVer.aspx");
    }
	#endregion
}
