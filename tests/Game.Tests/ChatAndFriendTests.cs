/*
 * Checks chat and friends with two or three client sessions logged in to one server at once. Both
 * runs Guan's script on a background task and starts Liu's three seconds later. Both scripts
 * therefore share the server's live state, and their waits are sized so each side's messages
 * arrive before the other side's dumps. Play logs in as a name with the #0# suffix, so the main
 * screen shows its chat line. Tests seed friends, alliances or invites directly on the Player
 * objects before logging in, and then check the dumped screens, the server's received requests and
 * the players' lists.
 */
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class ChatAndFriendTests
{
	const string Chat = "20Middle/Mid_ChatUI/";
	/// <summary>
	/// Waits for the main screen, opens the chat window and selects the world tab.
	/// </summary>
	const string Open = "wait 2\nclick 30Bg/zhujiemian/btnXiaoxi\nwait 2\nclick " + Chat + "Buttons/WordBt\n";
	const string Find = "Top/Mid_ChatFindFriendUI/";
	const string Friends = "20Middle/Mid_FriendUI/";

	/// <summary>
	/// Types text into the chat input and presses send. A refused line still clears nothing on the
	/// server, because a refusal in the client never sends a request.
	/// </summary>
	static string Say(string text)
	{
		return "type " + Chat + "Input " + text + "\nclick " + Chat + "Buttons/RightBt\n";
	}

	/// <summary>Logs in as NAME#0# (no guide: the chat line on the main screen shows).</summary>
	static string Play(GameServer server, string name, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login(name + "#0#", "") + actions).Replace("\r", "");
	}

	/// <summary>Guan (v) logs in first, Liu (u) three seconds later; both screens.</summary>
	static string[] Both(GameServer server, string guan, string liu)
	{
		// Guan's session runs on its own task so it is still logged in when Liu starts.
		Task<string> first = Task.Run(() => Play(server, "v", guan));
		// The 3-second delay makes Guan online before Liu's script acts on Guan.
		Thread.Sleep(3000);
		string second = Play(server, "u", liu);
		// Returns Liu's screen first and Guan's second; reading first.Result blocks until Guan's
		// script has finished.
		return new[] { second, first.Result };
	}

	static void MakeFriends(Player a, Player b)
	{
		// Adds each player to the other's friend list directly, so a test can start with two
		// friends without the invite flow.
		a.Friends.Add(new PlayerMessage { playerid = b.DigitId, name = b.Name, friendtitleid = 1 });
		b.Friends.Add(new PlayerMessage { playerid = a.DigitId, name = a.Name, friendtitleid = 1 });
	}

	[Fact]
	public void TwoPlayersChatOnTheWorldBattleAndPrivateTabsAndMakeFriendsThroughTheChat()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Guan posts on the world tab, then accepts a friend request from the system tip and
			// reopens the chat for a long wait. Liu posts a filtered line and a world line,
			// invites Guan from the find panel, waits, then chooses Guan among friends and sends a
			// private line.
			string[] screens = Both(server,
				Open + Say("有人一起打黄巾吗") + "wait 14\nclick " + Chat + "btnQuit\nwait 1\nclick 30Bg/Systip/grid/0hao/bg\nwait 3\n"
				+ "click Top/Mid_FriendReqUI/AgreeBt\nwait 1\nclick Top/Mid_FriendReqUI/btnQuit\nclick " + Friends + "btnQuit\nwait 1\n"
				+ "click 30Bg/zhujiemian/btnXiaoxi\nwait 15\ndump " + Chat + "Panel\ndump 30Bg/TopChatAccept\n",
				Open.Replace("WordBt", "WordBt\nwait 1") + Say("你这个傻瓜") + "click " + Chat + "Buttons/AllBt\n" + Say("我去") + "wait 1\n"
				+ "click " + Chat + "Buttons/FindBt\nwait 2\nclick " + Find + "Panel/Table/Guan/btnAddFriend\nwait 0.3\ndump Top0/HUDText\n"
				+ "click " + Find + "btnQuit\nwait 16\nclick " + Chat + "Buttons/FindBt\nwait 2\nclick " + Find + "Buttons/MyFriendBt\nwait 1\n"
				+ "click " + Find + "Panel/Table/ChatUserItem(Clone)/btnSiLiao\nwait 1\n" + Say("晚上见") + "wait 2\ndump " + Chat + "Panel\ndump 30Bg/TopChatAccept\n");
			Assert.Contains("申请Guan成功,等待对方同意", screens[0]);
			Assert.Contains("TextList label=\"[FF2FFF]【私聊】[-][73F073]Liu对Guan: [73F073]晚上见[-]", screens[0]);
			Assert.Contains("我去[-]\n[FF2FFF]【私聊】[-][73F073]Liu对Guan: [73F073]晚上见[-]\"", screens[0]);
			// Liu's second line comes out as 你这个*, so the filtered word is replaced before other
			// players see it.
			string lines = "[FF2F2F]【世界】[-][73F073]Guan: [-][73F073]有人一起打黄巾吗[-]\n[FF2F2F]【世界】[-][0080ff]Liu: [-][73F073]你这个*[-]\n"
				+ "[FF2F2F]【世界】[-][0080ff]Liu: [-][73F073]我去[-]\n[FF2FFF]【私聊】[-][0080ff]Liu[-]对[0080ff]Guan: [-][73F073]晚上见[-]\"";
			Assert.Contains("TextList label=\"" + lines, screens[1]);
			// Guan sees the same lines in the chat window and on the main screen's chat line.
			Assert.Contains("Text List label=\"" + lines, screens[1]);
			// At least one of Liu's lines went to the server as battle talk.
			Assert.Contains(server.ReceivedMessages(), r => r.Name == "ChatRpt" && r.Message<ChatRpt>().msg_type == CHAT_MSG_TYPE.E_BATTLE_TALK);
			// Guan accepting the request from the tip puts Liu in Guan's friend list on the
			// server.
			Assert.Equal("Liu", guan.Friend(liu.DigitId).name);
		});
	}

	[Fact]
	public void AnEmptyOrLongLineAndAUnionLineWithoutAnAllianceAreRefused()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Sends an empty line, then a 30-character line (six characters five times), then a
			// union line with no alliance; all three must be refused in the client.
			string screen = Play(server, "u", Open + "click " + Chat + "Buttons/RightBt\n" + Say("今天天气真好今天天气真好今天天气真好今天天气真好今天天气真好")
				+ "click " + Chat + "Buttons/LiangMengBt\n" + Say("盟友们好") + "wait 0.3\ndump Top0/HUDText\n");
			// The three refusals show in order in the HUD: empty, longer than 25 characters, no
			// alliance.
			Assert.Contains("Label label=\"消息不能为空\"\n  Label label=\"消息长度不能超过二十五个字\"\n  Label label=\"请先创建或加入联盟\"", screen);
			// No ChatRpt reached the server, so each check runs before anything is sent.
			Assert.DoesNotContain("ChatRpt", server.ReceivedNames());
		});
	}

	[Fact]
	public void AUnionLineReachesTheAllianceOnly()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Liu and Guan share alliance 7, while Zhang, added next, keeps the account's default
			// alliance.
			liu.Base.lianmeng.id = guan.Base.lianmeng.id = 7;
			Player zhang = server.AddAccount("w", "", "Zhang@5000").Players[0];
			// Zhang's session runs alongside the two others and dumps the chat after the union
			// line has been sent.
			Task<string> other = Task.Run(() => Play(server, "w", "wait 2\nclick 30Bg/zhujiemian/btnXiaoxi\nwait 16\ndump " + Chat + "Panel\n"));
			string[] screens = Both(server, Open + "click " + Chat + "Buttons/LiangMengBt\nwait 12\ndump " + Chat + "Panel\n",
				Open.Replace("WordBt", "LiangMengBt") + Say("今晚集合") + "wait 1\ndump " + Chat + "Panel\n");
			Assert.Contains("TextList label=\"[73F073]【联盟】Liu: [-][73F073]今晚集合[-]\"", screens[0]);
			Assert.Contains("TextList label=\"[73F073]【联盟】[-][0080ff]Liu: [-][73F073]今晚集合[-]\"", screens[1]);
			// The union line never reaches Zhang, who is not in alliance 7.
			Assert.DoesNotContain("今晚集合", other.Result);
		});
	}

	[Fact]
	public void APrivateLineToAFriendOfflineIsRefused()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Guan is a friend but never logs in, so a private line to Guan hits the offline
			// refusal.
			MakeFriends(liu, guan);
			// The private tab with nobody chosen yet, then a friend chosen.
			string screen = Play(server, "u", Open + "click " + Chat + "Buttons/SiLiaoBt\n" + Say("在吗") + "wait 0.3\ndump Top0/HUDText\n"
				+ "click " + Chat + "Buttons/FindBt\nwait 2\nclick " + Find + "Buttons/MyFriendBt\nwait 1\n"
				+ "click " + Find + "Panel/Table/ChatUserItem(Clone)/btnSiLiao\nwait 1\n" + Say("在吗") + "wait 0.5\ndump Top0/HUDText\n");
			// With no friend chosen, the private line is refused in the client.
			Assert.Contains("私聊前，请先选择好友", screen);
			Assert.Contains("玩家已下线不可以发送私聊信息!", screen);
			// Exactly one ChatRpt reached the server: the line to the offline friend, refused by
			// the server.
			Assert.Single(server.ReceivedNames(), "ChatRpt");
		});
	}

	[Fact]
	public void AGmNoticeRunsInTheMarqueeAndTheChat()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Liu stays on the main screen long enough for the notice to run, dumps the marquee,
			// then opens the chat and dumps it.
			Task<string> play = Task.Run(() => Play(server, "u", "wait 5\ndump Top0/TopPaoMaDengUI/Panel\nclick 30Bg/zhujiemian/btnXiaoxi\nwait 2\ndump " + Chat + "Panel\n"));
			// ShowDongTaiReq arriving marks Liu's session as far enough in to receive a notice;
			// the test fails if it does not arrive within 30 seconds.
			Assert.True(server.WaitReceived("ShowDongTaiReq", 30000));
			// The pause lets the client finish setting up its screens before the notice is sent.
			Thread.Sleep(2000);
			server.Announce("今晚八点王城之战");
			string line = "Panel\n  TextList label=\"[fbe76e]【系统】[-][fbe76e]今晚八点王城之战[-]\"";
			// The notice's line appears twice, once in the marquee panel and once in the chat
			// panel. Regex.Escape is needed because the line's brackets would otherwise be read as
			// regex syntax.
			Assert.Equal(2, Regex.Matches(play.Result, Regex.Escape(line)).Count);
		});
	}

	const string Ask = "Top/Mid_FriendAskUI/";
	const string OpenFriends = "wait 2\nclick 30Bg/zhujiemian/004btnHaoYou\nwait 3\n";

	static string Invite(string name)
	{
		// Types name into the invite dialog, sends it, and catches the HUD reply.
		return "type " + Ask + "Input " + name + "\nclick " + Ask + "Send\nwait 0.3\ndump Top0/HUDText\n";
	}

	[Fact]
	public void AnInvitationByNameIsAcceptedOnTheOtherSideAndBothListsShowTheFriend()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Guan waits for Liu's invite tip, opens the request list, accepts and dumps the
			// friends list. Liu opens the invite dialog and invites an empty name, an unknown name
			// and Guan, then waits and dumps the friends list.
			string[] screens = Both(server,
				"wait 12\ndump 30Bg/Systip/grid\nclick 30Bg/Systip/grid/0hao/bg\nwait 3\ndump Top/Mid_FriendReqUI/Panel\nclick Top/Mid_FriendReqUI/AgreeBt\nwait 2\n"
				+ "click Top/Mid_FriendReqUI/btnQuit\nwait 1\ndump " + Friends + "Panel\n",
				OpenFriends + "click " + Friends + "FirendShen\nwait 2\n" + Invite("") + Invite("Nobody") + Invite("Guan")
				+ "click " + Ask + "btnQuit\nwait 8\ndump " + Friends + "Panel\n");
			// The first two invites are refused before Guan's succeeds.
			Assert.Contains("申请栏不能为空,请重新输入", screens[0]);
			Assert.Contains("找不到该角色", screens[0]);
			Assert.Contains("申请Guan成功,等待对方同意", screens[0]);
			Assert.Contains("0_FriendItem\n      FriendHeartNum label=\"0\"\n      FriendName label=\"Guan\"", screens[0]);
			// Guan's system tip grid holds the invite entry 0hao after the 9ji entry.
			Assert.Contains("grid\n  9ji\n  0hao", screens[1]);
			Assert.Contains("FriendReqItem(Clone)1\n      Label3 label=\"Liu\"\n      Label4 label=\"乡侯\"", screens[1]);
			Assert.Contains("0_FriendItem\n      FriendHeartNum label=\"0\"\n      FriendName label=\"Liu\"", screens[1]);
			// Accepting the invite removes it from Guan's pending invites.
			Assert.Empty(guan.Invites);
			Assert.Equal("Guan", liu.Friend(guan.DigitId).name);
		});
	}

	[Fact]
	public void AnInvitationToAPlayerOfflineIsKeptForItsLoginAndAllAreDeclined()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			// Guan is offline while Liu invites Guan twice; the second invite is refused as
			// already sent.
			string screen = Play(server, "u", OpenFriends + "click " + Friends + "FirendShen\nwait 2\n" + Invite("Guan") + Invite("Guan"));
			Assert.Contains("申请Guan成功,等待对方同意", screen);
			Assert.Contains("已向对方发出过好友申请", screen);
			// Guan logs in later, finds Liu's stored invite, declines all, and reopens the request
			// list to dump it again.
			screen = Play(server, "v", "wait 2\nclick 30Bg/Systip/grid/0hao/bg\nwait 3\ndump Top/Mid_FriendReqUI/Panel\nclick Top/Mid_FriendReqUI/AllNOBt\nwait 2\n"
				+ "click Top/Mid_FriendReqUI/btnQuit\nwait 1\nclick " + Friends + "FirendREQ\nwait 2\ndump Top/Mid_FriendReqUI/Panel\n");
			Assert.Contains("Panel\n  Table\n    FriendReqItem(Clone)1\n      Label3 label=\"Liu\"", screen);
			// The request list dumps empty after declining all.
			Assert.Contains("Panel\n  Table\n--", screen);
			Assert.Empty(guan.Invites);
			// Declining adds no friend, so Guan's friend list stays empty.
			Assert.Empty(guan.Friends);
		});
	}

	[Fact]
	public void AFriendIsChallengedGivesFoodOnceCloseAndIsDeletedOnBothSides()
	{
		PlayerRun.Two("Liu@5000", "Guan@5000", (server, liu, guan) =>
		{
			MakeFriends(liu, guan);
			// Liu tries the friend reward before any fight, challenges Guan, and claims the reward
			// after the fight. Liu then deletes Guan with confirmation and dumps the friends list.
			string screen = Play(server, "u", OpenFriends + "dump " + Friends + "HeadItem\nclick " + Friends + "HeadItem/bg\nwait 0.3\ndump Top0/HUDText\n"
				+ "click " + Friends + "FriendBattleBt\nwait 3\ndump GuidRoot\n"
				+ "dump " + Friends + "Labels\nclick " + Friends + "HeadItem/bg\nwait 0.5\ndump Top0/HUDText\ndump 30Bg/zhujiemian/Top/FoodGroup\n"
				+ "click " + Friends + "Panel/Table/0_FriendItem/FriendClose\nwait 0.5\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 2\ndump " + Friends + "Panel\n");
			// Before a challenge the reward is marked as not claimable, and clicking it gives a
			// refusal.
			Assert.Contains("HeadItem\n  lb label=\"不可领取\"", screen);
			Assert.Contains("亲，不可以领取奖励哦", screen);
			Assert.Contains("leftName label=\"Liu\"\n                  rightName label=\"Guan\"", screen);
			// Label1 shows the single challenge fought.
			Assert.Contains("Label1 label=\"1\"", screen);
			Assert.Contains("获得54粮草", screen);
			Assert.Contains("Number label=\"[fffec7]554[-]\"", screen);
			Assert.Contains("你确定删除该好友吗？", screen);
			Assert.Contains("Panel\n  Table\n--", screen);
			// Food goes from 500 to 554 with the 54 claimed once after the challenge.
			Assert.Equal(554u, liu.Base.food);
			Assert.Empty(liu.Friends);
			// Deleting from Liu's side also removes Liu from Guan's list.
			Assert.Empty(guan.Friends);
			Assert.Contains(server.ReceivedNames(), n => n == "ChallengeFriendReq");
		});
	}
}
