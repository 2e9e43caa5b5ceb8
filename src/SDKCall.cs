using UnityEngine;

/// <summary>
/// SDK接口类
/// </summary>
public abstract class SDKCall
{
    /// <summary>
    /// 游戏会话Id
    /// </summary>
    internal string sessionId;
    /// <summary>
    /// 用户唯一标识符
    /// </summary>
    internal string uid;
    /// <summary>
    /// 是否登陆
    /// </summary>
    internal bool logined = false;
     /// <summary>
    /// 角色名称
    /// </summary>
    internal string roleName;

    /// <summary>
    /// 等级
    /// </summary>
    internal string grade;

    /// <summary>
    /// 角色id
    /// </summary>
    internal string roleId;

    /// <summary>
    /// 服务器名称
    /// </summary>
    internal string servername;



    /// <summary>
    /// 调用SDK的Api方法(java) 直接调用java里的接口
    /// </summary>
    /// <param name="apiName">接口方法名称</param>
    /// <param name="args">参数</param>
    public abstract void callSdkApi(string apiName, params object[] args);

    /// <summary>
    /// 初始化SDK
    /// </summary>
    public abstract void initSDK();
    /// <summary>
    /// 支付
    /// </summary>
    public abstract void pay(float amount, ulong goodid, int count, string title, string customInfo);
    /// <summary>
    /// 支付
    /// </summary>
    public abstract void pay(float amount, ulong goodid, int count, string title, string customInfo, string ext);

    /// <summary>
    /// 进入用户中心
    /// </summary>
    public abstract void enterUserCenter();

    /// <summary>
    /// 登录
    /// </summary>
    public abstract void login();

    /// <summary>
    /// 注销
    /// </summary>
    public abstract void logout();

    /// <summary>
    /// 游戏退出时调用
    /// </summary>
    public abstract void exitSDK();

    /// <summary>
    /// 获取会话Id
    /// </summary>
    /// <returns></returns>
    public abstract string getSessionId();

    /// <summary>
    /// uc平台充值界面调起
    /// </summary>
    public abstract void uPointCharge();

    /// <summary>
    /// 各个平台论坛界面,退出界面调起
    /// </summary>
    ///<param name="business">论坛/退出调起 参数</param>
    public abstract void enterUI(string business);

    /// <summary>
    /// 上传联运渠道统计信息
    /// </summary>
    public abstract void submitExtendData(string dataType, string dataStr);


    /// <summary>
    /// Subclasses set no state at construction; session and role fields are filled later by
    /// callbacks and SetRole.
    /// </summary>
    protected SDKCall() { }

    protected void log(string msg) {
        Debug.LogWarning(msg);
    }

    /// <summary>
    /// The three-argument overload leaves servername unchanged, so a value set earlier by the
    /// four-argument overload is kept.
    /// </summary>
    internal virtual void SetRole(string playerid, string rolename, string _grade)
    {
        roleName = rolename;
        roleId = playerid;
        grade = _grade;
    }
    internal virtual void SetRole(string playerid, string rolename, string _grade, string _servername)
    {
        roleName = rolename;
        roleId = playerid;
        grade = _grade;
        servername = _servername;
    }

}
