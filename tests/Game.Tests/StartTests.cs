using GameServerStandIn;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheLoginScreenShowsAfterTheVersionCheck()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			string screen = PlayerRun.Play(server, "wait 4\ndump Top0/LoginUI");
			Assert.Contains("checkVer.aspx", server.ReceivedNames());
			Assert.Contains("iptUserName", screen);
			Assert.Contains("iptFreeSer", screen);
			Assert.Contains("iptFreePort", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AClientOlderThanTheLeastVersionIsToldSoAndQuits()
	{
		GameServer server = PlayerRun.Server(new GameServerSettings { MinClientVer = 200000000 });
		try
		{
			string screen = PlayerRun.Play(server, "wait 4\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 2\ndump Top0");
			Assert.Contains("当前游戏版本过低请升级后继续游戏.", screen);
			Assert.Contains("application quit", screen);
			Assert.DoesNotContain("LoginUI", screen);
		}
		finally
		{
			server.Stop();
		}
	}
}
