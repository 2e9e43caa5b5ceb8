/*
 * Plays sessions in two buildings of the player's territory, the training hall on plot 5 and a
 * hospital on plot 6, then checks the screens and the stored general and gold. Look dumps the
 * InfoGroup panel together with the gold counter. Splitting the screen on the InfoGroup heading
 * therefore yields the text before the first Look, then one piece per Look in order. Every test
 * stops its server in finally.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class TrainingTests
{
	const string Hall = "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos5/b5\nwait 1\nclick 20Middle/Mid_JiangZhu/Buttons/BtEnter\nwait 2\n";
	const string Screen = "20Middle/XLBuildCommon/InfoGroup";
	/// <summary>
	/// Starts training the general currently selected in the hall.
	/// </summary>
	const string Train = "click " + Screen + "/XiuLianGroup/BtnXiuLian\nwait 2\n";
	/// <summary>
	/// Asks to clear the training cooldown and dumps the confirmation dialog; the caller decides
	/// whether to click yes.
	/// </summary>
	const string ClearCd = "click " + Screen + "/TotalTime/BtnClearTime\nwait 1\ndump Top0/TipMsgUI\n";
	const string Look = "dump " + Screen + "\ndump 30Bg/zhujiemian/Top/GoldGroup\n";

	/// <summary>Picks the general in that row of the hall's list (0: 刘备, 1: 关羽).</summary>
	static string Pick(int row)
	{
		return "click 20Middle/XLBuildCommon/SelectWJBtn\nwait 2\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/" + row
			+ "_ArmHeadIitem1\nclick Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n";
	}

	[Fact]
	public void TrainingAGeneralPaysGoldStopsWithTheGoldBackAndTheNextNeedsJingPo()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("trainer", "", "Hero#0#@5000");
			// The first session starts a course and confirms a clear-cooldown dialog that the
			// player cannot pay for. The second session logs in again during the course and clicks
			// train, which asks to stop it. It confirms, then picks the second general and tries
			// again. Replace strips carriage returns so the separator and the multi-line Contains
			// checks match.
			string screen = LoginTests.Play(server, LoginTests.Login("trainer", "") + Hall + Pick(0) + Train + Look
				+ ClearCd + "click Top0/TipMsgUI/btnYes0\nwait 1\n")
				// Logged in again during the course, which the hall shows and stops.
				+ LoginTests.Play(server, LoginTests.Login("trainer", "") + Hall + Look
				+ Train + "dump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 2\n" + Look
				+ Pick(1) + "click " + Screen + "/XiuLianGroup/BtnXiuLian\ndump Top0/HUDText\n" + Look).Replace("\r", "");
			// The screen and the gold after starting, after logging in again, after stopping, and with the second general.
			string[] looks = ("\n" + screen).Split(new[] { "\nInfoGroup\n" }, System.StringSplitOptions.None);
			Assert.Equal(5, looks.Length);
			string started = looks[1];
			Assert.Contains("Label label=\"停止修炼\"", looks[2]);
			Assert.Contains("TotalTime\n    Time label=\"00:04:", looks[2]);
			Assert.Contains("Level label=\"Lv0 -> Lv1\"", started);
			Assert.Contains("TiSheng label=\"0 -> 3\"", started);
			Assert.Contains("Label label=\"停止修炼\"", started);
			Assert.Contains("Number label=\"[fffec7]500[-]\"", started);
			Assert.Contains("礼券和元宝不足,请充值", screen);
			Assert.Contains("确定停止修炼吗", screen);
			string stopped = looks[3];
			Assert.Contains("Label label=\"开始修炼\"", stopped);
			Assert.Contains("Number label=\"[fffec7]1000[-]\"", stopped);
			// Pick(1) and its HUD dump come after the third Look, so the refusal lands in
			// looks[3], while the second general's panel is in looks[4].
			string second = looks[3] + looks[4];
			Assert.Contains("Level label=\"Lv10 -> Lv11\"", second);
			Assert.Contains("RequreJinPo label=\"110\"", second);
			Assert.Contains("精魄值不足", second);
			Player hero = server.FindAccount("trainer").Players[0];
			// Stopping must not raise the general, and gold is back at 1000 from the 500 shown
			// while training.
			Assert.Equal(0u, hero.Arms[0].wu_level);
			Assert.Equal(1000u, hero.Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ATrainingWhoseTimeIsOverRaisesTheGeneralWhileThePlayerWaits()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("trainer", "", "Hero#0#@5000").Players[0];
			// Play runs on a pool thread so the test can change the course while the client script
			// is still waiting.
			System.Threading.Tasks.Task<string> play = System.Threading.Tasks.Task.Run(() => LoginTests.Play(server,
				LoginTests.Login("trainer", "") + Hall + Pick(0) + Train + Look + "wait 12\n" + Look));
			// Blocks for up to 40000 ms until the server has seen the training request, so
			// hero.Courses holds the course before it is shortened.
			Assert.True(server.WaitReceived("LearnReq", 40000));
			// The course's five minutes are over; the next heartbeat (every 10 seconds) ends it.
			hero.Courses[0].End = System.DateTime.Now;
			// Result blocks until the script ends; its wait 12 outlasts one 10-second heartbeat,
			// and two Looks give three pieces.
			string[] looks = ("\n" + play.Result.Replace("\r", "")).Split(new[] { "\nInfoGroup\n" }, System.StringSplitOptions.None);
			Assert.Equal(3, looks.Length);
			Assert.Contains("Level label=\"Lv0 -> Lv1\"", looks[1]);
			Assert.Contains("Label label=\"停止修炼\"", looks[1]);
			Assert.Contains("Level label=\"Lv1 -> Lv2\"", looks[2]);
			Assert.Contains("TiSheng label=\"3 -> 6\"", looks[2]);
			Assert.Contains("Label label=\"开始修炼\"", looks[2]);
			// Gold stays at 500 for a course that runs out, unlike the stop in the first test,
			// which brought it back to 1000.
			Assert.Contains("Number label=\"[fffec7]500[-]\"", looks[2]);
			Assert.Equal(1u, hero.Arms[0].wu_level);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ClearingTheTrainingCdWithYuanBaoRaisesTheGeneralsWu()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// Gives the player 40 yuan bao so the clear-cooldown dialog can be confirmed.
			server.AddAccount("trainer", "", "Hero#0#@5000").Players[0].Base.yuan_bao = 40;
			string screen = LoginTests.Play(server, LoginTests.Login("trainer", "") + Hall + Pick(0) + Train
				+ ClearCd + "click Top0/TipMsgUI/btnYes0\nwait 0.5\ndump Top0/HUDText\nwait 1\n" + Look).Replace("\r", "");
			Assert.Contains("使用40礼券或元宝清除CD", screen);
			Assert.Contains("清除修炼CD成功", screen);
			Assert.Contains("Level label=\"Lv1 -> Lv2\"", screen);
			Assert.Contains("TiSheng label=\"3 -> 6\"", screen);
			Player hero = server.FindAccount("trainer").Players[0];
			Assert.Equal(1u, hero.Arms[0].wu_level);
			// Clearing finishes the course at once, raising wu_level from 0 to 1 and wu from 0 to
			// 3; this matches the "Lv1 -> Lv2" and "3 -> 6" panel shown afterwards.
			Assert.Equal(3u, hero.Arms[0].wu);
			Assert.Equal(30u, hero.Base.yuan_bao);
			Assert.Equal(500u, hero.Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void HealingAHurtGeneralInTheHospitalPaysGoldAndStopsWithTheGoldBack()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// A hospital built on plot 6 and 关羽 hurt in a battle.
			Player hero = server.AddAccount("healer", "", "Hero#0#@5000").Players[0];
			// Adds a level-1 hospital on plot 6 and removes that plot from the free spaces; the
			// script then opens the building through Pos6.
			hero.Buildings.Add(new CBuildingPro { bd_kind = BUILDING_KIND.e_building_yi_guan, bd_level = 1, bd_pos = 6 });
			hero.Spaces.RemoveAll(s => s.pos == 6);
			// Only Arms[1] is hurt, so the selection list dumped before the first Look must show
			// 关羽 and not 刘备.
			hero.Arms[1].is_in_hurt = 1;
			hero.Arms[1].binglizhi = 40;
			string heal = "click 20Middle/XLBuildCommon/InfoGroup/YiGuanGroup/BtnZhiLiao\nwait 2\n";
			string screen = LoginTests.Play(server, LoginTests.Login("healer", "")
				+ "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos6/b10\nwait 1\nclick 20Middle/Mid_JiangZhu/Buttons/BtEnter\nwait 2\n"
				+ "click 20Middle/XLBuildCommon/SelectWJBtn\nwait 2\ndump Top/WuJiangPreb/WujiangList2\n"
				+ "click Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\nclick Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n"
				+ heal + Look + heal + "click Top0/TipMsgUI/btnYes0\nwait 2\n" + Look).Replace("\r", "");
			string[] looks = ("\n" + screen).Split(new[] { "\nInfoGroup\n" }, System.StringSplitOptions.None);
			Assert.Equal(3, looks.Length);
			Assert.Contains("Name label=\"关羽\"", looks[0]);
			Assert.DoesNotContain("刘备", looks[0]);
			Assert.Contains("Money label=\"300\"", looks[1]);
			Assert.Contains("Label label=\"停止治疗\"", looks[1]);
			Assert.Contains("Number label=\"[fffec7]700[-]\"", looks[1]);
			Assert.Contains("Label label=\"开始治疗\"", looks[2]);
			Assert.Contains("Number label=\"[fffec7]1000[-]\"", looks[2]);
			Assert.Equal(1, hero.Arms[1].is_in_hurt);
		}
		finally
		{
			server.Stop();
		}
	}
}
