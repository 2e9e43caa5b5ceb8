/*
 * Tests the trial ranking (ShiLian) and the chain of stages (LianPo, on the HuangJinUI screen).
 * Run seeds Alice and Bob ahead of Hero, so Hero's first trial is against Bob at rank 2, and Play
 * logs in as Hero. Each test checks the dumped screens, then the counters the server keeps on
 * Player. These are rank, count used and bought, streak, CD end, and the chain's used, open and
 * step values.
 */
using System;
using System.Linq;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class ShiLianAndLianPoTests
{
	const string Func = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string ShiLian = Func + "BtFuncShiLian\nwait 2\n";
	const string SL = "20Middle/Mid_ShiLianUI/";
	const string Battle = "click " + SL + "Buttons/BattleBt\nwait 2\n";
	const string LianPo = Func + "BtFuncLianPo\nwait 2\n";
	const string HJ = "20Middle/HuangJinUI/";
	const string Start = "click " + HJ + "Btn_start\nwait 2\n";
	/// <summary>
	/// Ends a chain, which asks for confirmation before stopping.
	/// </summary>
	const string Stop = "click " + HJ + "Btn_zhongzhi\nwait 1\nclick Top0/TipMsgUI/btnYes0\nwait 1\n";
	const string Tip = "wait 0.3\ndump Top0/HUDText\nwait 1\n";

	/// <summary>Alice and Bob hold the trial's ranks 1 and 2; the user's Hero (exp 5000) comes third.</summary>
	static void Run(Action<GameServer, Player, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("a", "", "Alice#0#@400");
			Player bob = server.AddAccount("b", "", "Bob#0#@350").Players[0];
			test(server, server.AddAccount("u", "", "Hero#0#@5000").Players[0], bob);
		}
		finally
		{
			server.Stop();
		}
	}

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	[Fact]
	public void ATrialFightWonTakesTheRankAboveAndShowsInTheRankingsAwardAndRecord()
	{
		Run((server, hero, bob) =>
		{
			// One trial win, then the ranking, award and record screens: the award is taken and
			// the recorded fight is replayed.
			string screen = Play(server, ShiLian + "dump " + SL + "Panel\n" + Battle + "dump " + SL + "Labels\ndump " + SL + "Panel\n"
				+ "click " + SL + "Buttons/BtPaiMeng\nwait 2\ndump Top/Mid_ShiLianPaiHangUI/Labels\nclick Top/Mid_ShiLianPaiHangUI/Buttons/BtLiangSheng\nwait 2\n"
				+ "dump Top/Mid_ShiLianPaiHangUI/Panel\nclick Top/Mid_ShiLianPaiHangUI/btnQuit\nwait 1\nclick " + SL + "Buttons/BtJianLi\nwait 2\n"
				+ "dump Top/Mid_ShiLianAward/Use\nclick Top/Mid_ShiLianAward/BLinQu\n" + Tip + "click Top/Mid_ShiLianAward/btnQuit\nwait 1\n"
				+ "click " + SL + "Buttons/BtRecord\nwait 2\ndump Top/Mid_ShiLianRecord\nclick Top/Mid_ShiLianRecord/Panel/Table/ShiLianBattleRecord(Clone)\nclick Top/Mid_ShiLianRecord/BtChaKan\nwait 2\n");
			// Before the fight, Bob shows at rank 2 with his 350.
			Assert.Contains("T2 label=\"2\"\n      T3 label=\"Bob#0#\"\n      T4 label=\"350\"\n      LookPlayerBt\n      hight", screen);
			Assert.Contains("T3 label=\"1/10\"", screen);
			Assert.Contains("T2 label=\"2\"\n      T3 label=\"Hero#0#\"", screen);
			Assert.Contains("Nb2 label=\"1/1\"\n  Nb3 label=\"0\"\n  Nb1 label=\"2\"", screen);
			Assert.Contains("T3 label=\"Hero#0#\"\n      T4 label=\"1胜\"", screen);
			Assert.Contains("score label=\"2\"\n  Line2\n    goldNum label=\"900\"", screen);
			Assert.Contains("领取奖励成功", screen);
			Assert.Contains("你挑战[1d9bff]Bob#0#[-],你[ff0000]胜利了[-]，排名升至2位([f351b4]1连胜)[-]", screen);
			Assert.Equal(new[] { 2, 1, 1 }, new[] { hero.TrialRank, hero.TrialUsed, hero.TrialStreak });
			Assert.Equal(3, bob.TrialRank);
			Assert.Equal(1900u, hero.Base.gold);
			// A won fight leaves no CD running.
			Assert.Equal(0, Player.SecondsLeft(hero.ExerciseCdEnd));
			// The replay asked for is the fight's war log.
			Assert.Equal(hero.TrialLogs[0].id, server.ReceivedMessages().Last(r => r.Name == "GetWatchExerciseWarLog").Message<GetWatchExerciseWarLog>().id);
		});
	}

	[Fact]
	public void ATrialFightLostStartsTheCdWhoseClearIsRefusedWithoutYuanBao()
	{
		Run((server, hero, bob) =>
		{
			// Bob has put 关羽 beside 刘备 in his arena formation.
			bob.Formations[1].arm.Add(new ArmInBianDui { arm_id = bob.Arms[1].qwid, idx = 1 });
			// Adding Bob's second arm at slot 1 makes Hero lose. The second BattleBt during the CD
			// offers to clear it for yuan bao, and that fails.
			string screen = Play(server, ShiLian + Battle + "click " + SL + "Buttons/BattleBt\nwait 1\ndump Top0/TipMsgUI\n");
			Assert.Contains("礼券和元宝不足,请充值", screen);
			Assert.Equal(new[] { 3, 1, 0 }, new[] { hero.TrialRank, hero.TrialUsed, hero.TrialStreak });
			// A CD of about 600, less the few the script spends before this line reads it.
			Assert.InRange(Player.SecondsLeft(hero.ExerciseCdEnd), 590, 600);
			// The defender's win counts toward his own streak.
			Assert.Equal(1, bob.TrialStreak);
		});
	}

	[Fact]
	public void NoTrialIsFoughtWithTheDaysCountUsedUp()
	{
		Run((server, hero, bob) =>
		{
			// Ten Battle steps use the day's 10 and leave Hero at rank 1; the eleventh click is
			// refused.
			string screen = Play(server, ShiLian + string.Concat(Enumerable.Repeat(Battle, 10)) + "dump " + SL + "Labels\nclick " + SL + "Buttons/BattleBt\n" + Tip);
			Assert.Contains("T3 label=\"10/10\"", screen);
			Assert.Contains("今日试炼次数已达到上限", screen);
			Assert.Equal(10, hero.TrialUsed);
			Assert.Equal(1, hero.TrialRank);
		});
	}

	[Fact]
	public void ATrialCountIsBoughtOnlyWithYuanBao()
	{
		Run((server, hero, bob) =>
		{
			string buy = "click " + SL + "Buttons/AddBt\nwait 1\nclick Top0/TipMsgUI/btnYes0\n" + Tip;
			string screen = Play(server, ShiLian + buy + "dump " + SL + "Labels\n");
			Assert.Contains("元宝不足", screen);
			Assert.Equal(0, hero.TrialBought);
			// 20 covers exactly one buy, since the balance drops to 0.
			hero.Base.yuan_bao = 20;
			screen = Play(server, ShiLian + buy + "dump " + SL + "Labels\n");
			Assert.Contains("购买试炼次数成功", screen);
			Assert.Contains("T3 label=\"0/11\"", screen);
			Assert.Equal(0u, hero.Base.yuan_bao);
		});
	}

	[Fact]
	public void AChainClearsAStageUntilAFightIsLostThenStopsAndGivesItsReward()
	{
		Run((server, hero, bob) =>
		{
			// 关羽 joins 刘备 in the campaign formation (the formation screen).
			string formation = "click 30Bg/zhujiemian/Right/002btnBianDu\nwait 2\nclick 20Middle/Mid_biandui2/Btn_Select\nwait 2\n"
				+ "click Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/1_ArmHeadIitem1\nclick Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n"
				+ "click 20Middle/Mid_biandui2/Btn_gengxin\nwait 1\nclick 20Middle/Mid_biandui2/btnQuit\nwait 1\n";
			// Both "wait 1\n" in Stop become HUD dumps, since Replace changes every match.
			string screen = Play(server, formation + LianPo + "dump " + HJ + "queueSp_4\nclick " + HJ + "Btn_award\n" + Tip + Start
				+ "dump " + HJ + "topGrid\ndump " + HJ + "label_times\ndump " + HJ + "Btn_start\n" + Stop.Replace("wait 1\n", "wait 0.3\ndump Top0/HUDText\nwait 1\n")
				+ "dump " + HJ + "Btn_start\nclick " + HJ + "Btn_award\n" + Tip + "dump 30Bg/zhujiemian/Top/GoldGroup\n");
			Assert.Contains("name label=\"黄巾力士\"\n  msg label=\"苍天已死，黄天当立！\"", screen);
			Assert.Contains("没有可以领取的奖励", screen);
			// The first boss is cleared and the second lost, so the chain halts at step 2 with one
			// of the day's 3 counts used.
			Assert.Contains("01_bossItem\n      Background sprite=\"\"\n      success", screen);
			Assert.Contains("02_bossItem\n      selectGlow\n      fail", screen);
			Assert.Contains("label_times label=\"剩余2次\"", screen);
			Assert.Contains("Label label=\"继续连破\"", screen);
			Assert.Contains("本次连破已终止", screen);
			Assert.Contains("Label label=\"开始连破\"", screen);
			Assert.Contains("领取成功", screen);
			Assert.Contains("Number label=\"[fffec7]2000[-]\"", screen);
			Assert.Equal(new[] { 1, 2, 2 }, new[] { hero.HjUsed, hero.HjOpen, hero.HjStep });
			// The award adds 20 exp (5000 to 5020) and leaves the gold shown as 2000.
			Assert.Equal(5020u, hero.Base.exp);
			Assert.Empty(hero.HjAwards);
		});
	}

	[Fact]
	public void AChainEndsAtTheStagesThirdLossAndNoneStartsWithTheDaysCountUsedUp()
	{
		Run((server, hero, bob) =>
		{
			// Without 関羽 added, every fight is lost. The first three Starts fight the same stage,
			// and the third loss ends that chain. Two more start/stop pairs use the rest of the
			// day's 3 counts.
			string screen = Play(server, LianPo + Start + Start + Start.Replace("wait 2\n", Tip) + Start + Stop + Start + Stop
				+ "dump " + HJ + "label_times\nclick " + HJ + "Btn_start\n" + Tip);
			Assert.Contains("该关卡已连续失败3次，被终止连破", screen);
			Assert.Contains("label_times label=\"剩余0次\"", screen);
			Assert.Contains("今日连破次数已使用完，请明天再来！", screen);
			Assert.Equal(3, hero.HjUsed);
		});
	}

	[Fact]
	public void AChainIsBoughtOnlyWithYuanBao()
	{
		Run((server, hero, bob) =>
		{
			hero.Base.vip_level = 1;
			// Three start/stop pairs use up the day's counts. The fourth Start offers a buy, which
			// fails for lack of yuan bao.
			string screen = Play(server, LianPo + Start + Stop + Start + Stop + Start + Stop + "click " + HJ + "Btn_start\nwait 1\ndump Top0/TipMsgUI\n"
				+ "click Top0/TipMsgUI/btnYes0\n" + Tip);
			Assert.Contains("是否使用道具增加一次连破次数?", screen);
			Assert.Contains("元宝不足", screen);
			Assert.Equal(0, hero.HjBought);
		});
	}
}
