/*
 * Queues asset-load requests and works through them one step per Update, keeping each loaded
 * bundle in Bundles for reuse. LoadCheck and LoadPackCheck append a clone of an AssetData to
 * WaitList. onJump then walks that request's packs: it reuses a bundle that is already present or
 * starts a WWW download, and stores the finished bundle. At the end of each request it creates the
 * requested prefab. When the queue empties, it sends a Loaded event with all the created prefabs.
 * Bundles is shared with onSecond and the expiry sweep in Update, so every change to it is made
 * under waitLock.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

/// <summary>
/// Loads bundles and handles dependencies automatically.
/// </summary>
public class LoadM : BaseView
{
    public AssetData CurrentData;
    public AssetBundle CurrentBundle;
    public WWW www;
    public override void Log(string msg)
    {
        LogEvent e = new LogEvent(LogEvent.Resource, msg);
        dEvent(e);
    }
    /// <summary>
    /// 需要载入的Asset带目标是安卓或者IOS
    /// </summary>
    public string Target = "android";
    /// <summary>
    /// 当前未处理的资源池
    /// </summary>
    public List<AssetData> WaitList = new List<AssetData>();

    /// <summary>
    /// 已完成的资源池
    /// </summary>
    public List<AssetData> HaseList = new List<AssetData>();

    /// <summary>
    /// 已载入的包，在资源池中查找的时候发现该包已载入，那么将创建包的引用计数
    /// </summary>
    public Dictionary<string, BundleRef> Bundles = new Dictionary<string, BundleRef>();
    private static LoadM _me = null;
    /// <summary>
    /// 获得一个本类型的对象
    /// </summary>
	public static LoadM me
	{
		get
		{
			// Created lazily as a component on a new GameObject under AppContext.me.Root. The
			// GameObject is kept across scene loads.
			if (_me == null)
			{
				UnityEngine.Debug.Log("Creating an AssetBundle manager instance");
                GameObject container = new GameObject();
				_me = container.AddComponent<LoadM>();
                container.name = "LoadM";
                container.transform.parent = AppContext.me.Root.transform;
                DontDestroyOnLoad(container);
            }
			return _me;
		}
	}
    public string[] Packs;
    private object waitLock = new object();
    public BundleRef Check(string name)
    {

        // Returns null when no bundle is stored under that name.
        if (this.Bundles.ContainsKey(name))
        {
            return Bundles[name];
        }
        else
        {
            return null;
        }
    }
    public bool LoadPackCheck(ViewEvent eViewEvent)
    {
        // The Begin event is sent only when the queue was empty, so it marks the start of a batch.
        // The AssetData is cloned so that each queued request gets its own pack cursor and its own
        // LoadUI.
        AssetData d = AssetSE.me.CheckPack(eViewEvent.UI);
        if (d != null)
        {
            if (WaitList.Count == 0)
            {
                LoadEvent e = new LoadEvent(LoadEvent.Begin);
                e.Loader = eViewEvent.Loader;
                e.SliderTitle = eViewEvent.UI;
                dEvent(e);
            }
            var aD = d.Clone() as AssetData;
            aD.LoadUI = eViewEvent;
            WaitList.Add(aD);
            return true;
        }
        else
        {
            return false;
        }
    }
    public bool LoadCheck(ViewEvent eViewEvent)
    {
        // Works the same as LoadPackCheck, except that the AssetData comes from AssetSE.me.Check.
        AssetData d = AssetSE.me.Check(eViewEvent.UI);
        if (d != null)
        {
            if (WaitList.Count == 0)
            {
                LoadEvent e = new LoadEvent(LoadEvent.Begin);
                e.Loader = eViewEvent.Loader;
                e.SliderTitle = eViewEvent.UI;
                dEvent(e);
            }
            var aD = d.Clone() as AssetData;
            aD.LoadUI = eViewEvent;
            WaitList.Add(aD);
            return true;
        }
        else
        {
            return false;
        }
    }
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(TimeChangeEvt.Second, onSecond);
    }
    private void onSecond(NbLab.U3D.Event.CEvent e)
    {
        lock (waitLock)
        {
            // Rebuilds Packs once a second as one "name: UseCount=n ClearTime=t" line per stored
            // bundle.
            Packs = new string[this.Bundles.Count];
            int i = 0;
            foreach (var item in this.Bundles)
            {
                Packs[i] = readmeBundles(item.Value);
                i++;
            }
        }
    }
    private string readmeBundles(BundleRef bundleRef)
    {
        System.Text.StringBuilder strBuild = new System.Text.StringBuilder();
        strBuild.Append(bundleRef.Name);
        strBuild.Append(": UseCount=");
        strBuild.Append(bundleRef.UseCount);
        strBuild.Append(" ClearTime=");
        strBuild.Append(bundleRef.ClearTime);
        return strBuild.ToString();
    }
    private double lastime = 3;
    private void onTimeChange(NbLab.U3D.Event.CEvent evt)
    {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();
        // Counts lastime down by each event's ChangeTime. When it reaches zero it runs one onJump
        // step and restarts from 1, so the first step comes after 3 units and each later step
        // after 1.
        if (lastime >= 0)
        {
            lastime -= e.ChangeTime;
            if (lastime <= 0)
            {
                this.onJump();
                lastime = 1;
            }
        }
    }
    /// <summary>
    /// When this is false, Update stops driving onJump, and queued requests wait.
    /// </summary>
    public bool Runing = true;

    private LoadEvent SendBiLi(AssetData assetData, float progress, string desc)
    {
        // The description falls back from desc to Descript to DataName.
        string _desc = desc;
        if (string.IsNullOrEmpty(_desc))
        {
            _desc = assetData.Descript;
        }
        if (string.IsNullOrEmpty(_desc))
        {
            _desc = assetData.DataName;
        }
        LoadEvent e = CurrentData.BiLi(progress);
        // Overall progress counts finished requests plus the current one's fraction. WaitList
        // still holds the current request. For example, 2 done, 3 waiting and a current value of
        // 0.5 give (2+0.5)/5 = 0.5.
        float slider = ((float)HaseList.Count + e.SliderValue) / ((float)HaseList.Count + WaitList.Count);
        e = LoadEvent.OnSliderChange(HaseList.Count + WaitList.Count, HaseList.Count, slider, _desc);
        return e;
    }
    public void onJump()
    {
        //如果当前的载入的数据领域不存在
        if (CurrentData == null)
        {
            //检查待载入的等待列表 是否>0 如果大于 那么=待载入资源的0个
            if (WaitList.Count > 0)
            {
                // The head is not removed here. WaitList[0] stays the current request until it is
                // finished, and that finishing step relies on this.
                CurrentData = WaitList[0];
            }
        }
        //如果载入器已经启动
        else if (www != null)
        {
            //如果载入器已经完成
            if (www.isDone)
            {
                //检查载入器是否发生错误
                if (www.error != null)
                {
                    // A download error drops the current request and is thrown rather than retried.
                    string error = www.error;
                    www.Dispose();
                    www = null;
                    // The failed request is dropped from the queue before throwing, so the next
                    // call starts on the following request. The exception leaves through Update.
                    WaitList.RemoveAt(0);
                    CurrentData = null;
                    throw new Exception("AssetBundle - WWW 下载出错:" + error);
                }
                //载入器没出错就引用载入的资源对象
                this.CurrentBundle = this.www.assetBundle;
                //根据返回的结果创建包裹
                BundleRef aRef = new BundleRef(this.CurrentBundle, CurrentData.CurrentPack);

                // Only these bundles get an expiry of now plus AssetTimeOut, which the sweep in
                // Update acts on.
                if (CurrentData.isSkill)
                {
                    aRef.ClearTime = DateTime.Now.AddSeconds(AppContext.me.AssetTimeOut);
                }
                lock (waitLock)
                {
                    // Dictionary.Add throws if this pack name is already stored.
                    Bundles.Add(CurrentData.CurrentPack, aRef);
                }
                Log("载入完毕:" + CurrentData.CurrentPack);
                this.dEvent(SendBiLi(CurrentData, 1f, string.Empty));

                //跳到下一个
                CurrentData.Next();
                //销毁掉刚刚的包
                www.Dispose();
                //设置www 为前的的载入器
                www = null;
            }
            else
            {
                this.dEvent(SendBiLi(CurrentData, www.progress, string.Empty));
            }
        }
        //没有启动也没有执行完检查是否已经是资源末尾了
        else if (CurrentData.EOF)
        {
            // EOF is handled over two calls. The first sends a 100% progress event. The second
            // creates the prefab and dequeues the request.
            if (!loadingEnd)
            {
                loadingEnd = true;
                this.dEvent(SendBiLi(CurrentData, 1f, string.Empty));
            }
            else
            {
                // The lookup is by DataName, so it expects a stored bundle with that name. The
                // indexer throws if there is none.
                BundleRef aRef = Bundles[CurrentData.DataName];
                // If this bundle was reused during the request, the temporary reference taken in
                // the reuse branch is returned here.
                if (bundles.Contains(aRef))
                {
                    bundles.Remove(aRef);
                    aRef.ReturnTmpRef();
                }
                aRef.dataReadme = CurrentData;
                // Only Show requests create a prefab. A failure is logged as a warning and loading
                // carries on. Adding the same UI name twice in one batch also fails inside the try
                // and is logged.
                if (CurrentData.LoadUI.type == ViewEvent.Show)
                {
                    Log("尝试从:" + CurrentData.DataName + " 载入预制:" + CurrentData.LoadUI.UI);
                    try
                    {
                        var v = aRef.Create(CurrentData.LoadUI.UI);
                        this.loadResult.Add(CurrentData.LoadUI.UI, v);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("尝试从:" + CurrentData.DataName + " 载入预制:" + CurrentData.LoadUI.UI + "出错" + e.StackTrace);
                    }
                }
                this.CurrentData = null;
                loadingEnd = false;
                // Moving the request to HaseList makes the progress formula count it as done.
                HaseList.Add(WaitList[0]);
                WaitList.RemoveAt(0);
                if (WaitList.Count == 0)
                {
                    // The batch ends here. Loaded carries this batch's prefabs, and a fresh
                    // dictionary and an empty HaseList let the next batch start from zero.
                    var evt = new LoadEvent(LoadEvent.Loaded);
                    evt.loadData = this.loadResult;
                    dEvent(evt);
                    this.loadResult = new Dictionary<string, GameObject>();
                    HaseList.Clear();
                }
            }
        }
        else
        {
            string pack = CurrentData.CurrentPack;
            lock (waitLock)
            {
                // Reuse path: the bundle gets a temporary reference and is remembered in bundles.
                // The cursor then moves to the next pack with no download.
                if (this.Bundles.ContainsKey(pack))
                {
                    BundleRef aRef = this.Bundles[pack];
                    aRef.AddTmpRef();
                    bundles.Add(aRef);
                    Log("在已经载入的资源池中发现了资源包:" + pack);
                    if (www != null)
                    {
                        www.Dispose();
                    }
                    www = null;
                    CurrentData.Next();
                    this.dEvent(SendBiLi(CurrentData, 1f, string.Empty));
                }
                else//载入指定的数据包
                {
                    // Builds the file name, for example Target "android" and pack "ui" give
                    // "android_ui.asset". An empty Target gives "ui.asset".
                    if (string.IsNullOrEmpty(Target))
                    {
                        pack += ".asset";
                    }
                    else
                    {
                        pack = Target + "_" + pack + ".asset";
                    }
                    string path = Path.Combine(Application.streamingAssetsPath, "Bundles/" + pack);
                    string path2 = Path.Combine(AppContext.me._FileLocation, "Bundles/" + pack);
                    // On Android, a copy under _FileLocation is preferred over the
                    // streaming-assets one. Both are loaded through the WWW cache keyed by
                    // CacheVer.
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        FileInfo CheckITem = new FileInfo(path2);
                        if (CheckITem.Exists)
                        {
                            www = WWW.LoadFromCacheOrDownload(path2, AppContext.me.CacheVer);
                            Log("开始从缓存目录载入资源:" + path2 + " " + Time.time);
                        }
                        else
                        {
                            www = WWW.LoadFromCacheOrDownload(path, AppContext.me.CacheVer);
                            Log("开始载入资源:" + path + " " + Time.time);
                            dEvent(SendBiLi(CurrentData, 0, string.Empty));
                        }
                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        FileInfo CheckITem = new FileInfo(path2 + pack);
                        www = WWW.LoadFromCacheOrDownload("file://" + path, AppContext.me.CacheVer);
                        Log("开始载入资源:" + path + " " + Time.time);
                        dEvent(SendBiLi(CurrentData, 0, string.Empty));
                    }
                    else if (Application.platform == RuntimePlatform.OSXPlayer)
                    {
						www = new WWW("file:///" + path);
						Log("开始载入资源:" + path + " " + Time.time);
                        dEvent(SendBiLi(CurrentData, 0, string.Empty));
                    }
                    else if (Application.platform == RuntimePlatform.OSXEditor)
                    {
						www = new WWW("file:///" + path);
						Log("开始载入资源:" + path + " " + Time.time);
                        dEvent(SendBiLi(CurrentData, 0, string.Empty));
                    }
                    else if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        www = new WWW("file:///" + path);
						Log("开始载入资源:" + path + " " + Time.time);
                        dEvent(SendBiLi(CurrentData, 0, string.Empty));
                    }
                    else if (Application.platform == RuntimePlatform.WindowsPlayer)
                    {
                        www = new WWW("file:///" + path);
						Log("开始载入资源:" + path + " " + Time.time);
                        dEvent(SendBiLi(CurrentData, 0, string.Empty));
                    }
                }
            }
        }
    }
    public override void Update()
    {
        base.Update();
        if (Runing)
            this.onJump();
        // Expired bundles are unloaded only while NoFightRoot exists and is active.
        if (AppContext.me.NoFightRoot != null && AppContext.me.NoFightRoot.gameObject.activeSelf)
        {
            lock (waitLock)
            {
                // Keys are collected first because a Dictionary cannot be changed while it is
                // being enumerated.
                List<string> removes = new List<string>();
                foreach (var item in Bundles)
                {
                    
                    if (DateTime.Now >= item.Value.ClearTime)
                    {
                        removes.Add(item.Key);
                        
                    }
                }
                foreach (var item in removes)
                {
                    Bundles[item].Unload(true);
                    Bundles.Remove(item);
                    this.Log("移除资源包：" + item);
                }
            }
        }
    }
    /// <summary>
    /// Holds the bundles given a temporary reference during the current request, so each one is
    /// released once at EOF.
    /// </summary>
    List<BundleRef> bundles = new List<BundleRef>();
    private bool loadingEnd;          //在当前正在载入的资源库中已经解析到了尾部，但其包引用载入和AssetEvent还未完成即认为是State_loadEnd
    /// <summary>
    /// Holds the prefabs created in the current batch, keyed by UI name, and is handed out with the
    /// Loaded event.
    /// </summary>
    private Dictionary<string, GameObject> loadResult = new Dictionary<string, GameObject>();
}
