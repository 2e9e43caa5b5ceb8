// Stands in for the game server's friends: invitations by name and their answers, both players' lists, deleting, challenging a friend and a friend's food.
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>The invitations this player has yet to answer (kept while it is offline).</summary>
		public readonly List<AskFriendData> Invites = new List<AskFriendData>();

		public PlayerMessage Friend(ulong id)
		{
			return Friends.Find(f => f.playerid == id);
		}
	}

	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Friends(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.InviteFriendsReq:
					return InviteFriend(Wire.Read<InviteFriendsReq>(body).name, player);
				case ProtocType.ReceptAllInviteReq:
					return Wire.Frame(ProtocType.ReceptAllInviteAck, Invites(player));
				case ProtocType.ReplyOneIvniteReq:
					ReplyOneIvniteReq one = Wire.Read<ReplyOneIvniteReq>(body);
					AskFriendData invite = player.Invites.Find(i => i.askplayerid == one.friendid);
					if (invite == null)
					{
						return Wire.Frame(ProtocType.ReplyOneIvniteAck, new ReplyOneIvniteAck { err_no = (int)ERROR_CODE.ERR_CANT_FIND_THE_FRIEND, friendid = one.friendid });
					}
					return Join(Reply(player, invite, one.reply), Wire.Frame(ProtocType.ReplyOneIvniteAck, new ReplyOneIvniteAck { friendid = one.friendid }));
				case ProtocType.ReplyAllInviteReq:
					bool yes = Wire.Read<ReplyAllInviteReq>(body).reply;
					ReplyAllInviteAck all = new ReplyAllInviteAck();
					all.friendids.AddRange(player.Invites.Select(i => i.askplayerid));
					return Join(Join(player.Invites.ToList().Select(i => Reply(player, i, yes)).ToArray()), Wire.Frame(ProtocType.ReplyAllInviteAck, all));
				case ProtocType.DeleteFriendReq:
					return DeleteFriend(Wire.Read<DeleteFriendReq>(body).friendid, player);
				case ProtocType.ChallengeFriendReq:
					return ChallengeFriend(Wire.Read<ChallengeFriendReq>(body).playerid, player);
				case ProtocType.GetFriendFoodReq:
					return FriendFood(Wire.Read<GetFriendFoodReq>(body).friend_id, player);
			}
			return null;
		}

		static ReceptAllInviteAck Invites(Player p)
		{
			ReceptAllInviteAck ack = new ReceptAllInviteAck();
			ack.invite.AddRange(p.Invites);
			return ack;
		}

		/// <summary>After the gate login: the invitations kept, and the notice icon when there are any.</summary>
		static byte[] FriendPushes(Player p)
		{
			byte[] invites = Wire.Frame(ProtocType.ReceptAllInviteAck, Invites(p));
			return p.Invites.Count == 0 ? invites
				: Join(invites, Wire.PyFrame(PythonMsgType.PyNotifyEventToPlayer, new PyNotifyEventToPlayer { event_type = EventType.GetYouHaveInvitation }));
		}

		/// <summary>An invitation to the player of that name, kept in its list and shown to it at once if
		/// it is online; an unknown name, oneself, a friend already or one invited already is refused.</summary>
		byte[] InviteFriend(string name, Player player)
		{
			Player target = server.Accounts.Values.SelectMany(a => a.Players).FirstOrDefault(p => p.Name == name);
			ERROR_CODE error = target == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_PLAYER
				: target == player ? ERROR_CODE.ERR_CAN_NOT_ASK_SELF_TO_FRIEND
				: player.Friend(target.DigitId) != null ? ERROR_CODE.ERR_HAS_FRIEND
				: target.Invites.Exists(i => i.askplayerid == player.DigitId) ? ERROR_CODE.ERR_HAS_ASK_FRIEND : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.InviteFriendsAck, new InviteFriendsAck { err_no = (int)error, targetname = name });
			}
			AskFriendData invite = new AskFriendData { askplayerid = player.DigitId, playername = player.Name, titileid = (uint)player.Base.title_id };
			target.Invites.Add(invite);
			Send(target, Wire.Frame(ProtocType.ReceptOneInviteNotify, new ReceptOneInviteNotify { invite = invite }));
			return Wire.Frame(ProtocType.InviteFriendsAck, new InviteFriendsAck { targetname = target.Name });
		}

		/// <summary>Frames for a player where it is connected; an offline player finds the state at its next login.</summary>
		internal static void Send(Player to, byte[] frames)
		{
			if (to.Gate != null)
			{
				to.Gate.Push(frames);
			}
		}

		/// <summary>An answered invitation leaves the list; a yes makes both friends (closeness 0), each told of the other.</summary>
		byte[] Reply(Player player, AskFriendData invite, bool yes)
		{
			player.Invites.Remove(invite);
			Player asker = server.FindPlayer(invite.askplayerid);
			if (!yes || asker == null || player.Friend(asker.DigitId) != null)
			{
				return new byte[0];
			}
			PlayerMessage mine = Message(asker), theirs = Message(player);
			player.Friends.Add(mine);
			asker.Friends.Add(theirs);
			Send(asker, Wire.Frame(ProtocType.UpdateFriendDataNotify, new UpdateFriendDataNotify { frienddata = theirs }));
			return Wire.Frame(ProtocType.UpdateFriendDataNotify, new UpdateFriendDataNotify { frienddata = mine });
		}

		static PlayerMessage Message(Player p)
		{
			return new PlayerMessage { playerid = p.DigitId, name = p.Name, friendexp = p.Base.exp, friendheadpic = p.Base.head_pic_id,
				friendtitleid = (uint)p.Base.title_id, viplevel = p.Base.vip_level };
		}

		/// <summary>Both players lose each other; one not a friend is refused.</summary>
		byte[] DeleteFriend(ulong id, Player player)
		{
			PlayerMessage friend = player.Friend(id);
			if (friend == null)
			{
				return Wire.Frame(ProtocType.DeleteFriendAck, new DeleteFriendAck { err_no = (int)ERROR_CODE.ERR_CANT_FIND_THE_FRIEND, friendid = id });
			}
			player.Friends.Remove(friend);
			Player other = server.FindPlayer(id);
			if (other != null)
			{
				other.Friends.RemoveAll(f => f.playerid == player.DigitId);
			}
			return Wire.Frame(ProtocType.DeleteFriendAck, new DeleteFriendAck { friendid = id });
		}

		/// <summary>A fight of the campaign formations (the friend's as it stands, no troops lost);
		/// each fight brings the two 1 closer (亲密度), which both are told of.</summary>
		byte[] ChallengeFriend(ulong id, Player player)
		{
			PlayerMessage friend = player.Friend(id);
			Player other = server.FindPlayer(id);
			if (friend == null || other == null)
			{
				return Wire.Frame(ProtocType.ChallengeFriendAck, new ChallengeFriendAck { err_no = (int)ERROR_CODE.ERR_CANT_FIND_THE_FRIEND });
			}
			ReoprtWarLog war = War(PlayerSide(player, 0, 1, 5), PlayerSide(other, 0, 101, 4), E_WAR_TYPE.e_WarToFriend, false);
			friend.relation++;
			PlayerMessage back = other.Friend(player.DigitId);
			if (back != null)
			{
				back.relation++;
				Send(other, Wire.Frame(ProtocType.UpdateFriendDataNotify, new UpdateFriendDataNotify { frienddata = back }));
			}
			return Join(Wire.Frame(ProtocType.UpdateFriendDataNotify, new UpdateFriendDataNotify { frienddata = friend }),
				Wire.Frame(ProtocType.ChallengeFriendAck, new ChallengeFriendAck()), Wire.Frame(ProtocType.ReoprtWarLog, war));
		}

		/// <summary>Once, a friend with some closeness gives closeness × 500 / (closeness + 100) + 50 food
		/// (what FriendUI tells); no closeness or the food taken already is refused.</summary>
		byte[] FriendFood(ulong id, Player player)
		{
			PlayerMessage friend = player.Friend(id);
			if (friend == null || friend.relation == 0 || friend.is_get_food != 0)
			{
				return Wire.Frame(ProtocType.GetFriendFoodAck, new GetFriendFoodAck { err_no = (int)(friend == null ? ERROR_CODE.ERR_CANT_FIND_THE_FRIEND : ERROR_CODE.ERR_HAS_ACTION_TO_FRIEND), friend_id = id });
			}
			friend.is_get_food = 1;
			player.Base.food += friend.relation * 500 / (friend.relation + 100) + 50;
			return Join(Wire.Frame(ProtocType.UpdateFood, new UpdateFood { food = player.Base.food, maxfood = player.Base.maxfood }),
				Wire.Frame(ProtocType.GetFriendFoodAck, new GetFriendFoodAck { friend_id = id }));
		}
	}
}
