using System;
using System.Linq;
using System.Threading.Tasks;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class MailAndAllianceTests
{
	/// <summary>
	/// Clicks 007BtFuncGongNeng and waits 2, then starts a click under Page1 that each use
	/// completes with a button name, such as BtFuncYouJian in Mail or BtFuncShiLian in the trial
	/// test.
	/// </summary>
	const string Func = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string YJ = "20Middle/youjianui/";
	const string Mail = Func + "BtFuncYouJian\nwait 2\n";
	const string View = "click " + YJ + "btnChakan\nwait 2\n";
	/// <summary>
	/// Waits 0.3, dumps Top0/HUDText, then waits 1 more; the tests put it after each request whose
	/// reply text they assert on.
	/// </summary>
	const string Tip = "wait 0.3\ndump Top0/HUDText\nwait 1\n";

	/// <summary>
	/// Fills the recipient, subject and body inputs of youjianxx and clicks btnFasong; only the
	/// recipient varies.
	/// </summary>
	static string Write(string to)
	{
		return "type Top/youjianxx/YoujianTitle/ShoujianrenInput " + to + "\ntype Top/youjianxx/YoujianTitle/ZhutiInput 约战\ntype Top/youjianxx/ContextInput 明日试炼\nclick Top/youjianxx/btnFasong\n";
	}

	/// <summary>Hero (exp 5000, the user u) and Bob (exp 600, the user b).</summary>
	static void Run(Action<GameServer, Player, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("u", "", "Hero#0#@5000").Players[0];
			test(server, hero, server.AddAccount("b", "", "Bob#0#@600").Players[0]);
		}
		finally
		{
			// Stops the server even when the test body throws, so a failed test leaves no server
			// running.
			server.Stop();
		}
	}

	static string Play(GameServer server, string user, string actions)
	{
		// Logs USER in with an empty password, and strips carriage returns so the expected dumps
		// can be written with \n alone.
		return LoginTests.Play(server, LoginTests.Login(user, "") + actions).Replace("\r", "");
	}

	[Fact]
	public void AMailWrittenToAnOnlinePlayerLightsItsIconAndIsReadBesideAnAttachmentTaken()
	{
		Run((server, hero, bob) =>
		{
			// Seeds Bob with a system mail of sysmsgtype 3 that carries an award, so his list
			// holds this mail before Hero's.
			bob.Mails.Add(new MsgSysData { msgid = 9001, sysmsgtype = 3, systcontent = "开服", systmaward = "6:0:500,1:0:20" });
			// Bob waits 16, long enough for both of Hero's sends below. He then opens the list
			// from the Systip notice, views a mail, tries btnShanchu on 0/1_XiaoxiItem while its
			// attachment is still there, views again and clicks btnLingQu.
			Task<string> bobSees = Task.Run(() => Play(server, "b", "wait 16\ndump 30Bg/Systip\nclick 30Bg/Systip/grid/1you/bg\nwait 2\ndump " + YJ + "Xiaoxi\n"
				+ View + "dump Top/youjianck\nclick Top/youjianck/btnQuit\nwait 1\nclick " + YJ + "Xiaoxi/XiaoxiPanel/ItemList/0/1_XiaoxiItem\n"
				+ "click " + YJ + "btnShanchu\n" + Tip + View + "dump Top/youjianck\nclick Top/youjianck/btnLingQu\n" + Tip + "dump 30Bg/zhujiemian/Top/GoldGroup\n"));
			// Hero opens Mail, clicks btnXiexin and sends first to a name no account has, then to
			// Bob#0#, and dumps 20Middle.
			string screen = Play(server, "u", Mail + "click " + YJ + "btnXiexin\nwait 2\n" + Write("Nobody") + Tip + Write("Bob#0#") + Tip + "dump 20Middle\n");
			// Result blocks until Bob's script ends; reading it only here keeps the two runs
			// overlapping.
			string bobScreen = bobSees.Result;
			Assert.Contains("收件人不存在", screen);
			Assert.Contains("邮件已发送", screen);
			// Only the mail list comes back: the refused send popped nothing.
			Assert.Contains("20Middle\n  youjianui\n", screen);
			Assert.Contains("Systip\n  grid\n    1you", bobScreen);
			Assert.Contains("Sender label=\"发送者：Hero#0#\"\n              Tips label=\"主题：约战\"", bobScreen);
			Assert.Contains("Sender label=\"发送者：系统消息\"\n              Tips label=\"主题：活动奖励\"", bobScreen);
			Assert.Contains("FajianrenText label=\"[fffce7]Hero#0#[-]\"\n    ZhutiText label=\"[fffce7]约战[-]\"\n  YoujianContext\n    Context label=\"[fffce7]明日试炼[-]\"", bobScreen);
			Assert.Contains("该邮件有附件尚未领取,请先领取附件", bobScreen);
			Assert.Contains("恭喜您在开服活动中获得如下奖励，请火速领取!", bobScreen);
			Assert.Contains("领取成功", bobScreen);
			Assert.Contains("Number label=\"[fffec7]1500[-]\"", bobScreen);
			// Taking the award moved the system mail from sysmsgtype 3 to 4, and viewing Hero's
			// mail set its read to 1.
			Assert.Equal(new uint[] { 4, 1 }, new[] { bob.Mails[0].sysmsgtype, bob.Mails[1].read });
			// Bob's exp started at 600 in Run, so taking the attachment added 20.
			Assert.Equal(620u, bob.Base.exp);
			// Neither send, accepted or refused, added anything to Hero's own list.
			Assert.Empty(hero.Mails);
		});
	}

	[Fact]
	public void TheReportsOfTheTrialAndCampaignFightsAreListedReplayedAndDeleted()
	{
		Run((server, hero, bob) =>
		{
			// Fights once from Mid_ShiLianUI and once from a TueiTuUI level, so two reports exist.
			// It then opens the cbtnZhanbao tab, deletes the selected report and views what is
			// left.
			string screen = Play(server, "u", Func + "BtFuncShiLian\nwait 2\nclick 20Middle/Mid_ShiLianUI/Buttons/BattleBt\nwait 3\nclick 20Middle/Mid_ShiLianUI/btnQuit\nwait 1\n"
				+ "click 30Bg/zhujiemian/Right/003btnZhengZhan\nwait 2\nclick 20Middle/TueiTuUI/Maps/2\nwait 2\nclick 20Middle/TueiTuLevelSelectZy/LevelGroup/1(Clone)/pu/Levels/0/city\n"
				+ "wait 2\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 3\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/BtFuncYouJian\nwait 2\n"
				+ "click " + YJ + "Table/cbtnZhanbao\nwait 2\ndump " + YJ + "Xiaoxi\nclick " + YJ + "btnShanchu\n" + Tip + "dump " + YJ + "Xiaoxi\n" + View);
			Assert.Contains("Tips label=\"主题：征战：Hero#0#对巨鹿郊外，胜利\"", screen);
			Assert.Contains("Tips label=\"主题：试炼：Hero#0#对Bob#0#，胜利\"", screen);
			Assert.Contains("删除战报成功", screen);
			// Single throws unless exactly one report remains after the delete.
			MsgSysData left = hero.Mails.Single();
			Assert.StartsWith("试炼", left.warcontent);
			// The replay asked for is the trial's war log.
			Assert.Equal(left.msgid, server.ReceivedMessages().Last(r => r.Name == "ReoprtWarLogReq").Message<ReoprtWarLogReq>().uRead);
			// Bob never logs in here, yet he ends with one report of the same trial that carries
			// its own warcontent.
			Assert.Equal("试炼：Hero#0#对Bob#0#，失败", bob.Mails.Single().warcontent);
		});
	}

	const string LM = "20Middle/LianMengUIP/";
	const string Alliance = "click 30Bg/zhujiemian/Right/005BtFuncLianMeng\nwait 3\n";
	const string Members = "click " + LM + "TongYongPage/Table/btnChengYuan\nwait 1\n";

	/// <summary>
	/// Clicks btnCreatLiangMeng, types NAME and a fixed XuanYan text, confirms with Sure and reads
	/// the reply through Tip. The panel is not closed here, so Hero's script clicks btnQuit itself
	/// after his name is refused.
	/// </summary>
	static string Create(string name)
	{
		return "click " + LM + "Word/Buttons/btnCreatLiangMeng\nwait 2\ntype 20Middle/LianMengCreatP/Use/InputNameModel " + name
			+ "\ntype 20Middle/LianMengCreatP/Use/InputXuanYanModel 挟天子以令诸侯\nclick 20Middle/LianMengCreatP/Sure\n" + Tip;
	}

	[Fact]
	public void AnAllianceIsCreatedJoinedByAnotherPlayerWhoIsGivenAPostAndThenDisbanded()
	{
		Run((server, hero, bob) =>
		{
			// Both players get enough gold to create an alliance; only Bob's attempt succeeds.
			hero.Base.gold = bob.Base.gold = 250000;
			// Bob creates 魏 alone and synchronously, so the name is taken before Hero tries it.
			string created = Play(server, "b", Alliance + Create("魏") + "dump " + LM + "TongYongPage\ndump 30Bg/zhujiemian/Top/GoldGroup\n");
			// Bob has just left the game: the member list shows that as his last time online.
			string left = "(" + DateTime.Now.AddSeconds(-5).ToString("M.d HH:mm") + "|" + DateTime.Now.AddSeconds(5).ToString("M.d HH:mm") + ")";
			// Bob, on another thread, waits 13 so that Hero's application has arrived. He approves
			// it from LiangShengPi and gives LiangMengChenYuanItemP(Clone)8 the btnFuMengZhu post.
			// After 9 more he disbands from LianMengInfoP and confirms with btnYes0.
			Task<string> bobSees = Task.Run(() => Play(server, "b", "wait 13\n" + Alliance + Members + "click " + LM + "ChengYuanPanel/Buttons/LiangShengPi\nwait 2\n"
				+ "dump Top/LianMengShengQinP\nclick Top/LianMengShengQinP/BtnPiZhuen\n" + Tip + "click Top/LianMengShengQinP/btnQuit\nwait 1\n"
				+ "click " + LM + "ChengYuanPanel/Panel/Table/LiangMengChenYuanItemP(Clone)8\nclick " + LM + "ChengYuanPanel/Buttons/BtnRenZhi\nwait 2\n"
				+ "click 20Middle/LianMengRenZhiUIP/Buttons/btnFuMengZhu\nclick 20Middle/LianMengRenZhiUIP/btnSure\n" + Tip + "dump " + LM + "ChengYuanPanel/Panel\nwait 9\n"
				+ "click " + LM + "ChengYuanPanel/Buttons/LiangMengInfo\nwait 2\ndump 20Middle/LianMengInfoP/Use\nclick 20Middle/LianMengInfoP/btnJieSao\nwait 1\n"
				+ "click Top0/TipMsgUI/btnYes0\n" + Tip));
			// Hero's waits are timed against Bob's. He applies before Bob's 13 ends and waits 11
			// while Bob approves. He reopens the screen to see the hall, reopens after the post to
			// dump the members' buttons, and after 6 more reopens once the alliance is gone.
			// Shifting a wait on either side can make a step land before the other player's.
			string screen = Play(server, "u", Alliance + "dump " + LM + "Word/Panel\n" + Create("魏") + "click 20Middle/LianMengCreatP/btnQuit\nwait 1\n"
				+ "click " + LM + "Word/Buttons/btnShengQing\n" + Tip + "wait 11\nclick " + LM + "btnQuit\nwait 1\n" + Alliance + "dump " + LM + "TongYongPage\n"
				+ "wait 4\nclick " + LM + "btnQuit\nwait 1\n" + Alliance + Members + "dump " + LM + "ChengYuanPanel/Buttons\nwait 6\nclick " + LM + "btnQuit\nwait 1\n" + Alliance.Replace("wait 3", "wait 1") + "dump Top0/HUDText\n");
			string bobScreen = bobSees.Result;
			Assert.Contains("创建联盟成功", created);
			Assert.Contains("TitleLabel label=\"魏\"", created);
			Assert.Contains("Number label=\"[fffec7]20万[-]\"", created);
			Assert.Contains("Number label=\"1\"\n            Name label=\"魏\"\n            MengName label=\"Bob#0#\"\n            Level label=\"1\"", screen);
			Assert.Contains("该联盟名称已被使用", screen);
			Assert.Contains("加入联盟申请已提交，请等待审批", screen);
			Assert.Contains("Label label=\"Hero#0#\"", bobScreen);
			Assert.Contains("回复联盟申请成功", bobScreen);
			// Hero was told of the join: his alliance screen now opens on its hall.
			Assert.Contains("btnDanTing\n      Background sprite=\"btn_yellowlight\"", screen);
			Assert.Contains("TitleLabel label=\"魏\"", screen);
			Assert.Contains("操作联盟成员成功", bobScreen);
			Assert.Contains("name label=\"Hero#0#\"\n        ZhiWe label=\"副盟主\"", bobScreen);
			Assert.Matches("name label=\"Bob#0#\"(\n.*){4}\n        onLineTime label=\"" + left + "\"", bobScreen);
			Assert.Contains("MengZhu label=\"Bob#0#\"\n  FuMengZhu label=\"Hero#0#\"", bobScreen);
			// Hero was told of his post: as a deputy he sees the applications' button.
			Assert.Contains("Buttons\n  LiangShengPi", screen);
			Assert.Contains("成功解散联盟", bobScreen);
			// Hero was told of the end: his alliance screen opens on the list again, now empty.
			Assert.Contains("当前条件无数据", screen);
			// An alliance id of 0 is what Hero's record holds once the alliance is disbanded.
			Assert.Equal(0u, hero.Base.lianmeng.id);
			// Bob started at 250000, so creating the alliance took 50000.
			Assert.Equal(200000u, bob.Base.gold);
		});
	}

	[Fact]
	public void TheHallTakesDonationsToTheNextLevelANoticeADeclarationAndASecretOrderAndTellsItsNews()
	{
		Run((server, hero, bob) =>
		{
			hero.Base.gold = 250000;
			hero.Base.yuan_bao = 100;
			const string Hall = LM + "DanTingPanel/";
			const string Give = "click " + Hall + "Use/btnGongXian\n" + Tip;
			// Creates 蜀, then tries "abc" and 100000 gold in the hall and donates. It donates
			// again with 5000 gold and 100 yuan_bao, then sets the notice and the declaration. It
			// uses MIT1, uses a refresh that is refused, and dumps the news.
			string screen = Play(server, "u", Alliance + Create("蜀") + "click " + LM + "TongYongPage/Table/btnDanTing\nwait 1\ntype " + Hall + "Use/Input/GoldInputModel abc\n"
				+ "type " + Hall + "Use/Input/GoldInputModel 100000\ndump " + Hall + "Use/Result/GoldNum\n" + Give
				+ "wait 1\ntype " + Hall + "Use/Input/GoldInputModel 5000\ntype " + Hall + "Use/Input/YuanBaoInputModel 100\n" + Give + "dump " + LM + "DanTingPanel\n"
				+ "type " + Hall + "Use/Input/GongKaoInputModel 明日攻城\nclick " + Hall + "btnModiGongGao\n" + Tip
				+ "click " + LM + "TongYongPage/Table/btnChengWord\nwait 1\nclick " + LM + "Word/Buttons/btnModityXuanYan\nwait 2\n"
				+ "type 20Middle/LianMengCreatP/Use/InputXuanYanModel 同心协力\nclick 20Middle/LianMengCreatP/Sure\n" + Tip + "click 20Middle/LianMengCreatP/btnQuit\nwait 1\n"
				+ "click " + LM + "TongYongPage/Table/btnMiSe\nwait 1\nclick " + LM + "MiJiPanel/CeGroup/MIT1\nclick " + LM + "MiJiPanel/btnUse\nwait 6\ndump " + LM + "MiJiPanel\n"
				+ "click " + LM + "MiJiPanel/btnRefresh\nwait 1\nclick Top0/TipMsgUI/btnYes0\n" + Tip
				+ Members + "click " + LM + "ChengYuanPanel/Buttons/LiangDongTai\nwait 2\ndump 20Middle/LianMengDongTaiP\ndump 30Bg/zhujiemian/Top\n");
			Assert.Contains("请输入正确的金币数", screen);
			// The preview shows 1000 for the 100000 gold typed.
			Assert.Contains("GoldNum label=\"1000\"", screen);
			Assert.Contains("联盟捐献成功", screen);
			Assert.Contains("今日金币捐献已达上限", screen);
			// 100100 is today's total: the 100000 gold plus the 100 yuan_bao.
			Assert.Contains("TodyNumber label=\"100100\"\n      Level label=\"2\"", screen);
			Assert.Contains("number label=\"2000/3000\"", screen);
			Assert.Contains("修改联盟公告成功", screen);
			Assert.Contains("更新联盟宣言成功", screen);
			Assert.Contains("Label label=\"坚壁清野\"", screen);
			Assert.Contains("Info label=\"全体盟友武力+5，持续1小时\"", screen);
			Assert.Contains("没有秘策卷轴", screen);
			Assert.Contains(" : Hero#0#使用了秘策鼓舞士气\"", screen);
			Assert.Contains(" : Hero#0#捐献了100元宝\"", screen);
			Assert.Contains(" : Hero#0#捐献了100000金币\"", screen);
			Assert.Contains(" : Hero#0#创建了联盟蜀\"", screen);
			// 250000 − 50000 for creating − 100000 given leaves 100000, so the later 5000 was
			// refused while all 100 yuan_bao went in. The hall reached level 2 and one order was
			// used.
			Assert.Equal(new uint[] { 100000, 0, 2, 1 }, new[] { hero.Base.gold, hero.Base.yuan_bao, hero.Base.lianmeng.level, hero.OrdersUsed });
			Assert.Equal("同心协力", hero.Base.lianmeng.xuanyan);
		});
	}
}
