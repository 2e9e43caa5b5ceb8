// Stands in for the game server's handlers of the VIP levels' daily gift.
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Vip(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
				case PythonMsgType.PyVipActivityGiftReq:
					return VipGift(player);
			}
			return null;
		}

		/// <summary>Once a day a VIP player gets the gift item of the level (VIP1礼包 is item 120, VIP10礼包
		/// 129) in the bag; no VIP level, or today's gift taken, is refused.</summary>
		byte[] VipGift(Player player)
		{
			uint level = player.Base.vip_level;
			if (level == 0 || player.VipGiftTaken != 0)
			{
				return Wire.PyFrame(PythonMsgType.PyVipActivityGiftAck, new PyVipActivityGiftAck { errorCode = (int)ERROR_CODE.ERR_STILL_CD });
			}
			player.VipGiftTaken = (int)level;
			NormalItem gift = new NormalItem { @base = new goods_base { qwID = server.NewId(), goods_kind = 2, goods_id = 119 + level, number = 1 } };
			player.Items.Add(gift);
			return Join(Wire.Frame(ProtocType.AddNormalItem, new AddNormalItem { item = gift }),
				Wire.PyFrame(PythonMsgType.PyVipActivityGiftAck, new PyVipActivityGiftAck()));
		}
	}

	public sealed partial class Player
	{
		/// <summary>The VIP level whose gift was taken today, 0 while today's is there to take.</summary>
		public int VipGiftTaken;
	}
}
