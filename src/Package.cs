using System;

/// <summary>
/// 包名，用于Loaded() API
/// </summary>
public class Package
{
    /// <summary>
    /// 字体资源包名，用于Loaded() API
    /// </summary>
    public static string font = "font";
    /// <summary>
    /// 控件资源包名，用于Loaded() API
    /// </summary>
    public static string control = "control";
    /// <summary>
    /// 游戏加载界面资源包名，用于Loaded() API
    /// </summary>
    public static string qLoading = "qloading";
    /// <summary>
    /// 图标资源包名，用于Loaded() API
    /// </summary>
    public static string icons = "icons";
    /// <summary>
    /// UI底层资源包名，用于Loaded() API
    /// </summary>
    public static string window = "basewin";
    /// <summary>
    /// 主APP主界面资源包名，用于Loaded() API
    /// </summary>
    public static string zhujiemian = "zhujiemian";
    /// <summary>
    /// 登录界面资源包名，用于Loaded() API
    /// </summary>
    public static string login = "login";
    /// <summary>
    /// 领地界面资源包名，用于Loaded() API
    /// </summary>
    public static string lingdi = "lingdi";
    /// <summary>
    /// 功能界面资源包名，用于Loaded() API
    /// </summary>
    public static string gongneng = "gongneng";

    /// <summary>
    /// 选择人物界面资源包名，用于Loaded() API
    /// </summary>
    public static string selectplayer = "selectplayer";

    /// <summary>
    /// 提示界面资源包名，用于Loaded() API
    /// </summary>
    public static string tipfont = "tipfont";

    /// <summary>
    /// 共享资源包名，用于共享Shader等资源，避免额外下载和内存消耗。
    /// </summary>
    public static string mloader = "mloader";
    
    /// <summary>
    /// 邮件界面资源包名，用于Loaded() API
    /// </summary>
    public static string youjian = "youjian";

    /// <summary>
    /// 背包界面资源包名，用于Loaded() API
    /// </summary>
    public static string beibao = "Beibao";

    /// <summary>
    /// 公用界面包名
    /// </summary>
    public static string pagegrid = "Page";

    /// <summary>
    /// 任务界面包名
    /// </summary>
    public static string renwu = "RenWu";

    /// <summary>
    /// 委托界面包名
    /// </summary>
    public static string weituo = "WeiTuo";

    /// <summary>
    /// 创建人物包名
    /// </summary>
    public static string creatuser = "CreatUser";

    /// <summary>
    /// 试炼场包名
    /// </summary>
    public static string shiLian = "ShiLian";

    /// <summary>
    /// 好友界面包名
    /// </summary>
    public static string friends = "Friends";

    /// <summary>
    /// 将住界面包名
    /// </summary>
    public static string jiangZhu = "JiangZhu";

    /// <summary>
    /// 部队界面包名
    /// </summary>
    public static string ArmHead = "ArmHead";

    /// <summary>
    /// 武将界面包名
    /// </summary>
    public static string WuJiang = "WuJiang";

    /// <summary>
    /// 编队界面包名
    /// </summary>
    public static string BianDui = "Biandui";

    /// <summary>
    /// VIP界面包名
    /// </summary>
    public static string Vip = "Vip";

    /// <summary>
    /// 修炼界面包名
    /// </summary>
    public static string xiuLian = "XiuLian";

    /// <summary>
    /// 官职界面包名
    /// </summary>
    public static string guanZhi = "GuanZhi";

    /// <summary>
    ///星级界面包名
    /// </summary>
    public static string XingJi = "XingJi";

    /// <summary>
    ///铁匠界面包名
    /// </summary>
    public static string tueiTu = "TeiTu";

    /// <summary>
    ///档案界面包名
    /// </summary>
    public static string DangAn = "PlayerInfo";

    /// <summary>
    ///通关奖励界面包名
    /// </summary>
    public static string tongGuanJiangLi = "TongGuanJiangLi";

    /// <summary>
    /// 建筑培养界面包名
    /// </summary>
    public static string baseBuild = "BaseBuild";

    /// <summary>
    /// 添加建筑界面包名
    /// </summary>
    public static string AddJianZhu = "AddBuild";

    /// <summary>
    /// 排行界面包名
    /// </summary>
    public static string paiHang = "PaiHang";

    /// <summary>
    /// 商店界面包名
    /// </summary>
    public static string ShopUIM = "ShopUI";

    /// <summary>
    /// 抽将界面包名
    /// </summary>
    public static string wjCard = "WJCard";

    /// <summary>
    /// 抽卡界面包名
    /// </summary>
    public static string Card = "Card";

    /// <summary>
    /// 熔魂界面包名
    /// </summary>
    public static string rongHun = "Ronhun";

    /// <summary>
    /// 掼地界面包名
    /// </summary>
    public static string wordMap = "WordMap";


    /// <summary>
    /// 强化界面包名
    /// </summary>
    public static string qiangHua = "QiangHua";

    /// <summary>
    /// 聊天界面包名
    /// </summary>
    public static string chatToUI = "ChatToUI";

    /// <summary>
    /// 珍兽界面包名
    /// </summary>
    public static string zhenShouUI = "ZhenShouUI";

    /// <summary>
    /// 装备界面包名
    /// </summary>
    public static string zhuangBei = "ZhuangBei";

    /// <summary>
    /// cd界面包名
    /// </summary>
    public static string cdUIPanel = "CD";

    /// <summary>
    /// 公用提示界面包名
    /// </summary>
    public static string SysTip = "Systip";

    /// <summary>
    /// 交易界面包名
    /// </summary>
    public static string jiaoyiUI = "JiaoYi";


    /// <summary>
    /// 教程界面包名
    /// </summary>
    public static string HelpTextUI = "Help";

    /// <summary>
    /// 学习技能界面包名
    /// </summary>
    public static string LearnSkill = "LearnSkill";

    /// <summary>
    /// 基础图片包名
    /// </summary>
    public static string allBase = "allBase";

    /// <summary>
    /// 字体图片包名
    /// </summary>
    public static string allFont = "allFont";
    /// <summary>
    /// 退出游戏界面包名
    /// </summary>
    public static string QuitWindow = "Quit";

    /// <summary>
    /// 联盟
    /// </summary>
    public static string lianMengR = "LianMengModel";
    /// <summary>
    /// 成就界面包名
    /// </summary>
    public static string ChengJiuUI = "ChengJiu";
    /// <summary>
    /// 图鉴界面包名
    /// </summary>
    public static string TuJianUI = "TuJian";
    /// <summary>
    /// 喇叭界面包名
    /// </summary>
    public static string LaBa = "LaBa";
    /// <summary>
    /// 活动界面包名
    /// </summary>
    public static string HuoDongUI = "HuoDong";
    /// <summary>
    /// 选服界面
    /// </summary>
    public static string SelectServers = "SelectServers";
    /// <summary>
    /// 礼包界面
    /// </summary>
    public static string Guid = "Guid";

    /// <summary>
    /// 会战
    /// </summary>
    public static string HZModel = "HuiZhanMM";

    /// <summary>
    ///结盟boss
    /// </summary>
    public static string BossWarModel = "BossWarT";
    /// <summary>
    /// 幻境炼魄
    /// </summary>
    public static string HuanJingLianPo = "HuangJingLianPo";
}
