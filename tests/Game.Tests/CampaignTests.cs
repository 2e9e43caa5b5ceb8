using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class CampaignTests
{
	const string Map = "click 30Bg/zhujiemian/Right/003btnZhengZhan\nwait 2\n";
	const string Chapter1 = "click 20Middle/TueiTuUI/Maps/1\nwait 2\n";
	const string Stages = "click 20Middle/TueiTuLevelSelectZy/LevelGroup/1(Clone)/pu/Levels/";

	static string Fight(int stage)
	{
		return Stages + stage + "/city\nwait 2\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 3\n";
	}

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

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
			string screen = Play(server, Map + "dump 20Middle/TueiTuUI\nclick 20Middle/TueiTuUI/Maps/2\n" + Chapter1
				+ Stages + "1/city\n" + Stages + "0/city\nwait 2\ndump Top/TueiTuLevelInfoWinT\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 3\n"
				+ Stages + "1/city\nwait 2\ndump Top/TueiTuLevelInfoWinT\n");
			Assert.Contains("1\n      Label label=\"黄巾之乱\"\n    2\n      Label label=\"董卓的威胁\"\n      Lock", screen);
			Assert.Contains("not touchable 20Middle/TueiTuUI/Maps/2", screen);
			Assert.Contains("not touchable " + Stages.Substring(6) + "1/city", screen);
			Assert.Contains("Name label=\"巨鹿郊外\"\n  Desc label=\"黄巾余党聚集于巨鹿郊外\"\n  Count label=\"0/3\"\n  Award label=\" 声望x20 金币x500\"", screen);
			Assert.Contains("Name label=\"黄巾营寨\"", screen);
			Assert.Equal(3, hero.Steps.Find(s => s.step_id == 101).score);
			Assert.Equal(1, hero.Steps.Find(s => s.step_id == 101).today_dare_count);
			Assert.Equal(5020u, hero.Base.exp);
			Assert.Equal(1500u, hero.Base.gold);
		});
	}

	[Fact]
	public void AStageWhoseDailyCountIsUsedUpIsRefused()
	{
		Run((server, hero) =>
		{
			string screen = Play(server, Map + Chapter1 + Fight(0) + Fight(0) + Fight(0) + Fight(0).Replace("wait 3\n", "wait 0.3\ndump Top0/HUDText\n"));
			Assert.Contains("今日挑战次数已用完", screen);
			Assert.Equal(3, hero.Steps.Find(s => s.step_id == 101).today_dare_count);
			Assert.Equal(5060u, hero.Base.exp);
		});
	}

	const string Sweep = Stages + "0/city\nwait 2\nclick Top/TueiTuLevelInfoWinT/btnSaoDang\nwait 2\n";
	const string SweepOnce = "click Top/TueiTuSaoDangPanel/Sprites/btnStart\nwait 7\n";

	[Fact]
	public void AClearedStageIsSweptRoundByRoundForItsTroopsAndFood()
	{
		Run((server, hero) =>
		{
			string screen = Play(server, Map + Chapter1 + Fight(0) + Sweep + "dump Top/TueiTuSaoDangPanel/Use\n" + SweepOnce
				+ "dump Top/TueiTuSaoDangPanel/Panel/TextList\n");
			Assert.Contains("BingLiang label=\"20\"\n  BingLi label=\"40\"", screen);
			Assert.Contains("所有扫荡结束!\n 声望x20 金币x500\n所有参战武将各获得功勋: +10", screen);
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
			string screen = Play(server, Map + Chapter1 + Fight(0) + Sweep + SweepOnce + SweepOnce
				+ "click Top/TueiTuSaoDangPanel/btnQuit\nwait 1\n" + Sweep + "dump Top/TueiTuSaoDangPanel/Use\n");
			Assert.Contains("BingLi label=\"兵力不足\"", screen);
			Assert.Equal(20u, hero.Base.binglizhi);
		});
	}
}
