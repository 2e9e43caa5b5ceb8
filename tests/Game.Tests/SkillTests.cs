using System.Collections.Generic;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class SkillTests
{
	/// <summary>
	/// Opens the strengthening dialog from the main screen; the 2-second wait comes before the next
	/// click into it.
	/// </summary>
	const string QiangHua = "click 30Bg/zhujiemian/009BtnQiangHua\nwait 2\n";
	const string Dia = "20Middle/QiangHuaDia";
	/// <summary>
	/// Commits the prepared operation, dumps the float text after 0.3 s and the result panel a
	/// second later, then closes the panel so the dialog can take another round.
	/// </summary>
	const string Commit = "click " + Dia + "/ButtonGroup/BtnQiangHua\nwait 0.3\ndump Top0/HUDText\nwait 1\ndump Top/QiangHuaResult\nclick Top/QiangHuaResult/btnQuit\nwait 1\n";
	/// <summary>
	/// Opens the learn-skill page through the system-tip grid.
	/// </summary>
	const string Learn = "click 30Bg/Systip/grid/9ji/bg\nwait 2\n";
	const string Page = "20Middle/LearnSkillUI/WJSkillPlane/Grid/0/0_LearnskillItem";

	/// <summary>Picks the general in that row of the picker the button opens.</summary>
	static string Pick(string button, int row)
	{
		// Rows count from 0 in the general list; Pick("BtnSelectQH", 0) followed by
		// Pick("BtnSelectZD", 0) puts the first listed general in each of the two slots.
		return "click " + Dia + "/ButtonGroup/" + button + "\nwait 2\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/" + row
			+ "_ArmHeadIitem1\nclick Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n";
	}

	static ArmRecord General(ulong id, uint card, params uint[] skills)
	{
		// Every general built here is level 1 with a full 100/100 troop value; only the id, card
		// and skills vary.
		ArmRecord arm = new ArmRecord { qwid = id, card_id = card, level = 1, xin = 1, binglizhi = 100, max_binglizhi = 100 };
		arm.skills.AddRange(skills);
		return arm;
	}

	static List<uint> Skills(Player hero, uint card)
	{
		// Returns the list held by the server's own record, so asserts see what the session
		// changed; if no general has that card, Find gives null and reading skills throws.
		return hero.Arms.Find(a => a.card_id == card).skills;
	}

	[Fact]
	public void ASkillWaitingToBeLearntBlocksStrengtheningUntilTheGeneralLearnsIt()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("learner", "", "Hero#0#@5000").Players[0];
			// The first click on the strengthening button comes before learning, so its float text
			// shows the pending-skill refusal; the later QiangHua opens the dialog once the skill
			// is learnt. Carriage returns are removed so the multi-line expected strings below
			// match.
			string screen = LoginTests.Play(server, LoginTests.Login("learner", "") + "click 30Bg/zhujiemian/009BtnQiangHua\ndump Top0/HUDText\n"
				+ Learn + "dump 20Middle/LearnSkillUI\nclick " + Page + "/btnLearn\nwait 0.5\ndump Top0/HUDText\ndump 30Bg/Systip\n" + QiangHua + "dump " + Dia + "/JiangHun\n")
				.Replace("\r", "");
			Assert.Contains("您有新技能尚未学习!", screen);
			Assert.Contains("SkillName label=\"愤怒\"", screen);
			Assert.Contains("Name_xm label=\"关羽\"", screen);
			Assert.Contains("学习技能成功", screen);
			// After learning, the system-tip grid dumps with nothing nested under it.
			Assert.Contains("Systip\n  grid\n--", screen);
			Assert.Contains("JiangHun\n  Label label=\"100\"", screen);
			// Card 2 keeps skill 1 and gains 19, the skill that was waiting.
			Assert.Equal(new List<uint> { 1, 19 }, Skills(hero, 2));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void LearningOverThreeSkillsForgetsTheOneChosenAndTurningASkillDownDropsIt()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 关羽 with three skills, and 赵云 with 武 at level 10 and three skills: 愤怒 and 横扫 wait.
			Player hero = server.AddAccount("learner", "", "Hero#0#@5000").Players[0];
			// With 2 and 3 added, card 2 holds three skills, so learning 19 opens the forget
			// panel; Table/1 picks its second row, skill 2, which is why the list ends as 1, 3,
			// 19.
			hero.Arms[1].skills.AddRange(new uint[] { 2, 3 });
			ArmRecord zhaoYun = General(901, 4, 1, 4, 5);
			zhaoYun.wu_level = 10;
			hero.Arms.Add(zhaoYun);
			string screen = LoginTests.Play(server, LoginTests.Login("learner", "") + Learn + "dump 20Middle/LearnSkillUI/Page\n"
				+ "click " + Page + "/btnLearn\nwait 1\ndump Top/ForgetPlane\nclick Top/ForgetPlane/Table/1\nclick Top/ForgetPlane/btnCommit\nwait 0.5\ndump Top0/HUDText\nwait 1\n"
				+ "dump " + Page + "/WJSkillItem\nclick " + Page + "/btnForget\nwait 0.5\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 0.5\ndump Top0/HUDText\n"
				+ "dump 20Middle\ndump 30Bg/Systip\n").Replace("\r", "");
			// Two generals with waiting skills make two pages, hence 第1/2页.
			Assert.Contains("Page label=\"第1/2页\"", screen);
			Assert.Contains("Label label=\"冲锋\"\n      ID label=\"1\"", screen);
			Assert.Contains("Label label=\"愤怒\"\n      ID label=\"19\"", screen);
			Assert.Contains("学习技能成功", screen);
			Assert.Contains("SkillName label=\"横扫\"", screen);
			Assert.Contains("确定要遗忘该技能?", screen);
			Assert.Contains("遗忘技能成功", screen);
			// Once the second general turns its waiting skill down, 20Middle dumps with nothing
			// under it.
			Assert.Contains("20Middle\n--", screen);
			Assert.Contains("Systip\n  grid\n--", screen);
			Assert.Equal(new List<uint> { 1, 3, 19 }, Skills(hero, 2));
			// Turning the skill down leaves card 4's three skills as they were.
			Assert.Equal(new List<uint> { 1, 4, 5 }, Skills(hero, 4));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TeachingASkillFailsUnderHalfARateAndSucceedsOverItSpendingTheGuide()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 关羽 has learnt 愤怒; 刘虞 knows 治疗; jiang-hun for two lessons; one failure short of a full 魂力 gauge.
			Player hero = server.AddAccount("teacher", "", "Hero#0#@5000").Players[0];
			hero.Arms[1].skills.Add(19);
			hero.Arms.Add(General(901, 7, 9));
			hero.Base.np = 200;
			// 59 failures plus the coming failed lesson make 60, the full 魂力:60/60 gauge the
			// second part expects.
			hero.StrengFails = 59;
			string screen = LoginTests.Play(server, LoginTests.Login("teacher", "") + QiangHua
				+ "click " + Dia + "/ButtonGroup/BtnQiangHua\ndump Top0/HUDText\n" + Pick("BtnSelectQH", 0) + Pick("BtnSelectZD", 0)
				+ "click " + Dia + "/SkillGroup/RightList/RItem1\nwait 1\ndump " + Dia + "/ButtomTips\ndump " + Dia + "/Percentage\n"
				+ "click " + Dia + "/ButtonGroup/BtnAddRate\nwait 1\nclick Top/AddSucRate/AddRatePage/RateGroup/tabSeleBtn1\nclick Top/AddSucRate/AddRatePage/BtnYes\n"
				+ "dump Top/AddSucRate\ndump Top0/HUDText\nclick Top/AddSucRate/BtnClose\n" + Commit + "dump " + Dia + "/GuanziGroup\n"
				+ Pick("BtnSelectQH", 0) + Pick("BtnSelectZD", 0) + "click " + Dia + "/SkillGroup/RightList/RItem1\nwait 1\ndump " + Dia + "/Percentage\n"
				+ "click " + Dia + "/GuanziGroup\ndump " + Dia + "/Percentage\n" + Commit + "dump " + Dia + "/JiangHun\nclick " + Dia + "/GuanziGroup\nwait 0.3\ndump Top0/HUDText\n").Replace("\r", "");
			// Commit dumps QiangHuaResult twice, so the split gives three parts: before the first
			// result, between the two results, and after the second.
			string[] results = screen.Split(new[] { "QiangHuaResult\n" }, System.StringSplitOptions.None);
			Assert.Equal(3, results.Length);
			Assert.Contains("请选择指导武将", results[0]);
			Assert.Contains("Tips label=\"刘备将学会关羽传授的冲锋,执行后,关羽卡消失.\"", results[0]);
			// Without items the first lesson stands at its base 40%; the rate item is then refused
			// for lack of items (道具不足), and the commit at 40% fails.
			Assert.Contains("Label label=\"40.00%\"", results[0]);
			Assert.Contains("TipsGroup\n      Label label=\"基础成功率  40.00%\"", results[0]);
			Assert.Contains("道具不足", results[0]);
			Assert.Contains("技能传授失败", results[0]);
			Assert.Contains("Ttitle sprite=\"qhfailed\"", results[1]);
			Assert.Contains("Label label=\"魂力:60/60\"", results[1]);
			// Worked numbers for the second round: a 60% base, and the full gauge adds half of it,
			// 60 + 30 = 90%.
			Assert.Contains("Label label=\"60.00%\"", results[1]);
			// The full gauge raises the rate by half once; spent, it cannot be used again.
			Assert.Contains("Label label=\"90.00%\"", results[1]);
			// After the success the gauge reads 0, so clicking it again is refused.
			Assert.Contains("当前魂力未满,不能使用!", results[2]);
			// The failed lesson spent 关羽's card, so row 0 of the second guide pick is 刘虞 and the
			// taught skill is 治疗.
			Assert.Contains("Skill2 label=\"治疗\"", results[2]);
			Assert.Contains("Ttitle sprite=\"qhsuc\"", results[2]);
			Assert.Contains("JiangHun\n  Label label=\"0\"", results[2]);
			Assert.Equal(new List<uint> { 78, 9 }, Skills(hero, 1));
			// Three generals at the start, less the two guides' cards spent, leaves one.
			Assert.Single(hero.Arms);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void UpgradingASkillRaisesItsLevelAndRefiningASoulTheTrainingTotal()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 刘备 knows 突击Lv1, 赵云 突击Lv2; 黄巾力士 (普) is refined into 刘备.
			Player hero = server.AddAccount("upgrader", "", "Hero#0#@5000").Players[0];
			hero.Arms[0].skills.Add(101);
			hero.Arms[1].skills.Add(19);
			// The two generals added here are the cards the two operations spend, 赵云 in the first
			// and 黄巾力士 in the second.
			hero.Arms.Add(General(901, 4, 102));
			hero.Arms.Add(General(902, 14, 2));
			hero.Base.np = 150;
			// The first operation goes through the btnLianHun tab and LItem2, and its tips
			// describe raising 突击Lv1; the second goes through btnShengji, and its tips describe
			// the training total.
			string screen = LoginTests.Play(server, LoginTests.Login("upgrader", "") + QiangHua + "click " + Dia + "/LeiBieGroup/btnLianHun\nwait 1\n"
				+ Pick("BtnSelectQH", 0) + Pick("BtnSelectZD", 0) + "click " + Dia + "/SkillGroup/LeftList/LItem2\nwait 1\ndump " + Dia + "/ButtomTips\n"
				+ "dump " + Dia + "/Percentage\n" + Commit + "click " + Dia + "/LeiBieGroup/btnShengji\nwait 1\n" + Pick("BtnSelectQH", 0) + Pick("BtnSelectZD", 0)
				+ "dump " + Dia + "/ButtomTips\n" + Commit).Replace("\r", "");
			string[] results = screen.Split(new[] { "QiangHuaResult\n" }, System.StringSplitOptions.None);
			Assert.Equal(3, results.Length);
			Assert.Contains("Tips label=\"将提高刘备的突击Lv1的等级,执行后,赵云卡消失.\"", results[0]);
			Assert.Contains("Label label=\"60.00%\"", results[0]);
			Assert.Contains("Skill2 label=\"突击Lv2\"", results[1]);
			Assert.Contains("Ttitle sprite=\"qhsuc\"", results[1]);
			Assert.Contains("Tips label=\"将提高刘备的修炼总和1点,执行后,黄巾力士卡消失.\"", results[1]);
			Assert.Contains("Lv\n      Label label=\"0/1\"", results[2]);
			// Skill 101 on card 1 has become 102, and the 150 np given above is spent down to 0
			// across the two operations.
			Assert.Equal(new List<uint> { 78, 102 }, Skills(hero, 1));
			Assert.Equal(1u, hero.Arms[0].xiu_lian_dian);
			Assert.Equal(0u, hero.Base.np);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void APlayerUnder2500FameGetsTheGateMessage()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 2000 fame is under the 2500 gate, so the dialog never opens.
			server.AddAccount("novice", "", "Novice#0#@2000");
			string screen = LoginTests.Play(server, LoginTests.Login("novice", "") + "click 30Bg/zhujiemian/009BtnQiangHua\ndump Top0/HUDText\nwait 1\ndump 20Middle\n");
			Assert.Contains("该功能需要达到声望:2500", screen);
			Assert.DoesNotContain("QiangHuaDia", screen);
		}
		finally
		{
			server.Stop();
		}
	}
}
