/*
 * Declares the SDK type values and the entry view that, on registration, sets up the SDK
 * integration chosen by sdkType. It records the type in AppContext and sets the web gate address
 * when one is mapped. Depending on the type, it then dispatches a LoginEvent at once, or adds the
 * matching callback component to the SDKCallBack object, stores a new SDKCall subclass in
 * AppContext and starts it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// jy九游 has no explicit value, so it is 0; the other members carry explicit numbers that are not in
/// declaration order.
/// </summary>
public enum SDKType
{ 
  
    /// <summary>
    /// 九游SDK
    /// </summary>
    jy九游,
    /// <summary>
    /// 91平台
    /// </summary>
    jy91 = 90,
    /// <summary>
    ///小米SDK
    /// </summary>
    xm小米 = 91,
    /// <summary>
    ///当乐SDK
    /// </summary>
    dl当乐 =93,
    /// <summary>
    ///木蚂蚁SDK
    /// </summary>
    mm木蚂蚁=94,
    /// <summary>
    /// 琵琶SDK
    /// </summary>
    pp琵琶 =95,
    /// <summary>
    /// 豌豆荚SDK
    /// </summary>
    wd豌豆荚 =97,
    /// <summary>
    /// 4399爱拼 SDK
    /// WEB
    /// </summary>
    jl4399=100,
    /// <summary>
    /// 测试
    /// </summary>
    cs测试=99,
    /// <summary>
    /// 酷派
    /// </summary>
    kp酷派=103,
    /// <summary>
    /// 默认状态
    /// </summary>
    mr默认 = 10,
    /// <summary>
    /// 丫丫玩SDK
    /// </summary>
    yy丫丫玩 = 104,

    /// <summary>
    /// 推推玩H5
    /// WEB
    /// </summary>
    tt推推玩 = 109,
    /// <summary>
    /// 叶子猪H5
    /// WEB
    /// </summary>
    yyz叶子猪 = 110,
    /// <summary>
    /// UC
    /// WEB
    /// </summary>
    jyuc = 111,
    /// <summary>
    /// 移动基地SDK
    /// </summary>
    yd移动基地 = 112,
}
/// <summary>
/// SDK入口
/// </summary>
public class SDKEnter : BaseView
{

    /// <summary>
    /// Public, so it is set on the component, and it is read once in onRegister.
    /// </summary>
    public SDKType sdkType;

    private SDKCall sdk;

    GameObject mSDKCallBack;

    /// <summary>
    /// Only eleven types get a gate address; for jl4399, cs测试, mr默认, tt推推玩 and jyuc, onRegister
    /// leaves AppContext.WebGate unchanged. Each key is added once, since Add throws on a
    /// duplicate.
    /// </summary>
    public Dictionary<SDKType, string> webGateDict=new Dictionary<SDKType,string>();
    public SDKEnter()
        : base()
    {
        webGateDict.Add(SDKType.jy九游, "http://203.0.113.8:8081/");
        webGateDict.Add(SDKType.jy91, "http://203.0.113.8:8082/");
        webGateDict.Add(SDKType.dl当乐, "http://203.0.113.8:8083/");
        webGateDict.Add(SDKType.mm木蚂蚁, "http://203.0.113.8:8084/");
        webGateDict.Add(SDKType.pp琵琶, "http://203.0.113.8:8085/");
        webGateDict.Add(SDKType.kp酷派, "http://203.0.113.8:8091/");
        webGateDict.Add(SDKType.wd豌豆荚, "http://203.0.113.8:8087/");
        webGateDict.Add(SDKType.xm小米, "http://203.0.113.8:8088/");
        webGateDict.Add(SDKType.yy丫丫玩, "http://203.0.113.8:8090/");
        webGateDict.Add(SDKType.yd移动基地, "http://203.0.113.8:8092/");
        webGateDict.Add(SDKType.yyz叶子猪, "http://203.0.113.8:8093/");
    }

    public override void onRegister()
    {
        base.onRegister();
        // Find returns null when no active object named SDKCallBack exists, and the cases that
        // call AddComponent on it would then throw.
        mSDKCallBack = GameObject.Find("SDKCallBack");
        AppContext.me.sdkType = sdkType;
        // The ContainsKey check keeps the indexer from throwing for unmapped types.
        if (webGateDict.ContainsKey(sdkType))
            AppContext.me.WebGate = webGateDict[sdkType];
        switch (sdkType)
        {
            // These types create no SDK object and dispatch a LoginEvent with empty arguments at
            // once, so AppContext.Sdk is not set here.
            case SDKType.mr默认:
            case SDKType.jy91:
            case SDKType.cs测试:
                this.dEvent(new LoginEvent(LoginEvent.Login, string.Empty, string.Empty));
                break;
            case SDKType.jyuc://UC

                break;
            case SDKType.yyz叶子猪://叶子猪

                this.dEvent(new LoginEvent(LoginEvent.Login, string.Empty, string.Empty));
                break;
            // This case dispatches the LoginEvent before it creates and initializes the SDK, and
            // it adds no callback component. The other SDK-backed cases dispatch nothing here.
            case SDKType.kp酷派://酷派
                this.dEvent(new LoginEvent(LoginEvent.Login, string.Empty, string.Empty));
                AppContext.me.Sdk = new KPCall();
                sdk = AppContext.me.Sdk;
                Debug.LogWarning("请求登陆界面");
                AppContext.me.Sdk.initSDK();

                break;
            // From here on, each case pairs a callback component on the SDKCallBack object with
            // its SDKCall subclass. The component is attached before the SDK is started.
            case SDKType.xm小米://小米 		

                mSDKCallBack.AddComponent<miuiCallBack>();
                AppContext.me.Sdk = new miuiCall();
                sdk = AppContext.me.Sdk;
                Debug.LogWarning("请求登陆界面");
                AppContext.me.Sdk.initSDK();
                break;
            case SDKType.mm木蚂蚁://木蚂蚁   

                mSDKCallBack.AddComponent<MMYCallBack>();
                AppContext.me.Sdk = new MMYCall();
                sdk = AppContext.me.Sdk;
                Debug.LogWarning("请求登陆界面");
                AppContext.me.Sdk.initSDK();
                break;
            case SDKType.wd豌豆荚://豌豆荚		

                mSDKCallBack.AddComponent<WDJCallBack>();
                AppContext.me.Sdk = new WDJCall();
                sdk = AppContext.me.Sdk;
                Debug.LogWarning("请求登陆界面");
                // This case and yy丫丫玩 start with login instead of initSDK.
                AppContext.me.Sdk.login();
                break;
            case SDKType.pp琵琶://pp助手 

                // PPCall.initSDK calls the Java InitSDK method. A later SDKEvent.InitSDK is
                // handled by PPCallBack.onInitSDK, which shows its Welcome child.
                mSDKCallBack.AddComponent<PPCallBack>();
                AppContext.me.Sdk = new PPCall();
                sdk = AppContext.me.Sdk;
                AppContext.me.Sdk.initSDK();
                break;
            case SDKType.jy九游://UC

                mSDKCallBack.AddComponent<UCCallback>();
                AppContext.me.Sdk = new UCSend();
                sdk = AppContext.me.Sdk;
                AppContext.me.Sdk.initSDK();
                break;
            case SDKType.dl当乐://当乐  

                mSDKCallBack.AddComponent<DLBack>();
                AppContext.me.Sdk = new DLCall();
                sdk = AppContext.me.Sdk;
                AppContext.me.Sdk.initSDK();
                break;
            case SDKType.yy丫丫玩://丫丫玩

                mSDKCallBack.AddComponent<YYWCallBack>();
                AppContext.me.Sdk = new YYWCall();
                sdk = AppContext.me.Sdk;
                sdk.login();
                break;
            case SDKType.yd移动基地://移动基地

                mSDKCallBack.AddComponent<YiDongCallback>();
                AppContext.me.Sdk = new YiDongCall();
                sdk = AppContext.me.Sdk;
                sdk.initSDK();
                break;
        }
    }
}
