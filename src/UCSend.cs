using System;
using UnityEngine;


/// <summary>
/// Sends every request as a static call, named by apiName, on the UC Java class.
/// </summary>
public class UCSend:SDKCall
{
    /// <summary>
    /// Must match the Java class packaged in the Android build, or every call fails at run time.
    /// </summary>
    const String UCSDK_JAVA_CLASS = "cn.uc.gamesdk.unity3d.UCGameSdk";

    // UC渠道ID：
    public static int cpid = 0;
    // UC游戏ID
   
    public static int gameid = 0;
    // 威武三国UC服务器ID：
    public static int serverid = 2282;
    // 威武三国UC服务器名称：
    public static String servername = "汪星三国";
	
	// 日志级别
	public static int logLevel = UCConstants.LOGLEVEL_DEBUG;
	// 显示屏幕方向
	public static int orientation = UCConstants.ORIENTATION_LANDSCAPE;

	// 是否显示充值界面的交易记录按钮
	public static bool enablePayHistory = true;
	// 是否显示登录界面的注销按钮 
	public static bool enableLogout = true;


    /// <summary>
    /// These statics go positionally into initSDK, so their order there must match the Java method.
    /// </summary>
    public static bool debugMode = false;

    public static bool inited = false;
	public static int initRetryTimes = 0;

    //是否可以显示登录界面的游戏账号管理按钮
    private bool enableGameAccount = false;
    //显示多笔续费
    private bool allowContinuousPay = false;
    // 游戏账号管理界面的标题（只对外展示，不作格式校验）
    private String gameAccountTitle = "汪星三国";

	/** 退出游戏 */
	public override void exitSDK() {
        callSdkApi("exitSDK");
    }

	/** 提交扩展数据 */
    public override void submitExtendData(String dataType, String dataStr) {
        callSdkApi("submitExtendData", dataType, dataStr);
    }

    /** 初始化  */
    public override void initSDK()
    {
        // Orientation is sent before init, as setOrientation requires.
        setOrientation();
        // The argument order is fixed: debugMode, logLevel, cpid, gameid, serverid, servername,
        // enablePayHistory, enableLogout.
        callSdkApi("initSDK", debugMode, logLevel, cpid, gameid, serverid, servername,
                enablePayHistory, enableLogout);
    }

    /** 平台中心安全支付接口  */
    public override void pay(float amount, UInt64 goodid, int count, string title, string customInfo)
    {
        // Only amount and customInfo come from the arguments; goodid, count and title are not
        // forwarded, and the role fields come from the inherited state.
        callSdkApi("pay", allowContinuousPay, amount, serverid, roleId, roleName, grade, customInfo);
    }

    /** 登陆
	 * 可多次调用*/
    public override void login()
    {
        callSdkApi("login", enableGameAccount, gameAccountTitle);
    }

    /** 注销
	 * 可多次调用*/
    public override void logout()
    {
        callSdkApi("logout");
    }

    /** U点充值（或免密支付设置）*/
    public override void uPointCharge()
    {
        callSdkApi("uPointCharge");
    }

    /** 进入个人用户中心
     */
    public override void enterUserCenter()
    {
        callSdkApi("enterUserCenter");
    }

    /** 进入自定义界面  */
    public override void enterUI(String business)
    {
        callSdkApi("enterUI", business);
    }

    /**
     * 调用SDK API，可传递0个或任意个参数，参数类型支持Java基本数据类型（或它们的包装类型）及String类型
     * 参考注释可知哪个API可使用哪种类型作为参数
     * @param apiName	目标API名
     * @param args	传递给API的参数
     */
    public override void callSdkApi(String apiName, params object[] args)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
		{
			// Unity converts the boxed arguments to Java types, so the Java method must take
			// matching types, e.g. float x maps to float.
			jc.CallStatic(apiName, args);
        }
    }

    /**
     * 通知SDK当前玩家的区服信息
     * @param zoneName	服务器名
     * @param roleId	角色ID
     * @param roleName	角色名
     * public static void notifyZone(String zoneName, String roleId, String roleName);
     */
    public void notifyZone(String zoneName, String roleId, String roleName)
    {
        callSdkApi("notifyZone", zoneName, roleId, roleName);
    }

    /**
     * 查询当前登录（通过SDK登录）用户是否是UC VIP（超级会员）
     * @return false	检查状态操作失败（通过onIsUCVip()回调方法返回调用方法失败code参考CallbackListener来获取）
     *	                code=-10	SDK未初始化
     *	                code=-11	用户未登录
     *	                code=-14    设置玩家所在区服
     * true	检查状态操作以成功提交
     * public static void isUCVip();
     */
    public void isUCVip()
    {
        callSdkApi("isUCVip");
    }

    /**
     * 直接获取当前登录（通过SDK登录）用户的UC VIP会员信息
     * @return false	获取信息操作失败（通过onGetUCVipInfo()回调方法返回调用方法失败code参考CallbackListener来获取）
     *	                code=-10	SDK未初始化
     *	                code=-11	用户未登录
     *	                code=-14    设置玩家所在区服
     * true	检查状态操作以成功提交
     * public static void getUCVipInfo();
     */
    public void getUCVipInfo()
    {
        callSdkApi("getUCVipInfo");
    }

	/** 设置日志级别  */
	public void setLogLevel()
    {
        callSdkApi("setLogLevel", logLevel);
	}
	
	/** 设置显示方向
	 * 必须在{@link #initSDK()}初始化之前调用 */
	public void setOrientation()
    {
        callSdkApi("setOrientation", orientation);
	}

	/** 获取Session ID */
	public override String getSessionId()
    {
        log("Unity3D getSid calling...");
        // The sid is read synchronously and returned as a string.
        using (AndroidJavaClass jc = new AndroidJavaClass(UCSDK_JAVA_CLASS))
        {
            return jc.CallStatic<string>("getSid");
        }
    }

	/** 创建悬浮按钮 */
	public void createFloatButton()
    {
        callSdkApi("createFloatButton");
	}

	/** 显示或隐藏悬浮按钮 */
	public void showFloatButton(float x, float y, bool visible)
    {
        callSdkApi("showFloatButton", x, y, visible);
	}

	/** 销毁悬浮按钮 */
	public void destroyFloatButton()
    {
        callSdkApi("destroyFloatButton");
	}



    internal override void SetRole(String playerid, String rolename, String _grade)
    {
        base.SetRole(playerid, rolename, _grade);
        // The zone name comes from AppContext.me.currentServer, which must be set before SetRole
        // is called.
        notifyZone(AppContext.me.currentServer.name, playerid, rolename);
    }

    #region SDKCall 成员

    /// <summary>
    /// The six-argument overload does nothing for this channel.
    /// </summary>
    public override void pay(float amount, ulong goodid, int count, string title, string customInfo, string ext)
    {
    }

    #endregion
}
