using GameServerStandIn;
using Xunit;

public class GuideTests
{
	const string Guide = "dump GuidRoot/GuidPreb\n";
	/// <summary>
	/// Clicking the Dialog object itself is what advances a dialog step.
	/// </summary>
	const string Dialog = "click GuidRoot/GuidPreb/Dialog\nwait 1\n";

	[Fact]
	public void ANewPlayerFollowsTheGuideToItsTaskAndTheNextLoginDoesNotStartItAgain()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("u", "", "Hero@5000").Players[0];
			// Order: dump the overlay and cover, go past the dialog, open the menu, go on, open
			// tasks and their tab, claim, continue the next dialog, then claim again.
			string screen = LoginTests.Play(server, LoginTests.Login("u", "") + Guide + "dump 30Bg/zhujiemian/Texture\n" + Dialog + Guide
				+ "click 30Bg/zhujiemian/MainButton/ButtomMenu\nwait 1\n" + Guide + Dialog + Guide
				+ "click 30Bg/zhujiemian/Left/btnTask\nwait 2\n" + Guide + "click 20Middle/RenwuPrefab/Table/Btn_renwu\nwait 2\n" + Guide
				+ "dump 20Middle/RenwuPrefab/Renwu/ItemContext\nclick 20Middle/RenwuPrefab/Renwu/btnGetaward\nwait 0.5\ndump Top0/HUDText\nwait 2\n"
				+ Guide + Dialog + Guide + "click 20Middle/RenwuPrefab/Renwu/btnGetaward\nwait 2\ndump GuidRoot\ndump 30Bg/zhujiemian/Texture\n").Replace("\r", "");
			Assert.Contains("Dialog\n    Label label=\"主公，欢迎来到您的领地！先来看看功能菜单吧。\"\n    Head sprite=\"xiaolongnv\"", screen);
			// The cover Texture is present at the start, dumped with no children between
			// separators.
			Assert.Contains("--\nTexture\n--", screen);
			Assert.Contains("Arrow\n    Label label=\"点击这里打开菜单\"", screen);
			Assert.Contains("Label label=\"征战、活动等功能都在菜单里。完成任务还能领取奖励。\"", screen);
			Assert.Contains("Arrow\n    Label label=\"点击任务\"", screen);
			Assert.Contains("Arrow\n    Label label=\"查看进阶任务\"", screen);
			Assert.Contains("Arrow\n    Label label=\"领取奖励\"", screen);
			Assert.Contains("NameText label=\"[fffce7]初识领地[-]\"", screen);
			// The claim ends the guide: the features task 620 gates open; task 646's guide follows, and its claim
			// ends the last: the overlay and the front cover go.
			Assert.Contains("功能开放", screen);
			Assert.Contains("Dialog\n    Label label=\"按住领地拖动，就能看到整座城池。\"", screen);
			// After the last claim, GuidRoot holds only the NoFight camera root, and the cover
			// Texture no longer exists.
			Assert.Contains("GuidRoot\n  NoFight\n    20 Root (2D)\n      20 Camera\n--\nno object 30Bg/zhujiemian/Texture", screen);
			// Guide ids are stored in the order they were completed.
			Assert.Equal(new uint[] { 620, 646 }, hero.GuideDone.ToArray());

			// The next login starts no guide, and with 646 done the slot machine opens by itself.
			string again = LoginTests.Play(server, LoginTests.Login("u", "") + "wait 2\ndump GuidRoot\ndump 30Bg/zhujiemian/Texture\ndump 20Middle/LaBaWindow/labatimes\n").Replace("\r", "");
			Assert.Contains("GuidRoot\n  NoFight\n    20 Root (2D)\n      20 Camera\n--\nno object 30Bg/zhujiemian/Texture", again);
			Assert.Contains("labatimes", again);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AClickElsewhereWhileTheGuideRunsDoesNotAdvanceIt()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("u", "", "Hero@5000").Players[0];
			// The first click hits the overlay root rather than Dialog, so the dialog text stays;
			// after the dialog goes on, a click on the avatar leaves the arrow step in place.
			string screen = LoginTests.Play(server, LoginTests.Login("u", "") + "click GuidRoot/GuidPreb\nwait 1\n" + Guide + Dialog
				+ "click 30Bg/zhujiemian/Top/Touxiang\nwait 2\n" + Guide).Replace("\r", "");
			Assert.Contains("GuidPreb\n  Dialog\n    Label label=\"主公，欢迎来到您的领地！先来看看功能菜单吧。\"", screen);
			Assert.Contains("GuidPreb\n  Arrow\n    Label label=\"点击这里打开菜单\"\n--", screen);
			// No guide counts as done after stray clicks.
			Assert.Empty(hero.GuideDone);
		}
		finally
		{
			server.Stop();
		}
	}
}
