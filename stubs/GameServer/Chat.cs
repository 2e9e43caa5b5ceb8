// Stands in for the game server's chat: each ChatRpt line to the online players its channel means, the sender included, and GM notices (SystemMessage) to all online.
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>The connection of the player while it is online (set at the gate login), else null.</summary>
		internal GatePort Gate;
	}

	public sealed partial class GameServer
	{
		/// <summary>A GM notice: a system line and the marquee (跑马灯) of every player online.</summary>
		public void Announce(string text)
		{
			if (text.Trim().Length == 0)
			{
				return;
			}
			SystemMessage notice = new SystemMessage { msg_type = SYSTEM_MSG_TYPE.E_PAOMADENG_MSG };
			notice.nodes.Add(GameServerStandIn.GatePort.Node(CHAT_MSG_NODE_TYPE.E_TEXT, new MsgNodeText { text = text }));
			lock (Sync)
			{
				foreach (Player p in Accounts.Values.SelectMany(a => a.Players))
				{
					GameServerStandIn.GatePort.Send(p, Wire.Frame(ProtocType.SystemMessage, notice));
				}
			}
		}
	}

	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Chat(ProtocType pid, byte[] body, Player player)
		{
			if (pid != ProtocType.ChatRpt)
			{
				return null;
			}
			ChatRpt rpt = Wire.Read<ChatRpt>(body);
			ChatNtf ntf = new ChatNtf { msg_type = rpt.msg_type };
			ntf.nodes.Add(Node(CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME, new MsgNodePlayerIDName { id = player.DigitId, name = player.Name }));
			List<Player> online = server.Accounts.Values.SelectMany(a => a.Players).Where(p => p.Gate != null && p != player).ToList();
			if (rpt.msg_type == CHAT_MSG_TYPE.E_PRIVATE_TALK)
			{
				// The client's nodes: the one spoken to, then the text.
				online = online.Where(p => p.DigitId == rpt.to_playerid).ToList();
				if (online.Count == 0)
				{
					return Wire.Frame(ProtocType.ChatNtf, new ChatNtf { err_code = (int)ERROR_CODE.ERR_CAN_NOT_SEND_CHAT_MSG_PLAYER_LEFT_GAME, msg_type = rpt.msg_type });
				}
				ntf.nodes.AddRange(rpt.nodes);
			}
			else
			{
				ntf.nodes.Add(Node(CHAT_MSG_NODE_TYPE.E_TEXT, new MsgNodeText { text = rpt.msg }));
				uint union = player.Base.lianmeng == null ? 0 : player.Base.lianmeng.id;
				if (rpt.msg_type == CHAT_MSG_TYPE.E_UNION_TALK)
				{
					online = union == 0 ? new List<Player>() : online.Where(p => p.Base.lianmeng != null && p.Base.lianmeng.id == union).ToList();
				}
			}
			byte[] frame = Wire.Frame(ProtocType.ChatNtf, ntf);
			foreach (Player p in online)
			{
				p.Gate.Push(frame);
			}
			return frame;
		}

		internal static MessageNode Node(CHAT_MSG_NODE_TYPE type, object data)
		{
			return new MessageNode { node_type = type, data = Wire.Serialize(data) };
		}
	}
}
