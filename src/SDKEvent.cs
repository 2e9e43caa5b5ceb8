using LitJson;
using NbLab.U3D.Event;

/// <summary>
/// U3D调用SDK回调
/// </summary>
public class SDKEvent : CEvent
{

    /// <summary>
    /// 数据
    /// </summary>
    public JsonData Data;

    /// <summary>
    /// Data holds the whole callback JSON, including "callbackType".
    /// </summary>
    public SDKEvent(string type, JsonData _data) : base(type) { Data = _data;}    
    /// <summary>
    /// 初始化SDK
    /// </summary>
    public static string InitSDK = "SDKEvent_InitSDK";
    /// <summary>
    /// 登陆
    /// </summary>
    public static string Login = "SDKEvent_Login";
    /// <summary>
    /// 注销
    /// </summary>
    public static string Logout = "SDKEvent_Logout";
    /// <summary>
    /// 浮动菜单
    /// </summary>
    public static string FloatMenu = "SDKEvent_FloatMenu";

    public static string UserCenter = "SDKEvent_UserCenter";
    /// <summary>
    /// SDK界面
    /// </summary>
    public static string EnterUI = "SDKEvent_EnterUI";

    public static string Pay = "SDKEvent_Pay";
    /// <summary>
    /// UC平台充值界面
    /// </summary>
    public static string UPointCharge = "SDKEvent_UPointCharge";
    /// <summary>
    /// 是否UCVip
    /// </summary>
    public static string IsUCVip = "SDKEvent_IsUCVip";

    /// <summary>
    /// UCVip信息
    /// </summary>
    public static string GetUCVipInfo = "SDKEvent_GetUCVipInfo";
    /// <summary>
    /// Pipaw数据统计
    /// </summary>
    public static string Info = "SDKEvent_Info";

    public static string StartUserCenter = "SDKEvent_StartUserCenter";

    public static string StartWelcome = "SDKEvent_StartWelcome";
}
