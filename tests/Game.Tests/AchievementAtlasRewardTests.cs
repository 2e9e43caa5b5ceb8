using GameServerStandIn;
using Xunit;

public class AchievementAtlasRewardTests
{
	const string JiangLi = "click 30Bg/zhujiemian/Left/btnJiangLi\nwait 0.3\ndump Top0/HUDText\n";

	[Fact]
	public void TheOnlineRewardCountsDownAndIsTakenWhenItReachesZero()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.OnlineGiftSeconds = 15;
			server.AddAccount("gift", "", "Hero#0#@5000@100");
			string screen = LoginTests.Play(server, LoginTests.Login("gift", "") + "dump 30Bg/zhujiemian/Left/btnJiangLi\n"
				+ JiangLi + "wait 13\ndump 30Bg/zhujiemian/Left/btnJiangLi\n" + JiangLi + "wait 2\ndump 30Bg/zhujiemian/Left/btnJiangLi\n");
			// Too soon the click is refused by the client; at zero the gold is paid and the second gift counts down.
			Assert.Matches("Label label=\"00:00:(0[5-9]|1[0-4])\"", screen);
			Assert.Contains("条件不够", screen);
			Assert.Contains("领取奖励成功", screen);
			Player player = server.FindAccount("gift").Players[0];
			Assert.Equal(1100u, player.Base.gold);
			Assert.Equal(1, player.OnlineGiftsTaken);
		}
		finally
		{
			server.Stop();
		}
	}
}
