/*
 * Plays campaign stages through the client: the chapter map, stage info, fights and their results,
 * stars and loot, daily limits, sweeps, and the troop check before a fight. Run creates the server
 * and account u and always stops the server. Play logs in as u and runs the actions. ThirdStage
 * seeds the player's step progress and returns the script for the third stage, so every seeding
 * write must come before Play runs it. The asserts check both the dumped widgets and the
 * server-side Player fields.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class CampaignTests
{
	const string Map = "click 30Bg/zhujiemian/Right/003btnZhengZhan\nwait 2\n";
	const string Chapter1 = "click 20Middle/TueiTuUI/Maps/2\nwait 2\n";
	/// <summary>
	/// Prefix of a stage's path on the chapter's level list. Stages.Substring(6) drops the six
	/// characters of "click " so the same path can be dumped or checked for touchability.
	/// </summary>
	const string Stages = "click 20Middle/TueiTuLevelSelectZy/LevelGroup/1(Clone)/pu/Levels/";

	static string Fight(int stage)
	{
		// Opens stage number stage (counted from 0) on the chapter, asks to fight, and waits for
		// the fight to start.
		return Stages + stage + "/city\nwait 2\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 3\n";
	}

	/// <summary>
	/// Root of the fight HUD; the head bar, the result panel and its end button all live under it.
	/// </summary>
	const string Head = "GuidRoot/FightRoot(Clone)/FightRoot/17 Fight Top (2D)/17 Camera/Anchor/Panel/pFix/";
	const string End = "click " + Head + "Result/btnEnd\nwait 2\n";
	const string Loot = "click Top0/JiangLiPanel/BtnSure\nwait 1\n";

	/// <summary>As after the chapter's first two stages (刘备 hurt in the second): the third stage's fight asked for.</summary>
	static string ThirdStage(Player hero)
	{
		// Step 101 is cleared with 3 stars and its daily count of 3, and step 102 with 2 stars.
		// Step 103 has no score, so the third stage is the next one open.
		hero.Steps.Add(new EveryStep { step_id = 101, score = 3, today_max_count = 3 });
		hero.Steps.Add(new EveryStep { step_id = 102, score = 2, today_max_count = 10 });
		hero.Steps.Add(new EveryStep { step_id = 103, today_max_count = 10 });
		// Lowering 刘备's troops below full is what makes the third stage's fight ask whether to
		// restore troops.
		hero.Arms[0].binglizhi = 85;
		// The fight's final wait is replaced with a short wait and a dump, so the troop-check
		// dialog is caught and the caller's script must answer it.
		return Map + Chapter1 + Fight(2).Replace("wait 3\n", "wait 0.5\ndump Top0/TipMsgUI\n");
	}

	/// <summary>
	/// Logs in as the account Run created and strips carriage returns so the asserts can match with
	/// plain newlines.
	/// </summary>
	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	/// <summary>
	/// Creates the server and account u, then passes the account's first player to the test; the
	/// finally block stops the server even when an assert fails.
	/// </summary>
	static void Run(System.Action<GameServer, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			test(server, server.AddAccount("u", "", "Hero#0#@5000").Players[0]);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AChaptersStageIsFoughtAndItsStarsLootAndNextStageFollow()
	{
		Run((server, hero) =>
		{
			// Clicks the locked chapter 3 and the not-yet-open stage 1, then fights stage 0. The
			// fight HUD is dumped, the result ended, the achievement popup closed, the loot
			// confirmed, and stage 1's info opened.
			string screen = Play(server, Map + "dump 20Middle/TueiTuUI\nclick 20Middle/TueiTuUI/Maps/3\n" + Chapter1
				+ Stages + "1/city\n" + Stages + "0/city\nwait 2\ndump Top/TueiTuLevelInfoWinT\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 6\n"
				+ "dump " + Head + "HeadBar\n" + End + "dump Top0/ChengJiuFX\ndump Top0/JiangLiPanel/Use\nclick Top0/ChengJiuFX/BtnQuit\nwait 1\n"
				+ "dump Top0/JiangLiPanel/Use\n" + Loot + "dump " + Stages.Substring(6) + "0\n" + Stages + "1/city\nwait 2\ndump Top/TueiTuLevelInfoWinT\n");
			Assert.Contains("2\n      Label label=\"黄巾之乱\"\n    3\n      Label label=\"董卓的威胁\"\n      Lock", screen);
			// A click on a locked target is reported as not touchable instead of being performed.
			Assert.Contains("not touchable 20Middle/TueiTuUI/Maps/3", screen);
			Assert.Contains("not touchable " + Stages.Substring(6) + "1/city", screen);
			Assert.Contains("Name label=\"巨鹿郊外\"\n  Desc label=\"黄巾余党聚集于巨鹿郊外\"\n  Count label=\"0/3\"\n  Award label=\" 声望x20 金币x500\"", screen);
			Assert.Contains("leftHp label=\"100/100\"\n  rightHp label=\"0/20\"\n  labHuiHe label=\"第一回合\"\n  leftName label=\"Hero#0#\"\n  rightName label=\"巨鹿郊外\"", screen);
			// The first win reaches 初战告捷: its popup first, the loot's when it is closed.
			Assert.Contains("ChengJiuFX\n  ChengJiuName label=\"初战告捷\"\n  ChengJiuDesc label=\"赢得1场战斗\"", screen);
			Assert.Contains("no object Top0/JiangLiPanel/Use", screen);
			Assert.Contains("Label label=\"声望x20\"\n        ziyuanBg\n        ziyuanIcon sprite=\"shengwang\"\n      JianLiBox(Clone)\n        Label label=\"金币x500\"", screen);
			// Stage 0's city sprite is cleared and the bishi marker shown once the stage is won.
			Assert.Contains("0\n  city sprite=\"\"\n  bishi\n", screen);
			Assert.Contains("Name label=\"黄巾营寨\"", screen);
			Assert.Equal(3, hero.Steps.Find(s => s.step_id == 101).score);
			Assert.Equal(1, hero.Steps.Find(s => s.step_id == 101).today_dare_count);
			// The first win adds the stage's 20 to exp, giving 5020; the daily-limit test's three
			// wins give 5060.
			Assert.Equal(5020u, hero.Base.exp);
			Assert.Equal(1500u, hero.Base.gold);
			// An award of 0 means the achievement was reached but its reward not yet claimed.
			Assert.Equal(0u, hero.Achievements.Find(a => a.id == 101).award);
		});
	}

	[Fact]
	public void AStageWhoseDailyCountIsUsedUpIsRefused()
	{
		Run((server, hero) =>
		{
			// Four fights on stage 0: three are allowed by its daily count, and the fourth catches
			// the refusal in the HUD instead of waiting for a fight.
			string screen = Play(server, Map + Chapter1 + Fight(0) + Fight(0) + Fight(0) + Fight(0).Replace("wait 3\n", "wait 0.3\ndump Top0/HUDText\n"));
			Assert.Contains("今日挑战次数已用完", screen);
			Assert.Equal(3, hero.Steps.Find(s => s.step_id == 101).today_dare_count);
			// Only the three allowed wins count, so exp is 5000 plus 3 times 20.
			Assert.Equal(5060u, hero.Base.exp);
		});
	}

	/// <summary>
	/// Opens stage 0 and its sweep panel; the stage must already be won for the sweep to be
	/// offered.
	/// </summary>
	const string Sweep = Stages + "0/city\nwait 2\nclick Top/TueiTuLevelInfoWinT/btnSaoDang\nwait 2\n";
	/// <summary>
	/// Starts one sweep round; the 7-second wait covers the round's text list being filled.
	/// </summary>
	const string SweepOnce = "click Top/TueiTuSaoDangPanel/Sprites/btnStart\nwait 7\n";

	[Fact]
	public void AClearedStageIsSweptRoundByRoundForItsTroopsAndFood()
	{
		Run((server, hero) =>
		{
			// Wins stage 0, opens the sweep panel, dumps its cost, runs one round and dumps the
			// round's report.
			string screen = Play(server, Map + Chapter1 + Fight(0) + Sweep + "dump Top/TueiTuSaoDangPanel/Use\n" + SweepOnce
				+ "dump Top/TueiTuSaoDangPanel/Panel/TextList\n");
			// Each round costs 20 food and 40 troops.
			Assert.Contains("BingLiang label=\"20\"\n  BingLi label=\"40\"", screen);
			Assert.Contains("所有扫荡结束!\n 声望x20 金币x500\n所有参战武将各获得功勋: +10", screen);
			// One round takes 100 troops to 60 and 500 food to 480, and adds another 20 exp on top
			// of the win's.
			Assert.Equal(60u, hero.Base.binglizhi);
			Assert.Equal(480u, hero.Base.food);
			Assert.Equal(5040u, hero.Base.exp);
			Assert.False(hero.Sweep.guaji);
		});
	}

	[Fact]
	public void ASweepIsRefusedWhenTroopsAreShort()
	{
		Run((server, hero) =>
		{
			// Two rounds take troops from 100 to 60 to 20. The panel is then closed and reopened,
			// and the cost line shows 兵力不足 because 20 is short of 40.
			string screen = Play(server, Map + Chapter1 + Fight(0) + Sweep + SweepOnce + SweepOnce
				+ "click Top/TueiTuSaoDangPanel/btnQuit\nwait 1\n" + Sweep + "dump Top/TueiTuSaoDangPanel/Use\n");
			Assert.Contains("BingLi label=\"兵力不足\"", screen);
			Assert.Equal(20u, hero.Base.binglizhi);
		});
	}

	[Fact]
	public void AFightPlaysItsTurnsAfterTheTroopCheckIsSkippedToItsResultAndTheCityComesBack()
	{
		Run((server, hero) =>
		{
			// Declines the troop check, lets the fight run some turns, dumps the head bar, skips
			// to the result, ends it, and dumps the fight root and the chapter-cleared panel.
			string screen = Play(server, ThirdStage(hero) + "click Top0/TipMsgUI/btnNo\nwait 11\ndump " + Head + "HeadBar\nclick " + Head
				+ "HeadBar/btnSkip\nwait 1\ndump " + Head + "Result\n" + End + "dump GuidRoot\ndump Top0/TueiTuTongGuanMM\n");
			Assert.Contains("Label label=\"是否使用道具恢复兵力值？\"", screen);
			// The pattern allows any left value from 10 to 79 and any turn from the second to the
			// fifth, because the exact point the dump catches varies from run to run.
			Assert.Matches("leftHp label=\"[1-7]\\d/100\"\n  rightHp label=\"\\d+/180\"\n  labHuiHe label=\"第[二三四五]回合\"\n  leftName label=\"Hero#0#\"\n"
				+ "  rightName label=\"天公将军\"\n  btnSpeed\n    Sprite sprite=\"jiasu\"\n  btnSkip\n", screen);
			Assert.Contains("Result\n  Right\n    labBigFont sprite=\"labshengli2\"", screen);
			Assert.Contains("GuidRoot\n  NoFight\n", screen);
			Assert.Contains("City label=\"黄巾之乱\"\n  NextCity label=\"董卓的威胁\"\n  Award label=\" 声望x50 金币x1000\"", screen);
			// Declining the troop check sets IgnoreHurt, so the fight goes ahead with the lowered
			// troops.
			Assert.True(hero.IgnoreHurt);
			Assert.Equal(1, hero.Steps.Find(s => s.step_id == 103).score);
			// Winning the chapter's last stage opens the next chapter, whose id 3 is added to
			// OpenCities.
			Assert.Contains(3u, hero.OpenCities);
		});
	}

	[Fact]
	public void AGeneralWhoLosesAllItsTroopsIsHurtInTheGeneralsList()
	{
		Run((server, hero) =>
		{
			// ThirdStage only builds the script, so the troop value can still be lowered to 5
			// after it and before Play runs.
			string stage = ThirdStage(hero);
			hero.Arms[0].binglizhi = 5;
			string screen = Play(server, stage + "click Top0/TipMsgUI/btnNo\nwait 6\ndump " + Head + "Result\n" + End
				+ "click 30Bg/zhujiemian/001btnWuJian\nwait 3\ndump Top/WuJiangPreb/WujiangList0\n");
			Assert.Contains("Result\n  Right\n    labBigFont sprite=\"labshibai2\"", screen);
			// In the generals list, 刘备's entry shows 0 troops and, three lines below its name, the
			// hurt flag.
			Assert.Matches("labBingLi label=\"0\"\n *Name label=\"刘备\"\n(.*\n){3} *Flag sprite=\"hurt\"", screen);
			Assert.Equal(1, hero.Arms[0].is_in_hurt);
			Assert.Equal(0, hero.Arms[1].is_in_hurt);
		});
	}

	[Fact]
	public void TheTroopChecksYesOpensTheBagAndTheDareWaits()
	{
		Run((server, hero) =>
		{
			// Accepting the troop check opens the bag instead of the fight.
			string screen = Play(server, ThirdStage(hero) + "click Top0/TipMsgUI/btnYes0\nwait 2\ndump 20Middle/Mid_beibao\n");
			Assert.Contains("Label label=\"是否使用道具恢复兵力值？\"", screen);
			Assert.Contains("Mid_beibao\n", screen);
			// The dare on step 103 waits as PendingDare and its daily count is not used, because
			// no fight has happened yet.
			Assert.Equal(103, hero.PendingDare.step_id);
			Assert.Equal(0, hero.Steps.Find(s => s.step_id == 103).today_dare_count);
		});
	}
}
