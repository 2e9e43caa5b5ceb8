/*
 * Tests screens outside the main features: a title raised by a campaign win, the Systip icons,
 * being kicked or cut off, a help page and the settings window. Play here takes an optional data
 * folder for the client and otherwise gives each session a new one. Saved settings therefore carry
 * over only where a test passes the same folder twice. Two tests run a session on a Task and act
 * on the server while it idles.
 */
using System.IO;
using System.Threading.Tasks;
using GameServerStandIn;
using Xunit;

public class NoticeHelpQuitTests
{
	const string Funcs = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string Head = "GuidRoot/FightRoot(Clone)/FightRoot/17 Fight Top (2D)/17 Camera/Anchor/Panel/pFix/";
	const string Quit = "Top0/QuitWindow/";

	static string Play(GameServer server, string actions, string data = null)
	{
		// PlayerRun.Play is called directly to pass the folder, so the {port} swap that
		// LoginTests.Play does is repeated here.
		actions = (LoginTests.Login("u", "") + actions).Replace("{port}", server.LoginPort.ToString());
		return PlayerRun.Play(server, actions, data ?? Folder()).Replace("\r", "");
	}

	static string Folder()
	{
		// A new GUID per call makes the path unique; this method does not create the folder.
		return Path.Combine(Path.GetTempPath(), "notice-" + System.Guid.NewGuid().ToString("N"));
	}

	static void Run(string player, System.Action<GameServer, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			test(server, server.AddAccount("u", "", player).Players[0]);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AWinPassingATitlesExpShowsTheNewTitleThenTheReward()
	{
		// 1990 exp sits just below a title, and the campaign win's exp passes it.
		Run("Hero#0#@1990", (server, hero) =>
		{
			// After the fight, ChengJiuFX is closed first; the title window and then the reward
			// panel follow it.
			string screen = Play(server, "click 30Bg/zhujiemian/Right/003btnZhengZhan\nwait 2\nclick 20Middle/TueiTuUI/Maps/2\nwait 2\n"
				+ "click 20Middle/TueiTuLevelSelectZy/LevelGroup/1(Clone)/pu/Levels/0/city\nwait 2\nclick Top/TueiTuLevelInfoWinT/btnFight\nwait 6\n"
				+ "click " + Head + "Result/btnEnd\nwait 2\nclick Top0/ChengJiuFX/BtnQuit\nwait 1\ndump Top0/JiaGuanJinJue\nclick Top0/JiaGuanJinJue/context/labName\nwait 1\n"
				+ "dump Top0/JiangLiPanel/Use\nclick Top0/JiangLiPanel/BtnSure\nwait 1\ndump 30Bg/zhujiemian/Top/JieWeiGroup\n");
			Assert.Contains("JiaGuanJinJue\n  context\n    labName label=\"乡侯\"", screen);
			Assert.Contains("Label label=\"声望x20\"", screen);
			Assert.Contains("JieWeiGroup\n  Number label=\"[fffec7]乡侯[-]\"", screen);
			// The server's title 3 matches the 乡侯 shown.
			Assert.Equal(3u, hero.Base.title_id);
		});
	}

	[Fact]
	public void TheIconsOfAnOpenBossWarAndAVipGiftAppearAndLeadToTheirScreens()
	{
		Run("Hero#0#@5000", (server, hero) =>
		{
			string first = Play(server, "dump 30Bg/Systip\n" + Funcs + "BtFuncBossWar\nwait 3\n");
			// The first session lists only 9ji under Systip.
			Assert.Contains("Systip\n  grid\n    9ji\n--", first);
			// Set between sessions, so the second login sees VIP level 1.
			hero.Base.vip_level = 1;
			string screen = Play(server, "dump 30Bg/Systip\nclick 30Bg/Systip/grid/6vip/bg\nwait 2\ndump Top/Mid_vip/Top\n"
				+ "click 30Bg/Systip/grid/10BossWar/bg\nwait 3\ndump 30Bg/BossWarUI/Center/Boss3\n");
			Assert.Contains("Systip\n  grid\n    6vip\n    9ji\n    10BossWar\n--", screen);
			Assert.Contains("Top\n  CurrentLevel label=\"1\"", screen);
			Assert.Contains("Boss3\n  Name label=\"张角\"", screen);
		});
	}

	[Fact]
	public void APlayerLoggingInAgainSendsTheEarlierClientOffAndItQuits()
	{
		Run("Hero#0#@5000", (server, hero) =>
		{
			// The first session idles 20 so that it is still open when the second login arrives.
			// It then dumps the dialog it was sent and confirms it.
			Task<string> earlier = Task.Run(() => Play(server, "wait 20\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 1\n"));
			// Waits until the first session has reached the gate (timeout 20000), then 2000 ms
			// more, so the second login comes after it.
			server.WaitReceived("ClientLoginGateReq", 20000);
			System.Threading.Thread.Sleep(2000);
			Play(server, "wait 1\n");
			Assert.Contains("Label label=\"您已被踢下线\"", earlier.Result);
			Assert.Contains("application quit", earlier.Result);
		});
	}

	[Fact]
	public void TheGateDroppingShowsItsDialogAndTheGameQuits()
	{
		Run("Hero#0#@5000", (server, hero) =>
		{
			Task<string> player = Task.Run(() => Play(server, "wait 35\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 1\n"));
			// Once ShowDongTaiReq shows the session is in the game, stopping the server cuts the
			// client off before its dump at 35.
			server.WaitReceived("ShowDongTaiReq", 20000);
			server.Stop();
			Assert.Contains("Label label=\"已经断线，请重新链接\"", player.Result);
			Assert.Contains("application quit", player.Result);
		});
	}

	[Fact]
	public void AScreensHelpButtonShowsItsPageFromTheHelpFile()
	{
		Run("Hero#0#@5000", (server, hero) =>
		{
			string screen = Play(server, Funcs + "BtFuncMap\nwait 2\nclick 20Middle/Mid_MapUI/BtnHelp\nwait 2\ndump Top/HelpWinUI\n"
				+ "click Top/HelpWinUI/btnQuit\nwait 1\ndump Top\n");
			Assert.Contains("LabTitle label=\"[FFFCE7]地图[-]\"", screen);
			Assert.Contains("Title label=\"世界地图：\"\n          Context label=\"在地图上移动到其他城池，可以接受城池的委托任务，提升民心。\"", screen);
			// Searches only from the last "Top\n", the final dump, because the earlier dump
			// contains HelpWinUI itself.
			Assert.DoesNotContain("HelpWinUI", screen.Substring(screen.LastIndexOf("Top\n")));
		});
	}

	[Fact]
	public void EscapeOpensTheSettingsTheSoundsTurnedOffStaySoAfterARestartAndSureQuits()
	{
		// Both sessions share one folder, so the sound settings saved in the first are read by the
		// second.
		string data = Folder();
		Run("Hero#0#@5000", (server, hero) =>
		{
			// Both boxes start checked and both are unchecked; btnCancle then closes the window
			// without quitting.
			string first = Play(server, "key Escape\nwait 2\ndump " + Quit + "MuiscGroup\nclick " + Quit + "MuiscGroup/BGMusicCBox\n"
				+ "click " + Quit + "MuiscGroup/EffSoundCheckbox\ndump MuisicControl\nclick " + Quit + "btnCancle\nwait 1\ndump Top0/QuitWindow\n", data);
			Assert.Contains("MuiscGroup\n  BGMusicCBox\n    Checkmark\n  EffSoundCheckbox\n    Checkmark\n--", first);
			Assert.Contains("MuisicControl\n  MoveMusic\n--", first);
			Assert.Contains("no object Top0/QuitWindow", first);
			Assert.DoesNotContain("application quit", first);
			// The second session starts with MuisicControl empty and both boxes unchecked. Only
			// BGMusic is turned back on, then btnSure quits.
			string second = Play(server, "dump MuisicControl\nkey Escape\nwait 2\ndump " + Quit + "MuiscGroup\nclick " + Quit + "MuiscGroup/BGMusicCBox\n"
				+ "dump MuisicControl\nclick " + Quit + "btnSure\nwait 1\n", data);
			Assert.Contains("MuisicControl\n--", second);
			Assert.Contains("MuiscGroup\n  BGMusicCBox\n  EffSoundCheckbox\n--", second);
			Assert.Contains("MuisicControl\n  BGMusic\n--", second);
			Assert.Contains("application quit", second);
		});
		// Removes the shared folder and everything the client wrote in it.
		Directory.Delete(data, true);
	}
}
