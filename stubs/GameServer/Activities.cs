// Stands in for the game server's activities: the list of running activities, the compensation award, gift codes and the slot machine.
using System.Collections.Generic;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one game request of this area, or null when it is not one.</summary>
		byte[] Activities(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetKeyAwardReq:
					return KeyAward(Wire.Read<GetKeyAwardReq>(body).key ?? "", player);
				case ProtocType.GetGMAward:
					return GmAward(player);
			}
			return null;
		}

		/// <summary>The reply to one Python request of this area, or null when it is not one.</summary>
		byte[] Activities(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
				case PythonMsgType.PyGetGoodActivePanelReq:
					PyGetGoodActivePanelAck panel = new PyGetGoodActivePanelAck();
					panel.actives.Add(new PyGoodActiveInfo { title = "每日拉霸", desction = "每天可拉霸一次，连续登录可领取银两。" });
					panel.actives.Add(new PyGoodActiveInfo { title = "礼包兑换", desction = "输入兑换key领取礼包。" });
					return Wire.PyFrame(PythonMsgType.PyGetGoodActivePanelAck, panel);
				case PythonMsgType.PyLABAInfoReq:
					return Wire.PyFrame(PythonMsgType.PyLABAInfoAck, new PyLABAInfoAck
					{
						continualDay = player.LabaDays,
						choujiangCountLeft = player.LabaDraws,
						getGoldCountLeft = player.LabaGold
					});
				case PythonMsgType.PyLABAGiftReq:
					if (player.LabaDraws <= 0)
					{
						return Wire.PyFrame(PythonMsgType.PyLABAGiftAck, new PyLABAGiftAck { errorCode = (int)ERROR_CODE.ERR_AWARD_FAIL });
					}
					player.LabaDraws--;
					player.Base.gold += 1000;
					return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }),
						Wire.PyFrame(PythonMsgType.PyLABAGiftAck, new PyLABAGiftAck { whickgift = 1 }));
				case PythonMsgType.PyLABAGetGoldReq:
					if (player.LabaGold <= 0)
					{
						return Wire.PyFrame(PythonMsgType.PyLABAGetGoldAck, new PyLABAGetGoldAck { errorCode = (int)ERROR_CODE.ERR_AWARD_FAIL });
					}
					player.LabaGold--;
					player.Base.gold += 500 * (uint)player.LabaDays;
					return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }),
						Wire.PyFrame(PythonMsgType.PyLABAGetGoldAck, new PyLABAGetGoldAck()));
			}
			return null;
		}

		/// <summary>A code the server holds gives 5000 silver once, then is gone; any other code is refused.</summary>
		byte[] KeyAward(string key, Player player)
		{
			if (!server.GiftCodes.Remove(key.Trim()))
			{
				return Wire.Frame(ProtocType.GetKeyAwardAck, new GetKeyAwardAck { err_no = (int)ERROR_CODE.ERR_AWARD_KEY_NO_ERROR });
			}
			player.Base.gold += 5000;
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), Wire.Frame(ProtocType.GetKeyAwardAck, new GetKeyAwardAck()));
		}

		/// <summary>The compensation a player is owed (silver) is paid once; with none owed the claim is refused.</summary>
		byte[] GmAward(Player player)
		{
			if (player.GmAward == 0)
			{
				return Wire.Frame(ProtocType.GetGMAwardAck, new GetGMAwardAck { err_code = (int)ERROR_CODE.ERR_NO_BATTLE_AWARD_GET });
			}
			player.Base.gold += player.GmAward;
			player.GmAward = 0;
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), Wire.Frame(ProtocType.GetGMAwardAck, new GetGMAwardAck()));
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>The gift codes not yet exchanged (--gift-code CODE, or a test's own call).</summary>
		public readonly HashSet<string> GiftCodes = new HashSet<string>();
	}

	public sealed partial class Player
	{
		/// <summary>Silver owed as compensation, paid by the next GetGMAward.</summary>
		public uint GmAward = 2000;
	}
}
