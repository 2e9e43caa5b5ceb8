/*
 * Holds string constants as public static fields, grouped by the Chinese section comments. Values
 * are either bare names or slash-separated paths such as "Fight/blue_bubing". No field is
 * readonly, so any code can assign a new value at run time. Several fields share a value, and
 * reassigning one of them leaves its twins unchanged.
 */
using UnityEngine;

public class UI
{
    /// <summary>
    /// The only fight entry without a folder prefix; the six unit entries below all sit under
    /// "Fight/".
    /// </summary>
    public static string FightView = "FightView";

	/// <summary>
	/// The field prefixes b and r pair with "blue_" and "red_" in the values, giving one pair for
	/// each of three unit names.
	/// </summary>
	public static string bBuBing = "Fight/blue_bubing";
	public static string rBuBing = "Fight/red_bubing";
	public static string bQiBing = "Fight/blue_qibing";
	public static string rQiBing = "Fight/red_qibing";
	public static string bGongBing = "Fight/blue_gongbing";
	public static string rGongBing = "Fight/red_gongbing";

    //前线地图ui
    public static string fmap1 = "fmap1";
    /// <summary>
    /// fmap1 to fmap3 hold values identical to their field names.
    /// </summary>
    public static string fmap2 = "fmap2";
    public static string fmap3 = "fmap3";

    //镇守tip
    public static string ZhenShouTip = "Mid_QiZhenTip";

    /// <summary>
    /// BuildBuy holds "Mid_BuyBuild", with the words in reverse order from the field name, so trace
    /// it by value.
    /// </summary>
    public static string BuildBuy = "Mid_BuyBuild";

    /// <summary>
    /// CreatePlayerName_1920 below holds this value plus "_1920". MainXMUI, ChatTopXMUI,
    /// GuidWarBG_1920 and ServerListUI1920 pair with a suffixed value in the same way, though not
    /// every field name shows the suffix.
    /// </summary>
    public static string CreatePlayerName = "CreatePlayerName";
    public static string CreatePlayerName_1920 = "CreatePlayerName_1920";

    //玩家ui
    public static string ShowCityInfo = "Player/ShowCityRelation";
    /// <summary>
    /// The three player entries are paths under "Player/"; ArmItem's value is not the same as
    /// TuJianArmUI's, which is the bare "ArmItem".
    /// </summary>
    public static string ArmPage = "Player/ArmPage";
    public static string ArmItem = "Player/ArmItem";



    //其他
    public static string FuncUI = "Mid_FuncUI";
    /// <summary>
    /// LoadView ("Load/LoadView") and mLoadView ("mLoadView") are separate values; BattleReadyUI
    /// below also carries a folder part, "ZY/".
    /// </summary>
    public static string LoadView = "Load/LoadView";
    //战前准备和副本
    public static string BattleReadyUI = "ZY/Mid_BattleReadyUI";

    //登陆
    public static string LoginUI = "LoginUI";
    /// <summary>
    /// LoginUI above and LoginUI2 further down hold different values, "LoginUI" and "LoginUI2Preb".
    /// </summary>
    public static string SelectPlayerUI = "SelectPlayer";
    public static string SelectPlayerGroup = "PlayerGroup";
    public static string SelectPlayerItem = "PlayerItem";

    //主界面
    public static string MainUI="zhujiemian";
    /// <summary>
    /// Holds MainUI's value plus "_1920"; the field name marks this with XM rather than the suffix.
    /// </summary>
    public static string MainXMUI = "zhujiemian_1920";

    /// <summary>
    /// ColdItem, TopCdItem and CdItem in the cd group are three distinct values.
    /// </summary>
    public static string ColdItem = "ColdItem";

	public static string TopCdItem = "TopCdItem";

    //灵地
    public static string LingDiUI="lingdi";
    /// <summary>
    /// LingDiBaoShi is followed by suffixed copies _13 to _17 only; this value has no
    /// lower-numbered suffixes.
    /// </summary>
    public static string LingDiBaoShi = "baoshi";
    public static string LingDiBaoShi_13 = "baoshi_13";
    public static string LingDiBaoShi_14 = "baoshi_14";
    public static string LingDiBaoShi_15 = "baoshi_15";
    public static string LingDiBaoShi_16 = "baoshi_16";
    public static string LingDiBaoShi_17 = "baoshi_17";

    /// <summary>
    /// Each of b1 to b12 has its base value plus suffixed variants, and the number of variants
    /// differs: b4 and b10 stop at _2, b1, b2, b3, b11 and b12 reach _4, and the rest reach _3.
    /// Every value equals its field name.
    /// </summary>
    public static string b1 = "b1";
    public static string b1_2 = "b1_2";
    public static string b1_3 = "b1_3";
    public static string b1_4 = "b1_4";
    public static string b2 = "b2";
    public static string b2_2 = "b2_2";
    public static string b2_3 = "b2_3";
    public static string b2_4 = "b2_4";
    public static string b3 = "b3";
    public static string b3_2 = "b3_2";
    public static string b3_3 = "b3_3";
    public static string b3_4 = "b3_4";
    public static string b4 = "b4";
    public static string b4_2 = "b4_2";
    public static string b5 = "b5";
    public static string b5_2 = "b5_2";
    public static string b5_3 = "b5_3";
    public static string b6 = "b6";
    public static string b6_2 = "b6_2";
    public static string b6_3 = "b6_3";
    public static string b7 = "b7";
    public static string b7_2 = "b7_2";
    public static string b7_3 = "b7_3";
    public static string b8 = "b8";
    public static string b8_2 = "b8_2";
    public static string b8_3 = "b8_3";
    public static string b9 = "b9";
    public static string b9_2 = "b9_2";
    public static string b9_3 = "b9_3";
    public static string b10 = "b10";
    public static string b10_2 = "b10_2";
    public static string b11 = "b11";
    public static string b11_2 = "b11_2";
    public static string b11_3 = "b11_3";
    public static string b11_4 = "b11_4";
    public static string b12 = "b12";
    public static string b12_2 = "b12_2";
    public static string b12_3 = "b12_3";
    public static string b12_4 = "b12_4";
    /// <summary>
    /// TipFont sits after the b series but does not follow its naming.
    /// </summary>
    public static string TipFont = "TipFont";

    //加载界面
    public static string mLoadView = "mLoadView";

    //容器
    public static string HPageGrid = "HPageGrid";
    /// <summary>
    /// HPageGrid and VPageGrid hold values equal to their field names.
    /// </summary>
    public static string VPageGrid = "VPageGrid";
    //email
    public static string YouJian = "youjianui";
    public static string XiaoxiItem = "xiaoxiitem";
    public static string YouJianXX = "youjianxx";
    public static string YouJianCK = "youjianck";
    /// <summary>
    /// YouJianJL holds "JianLiBox", the same value as the JianLiBox field in the message group.
    /// </summary>
    public static string YouJianJL = "JianLiBox";
    public static string YouJianFriendItem = "MailfriendItem";
  
    //背包
    public static string BeiBaoUI = "Mid_beibao";
    /// <summary>
    /// Several values here differ from their field names, such as TempCardItem = "XJCardItem" and
    /// TempSXDaoJuItem = "DaoJuItem", so search by value when tracing an entry.
    /// </summary>
    public static string GoodsItem = "GoodsItem";
    public static string DaojuUse = "Mid_daojuSM";
    public static string ShowXingJiDia = "XingJiDia";
    public static string XJWJHeadItem = "XJWJHeadImg";
    public static string TempCardItem = "XJCardItem";
    public static string TempSXCardItem = "SXWJItem";
    public static string TempSXDaoJuItem = "DaoJuItem";

    //武将谱
	public static string WujiangUI = "WuJiangPreb";
	public static string WujiangTab = "WuJiangTab";
    /// <summary>
    /// ArmHeadIitem0 and ArmHeadIitem1 differ only in the trailing digit; ArmHeadItem_HJ in the
    /// boss group is a separate value.
    /// </summary>
    public static string ArmHeadIitem0 = "ArmHeadIitem0";
    public static string ArmHeadIitem1 = "ArmHeadIitem1";
    public static string WujiangXXUI = "WJ_xiangxi";
    public static string WuJiangPage = "WuJiangPage";   
	public static string Wujiang = "Wujiang";
    public static string Skillitem = "xiangxiitem";

    //任务和计划
    public static string RenWuUI = "RenwuPrefab";
    public static string renwuItem = "jinjieitem";
    /// <summary>
    /// RenWuJianLi holds "JiLiItem", not the "JianLiBox" value shared by JianLiBox and YouJianJL.
    /// </summary>
    public static string RenWuJianLi = "JiLiItem";

    //委托
    public static string weiTuoUI = "Mid_weiTuoUI";

    //编队系统
    public static string BianDui = "Mid_biandui2";
    /// <summary>
    /// The group's first entry, BianDui, holds "Mid_biandui2", while BianDuiSMUI below holds
    /// "BianDuiSM" without the Mid_ prefix.
    /// </summary>
    public static string BJWJItem = "BJWJItem";
    public static string ZhandouLIUI = "Mid_zhandouli";
    public static string XuanShuaiUI = "Mid_bianduiXS";
    //编队升级
    public static string BianDuiSMUI = "BianDuiSM";

    //试炼
    public static string ShiLianUI = "Mid_ShiLianUI";
    /// <summary>
    /// The field ShiLianBattleRecord holds "Mid_ShiLianRecord", while SLBattleRecord two lines down
    /// holds the string "ShiLianBattleRecord"; match these entries by value, not by name.
    /// </summary>
    public static string ShiLianBattleRecord = "Mid_ShiLianRecord";
    public static string ShiLianPaiHangUI = "Mid_ShiLianPaiHangUI";
    public static string SLBattleRecord = "ShiLianBattleRecord";
    public static string ShiLianItem = "ShiLianItem";
    public static string ShiLianItemNew = "ShiLianItemNew";
    public static string ShiLianAward = "Mid_ShiLianAward";

    //熔魂
    public static string RonghunUI = "Mid_ronghun";
    /// <summary>
    /// All five values in this group start with "Mid_", including the item entry "Mid_rhWJItem".
    /// </summary>
    public static string RonghunSMUI = "Mid_ronghunSM";
    public static string RonghunXSUI = "Mid_ronghunXS";
    public static string RonghunZMCard = "Mid_ronghunWJCardZM";
    public static string RonghunWJItem = "Mid_rhWJItem";
    
    //友军
    public static string FriendUI = "Mid_FriendUI";
    public static string FriendReqUI = "Mid_FriendReqUI";
    public static string FriendAskUI = "Mid_FriendAskUI";
    /// <summary>
    /// FriendItem ("FriendItem"), ShopFriendItem ("FriendItemMM") and YouJianFriendItem
    /// ("MailfriendItem") are three distinct values.
    /// </summary>
    public static string FriendItem = "FriendItem";
    public static string FriendReqItem = "FriendReqItem";

    //道具
    public static string DaoJuUI = "Mid_DaoJuUIT";
    public static string DaoJuSelectTYPEUI = "DaoJuSelectTYPEUI";
    //建筑
    public static string BuildUI = "Mid_JiangZhu";
    public static string BuildShengJiFx= "BuildShengJi";

    //vip
    public static string VipUI = "Mid_vip";
    /// <summary>
    /// lab26p here and lab26p2 further down are separate values.
    /// </summary>
    public static string lab26p = "lab26p";
    public static string VipCard = "VIPCard";

    //修炼
    public static string xiuLianUI = "XLBuildCommon";
  
    //主殿
    public static string ZhuDian = "GuanZhiUI";
    /// <summary>
    /// ZhuDian, the group's first entry, holds "GuanZhiUI", whose spelling shares nothing with the
    /// field name.
    /// </summary>
    public static string ZhuDianShuXingUI = "GuanZhiWJInfoUI";
    public static string ShowPlayerInfo = "PlayerInfoUI";
    public static string SelectHeadImgDia = "SelectHeadImageDia";


    //推图
    public static string TueiTuMapSelect = "TueiTuUI";
    /// <summary>
    /// Several values here differ slightly from their field names, such as TueiTuTongGuanPP =
    /// "TueiTuTongGuanMM" and TueiTuLevelSelectZyo = "TueiTuLevelSelectZy".
    /// </summary>
    public static string TueiTuSaoDangWin = "TueiTuSaoDangPanel";
    public static string TueiTuNumberItem = "NumberItem";
    public static string TueiTuTongGuanPP = "TueiTuTongGuanMM";
    public static string TueiTuLevelSelectZyo = "TueiTuLevelSelectZy";
    public static string TueiTuLevelInfoWino = "TueiTuLevelInfoWinT";

    /// <summary>
    /// TueiTuLevel1 to TueiTuLevel11 hold the digit strings "1" to "11", each being the field's own
    /// number as text; for example, TueiTuLevel10 = "10".
    /// </summary>
    public static string TueiTuLevel1 = "1";
    public static string TueiTuLevel2 = "2";
    public static string TueiTuLevel3 = "3";
    public static string TueiTuLevel4 = "4";
    public static string TueiTuLevel5 = "5";
    public static string TueiTuLevel6 = "6";
    public static string TueiTuLevel7 = "7";
    public static string TueiTuLevel8 = "8";
    public static string TueiTuLevel9 = "9";
    public static string TueiTuLevel10 = "10";
    public static string TueiTuLevel11 = "11";
    public static string TueiTuShengDan = "ShengDan";
    /// <summary>
    /// TueiTuChenJie holds "ChunJie", spelled differently from its field name.
    /// </summary>
    public static string TueiTuChenJie = "ChunJie";

    //卡牌界面 
    public static string WuJiangCardFMUI = "CardFMUI";
    /// <summary>
    /// WuJiangCardFMUI and WuJiangCardZMUI hold the same values as WuJiangFMUI and WuJiangZMUI
    /// further down.
    /// </summary>
    public static string WuJiangCardZMUI = "CardZMUI";
    public static string AddBuildUI = "AvailableBuild";
    public static string BuildItem = "BuildItem";
    public static string ShowPaiHangBang = "PaiHangBangUI";
    public static string PaiHangRankItem = "RankItem";
    public static string ShowWjInfoUI = "WjInfoUI";
    public static string WjSkillItemUI = "WJSkillItem";

    //武将卖卡界面
    public static string SaleWJCardUI = "SaleWJCardUIPre";

    //商店购买
    public static string ShopBuyUI = "Mid_ShopBuy";
    /// <summary>
    /// ShopBuyUI and ShopUINew use the Mid_ prefix, while item and card entries such as HuoDongCard
    /// and GoodsItemShop do not.
    /// </summary>
    public static string ShopHuoDongCard = "HuoDongCard";
    //礼物赠送
    public static string ShopZenSongUI = "Mid_ShopZenSongUI";
    public static string ShopFriendItem = "FriendItemMM";

    //商店
    public static string ShopUINew = "Mid_ShopUINew";
    public static string ShopGoodsItem = "GoodsItemShop";
    public static string DaoJuItemShop = "DaoJuItemShop";

    //武将卡牌
    public static string WuJiangZMUI = "CardZMUI"; //直面
    /// <summary>
    /// Together with WuJiangZMUI above, this repeats a value already held in the card-screen group.
    /// </summary>
    public static string WuJiangFMUI = "CardFMUI"; //反面

    //强化 
    //条在卡牌里面
    public static string QiangHuaDia = "QiangHuaDia";
    /// <summary>
    /// QiangHuaWJItem keeps the Mid_ prefix, unlike most item entries, and QiangHuaResUI holds
    /// "QiangHuaResult".
    /// </summary>
    public static string QiangHuaWJItem = "Mid_QiangHuaWJItem";
    public static string QiangHuaResUI = "QiangHuaResult";
    public static string AddSucRate = "AddSucRate";

    //world
    public static string wordMaps = "Mid_MapUI";
    public static string wordMapTip = "WordMapTip";

    //聊天
    public static string ChatUI = "Mid_ChatUI";
    public static string ChatTopUI = "TopChatAccept";
    /// <summary>
    /// ChatUserItemss below holds "ChatUserItem", with a single trailing s.
    /// </summary>
    public static string ChatTopXMUI = "TopChatAccept_1920";
    public static string ChatPaoMaDengUI = "TopPaoMaDengUI";
    public static string ChatFindFriendUI = "Mid_ChatFindFriendUI";
    public static string ChatUserItemss = "ChatUserItem";


    //珍兽界面
    public static string ZhenShouUI = "Mid_ZhenShou";

    //转备装备
    public static string ZhuanBeiUI = "Mid_ZhuangBei";
    public static string ZhuangBeiItem = "ZBCard";

    //联盟
    public static string LianMengUI = "LianMengUIP";
    /// <summary>
    /// Every value in this group ends in "P" except LiangMengFxYY's, which is "LiangMengFxTTTT".
    /// </summary>
    public static string LianMenWordItem = "LianMenWordItemP";
    public static string LiangMengChenYuanItem = "LiangMengChenYuanItemP";
    public static string LianMengCreat = "LianMengCreatP";
    public static string LianMengDongTai = "LianMengDongTaiP";
    public static string LiangMengDongTaItem = "LiangMengDongTaItemP";
    public static string LianMengInfoT = "LianMengInfoP";
    public static string LianMengRenZhiUI = "LianMengRenZhiUIP";
    public static string LianMengShengQin = "LianMengShengQinP";
    public static string PlayerShenQingItem = "PlayerShenQingItemP";
    //联盟密策
    public static string LianMengFindMiCe = "LianMengFindMiCeP";
    public static string LiangMengFindMiCeItem = "LiangMengFindMiCeItemP";
    //一键申请
    public static string LiangMengQuick = "LiangMengQuickP";
    public static string LiangMengFxYY = "LiangMengFxTTTT";

    //交易行
    public static string JiaoYiUI = "Mid_deal";
    /// <summary>
    /// JiaoYiUI and JiaoYiSMUI use the Mid_ prefix; the five item entries below use bare names.
    /// </summary>
    public static string JiaoYiSMUI = "Mid_dealSX";
    public static string JYMarketItem = "WjMarketItem";
    public static string JYSellItem = "WjSellItem";
    public static string JYSellWJitem = "JiaoYiWJitem";
    public static string JYFinishJLItem = "WjJiLuItem";
    public static string JYFinishItem = "WjJiLuFinishItem";

    //cd
    public static string CdUI = "Mid_CdCold";
    public static string CdItem = "CdItem";

    //Msg 消息
    public static string JiangLiPanel = "JiangLiPanel";
    public static string JiaGuanJinJue = "JiaGuanJinJue";
    public static string SysTip = "Systip";
    /// <summary>
    /// Shares the value "JianLiBox" with YouJianJL in the mail group.
    /// </summary>
    public static string JianLiBox = "JianLiBox";
    public static string TipUI = "TipMsgUI";
    public static string JiangLiFirework = "JiangLiFirework";

    //引导
    public static string GuidPreb = "GuidPreb";
    /// <summary>
    /// GuidWarBG_1920 below holds this value plus "_1920".
    /// </summary>
    public static string GuidWarBG = "Guidbgwar";
    public static string GuidWarBG_1920 = "Guidbgwar_1920";



    //帮助界面
    public static string HelpUI = "HelpWinUI";
    public static string HelpLab = "LabItem";

    //技能学习
    public static string LearnSkillUI = "LearnSkillUI";
    public static string LearnSkillItemUI = "LearnskillItem";
    public static string ForgetSkillDia = "ForgetPlane";

    public static string lab26p2 = "lab26p2";
    //灵地出现特效
    public static string LingDiChuXianEff = "LingDiChuXianEff";

    //最底层 最上层ui
    public static string allFont = "allFont";

    //退出
    public static string quitAppUI = "QuitWindow";

    //修炼特效
    public static string XiuLianEffect = "XiuLianEffect";

    //成就面板
    public static string ChengJiuDiaUI = "ChengjiuDiaUI";
    //成就ITEMUI
    public static string ChengJiuItemUI = "ChnegJiuItem";
    //成就 内容ITEM
    public static string ChengJiuContextItemUI = "ChnegJiuContextItem";
    //成就奖励弹窗
    public static string ChengJiuAwardUI = "ChengJiuReceiveDia";
    /// <summary>
    /// This value and those of ChengJiuItemUI and ChengJiuContextItemUI above start with "ChnegJiu"
    /// rather than the field names' "ChengJiu", so text searches need both spellings.
    /// </summary>
    public static string ChengJiuAwardItemUI = "ChnegJiuAwardItem";

    public static string ChengJiuDaChengUI = "ChengJiuFX";
    //幻兽
    public static string YaoHunUI = "YaoHunDiaUI";
    public static string YaoHunArmUI = "YaoHunArmCrd";

    //使用道具
    public static string UseDaoJuUI = "UseGXDiaUI";
    public static string DJwjCardUI = "TempWJ";

    //图鉴
    public static string TuJianUI = "TuJianViewWindowUI";
    public static string TuJianArmUI = "ArmItem";

    //图鉴详细
    public static string TuJiangXiangXiUI = "WjCardInfoUI";

    //喇叭
    public static string LabaUI = "LaBaWindow";

    //出售道具
    public static string SaleDaoJu = "DelDaoJuUI";
    //登录 登陆界面
    public static string DengLuUI = "ZhuCeDiaUI";
    public static string HuoDongUI = "HuoDongDiaUI";
    //活动Item
    public static string HuodongItem = "JingCaiItem";
    //服务器Item
    public static string ServerItem = "ServerItemPreb";
    //服务器人界面
    public static string ServerListUI = "SelectServersPreb";
    /// <summary>
    /// ServerListUI, ServerListUI2 and ServerListUI1920 hold three distinct values, the last one
    /// with the _1920 suffix.
    /// </summary>
    public static string ServerListUI2 = "SelectServersPreb2";

    //充值
    public static string ChongZhiUI = "ChongZhiDiaUIPreb";

    //兑换码
    public static string DuiHuaKeyUI = "DuiHuanDiaUI";

    //连杀 三个界面
    //1、跑马灯
    public static string gundongfixui = "labaTop";
    /// <summary>
    /// These values share little spelling with their field names, for example shengjiui = "SJTop"
    /// and ronghunfxui = "choukaFX".
    /// </summary>
    public static string shengjiui = "SJTop";
    public static string shengxingui = "SXTop";
    public static string ronghunfxui = "choukaFX";
    public static string buildfxUI = "LidiTop";

    public static string JueweiDiaUI= "JueWeiWinUI";
    public static string JueweiItemui= "JueWeiItem";

    //huizhan
    public static string HZMain = "HuiZhanMainUI";
    public static string HZPaiMin = "HuiZhanPaiMinUI";
    public static string HZZhanBao = "HuiZhanZhanBao";
    public static string HZWuFuItem = "WuFuItem";
    public static string MyHZItem = "MyHuiZhanItem";
    public static string HZBaLongItem = "BaLongItem";
    public static string HZBaiLianItem = "BaiLianItem";
    public static string HZZhanBaoItem = "HZZBItem";
    public static string HzMainUIPostion = "HuiZhanMainUIPostion";

    public static string HZSiShaClip="FightFx";
    public static string HZLightClip = "FxLight";
    public static string HZGuTouClip = "SkillGuoTouModel";
    public static string HZFire = "Fire";


	public static string LoginUI2 = "LoginUI2Preb";
	/// <summary>
	/// HZUIRoot2 holds "UI Root (2D)_Zy", the only value here containing spaces and parentheses, so
	/// any lookup must match it exactly.
	/// </summary>
	public static string HZUIRoot2 = "UI Root (2D)_Zy";

    public static string WelecomeAni = "WelcomeAni";
    //新登陆界面
    public static string ServerListUI1920 = "SelectServersPreb_1920";

    //世界BOSS
    public static string BSBossWarUI = "BossWarUI";
    /// <summary>
    /// All entries from BSBossWarUI to BSBossGJs have values starting with "Boss", while
    /// ArmHeadItem_HJ does not.
    /// </summary>
    public static string BSBossWarTip = "BossWarTip";
    public static string BSBossWarPaiMin = "BossWarPaiMinPP";
    public static string BSBossWarFuHuoTip = "BossWarFuHuoTip";
    public static string BSBossWarExit = "BossWarExitPP";
    public static string BSBossPanItem = "BossPanItem";
    public static string BSBossDamageItem = "BossDamageItem";
    public static string BSBossPlayerInfoItem = "BossPlayerItem";
    public static string BSBossGJs = "BossWarGJ";
    public static string ArmHeadItem_HJ = "ArmHeadItem_HJ";

    public static string HuangJinUI = "HuangJinUI";//黄金打卡界面
}
