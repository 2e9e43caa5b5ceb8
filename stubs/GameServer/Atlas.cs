// Stands in for the game server's atlas (图鉴): the generals the player has ever owned.
using System.Collections.Generic;
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		byte[] Atlas(ProtocType pid, byte[] body, Player player)
		{
			if (pid != ProtocType.ReadPlayerOpenArmsReq)
			{
				return null;
			}
			ReadPlayerOpenArmsAck ack = new ReadPlayerOpenArmsAck();
			ack.ids.AddRange(OpenArms(player));
			return Wire.Frame(ProtocType.ReadPlayerOpenArmsAck, ack);
		}

		/// <summary>The card ids of every general the player has had: those recorded and those held now.</summary>
		static List<uint> OpenArms(Player p)
		{
			p.Arms.ForEach(a => { if (!p.ArmsOwned.Contains(a.card_id)) p.ArmsOwned.Add(a.card_id); });
			return p.ArmsOwned;
		}

		/// <summary>PlayerGetNewArmNtf for a general of a card the player never had (called before it joins Arms), else nothing.</summary>
		static byte[] NewArm(Player p, uint cardId)
		{
			if (OpenArms(p).Contains(cardId))
			{
				return new byte[0];
			}
			p.ArmsOwned.Add(cardId);
			return Wire.Frame(ProtocType.PlayerGetNewArmNtf, new PlayerGetNewArmNtf { id = cardId });
		}
	}

	public sealed partial class Player
	{
		/// <summary>The card ids of the generals the player has had (the atlas's lit ones).</summary>
		public readonly List<uint> ArmsOwned = new List<uint>();
	}
}
