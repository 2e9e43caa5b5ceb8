/*
 * Tests the world map and the city commissions (WeiTuo) from a seeded player. Run opens cities 2
 * and 3 and records stages 101 to 103 as cleared before handing the player to the test. Accept
 * moves the player to city 3 and takes its commission, which the commission screen needs first.
 * WeiTuo closes the map that Accept leaves open and opens that screen. Assertions read the dumped
 * panels and the server's Player fields.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class MapAndCommissionTests
{
	const string Func = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string Map = "20Middle/Mid_MapUI/";
	/// <summary>On the map, 洛阳's lord's commission accepted.</summary>
	const string Accept = Func + "BtFuncMap\nwait 2\nclick " + Map + "Table/Item3\nwait 2\nclick Top/WordMapTip/btnAcceptBt\nwait 2\n";
	const string Q = "20Middle/Mid_weiTuoUI/";
	/// <summary>
	/// Starts by closing the map, so it only belongs after Accept. A session with no map open uses
	/// the part from Func on.
	/// </summary>
	const string WeiTuo = "click " + Map + "btnQuit\nwait 1\n" + Func + "BtFuncWeiTuo\nwait 3\n";
	const string Tip = "wait 0.3\ndump Top0/HUDText\nwait 1\n";
	/// <summary>The commission's fight played to its result, closed with btnEnd, and the pre-battle screen (left open under it) closed.</summary>
	const string Fight = "click 20Middle/ZY/Mid_BattleReadyUI/BRStartBt\nwait 7\ndump GuidRoot/FightRoot(Clone)/FightRoot/17 Fight Top (2D)/17 Camera/Anchor/Panel/pFix/Result/Right\n"
		+ "click GuidRoot/FightRoot(Clone)/FightRoot/17 Fight Top (2D)/17 Camera/Anchor/Panel/pFix/Result/btnEnd\nwait 2\nclick 20Middle/ZY/Mid_BattleReadyUI/Close\nwait 1\n";

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	static void Run(System.Action<GameServer, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// As after chapter 1 of the campaign cleared through the player (CampaignTests), which opens 洛阳 (city 3): too long to play here too.
			Player hero = server.AddAccount("u", "", "Hero#0#@5000").Players[0];
			// Opens cities 2 and 3 and records a score of 3 on each of stages 101 to 103.
			hero.OpenCities.AddRange(new uint[] { 2, 3 });
			foreach (int step in new[] { 101, 102, 103 })
			{
				hero.Steps.Add(new EveryStep { step_id = step, score = 3, today_max_count = 3 });
			}
			test(server, hero);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheMapShowsTheOpenCitiesAndALordsCommissionIsAcceptedInHisCity()
	{
		Run((server, hero) =>
		{
			// 巨鹿 (city 2), where a new player is, first: no move's CD to wait out before 洛阳.
			string screen = Play(server, Func + "BtFuncMap\nwait 2\ndump " + Map + "Table\nclick " + Map + "Table/Item2\nwait 2\nclick Top/WordMapTip/btnAcceptBt\nwait 2\n"
				+ "click " + Map + "Table/Item2\nwait 2\ndump Top/WordMapTip\nclick Top/WordMapTip/btnQuit\nwait 1\nclick " + Map + "Table/Item3\nwait 2\ndump Top/WordMapTip\n"
				+ "click Top/WordMapTip/btnAcceptBt\nwait 2\nclick " + Map + "Table/Item3\nwait 2\ndump Top/WordMapTip/btnAcceptBt\n");
			// "--" ends a dump, so this proves that only cities 2 and 3 are listed.
			Assert.Contains("Table\n  Item2\n  Item3\n--", screen);
			Assert.Contains("bg sprite=\"btn_dark\"\n    lab label=\"已接受委托\"\n  Labels\n    Use\n      minXing label=\"0\"\n      name label=\"张角\"\n      mapName label=\"黄巾之乱\"", screen);
			Assert.Contains("minXing label=\"0\"\n      name label=\"董卓\"\n      mapName label=\"董卓的威胁\"", screen);
			Assert.Contains("bg sprite=\"btn_dark\"\n  lab label=\"已接受委托\"", screen);
			// The commission and the current city are both 3, where the last accept took place.
			Assert.Equal(3u, hero.AgreementCity);
			Assert.Equal(3u, hero.Base.curcity);
		});
	}

	[Fact]
	public void CommissionsWaitForACitysAndAMoveWaitsOutItsCd()
	{
		Run((server, hero) =>
		{
			// Opening WeiTuo before any acceptance draws the first error. Right after the move to
			// city 3, accepting city 2 hits the move's cooldown.
			string screen = Play(server, Func + "BtFuncWeiTuo\n" + Tip + Accept
				+ "click " + Map + "Table/Item2\nwait 2\nclick Top/WordMapTip/btnAcceptBt\n" + Tip);
			Assert.Contains("请先打开地图，接受城池委托", screen);
			Assert.Contains("冷却时间未到", screen);
			Assert.Equal(3u, hero.Base.curcity);
		});
	}

	[Fact]
	public void ACommissionIsFoughtFromThePreBattleScreenAndItsAwardRaisesTheCitysMood()
	{
		Run((server, hero) =>
		{
			// Renwu2's info is only viewed; Renwu1 is the one fought. After the fight, goForward
			// is dumped and clicked again to take the award.
			string screen = Play(server, Accept + WeiTuo + "dump " + Q + "RenwuList\nclick " + Q + "RenwuList/Renwu2\nwait 2\ndump " + Q + "Qiyue/Notouch/Info\n"
				+ "click " + Q + "RenwuList/Renwu1\nwait 2\nclick " + Q + "Qiyue/goForward\nwait 3\ndump 20Middle/ZY/Mid_BattleReadyUI\n"
				+ Fight + "dump " + Q + "Qiyue/goForward\nclick " + Q + "Qiyue/goForward\nwait 2\ndump " + Q + "Qiyue\n");
			Assert.Contains("Label label=\"护送粮草\"\n  Renwu2\n    Background\n      Label label=\"任务2\"\n    Button\n      Label label=\"平定叛乱\"", screen);
			Assert.Contains("Name label=\"平定叛乱\"\n  Context label=\"郡中豪强作乱\"\n  Prize\n    Jinbi\n      Label label=\"1800\"", screen);
			Assert.Contains("BRNiChenL label=\"Hero#0#\"", screen);
			Assert.Contains("BRNiChenR label=\"护送粮草\"", screen);
			Assert.Contains("Right\n  labBigFont sprite=\"labshengli2\"", screen);
			Assert.Contains("goForward\n  Label label=\"领奖\"", screen);
			Assert.Contains("Number label=\"100\"\n    Label2 label=\"董卓的威胁关卡战斗伤害加成:2%\"\n  count label=\"1/3\"", screen);
			Assert.Equal(1, hero.WeiTuoCount);
			// The award's 100 lands in MinXin under city 3, whose commission was accepted.
			Assert.Equal(100, hero.MinXin[3]);
		});
	}

	[Fact]
	public void ACountIsBoughtOnlyWithYuanBaoAndARefreshDrawsNewCommissions()
	{
		Run((server, hero) =>
		{
			string buy = "click " + Q + "Qiyue/btnZenJia\nwait 1\nclick Top0/TipMsgUI/btnYes0\n";
			// Hero starts without yuan bao, so the buy fails. btnFresh then draws a new list.
			string screen = Play(server, Accept + WeiTuo + buy + Tip + "click " + Q + "btnFresh\nwait 2\ndump " + Q + "RenwuList\n");
			Assert.Contains("元宝不足", screen);
			Assert.Contains("Label label=\"讨伐黄巾\"\n  Renwu2\n    Background\n      Label label=\"任务2\"\n    Button\n      Label label=\"挑战吕布\"", screen);
			Assert.Equal(3, hero.WeiTuoTotal);
			// Set between sessions, so the next login takes it up.
			hero.Base.yuan_bao = 10;
			// Drops WeiTuo's map-closing part, since this session opens no map.
			screen = Play(server, WeiTuo.Substring(WeiTuo.IndexOf(Func)) + buy + Tip + "dump " + Q + "Qiyue/count\n");
			Assert.Contains("购买委拖次数成功", screen);
			Assert.Contains("count label=\"0/4\"", screen);
			// One buy took the total from 3 to 4 and used all 10 yuan bao.
			Assert.Equal(0u, hero.Base.yuan_bao);
		});
	}
}
