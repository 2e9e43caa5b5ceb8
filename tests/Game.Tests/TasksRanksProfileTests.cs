/*
 * Tests the task list, the ranking screens and player profiles with a field of five accounts.
 * Players seeds four rivals and the account u, and Play logs in as u and strips \r so multi-line
 * expectations match. Tests then inspect the dumps and the server's stored tasks, items, head
 * picture and friend invites. By fame the order is Cao 8000, Hero 5000, Bei 3000, Sun 2000, Dong
 * 100.
 */
using GameServerStandIn;
using Xunit;

public class TasksRanksProfileTests
{
	/// <summary>
	/// Opens the task window and its main-task tab.
	/// </summary>
	const string OpenTasks = "click 30Bg/zhujiemian/Left/btnTask\nwait 2\nclick 20Middle/RenwuPrefab/Table/Btn_renwu\nwait 2\n";
	const string Claim = "click 20Middle/RenwuPrefab/Renwu/btnGetaward\nwait 2\n";
	/// <summary>
	/// Reaches the ranks through the function menu.
	/// </summary>
	const string OpenRanks = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/BtFuncPaiMing\nwait 2\n";

	/// <summary>The account "u" (Hero, fame 5000) and four others to rank against.</summary>
	static Player Players(GameServer server, string hero = "Hero#0#@5000")
	{
		// Fames of 3000, 8000, 100 and 2000 around u's 5000 put u second by fame.
		server.AddAccount("b", "", "Bei#0#@3000");
		server.AddAccount("c", "", "Cao#0#@8000");
		server.AddAccount("d", "", "Dong#0#@100");
		server.AddAccount("e", "", "Sun#0#@2000");
		// Added last, so the rivals already exist when u logs in; only u's player is returned.
		return server.AddAccount("u", "", hero).Players[0];
	}

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	[Fact]
	public void AFinishedTaskGivesItsAwardAndALevyFinishesTheDailyOne()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Players(server);
			// The script's first output is the btnTask dump, so the screen begins with it, which
			// the StartsWith checks use.
			string screen = Play(server, "dump 30Bg/zhujiemian/Left/btnTask\n" + OpenTasks + "dump 20Middle/RenwuPrefab/Renwu\n" + Claim
				+ "dump 30Bg/zhujiemian/Top\ndump 30Bg/zhujiemian/Left/btnTask\nclick 20Middle/RenwuPrefab/btnQuit\nwait 1\n"
				+ "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos1/b1\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtFuncZhenSou\nwait 2\n"
				+ "click 20Middle/Mid_ZhenShou/Buttons/BtZhenShou\nwait 1\nclick 20Middle/Mid_ZhenShou/btnQuit\nwait 1\n"
				+ OpenTasks + "click 20Middle/RenwuPrefab/TableGroup/BtnDayRenWu\nwait 1\ndump 20Middle/RenwuPrefab/Renwu\n" + Claim
				+ "dump 30Bg/zhujiemian/Top/GoldGroup\n");
			// A new player's main hall is at level 1 already: 初入乱世 is done, the task button glows.
			Assert.StartsWith("btnTask\n  Flag\n", screen);
			Assert.Contains("NameText label=\"[fffce7]初入乱世[-]\"", screen);
			Assert.Contains("StateLabel label=\"[fbe76e]（完成）[-]\"", screen);
			// Its award: 1000 gold and 100 将魂; the next task is not done, so nothing glows.
			Assert.Contains("GoldGroup\n    Number label=\"[fffec7]2000[-]\"", screen);
			Assert.Contains("JiangHueiGroup\n    Number label=\"[fffec7]200[-]\"", screen);
			Assert.Contains("--\nbtnTask\n--", screen);
			// The levy finished 每日征收 (2000 gold): 1000 + 1000 + 200 + 2000.
			Assert.Contains("NameText label=\"[fffce7]每日征收[-]\"", screen);
			Assert.Contains("Number label=\"[fffec7]4200[-]\"", screen);
			// Main task 101, then daily task 4001, in claim order.
			Assert.Equal(new[] { 101, 4001 }, hero.TasksClaimed.ToArray());
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AnUnfinishedTaskCannotBeClaimedUntilTheMainHallIsUpgraded()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Players(server, "Hero#0#@5000@8000");
			// With 101 claimed and JinJieTasks emptied, 扩建城池 becomes the current main task.
			hero.TasksClaimed.Add(101);
			hero.JinJieTasks.Clear();
			string screen = Play(server, "dump 30Bg/zhujiemian/Left/btnTask\n" + OpenTasks + "dump 20Middle/RenwuPrefab/Renwu\n"
				+ "click 20Middle/RenwuPrefab/btnQuit\nwait 1\nclick LingDiLayer/lingdi/Bg_lingdi/Building/Pos1/b1\nwait 2\n"
				+ "click 20Middle/Mid_JiangZhu/Buttons/BtUpgrade\nwait 1\nclick 20Middle/Mid_JiangZhu/btnQuit\nwait 1\n"
				+ "dump 30Bg/zhujiemian/Left/btnTask\n" + OpenTasks + "dump 20Middle/RenwuPrefab/Renwu\n" + Claim + "dump 20Middle/RenwuPrefab/Renwu\n");
			// 扩建城池 (main hall level 2) is not done: no claim button, no glow.
			Assert.StartsWith("btnTask\n--\nRenwu\n  CropPannel\n", screen);
			Assert.Contains("NameText label=\"[fffce7]扩建城池[-]\"\n    ContextText label=\"[fffce7]将主殿提升到2级[-]\"\n    StateLabel label=\"[0080ff]（未完成）[-]\"", screen);
			// The upgrade finishes it; its award gives a 征兵令, and 招贤纳士 (five generals) follows.
			Assert.Contains("--\nbtnTask\n  Flag\n--\nRenwu\n  btnGetaward\n", screen);
			Assert.Contains("NameText label=\"[fffce7]招贤纳士[-]\"", screen);
			Assert.Contains(hero.Items, i => i.@base.goods_id == 79);
			Assert.Equal(1000u, hero.Base.food);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheRanksShowTheTopThreeAndTheRestAndOpenAPlayerOrAGeneral()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Players(server);
			// Dong's 刘备 (his lineup) trained to 武 300 makes Dong and him the strongest.
			server.FindAccount("d").Players[0].Arms[0].wu = 300;
			string screen = Play(server, OpenRanks + "dump 20Middle/PaiHangBangUI\nclick 20Middle/PaiHangBangUI/pfix/GoodsItems/Grid/0/0_RankItem\nwait 2\n"
				+ "dump 20Middle/PlayerInfoUI\nclick 20Middle/PlayerInfoUI/btnQuit\nwait 1\nclick 20Middle/PaiHangBangUI/Tabs/tabZhandouli\nwait 2\n"
				+ "dump 20Middle/PaiHangBangUI/BestGroup/Frist\nclick 20Middle/PaiHangBangUI/Tabs/tabwujiang\nwait 2\ndump 20Middle/PaiHangBangUI/BestGroup/Frist\n"
				+ "click 20Middle/PaiHangBangUI/BestGroup/Frist/WaitPic\nwait 2\ndump Top/WjInfoUI/CardZMUI\n");
			Assert.Contains("PlayerName label=\"[fffce7]Cao#0#[-]\"\n      ID label=\"", screen);
			Assert.Contains("RankName label=\"[fffce7]榜眼[-]\"\n      Exp label=\"[fffce7]5000[-]\"", screen);
			// Each title (爵位) is the one the exp reaches: 县侯 from 6000, 乡侯 from 2000, 白身 below 500.
			Assert.Contains("Exp label=\"[fffce7]8000[-]\"\n      ArmName label=\"[fffce7]县侯[-]\"", screen);
			Assert.Contains("Exp label=\"[fffce7]5000[-]\"\n      ArmName label=\"[fffce7]乡侯[-]\"", screen);
			// Dong, with 100 fame, is 5th and below 500, so 白身.
			Assert.Contains("Paiming label=\"5\"\n              juewei label=\"白身\"", screen);
			// u's own place by fame, behind Cao.
			Assert.Contains("MyRank label=\"当前排名: 2\"", screen);
			Assert.Contains("palyername label=\"Sun#0#\"", screen);
			Assert.Contains("Paiming label=\"5\"", screen);
			// Row 4 is Sun's profile, with the lineup's power.
			Assert.Contains("PlyaerNameLab label=\"Sun#0#\"", screen);
			Assert.Contains("Shengwang label=\"2000\"", screen);
			Assert.Contains("Guanzhi label=\"乡侯\"", screen);
			Assert.Contains("TotalZhanli label=\"10\"", screen);
			// By power (formation 1's generals) and by general.
			Assert.Matches("PlayerName label=\"\\[fffce7\\]Dong#0#\\[-\\]\"\n  ID label=\"\\d+\"\n  RankName label=\"\\[fffce7\\]状元\\[-\\]\"\n  Exp label=\"\\[fffce7\\]310\\[-\\]\"", screen);
			Assert.Contains("ArmName label=\"刘备[-]\"", screen);
			Assert.Contains("Name_xm label=\"刘备\"", screen);
			Assert.Contains("Wu\n    Label label=\"300\"", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ALonePlayerIsFirstInTheRanksWithTheOtherPlacesLeftEmpty()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("u", "", "Hero#0#@5000");
			// With one player, only the first place is filled.
			string screen = Play(server, OpenRanks + "dump 20Middle/PaiHangBangUI\n");
			Assert.Contains("PlayerName label=\"[fffce7]Hero#0#[-]\"", screen);
			Assert.Contains("label=\"我的声望:5000\"", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ClickingOnesOwnPlaceInTheRanksOpensNothing()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Players(server);
			// Second place is u himself: clicking it builds no PlayerInfoUI and sends no
			// ViewPlayerPersonInfoReq.
			string screen = Play(server, OpenRanks + "click 20Middle/PaiHangBangUI/BestGroup/Second/WaitPic\nwait 2\ndump 20Middle/PlayerInfoUI\n");
			Assert.Contains("no object 20Middle/PlayerInfoUI", screen);
			Assert.DoesNotContain("ViewPlayerPersonInfoReq", server.ReceivedNames());
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ANewHeadIsKeptAndTheTitlesAreListed()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Players(server);
			string screen = Play(server, "click 30Bg/zhujiemian/Top/Touxiang\nwait 2\nclick 20Middle/PlayerInfoUI/btnSeleHeadImg\nwait 2\n"
				+ "click Top/SelectHeadImageDia/HeadImgLayer/HeadImgGroup/Page2/12\nclick Top/SelectHeadImageDia/btnCommit\nwait 2\n"
				+ "dump Top/SelectHeadImageDia\nclick 20Middle/PlayerInfoUI/btnJueWei\nwait 2\ndump Top/JueWeiWinUI\nclick Top/JueWeiWinUI/Quit\nwait 1\n"
				+ "click 20Middle/PlayerInfoUI/btnQuit\nwait 1\nclick 30Bg/zhujiemian/Top/Touxiang\nwait 2\ndump 20Middle/PlayerInfoUI/HeadImg\n");
			// Committing the choice closes the head dialog.
			Assert.Contains("no object Top/SelectHeadImageDia", screen);
			Assert.Contains("JueWei label=\"[fffce7]乡侯[-]\"\n      Exp label=\"[fffce7]2000[-]\"", screen);
			Assert.Contains("HeadImage sprite=\"12\"", screen);
			// Image 12 is stored and shown again when the profile reopens.
			Assert.Equal(12u, hero.Base.head_pic_id);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AnotherPlayersProfileFromTheRanksTakesOneFriendInvitation()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Players(server);
			const string Invite = "click 20Middle/PlayerInfoUI/VisterGroup/btnAddFriend\nwait 0.5\ndump Top0/HUDText\nwait 2\n";
			// Frist is Cao at 8000; the invite button is pressed twice.
			string screen = Play(server, OpenRanks + "click 20Middle/PaiHangBangUI/BestGroup/Frist/WaitPic\nwait 2\ndump 20Middle/PlayerInfoUI\n" + Invite + Invite);
			Assert.Contains("PlyaerNameLab label=\"Cao#0#\"", screen);
			Assert.Contains("Shengwang label=\"8000\"", screen);
			Assert.Contains("申请Cao#0#成功,等待对方同意", screen);
			// The second press is refused, showing both texts.
			Assert.Contains("已向对方发出过好友申请", screen);
			Assert.Contains("申请失败", screen);
			// Only one invite is recorded on Cao's player, and it is from u.
			Assert.Equal(new[] { hero.DigitId }, server.FindAccount("c").Players[0].Invites.ConvertAll(i => i.askplayerid).ToArray());
		}
		finally
		{
			server.Stop();
		}
	}
}
