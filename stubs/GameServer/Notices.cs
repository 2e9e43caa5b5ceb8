// Stands in for the game server's notices: the title raised when exp passes a title's threshold, the boss war's ready state to a player logging in while it is on, and the earlier client of a player logging in again sent off.
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The titles (爵位) and the exp each needs.</summary>
		static readonly List<protoc.tableconfig.PlayerLevelRecord> Titles = Table<protoc.tableconfig.SPlayerLevelList>("SPlayerLevelList").record;

		internal static int TitleOf(uint exp)
		{
			return Titles.Where(t => t.exp <= exp).Max(t => t.id);
		}

		/// <summary>The exp a request gained (from BEFORE, null when there was no player) passed a title's threshold: the title rises (UpdateTitle).</summary>
		static byte[] TitleUp(Player p, uint? before)
		{
			int title = TitleOf(p.Base.exp);
			if (before == null || title <= TitleOf(before.Value) || title <= p.Base.title_id)
			{
				return new byte[0];
			}
			p.Base.title_id = (uint)title;
			return Wire.Frame(ProtocType.UpdateTitle, new UpdateTitle { id = (uint)title });
		}

		/// <summary>A boss war is on (opened by its first join, BossWar.cs): its ready state to a player logging in.</summary>
		byte[] BossReady()
		{
			return BossOn ? Wire.Frame(ProtocType.BossBattleIntoReadyState, new BossBattleIntoReadyState { tip = "BOSS战已经开始" }) : new byte[0];
		}

		/// <summary>The player was online on another client: that one is told it was sent off.</summary>
		static void SendOff(Player p)
		{
			if (p.Gate != null)
			{
				p.Gate.Push(Wire.Frame(ProtocType.ClientLeaveGameAck, new ClientLeaveGameAck { error_code = (int)ERROR_CODE.ERR_KICK_OUT_OFFLINE }));
			}
		}
	}
}
