/*
 * Builds a fixed catalogue of asset packages the first time it is read, then answers lookups
 * against it. Each entry is made with AssetData.CreatePack, linked to shared packages through
 * AddSub and filled with UI, window, model or effect names through chained UI calls. It is then
 * given a Descript label and, for most entries, isSkill and isShared flags before or after being
 * appended to the list. CheckPack finds an entry by package name and Check finds the entry that
 * lists a given UI name. Both scan the list in the order the getter appended entries, so the first
 * match wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

  /// <summary>
  /// Owns one lazily built list of AssetData entries and two linear lookups over it; all state
  /// lives in the private _Data field of each instance.
  /// </summary>
  public class AssetSE
 {
     /// <summary>
     /// Does no work; the catalogue is built by the Data getter, not here, so creating an instance
     /// is cheap until Data, CheckPack or Check is first used.
     /// </summary>
     public AssetSE()
     {
     }

     /// <summary>
     /// Shared instance created when the class is first used; callers that go through it share one
     /// catalogue. Because the constructor is public, any other instance builds and keeps its own
     /// separate list.
     /// </summary>
     public static AssetSE me = new AssetSE();
     /// <summary>
     /// Null until the first read of Data, then holds the catalogue for the life of the instance;
     /// nothing in this class sets it back to null, so the list is built at most once per instance.
     /// </summary>
     List<AssetData> _Data;
     /// <summary>
     /// Returns the same list object on every read after the first, and the list is handed out
     /// directly, so any caller that adds, removes or reorders entries changes what CheckPack and
     /// Check will find from then on.
     /// </summary>
     public List<AssetData> Data
     {
         get
         {
             // This null test is the only guard around the build; there is no locking, so the
             // whole block below runs on the first read and is skipped on every later one.
             if (_Data == null)
             {
                 // The field is assigned before any entry is added, so a read of Data made while
                 // the list is still being filled sees it partly filled instead of starting a new
                 // build. The same holds if a call below throws: later reads return the entries
                 // added so far and do not rebuild.
                 _Data = new List<AssetData>();
                 // The shared font package is created first because almost every later package
                 // passes it to AddSub, and C# requires the local to be assigned before it is used
                 // there. Its UI names are attached by chaining UI calls on the value CreatePack
                 // returns.
                 AssetData AF = AssetData.CreatePack(Package.allFont).UI(UI.lab26p).UI(UI.TipFont).UI(UI.lab26p2).UI(UI.allFont);//公用主字体
                 AF.Descript = "公共字体";
                 _Data.Add(AF);
                 // In this getter only this font package and the base package below have isShared
                 // set to true; the server-select package sets it to false explicitly, and every
                 // other entry keeps whatever value CreatePack gives it.
                 AF.isShared = true;

                 // The base package gets no UI names here; it is registered under its package name
                 // and then reused by nearly every screen package as a sub-package through AddSub.
                 AssetData AB = AssetData.CreatePack(Package.allBase);
                 AB.Descript = "公共资源";
                 _Data.Add(AB);
                 AB.isShared = true;

                 // The small loader package links both shared packages and lists its own views;
                 // besides its own entry it is passed to AddSub again by the server-select package
                 // further down, which is why it must be built before that one.
                 AssetData AA = AssetData.CreatePack(Package.mloader).AddSub(AB).AddSub(AF)
                      .UI(UI.mLoadView)
                     .UI(UI.HPageGrid)
                     .UI(UI.VPageGrid);
                 _Data.Add(AA);
                 AA.Descript = "小进度条";
                 // isSkill is set to false on the UI and model packages; the skill effect packages
                 // and the effect base package never assign it, so they keep the value CreatePack
                 // leaves.
                 AA.isSkill = false;

                 // Same pattern as the other screen packages: link the base and font packages,
                 // attach the module's UI names in one chain, append to the list, then set the
                 // label and isSkill.
                 AssetData SysTip = AssetData.CreatePack(Package.SysTip).AddSub(AB).AddSub(AF)
                     .UI(UI.SysTip)
                     .UI(UI.JianLiBox)
                     .UI(UI.TipUI)
                     .UI(UI.JiaGuanJinJue)
                     .UI(UI.JiangLiFirework)
                     .UI(UI.JiangLiPanel)
                     .UI(UI.ChengJiuDaChengUI)
                     ;
                 _Data.Add(SysTip);
                 SysTip.Descript = "系统提示模块";
                 SysTip.isSkill = false;

                 // Position in the list matters only for lookups, because CheckPack and Check
                 // return the first entry that matches; appending this package here places it
                 // after every package built above it.
                 AssetData LaBa = AssetData.CreatePack(Package.LaBa).AddSub(AB).AddSub(AF)
                      .UI(UI.LabaUI)
                      .UI(UI.gundongfixui)
                     ;
                 _Data.Add(LaBa);
                 LaBa.Descript = "活动UI";
                 LaBa.isSkill = false;

                 // Unlike its neighbours, this entry is appended as the instance CreatePack
                 // returned; the result of the following AddSub and UI chain is not assigned, so
                 // those calls reach the registered package only through changes they make to that
                 // instance.
                 AssetData Guid = AssetData.CreatePack(Package.Guid);
                 Guid.AddSub(AB).AddSub(AF)
                     .UI(UI.GuidPreb)
                     .UI(UI.GuidWarBG)
                     .UI(UI.GuidWarBG_1920);
                 _Data.Add(Guid);
                 Guid.Descript = "新手引导";
                 Guid.isSkill = false;

                 // Login screens with the two shared packages as subs; each UI call in the chain
                 // adds one name that Check can later resolve to this package.
                 AssetData login = AssetData.CreatePack(Package.login).AddSub(AB).AddSub(AF)
                     .UI(UI.LoginUI)
                     .UI(UI.LoginUI2)
                     .UI(UI.DengLuUI)
                     ;
                 _Data.Add(login);
                 login.Descript = "登陆UI";
                 login.isSkill = false;

                 // Building screens; the label and isSkill are set after Add, so they affect the
                 // same entry that was already appended only because the list keeps the object
                 // handed to it.
                 AssetData jiangZhu = AssetData.CreatePack(Package.jiangZhu).AddSub(AB).AddSub(AF)
                     .UI(UI.BuildUI)
                     .UI(UI.BuildShengJiFx);
                 _Data.Add(jiangZhu);
                 jiangZhu.Descript = "建筑UI";
                 jiangZhu.isSkill = false;

                 // General (hero) screens and their list items, linked to the base and font
                 // packages like the other screen modules.
                 AssetData WuJiang = AssetData.CreatePack(Package.WuJiang).AddSub(AB).AddSub(AF)
                      .UI(UI.WujiangUI)
                      .UI(UI.WujiangTab)
                      .UI(UI.ArmHeadIitem0)
                      .UI(UI.ArmHeadIitem1)
                     ;
                 _Data.Add(WuJiang);
                 WuJiang.Descript = "武将UI";
                 WuJiang.isSkill = false;

                 // Squad screens; the chain ends with a lone semicolon line so more UI calls can
                 // be added above it without editing the last one.
                 AssetData BianDui = AssetData.CreatePack(Package.BianDui).AddSub(AB).AddSub(AF)
                     .UI(UI.BianDui)
                     .UI(UI.BJWJItem)
                     .UI(UI.ZhandouLIUI)
                     .UI(UI.XuanShuaiUI)
                     .UI(UI.BianDuiSMUI)
                     ;
                 _Data.Add(BianDui);
                 BianDui.Descript = "编队UI";
                 BianDui.isSkill = false;

                 // Here the label and isSkill are assigned before Add rather than after; either
                 // order leaves the appended entry with the same values.
                 AssetData LearnSkill = AssetData.CreatePack(Package.LearnSkill).AddSub(AB).AddSub(AF)
                     .UI(UI.ForgetSkillDia)
                     .UI(UI.LearnSkillUI)
                     .UI(UI.LearnSkillItemUI);
                 LearnSkill.Descript = "学习技能";
                 LearnSkill.isSkill = false;
                 _Data.Add(LearnSkill);

                 // Territory package with many building and gem names. All of them come from one
                 // chain, so CreatePack, AddSub and every UI call must return an AssetData for the
                 // chain to continue and for the final value to be stored in LD.
                 AssetData LD = AssetData.CreatePack(Package.lingdi).AddSub(AB).AddSub(AF)
                     .UI(UI.LingDiUI)
                     .UI(UI.b1).UI(UI.b1_2).UI(UI.b1_3).UI(UI.b1_4).UI(UI.b2).UI(UI.b2_2).UI(UI.b2_3).UI(UI.b2_4).UI(UI.b3).UI(UI.b3_2).UI(UI.b3_3)
                     .UI(UI.b3_4).UI(UI.b4).UI(UI.b4_2).UI(UI.b5).UI(UI.b5_2).UI(UI.b5_3).UI(UI.b6).UI(UI.b6_2).UI(UI.b6_3).UI(UI.b7).UI(UI.b7_2).UI(UI.b7_3)
                     .UI(UI.b8).UI(UI.b8_2).UI(UI.b8_3).UI(UI.b9).UI(UI.b9_2).UI(UI.b9_3).UI(UI.b10).UI(UI.b10_2).UI(UI.b11).UI(UI.b11_2).UI(UI.b11_3).UI(UI.b11_4)
                     .UI(UI.b12).UI(UI.b12_2).UI(UI.b12_3).UI(UI.b12_4)
                     .UI(UI.LingDiBaoShi_13).UI(UI.LingDiBaoShi_14).UI(UI.LingDiBaoShi_15).UI(UI.LingDiBaoShi_16).UI(UI.LingDiBaoShi_17)
                     .UI(UI.LingDiChuXianEff).UI(UI.buildfxUI);
                 _Data.Add(LD);
                 LD.Descript = "领地";
                 LD.isSkill = false;

                 // Main interface package; like every other screen entry it links the base and
                 // font packages, and its UI names resolve to it in Check unless an earlier entry
                 // also holds them.
                 AssetData MainUI = AssetData.CreatePack(Package.zhujiemian).AddSub(AB).AddSub(AF)
                     .UI(UI.MainUI)
                     .UI(UI.ColdItem)
                     .UI(UI.MainXMUI);
                 _Data.Add(MainUI);
                 MainUI.Descript = "主界面";
                 MainUI.isSkill = false;

                 // Function panel package holding a single UI name.
                 AssetData Func = AssetData.CreatePack(Package.gongneng).AddSub(AB).AddSub(AF)
                     .UI(UI.FuncUI);
                 _Data.Add(Func);
                 Func.Descript = "功能UI";
                 Func.isSkill = false;

                 // Battle-event package; besides windows and list items it registers several clip
                 // and effect names, all looked up through the same Check path as ordinary
                 // windows.
                 AssetData HZModel = AssetData.CreatePack(Package.HZModel).AddSub(AB).AddSub(AF)
                     .UI(UI.HZMain)
                     .UI(UI.HZPaiMin)
                     .UI(UI.HZZhanBao)
                     .UI(UI.HZZhanBaoItem)
                     .UI(UI.HZWuFuItem)
                     .UI(UI.HZBaLongItem)
                     .UI(UI.HZBaiLianItem)
                     .UI(UI.MyHZItem)
                     .UI(UI.HzMainUIPostion)
                     .UI(UI.HZSiShaClip)
                     .UI(UI.HZLightClip)
                     .UI(UI.HZGuTouClip)
                     .UI(UI.HZFire)
                     .UI(UI.HZUIRoot2);
                 _Data.Add(HZModel);
                 HZModel.Descript = "会战UI";
                 HZModel.isSkill = false;

                 // Boss battle screens; each BSBoss name added here becomes a key that Check maps
                 // back to this package.
                 AssetData BossWarModel = AssetData.CreatePack(Package.BossWarModel).AddSub(AB).AddSub(AF)
                     .UI(UI.BSBossDamageItem)
                     .UI(UI.BSBossPanItem)
                     .UI(UI.BSBossWarExit)
                     .UI(UI.BSBossWarFuHuoTip)
                     .UI(UI.BSBossGJs)
                     .UI(UI.BSBossWarPaiMin)
                     .UI(UI.BSBossWarTip)
                     .UI(UI.BSBossWarUI)
                     .UI(UI.BSBossPlayerInfoItem);
                 _Data.Add(BossWarModel);
                 BossWarModel.Descript = "Boss战UI";
                 BossWarModel.isSkill = false;

                 // Mail and message screens with their list items.
                 AssetData YouJian = AssetData.CreatePack(Package.youjian).AddSub(AB).AddSub(AF)
                     .UI(UI.YouJian)
                     .UI(UI.YouJianCK)
                     .UI(UI.YouJianXX)
                     .UI(UI.XiaoxiItem)
                     .UI(UI.YouJianFriendItem);
                 _Data.Add(YouJian);
                 YouJian.Descript = "邮件UI";
                 YouJian.isSkill = false;

                 // Backpack and item-use screens.
                 AssetData BeiBao = AssetData.CreatePack(Package.beibao).AddSub(AB).AddSub(AF)
                     .UI(UI.BeiBaoUI)
                     .UI(UI.GoodsItem)
                     .UI(UI.DaojuUse)
                     .UI(UI.UseDaoJuUI)
                     .UI(UI.DJwjCardUI)
                     ;
                 _Data.Add(BeiBao);
                 BeiBao.Descript = "背包UI";
                 BeiBao.isSkill = false;

                 // Quest screens and quest reward view.
                 AssetData RenWu = AssetData.CreatePack(Package.renwu).AddSub(AB).AddSub(AF)
                     .UI(UI.RenWuUI)
                     .UI(UI.renwuItem)
                     .UI(UI.RenWuJianLi)
                     ;
                 _Data.Add(RenWu);
                 RenWu.Descript = "任务UI";
                 RenWu.isSkill = false;

                 // Commission screen; a one-name package, still linked to both shared packages.
                 AssetData WeiTuo = AssetData.CreatePack(Package.weituo).AddSub(AB).AddSub(AF)
                     .UI(UI.weiTuoUI)
                     ;
                 _Data.Add(WeiTuo);
                 WeiTuo.isSkill = false;
                 WeiTuo.Descript = "委托UI";

                 // Character creation screens, including a variant whose name carries a 1920
                 // suffix; both are separate entries in the chain.
                 AssetData CreatUser = AssetData.CreatePack(Package.creatuser).AddSub(AB).AddSub(AF)
                     .UI(UI.CreatePlayerName_1920)
                     .UI(UI.CreatePlayerName)
                     ;
                 _Data.Add(CreatUser);
                 CreatUser.isSkill = false;
                 CreatUser.Descript = "创建用户UI";

                 // Trial mode screens, records, items and rewards.
                 AssetData shiLian = AssetData.CreatePack(Package.shiLian).AddSub(AB).AddSub(AF)
                     .UI(UI.ShiLianUI)
                     .UI(UI.ShiLianPaiHangUI)
                     .UI(UI.ShiLianBattleRecord)
                     .UI(UI.ShiLianItem)
                     .UI(UI.SLBattleRecord)
                     .UI(UI.ShiLianItemNew)
                     .UI(UI.ShiLianAward)
                     ;
                 _Data.Add(shiLian);
                 shiLian.isSkill = false;
                 shiLian.Descript = "试炼UI";

                 // VIP screens.
                 AssetData Vip = AssetData.CreatePack(Package.Vip).AddSub(AB).AddSub(AF)
                     .UI(UI.VipUI)
                     .UI(UI.VipCard);
                 _Data.Add(Vip);
                 Vip.isSkill = false;
                 Vip.Descript = "VipUI";


                 // Training screen and its effect.
                 AssetData xiuLian = AssetData.CreatePack(Package.xiuLian).AddSub(AB).AddSub(AF)
                     .UI(UI.xiuLianUI)
                     .UI(UI.XiuLianEffect);
                 _Data.Add(xiuLian);
                 xiuLian.isSkill = false;
                 xiuLian.Descript = "修炼UI";

                 // Office assignment screens.
                 AssetData GuanZhi = AssetData.CreatePack(Package.guanZhi).AddSub(AB).AddSub(AF)
                     .UI(UI.ZhuDian)
                     .UI(UI.ZhuDianShuXingUI)
                     ;
                 _Data.Add(GuanZhi);
                 GuanZhi.isSkill = false;
                 GuanZhi.Descript = "官职分配";

                 // Star-up and level-up screens plus their temporary item and card views.
                 AssetData XingJi = AssetData.CreatePack(Package.XingJi).AddSub(AB).AddSub(AF)
                     .UI(UI.ShowXingJiDia)
                     .UI(UI.TempCardItem)
                     .UI(UI.XJWJHeadItem)
                     .UI(UI.TempSXDaoJuItem)
                     .UI(UI.TempSXCardItem)
                     .UI(UI.shengxingui)
                     .UI(UI.shengjiui)
                     ;
                 _Data.Add(XingJi);
                 XingJi.isSkill = false;
                 XingJi.Descript = "升星/升级UI";

                 // Campaign package, written with each AddSub on its own line but otherwise the
                 // same pattern; its level names are attached in one chain before the entry is
                 // appended.
                 AssetData TueiTu = AssetData.CreatePack(Package.tueiTu)
                     .AddSub(AB)
                     .AddSub(AF)
                     .UI(UI.TueiTuMapSelect).UI(UI.TueiTuSaoDangWin).UI(UI.TueiTuNumberItem).UI(UI.TueiTuTongGuanPP)
                     .UI(UI.TueiTuLevelSelectZyo).UI(UI.TueiTuLevelInfoWino)
                     .UI(UI.TueiTuLevel1).UI(UI.TueiTuLevel2).UI(UI.TueiTuLevel3).UI(UI.TueiTuLevel4).UI(UI.TueiTuLevel5).UI(UI.TueiTuLevel6)
                     .UI(UI.TueiTuLevel7).UI(UI.TueiTuLevel8).UI(UI.TueiTuLevel9).UI(UI.TueiTuLevel10).UI(UI.TueiTuLevel11)
                     .UI(UI.TueiTuShengDan).UI(UI.TueiTuChenJie);
                   
                     
                 
                 _Data.Add(TueiTu);
                 TueiTu.isSkill = false;
                 TueiTu.Descript = "征战系统";

                 // Player profile package. It has to be built before the world map package, which
                 // passes it to AddSub, because a local cannot be read before it is assigned.
                 AssetData DangAn = AssetData.CreatePack(Package.DangAn).AddSub(AB).AddSub(AF)
                     .UI(UI.JueweiDiaUI)
                     .UI(UI.JueweiItemui)
                     .UI(UI.ShowPlayerInfo)
                     .UI(UI.SelectHeadImgDia);
                 _Data.Add(DangAn);
                 DangAn.Descript = "玩家档案UI";
                 DangAn.isSkill = false;

                 // Friends screens and their request items.
                 AssetData friends = AssetData.CreatePack(Package.friends).AddSub(AB).AddSub(AF)
                     .UI(UI.FriendUI)
                     .UI(UI.FriendAskUI)
                     .UI(UI.FriendReqUI)
                     .UI(UI.FriendItem)
                     .UI(UI.FriendReqItem);
                 _Data.Add(friends);
                 friends.isSkill = false;
                 friends.Descript = "好友UI";

                 // Add-building screens.
                 AssetData ZengJianJianZhu = AssetData.CreatePack(Package.AddJianZhu).AddSub(AB).AddSub(AF)
                     .UI(UI.AddBuildUI)
                     .UI(UI.BuildItem);
                 _Data.Add(ZengJianJianZhu);
                 ZengJianJianZhu.isSkill = false;
                 ZengJianJianZhu.Descript = "增加建筑UI";

                 // Leaderboard screens.
                 AssetData PaiHangBang = AssetData.CreatePack(Package.paiHang).AddSub(AB).AddSub(AF)
                     .UI(UI.ShowPaiHangBang)
                     .UI(UI.PaiHangRankItem);
                 _Data.Add(PaiHangBang);
                 PaiHangBang.isSkill = false;
                 PaiHangBang.Descript = "排行榜UI";

                 // Shop module: buying, gifting, item and recharge screens in one package.
                 AssetData ShopUIM = AssetData.CreatePack(Package.ShopUIM).AddSub(AB).AddSub(AF)
                     .UI(UI.ShopBuyUI)
                     .UI(UI.ShopHuoDongCard)
                     .UI(UI.DaoJuUI)
                     .UI(UI.DaoJuSelectTYPEUI)
                     .UI(UI.ShopZenSongUI)
                     .UI(UI.ShopUINew)
                     .UI(UI.ShopFriendItem)
                     .UI(UI.ShopGoodsItem)
                     .UI(UI.ChongZhiUI)
                     .UI(UI.DaoJuItemShop)
                     ;
                 _Data.Add(ShopUIM);
                 ShopUIM.isSkill = false;
                 ShopUIM.Descript = "商城模块";

                 // General detail package. TuJiangXiangXiUI is also passed to UI by the
                 // illustrated-catalogue package built later, and if both UIList hold it, Check
                 // returns this entry because it sits earlier in the list.
                 AssetData WjCard = AssetData.CreatePack(Package.wjCard).AddSub(AB).AddSub(AF)
                     .UI(UI.ShowWjInfoUI)
                     .UI(UI.SaleWJCardUI)
                     .UI(UI.WjSkillItemUI)
                     .UI(UI.TuJiangXiangXiUI)
                     .UI(UI.SaleDaoJu);
                 _Data.Add(WjCard);
                 WjCard.isSkill = false;
                 WjCard.Descript = "武将详细UI";

                 // Soul-fusion screens and their effect.
                 AssetData RonghunUI = AssetData.CreatePack(Package.rongHun).AddSub(AB).AddSub(AF)
                     .UI(UI.RonghunUI)
                     .UI(UI.RonghunSMUI)
                     .UI(UI.RonghunXSUI)
                     .UI(UI.RonghunZMCard)
                     .UI(UI.RonghunWJItem)
                     .UI(UI.YaoHunUI)
                     .UI(UI.YaoHunArmUI)
                     .UI(UI.ronghunfxui);
                 _Data.Add(RonghunUI);
                 RonghunUI.isSkill = false;
                 RonghunUI.Descript = "融魂UI";

                 // Role selection screens.
                 AssetData SelectPlayerUI = AssetData.CreatePack(Package.selectplayer).AddSub(AB).AddSub(AF)
                     .UI(UI.SelectPlayerUI)
                     .UI(UI.SelectPlayerGroup)
                     .UI(UI.SelectPlayerItem);
                 _Data.Add(SelectPlayerUI);
                 SelectPlayerUI.isSkill = false;
                 SelectPlayerUI.Descript = "选择角色";

                 // World map package links three sub-packages: the two shared ones and the player
                 // profile package built above.
                 AssetData WordMap = AssetData.CreatePack(Package.wordMap).AddSub(AB).AddSub(AF).AddSub(DangAn)
                     .UI(UI.wordMaps)
                     .UI(UI.wordMapTip);
                 _Data.Add(WordMap);
                 WordMap.isSkill = false;
                 WordMap.Descript = "世界地图";

                 // Enhancement screens; the chain is indented differently but follows the same
                 // pattern.
                 AssetData QiangHuaUI = AssetData.CreatePack(Package.qiangHua).AddSub(AB).AddSub(AF)
                 .UI(UI.QiangHuaDia)
                 .UI(UI.QiangHuaResUI)
                 .UI(UI.QiangHuaWJItem)
                 .UI(UI.AddSucRate);
                 _Data.Add(QiangHuaUI);
                 QiangHuaUI.isSkill = false;
                 QiangHuaUI.Descript = "强化UI";

                 // Chat package links only the base package; unlike the other screen packages it
                 // does not pass the font package to AddSub.
                 AssetData ChatToUI = AssetData.CreatePack(Package.chatToUI).AddSub(AB)
                     .UI(UI.ChatUI)
                     .UI(UI.ChatTopUI)
                     .UI(UI.ChatTopXMUI)
                     .UI(UI.ChatPaoMaDengUI)
                     .UI(UI.ChatFindFriendUI)
                     .UI(UI.ChatUserItemss);
                 _Data.Add(ChatToUI);
                 ChatToUI.isSkill = false;
                 ChatToUI.Descript = "聊天界面";

                 // Alliance module with its many windows and list items.
                 AssetData LMUI = AssetData.CreatePack(Package.lianMengR).AddSub(AB).AddSub(AF)
                     .UI(UI.LianMengUI)
                     .UI(UI.LianMenWordItem)
                     .UI(UI.LiangMengChenYuanItem)
                     .UI(UI.LianMengCreat)
                     .UI(UI.LianMengDongTai)
                     .UI(UI.LiangMengDongTaItem)
                     .UI(UI.LianMengInfoT)
                     .UI(UI.LianMengRenZhiUI)
                     .UI(UI.LianMengShengQin)
                     .UI(UI.PlayerShenQingItem)
                     .UI(UI.LianMengFindMiCe)
                     .UI(UI.LiangMengFindMiCeItem)
                     .UI(UI.LiangMengQuick)
                     .UI(UI.LiangMengFxYY)
                     ;
                 _Data.Add(LMUI);
                 LMUI.isSkill = false;
                 LMUI.Descript = "联盟模块";

                 // Equipment screens.
                 AssetData ZhuangBeiUI = AssetData.CreatePack(Package.zhuangBei).AddSub(AB).AddSub(AF)
                     .UI(UI.ZhuanBeiUI)
                     .UI(UI.ZhuangBeiItem)
                     ;
                 _Data.Add(ZhuangBeiUI);

                 ZhuangBeiUI.isSkill = false;
                 ZhuangBeiUI.Descript = "装备UI";

                 // Cooldown panel and its item.
                 AssetData CdUI = AssetData.CreatePack(Package.cdUIPanel).AddSub(AB).AddSub(AF)
                     .UI(UI.CdUI)
                     .UI(UI.CdItem);
                 _Data.Add(CdUI);
                 CdUI.isSkill = false;
                 CdUI.Descript = "冷却面板";

                 // Collection screen, a single UI name.
                 AssetData ZhenShouUI = AssetData.CreatePack(Package.zhenShouUI).AddSub(AB).AddSub(AF)
                     .UI(UI.ZhenShouUI);
                 _Data.Add(ZhenShouUI);
                 ZhenShouUI.isSkill = false;
                 ZhenShouUI.Descript = "征收界面";

                 // Trade screens and their market, sell and finish items.
                 AssetData JiaoYiUI = AssetData.CreatePack(Package.jiaoyiUI).AddSub(AB).AddSub(AF)
                     .UI(UI.JiaoYiUI)
                     .UI(UI.JiaoYiSMUI)
                     .UI(UI.JYFinishItem)
                     .UI(UI.JYFinishJLItem)
                     .UI(UI.JYMarketItem)
                     .UI(UI.JYSellItem)
                     .UI(UI.JYSellWJitem);
                 _Data.Add(JiaoYiUI);
                 JiaoYiUI.isSkill = false;
                 JiaoYiUI.Descript = "交易UI";

                 // Help text screens.
                 AssetData HelpTextUI = AssetData.CreatePack(Package.HelpTextUI).AddSub(AB).AddSub(AF)
                     .UI(UI.HelpLab)
                     .UI(UI.HelpUI);
                 _Data.Add(HelpTextUI);
                 HelpTextUI.isSkill = false;
                 HelpTextUI.Descript = "帮助UI";

                 // Quit dialog.
                 AssetData QuitApp = AssetData.CreatePack(Package.QuitWindow).AddSub(AB).AddSub(AF)
                     .UI(UI.quitAppUI);
                 _Data.Add(QuitApp);
                 QuitApp.isSkill = false;
                 QuitApp.Descript = "退出UI";

                 // Achievement screens and award items.
                 AssetData ChengJiu = AssetData.CreatePack(Package.ChengJiuUI).AddSub(AB).AddSub(AF)
                     .UI(UI.ChengJiuDiaUI)
                     .UI(UI.ChengJiuItemUI)
                     .UI(UI.ChengJiuAwardUI)
                     .UI(UI.ChengJiuAwardItemUI)
                     .UI(UI.ChengJiuContextItemUI)
                     ;
                 _Data.Add(ChengJiu);
                 ChengJiu.isSkill = false;
                 ChengJiu.Descript = "成就UI";

                 // Server selection package: the only entry that links the small loader package
                 // besides the two shared ones, and the only screen entry that sets isShared
                 // explicitly, to false.
                 AssetData SeverUI = AssetData.CreatePack(Package.SelectServers).AddSub(AB).AddSub(AF).AddSub(AA)
                     .UI(UI.ServerItem).UI(UI.ServerListUI2).UI(UI.ServerListUI1920).UI(UI.ServerListUI)
                     ;
                 SeverUI.isSkill = false;
                 SeverUI.isShared = false;
                 _Data.Add(SeverUI);
                 SeverUI.Descript = "选区UI";

                 // Illustrated catalogue package. TuJiangXiangXiUI appears in its chain and also
                 // in the general detail package; since Check stops at the first match, a lookup
                 // of that name returns the general detail package, which was appended first.
                 AssetData TuJianUI = AssetData.CreatePack(Package.TuJianUI).AddSub(AB).AddSub(AF)
                     .UI(UI.TuJianArmUI).UI(UI.TuJianUI).UI(UI.TuJiangXiangXiUI);
                 _Data.Add(TuJianUI);
                 TuJianUI.isSkill = false;
                 TuJianUI.Descript = "图鉴UI";

                 // Event and sign-in screens.
                 AssetData HuoDongUI = AssetData.CreatePack(Package.HuoDongUI).AddSub(AB).AddSub(AF)
                     .UI(UI.HuoDongUI).UI(UI.HuodongItem).UI(UI.DuiHuaKeyUI);
                 _Data.Add(HuoDongUI);
                 HuoDongUI.isSkill = false;
                 HuoDongUI.Descript = "精彩/登录UI";

                 // Stage-clearing event screens.
                 AssetData HJLevelPass = AssetData.CreatePack(Package.HuanJingLianPo).AddSub(AB).AddSub(AF)
                     .UI(UI.HuangJinUI).UI(UI.ArmHeadItem_HJ);
                 _Data.Add(HJLevelPass);
                 HJLevelPass.isSkill = false;
                 HJLevelPass.Descript = "黄巾连破UI";

                 // Troop model packages begin here. They pass FightPackage and FightUIName values
                 // to the same CreatePack and UI methods used for Package and UI values, so those
                 // methods accept both kinds.
                 AssetData Bubing = AssetData.CreatePack(FightPackage.Bubing).AddSub(AB).AddSub(AF)
                           .UI(FightUIName.BuBingBox);
                 _Data.Add(Bubing);
                 Bubing.isSkill = false;
                 Bubing.Descript = "步兵模型";

                 // Archer model package, same shape as the infantry one.
                 AssetData Gongbing = AssetData.CreatePack(FightPackage.Gongbing).AddSub(AB).AddSub(AF)
                           .UI(FightUIName.GongBinBox);
                 _Data.Add(Gongbing);
                 Gongbing.isSkill = false;
                 Gongbing.Descript = "弓兵模型";

                 // Cavalry model package, same shape as the infantry one.
                 AssetData Xiangbing = AssetData.CreatePack(FightPackage.Xiangbing).AddSub(AB).AddSub(AF)
                           .UI(FightUIName.QiBingBox);
                 _Data.Add(Xiangbing);
                 Xiangbing.isSkill = false;
                 Xiangbing.Descript = "骑兵模型";

                 // Effect base package holding the common hit, appear, release and death effects;
                 // it links no sub-packages and never sets isSkill.
                 AssetData effbase = AssetData.CreatePack(FightPackage.EffectBase)
                 .UI(FightEffectName.ChuXianSP).UI(FightEffectName.ReleaseSP).UI(FightEffectName.XiaoShiSP).UI(FightEffectName.hit_1)
                 .UI(FightEffectName.hit_2).UI(FightEffectName.hit_8).UI(FightEffectName.hit_4).UI(FightEffectName.SiWangSP).UI(FightEffectName.Release_JuJiao)
                 ;

                 _Data.Add(effbase);
                 effbase.Descript = "特效基础资源";

                 #region 特效列表
                 // Start of the skill effect list: one package per skill, each holding that
                 // skill's effect names and a label, with no sub-packages and no isSkill
                 // assignment.
                 AssetData _158 = AssetData.CreatePack(FightPackage._158)
                .UI(FightEffectName._158_start).UI(FightEffectName._158_end)
                 ;
                 _Data.Add(_158);
                 _158.Descript = "怒吼技能特效";
                 // Several skills register four effect names with suffixes 1, 2, 4 and 8, and some
                 // add an end piece; each name is a separate UI entry that Check can match.
                 AssetData _001 = AssetData.CreatePack(FightPackage._001)
                .UI(FightEffectName._001_1).UI(FightEffectName._001_2).UI(FightEffectName._001_4).UI(FightEffectName._001_8)
                 ;
                 _Data.Add(_001);
                 _001.Descript = "冲锋";
                 AssetData _002 = AssetData.CreatePack(FightPackage._002)
                .UI(FightEffectName._002_1).UI(FightEffectName._002_2).UI(FightEffectName._002_4).UI(FightEffectName._002_8)
                 ;
                 _Data.Add(_002);
                 _002.Descript = "横扫";
                 AssetData _003 = AssetData.CreatePack(FightPackage._003)
                .UI(FightEffectName._003_1).UI(FightEffectName._003_2).UI(FightEffectName._003_4).UI(FightEffectName._003_8)
                 ;
                 _Data.Add(_003);
                 _003.Descript = "齐射";

                 // Single-effect skill packages from here on hold exactly one name each.
                 AssetData _004 = AssetData.CreatePack(FightPackage._004)
                .UI(FightEffectName._004);
                 _Data.Add(_004);
                 _004.Descript = "火计";

                 AssetData _005 = AssetData.CreatePack(FightPackage._005)
                .UI(FightEffectName._005);
                 _Data.Add(_005);
                 _005.Descript = "落石";

                 AssetData _006 = AssetData.CreatePack(FightPackage._006)
                .UI(FightEffectName._006);
                 _Data.Add(_006);
                 _006.Descript = "伏兵";

                 AssetData _007 = AssetData.CreatePack(FightPackage._007)
                .UI(FightEffectName._007);
                 _Data.Add(_007);
                 _007.Descript = "犬牙";

                 // Some skills register a pair of names with t and b suffixes instead of numbered
                 // pieces.
                 AssetData _008 = AssetData.CreatePack(FightPackage._008)
                .UI(FightEffectName._008t).UI(FightEffectName._008b);
                 _Data.Add(_008);
                 _008.Descript = "金刚";

                 AssetData _009 = AssetData.CreatePack(FightPackage._009)
                .UI(FightEffectName._009);
                 _Data.Add(_009);
                 _009.Descript = "治疗";

                 AssetData _013 = AssetData.CreatePack(FightPackage._013)
                .UI(FightEffectName._013);
                 _Data.Add(_013);
                 _013.Descript = "奔袭";

                 AssetData _014 = AssetData.CreatePack(FightPackage._014)
                .UI(FightEffectName._014_1).UI(FightEffectName._014_2).UI(FightEffectName._014_4).UI(FightEffectName._014_8);
                 _Data.Add(_014);
                 _014.Descript = "践踏";

                 AssetData _015 = AssetData.CreatePack(FightPackage._015)
                .UI(FightEffectName._015_1).UI(FightEffectName._015_2).UI(FightEffectName._015_4).UI(FightEffectName._015_8);
                 _Data.Add(_015);
                 _015.Descript = "枪林";

                 AssetData _016 = AssetData.CreatePack(FightPackage._016)
                 .UI(FightEffectName._016_1).UI(FightEffectName._016_2).UI(FightEffectName._016_4).UI(FightEffectName._016_8).UI(FightEffectName._016_end);
                 _Data.Add(_016);
                 _016.Descript = "火箭";

                 AssetData _017 = AssetData.CreatePack(FightPackage._017)
                .UI(FightEffectName._017_0);
                 _Data.Add(_017);
                 _017.Descript = "威压";


                 AssetData _019 = AssetData.CreatePack(FightPackage._019)
                .UI(FightEffectName._019_0);
                 _Data.Add(_019);
                 _019.Descript = "愤怒";

                 AssetData _020 = AssetData.CreatePack(FightPackage._020)
                .UI(FightEffectName._020_0);
                 _Data.Add(_020);
                 _020.Descript = "致命";

                 AssetData _021 = AssetData.CreatePack(FightPackage._021)
                .UI(FightEffectName._021_0);
                 _Data.Add(_021);
                 _021.Descript = "挑衅";

                 AssetData _022 = AssetData.CreatePack(FightPackage._022)
                .UI(FightEffectName._022_0);
                 _Data.Add(_022);
                 _022.Descript = "叫阵";

                 AssetData _024 = AssetData.CreatePack(FightPackage._024)
                .UI(FightEffectName._024t).UI(FightEffectName._024b);
                 _Data.Add(_024);
                 _024.Descript = "猛士";

                 AssetData _025 = AssetData.CreatePack(FightPackage._025)
                .UI(FightEffectName._025_0);
                 _Data.Add(_025);
                 _025.Descript = "血战";

                 AssetData _028 = AssetData.CreatePack(FightPackage._028)
                .UI(FightEffectName._028_1).UI(FightEffectName._028_2).UI(FightEffectName._028_4).UI(FightEffectName._028_8);
                 _Data.Add(_028);
                 _028.Descript = "伪报";

                 AssetData _029 = AssetData.CreatePack(FightPackage._029)
                .UI(FightEffectName._029_0);
                 _Data.Add(_029);
                 _029.Descript = "扰乱";

                 AssetData _030 = AssetData.CreatePack(FightPackage._030)
                .UI(FightEffectName._030_0);
                 _Data.Add(_030);
                 _030.Descript = "离间";

                 AssetData _031 = AssetData.CreatePack(FightPackage._031)
                .UI(FightEffectName._031_0);
                 _Data.Add(_031);
                 _031.Descript = "云散";


                 AssetData _037 = AssetData.CreatePack(FightPackage._037)
                .UI(FightEffectName._037_0);
                 _Data.Add(_037);
                 _037.Descript = "援军";

                 AssetData _038 = AssetData.CreatePack(FightPackage._038)
                .UI(FightEffectName._038_0);
                 _Data.Add(_038);
                 _038.Descript = "镇静";

                 AssetData _039 = AssetData.CreatePack(FightPackage._039)
                .UI(FightEffectName._039_0);
                 _Data.Add(_039);
                 _039.Descript = "鼓舞";

                 AssetData _040 = AssetData.CreatePack(FightPackage._040)
                .UI(FightEffectName._040_0);
                 _Data.Add(_040);
                 _040.Descript = "激励";

                 AssetData _041 = AssetData.CreatePack(FightPackage._041)
                .UI(FightEffectName._041_0);
                 _Data.Add(_041);
                 _041.Descript = "纳言";

                 AssetData _042 = AssetData.CreatePack(FightPackage._042)
                .UI(FightEffectName._042_0);
                 _Data.Add(_042);
                 _042.Descript = "阵中舞";

                 AssetData _043 = AssetData.CreatePack(FightPackage._043)
                .UI(FightEffectName._043_0);
                 _Data.Add(_043);
                 _043.Descript = "魅惑";

                 AssetData _044 = AssetData.CreatePack(FightPackage._044)
                .UI(FightEffectName._044_0);
                 _Data.Add(_044);
                 _044.Descript = "祈福";

                 AssetData _046 = AssetData.CreatePack(FightPackage._046)
                .UI(FightEffectName._046_0);
                 _Data.Add(_046);
                 _046.Descript = "倾城之舞";

                 AssetData _061 = AssetData.CreatePack(FightPackage._061)
                .UI(FightEffectName._061_0);
                 _Data.Add(_061);
                 _061.Descript = "天下无双";

                 AssetData _062 = AssetData.CreatePack(FightPackage._062)
                .UI(FightEffectName._062_0);
                 _Data.Add(_062);
                 _062.Descript = "小霸王的进击";

                 // The start-effect name is passed to UI here and again in the end package below;
                 // if both UIList hold it, Check returns this package because it is appended
                 // first.
                 AssetData _065start = AssetData.CreatePack(FightPackage._065start)
                .UI(FightEffectName._065_start).UI(FightEffectName._065_start);
                 _Data.Add(_065start);
                 _065start.Descript = "天朗照s";
                 // Holds both the start and end effect names, so only the end name resolves to
                 // this package through Check when the start package holds the start name.
                 AssetData _065end = AssetData.CreatePack(FightPackage._065end)
        .UI(FightEffectName._065_start).UI(FightEffectName._065_end);
                 _Data.Add(_065end);
                 _065end.Descript = "天朗照e";

                 AssetData _068 = AssetData.CreatePack(FightPackage._068)
                .UI(FightEffectName._068_0);
                 _Data.Add(_068);
                 _068.Descript = "天狼曲";

                 AssetData _070 = AssetData.CreatePack(FightPackage._070)
                .UI(FightEffectName._070b).UI(FightEffectName._070t);
                 _Data.Add(_070);
                 _070.Descript = "连环计";


                 AssetData _076 = AssetData.CreatePack(FightPackage._076)
                .UI(FightEffectName._076_0);
                 _Data.Add(_076);
                 _076.Descript = "迅速";

                 AssetData _077 = AssetData.CreatePack(FightPackage._077)
                .UI(FightEffectName._077_0);
                 _Data.Add(_077);
                 _077.Descript = "机智";

                 AssetData _078 = AssetData.CreatePack(FightPackage._078)
                .UI(FightEffectName._078_0);
                 _Data.Add(_078);
                 _078.Descript = "仁德";


                 AssetData _084 = AssetData.CreatePack(FightPackage._084)
                .UI(FightEffectName._084start).UI(FightEffectName._084end);
                 _Data.Add(_084);
                 _084.Descript = "飞刀";

                 AssetData _094 = AssetData.CreatePack(FightPackage._094)
                .UI(FightEffectName._094_1).UI(FightEffectName._094_2).UI(FightEffectName._094_4).UI(FightEffectName._094_8).UI(FightEffectName._094end);
                 _Data.Add(_094);
                 _094.Descript = "天弓";

                 AssetData _097 = AssetData.CreatePack(FightPackage._097)
                .UI(FightEffectName._097_1).UI(FightEffectName._097_2).UI(FightEffectName._097_4).UI(FightEffectName._097_8);
                 _Data.Add(_097);
                 _097.Descript = "突进";

                 AssetData _098 = AssetData.CreatePack(FightPackage._098)
                .UI(FightEffectName._098_1).UI(FightEffectName._098_2).UI(FightEffectName._098_4).UI(FightEffectName._098_8).UI(FightEffectName._098_end);
                 _Data.Add(_098);
                 _098.Descript = "乱射";

                 AssetData _099 = AssetData.CreatePack(FightPackage._099)
                .UI(FightEffectName._099_0);
                 // This label repeats the one on an earlier skill; labels are not used by
                 // CheckPack or Check, so repeats do not affect lookups.
                 _Data.Add(_099);
                 _099.Descript = "仁德";

                 AssetData _109 = AssetData.CreatePack(FightPackage._109)
                .UI(FightEffectName._109_0);
                 _Data.Add(_109);
                 _109.Descript = "火烧连营";

                 AssetData _110 = AssetData.CreatePack(FightPackage._110)
                .UI(FightEffectName._110_0);
                 _Data.Add(_110);
                 _110.Descript = "天崩地裂";

                 AssetData _111 = AssetData.CreatePack(FightPackage._111)
                .UI(FightEffectName._111_0);
                 _Data.Add(_111);
                 _111.Descript = "十面埋伏";


                 AssetData _115 = AssetData.CreatePack(FightPackage._115)
                .UI(FightEffectName._115_start).UI(FightEffectName._115_end);
                 _Data.Add(_115);
                 _115.Descript = "奉孝的遗计";

                 AssetData _117 = AssetData.CreatePack(FightPackage._117)
                .UI(FightEffectName._117_0);
                 _Data.Add(_117);
                 _117.Descript = "空城绝唱";

                 AssetData _119 = AssetData.CreatePack(FightPackage._119)
                .UI(FightEffectName._119_0);
                 _Data.Add(_119);
                 _119.Descript = "强谋";

                 AssetData _120 = AssetData.CreatePack(FightPackage._120)
                .UI(FightEffectName._120_0);
                 _Data.Add(_120);
                 _120.Descript = "舌战群儒";


                 AssetData _126 = AssetData.CreatePack(FightPackage._126)
                .UI(FightEffectName._126_0);
                 _Data.Add(_126);
                 _126.Descript = "虎劈";

                 AssetData _127 = AssetData.CreatePack(FightPackage._127)
                .UI(FightEffectName._127_0);
                 _Data.Add(_127);
                 _127.Descript = "妖术·落雷";

                 AssetData _128 = AssetData.CreatePack(FightPackage._128)
                .UI(FightEffectName._128_0);
                 _Data.Add(_128);
                 _128.Descript = "召雷术";

                 AssetData _131 = AssetData.CreatePack(FightPackage._131)
                .UI(FightEffectName._131_0);
                 _Data.Add(_131);
                 _131.Descript = "东莱之志";

                 AssetData _132 = AssetData.CreatePack(FightPackage._132)
                .UI(FightEffectName._132_1).UI(FightEffectName._132_2).UI(FightEffectName._132_4).UI(FightEffectName._132_8);
                 _Data.Add(_132);
                 _132.Descript = "突破";

                 AssetData _133 = AssetData.CreatePack(FightPackage._133)
                .UI(FightEffectName._133_1).UI(FightEffectName._133_2).UI(FightEffectName._133_4).UI(FightEffectName._133_8).UI(FightEffectName._133b).UI(FightEffectName._133t);
                 _Data.Add(_133);
                 _133.Descript = "狙击";

                 AssetData _134 = AssetData.CreatePack(FightPackage._134)
                .UI(FightEffectName._134_1).UI(FightEffectName._134_2).UI(FightEffectName._134_4).UI(FightEffectName._134_8);
                 _Data.Add(_134);
                 _134.Descript = "陷阵";

                 AssetData _135 = AssetData.CreatePack(FightPackage._135)
                .UI(FightEffectName._135_0);
                 _Data.Add(_135);
                 _135.Descript = "振奋";

                 AssetData _136 = AssetData.CreatePack(FightPackage._136)
                .UI(FightEffectName._136_0);
                 _Data.Add(_136);
                 _136.Descript = "提神";

                 AssetData _137 = AssetData.CreatePack(FightPackage._137)
                .UI(FightEffectName._137_0);
                 _Data.Add(_137);
                 _137.Descript = "养性";

                 AssetData _138 = AssetData.CreatePack(FightPackage._138)
                .UI(FightEffectName._138_0);
                 _Data.Add(_138);
                 _138.Descript = "集中";

                 AssetData _139 = AssetData.CreatePack(FightPackage._139)
                .UI(FightEffectName._139_0);
                 _Data.Add(_139);
                 _139.Descript = "宁静";

                 // These three packages reuse labels of earlier skill packages; they stay distinct
                 // entries because they are created from different FightPackage values.
                 AssetData _141 = AssetData.CreatePack(FightPackage._141)
                .UI(FightEffectName._141_0);
                 _Data.Add(_141);
                 _141.Descript = "火计";

                 AssetData _142 = AssetData.CreatePack(FightPackage._142)
                .UI(FightEffectName._142_0);
                 _Data.Add(_142);
                 _142.Descript = "落石";

                 AssetData _143 = AssetData.CreatePack(FightPackage._143)
                .UI(FightEffectName._143_0);
                 _Data.Add(_143);
                 _143.Descript = "伏兵";

                 AssetData _144 = AssetData.CreatePack(FightPackage._144)
                .UI(FightEffectName._144_0);
                 _Data.Add(_144);
                 _144.Descript = "火计3";

                 AssetData _145 = AssetData.CreatePack(FightPackage._145)
                .UI(FightEffectName._145_0);
                 _Data.Add(_145);
                 _145.Descript = "落石3";

                 AssetData _146 = AssetData.CreatePack(FightPackage._146)
                .UI(FightEffectName._146_0);
                 _Data.Add(_146);
                 _146.Descript = "伏兵3";


                 AssetData _147 = AssetData.CreatePack(FightPackage._147)
                .UI(FightEffectName._147_0);
                 _Data.Add(_147);
                 _147.Descript = "火烧赤壁";

                 AssetData _156 = AssetData.CreatePack(FightPackage._156)
                .UI(FightEffectName._156_start).UI(FightEffectName._156_1).UI(FightEffectName._156_2).UI(FightEffectName._156_4).UI(FightEffectName._156_8);
                 _Data.Add(_156);
                 _156.Descript = "陨凤矢";

                 AssetData _159 = AssetData.CreatePack(FightPackage._159)
                .UI(FightEffectName._159_0);
                 _Data.Add(_159);
                 _159.Descript = "霸王突击";

                 AssetData _160 = AssetData.CreatePack(FightPackage._160)
               .UI(FightEffectName._160b).UI(FightEffectName._160t);
                 _Data.Add(_160);
                 _160.Descript = "极·连环计";

                 AssetData _161 = AssetData.CreatePack(FightPackage._161)
                .UI(FightEffectName._161_0);
                 _Data.Add(_161);
                 _161.Descript = "蛊毒";

                 // The local name carries a B suffix, but the package is created from
                 // FightPackage._162, so CheckPack finds it by that package's name.
                 AssetData _162B = AssetData.CreatePack(FightPackage._162)
                .UI(FightEffectName._162_start).UI(FightEffectName._162_end);
                 _Data.Add(_162B);
                 _162B.Descript = "蛊毒?极";

                 AssetData _170 = AssetData.CreatePack(FightPackage._170)
                .UI(FightEffectName._170_0);
                 _Data.Add(_170);
                 _170.Descript = "涅盘";
                 #endregion

                 // Battle base package, appended last. It links the two shared packages and mixes
                 // fight UI names with map names from UI.
                 AssetData Fight = AssetData.CreatePack(FightPackage.FightBase).AddSub(AB).AddSub(AF)
                     .UI(FightUIName.FightRoot).UI(FightUIName.TipFont)
                     .UI(FightUIName.lab14Name)
                     .UI(FightUIName.lab14Name2)
                     .UI(UI.fmap1)
                     .UI(UI.fmap2)
                     .UI(UI.fmap3);
                 _Data.Add(Fight);
                 Fight.isSkill = false;
                 Fight.Descript = "战斗基础资源";


             }

             // Returns the cached list; on every call after the first this is all the getter does.
             return _Data;
         }
     }
     /// <summary>
     /// Finds a package by name by walking Data in list order and returning the first entry whose
     /// DataName equals the lowered input, or null when none does. Reading Data here triggers the
     /// full build if it has not happened yet. A null argument throws at ToLower before any search.
     /// </summary>
     public AssetData CheckPack(string pack)
     {
         // Lower-casing the input, together with the exact string comparison below, means a match
         // only occurs when DataName is itself stored in lower case; "Login" and "login" both
         // become "login" before the scan.
         pack = pack.ToLower();
         foreach (AssetData item in Data)
         {
             // String equality here is exact and ordinal, so any difference in spelling, spacing
             // or case after the lowering above prevents a match.
             if (item.DataName == pack)
             {
                 return item;
             }
         }
         // Null is the only signal that nothing matched; callers have to test for it before using
         // the result.
         return null;
     }
     /// <summary>
     /// Finds the package that lists a UI name by walking Data in list order and returning the
     /// first entry whose UIList contains the lowered input. When a name is held by several
     /// packages, only the earliest one is ever returned. A null argument throws at ToLower.
     /// </summary>
     public AssetData Check(string ui)
     {
         // The lookup key is lowered the same way as in CheckPack, so UIList entries only match
         // when they are held in lower-case form.
         ui = ui.ToLower();
         foreach (AssetData item in Data)
         {
             // The first containing entry ends the search, so list order decides ties; moving a
             // package earlier in the getter changes which one Check returns for any shared name.
             if (item.UIList.Contains(ui))
             {
                 return item;
             }
         }
         // Null when no package lists the name, including when the list was altered by a caller so
         // that no entry holds it any more.
         return null;
     }
 }
