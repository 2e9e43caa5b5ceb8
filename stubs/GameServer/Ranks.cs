// Stands in for the game server's rankings (排行), players' profiles and the head picture.
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>Power a skill adds, by its quality (pinzhi) - 1, as the client counts it.</summary>
		static readonly uint[] SkillPower = { 10, 50, 100, 200, 400 };

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Ranks(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetPaiHangBangExpReq:
					GetPaiHangBangExpAck byExp = new GetPaiHangBangExpAck();
					byExp.players.AddRange(AllPlayers().OrderByDescending(p => p.Base.exp).Select(RankRow));
					return Wire.Frame(ProtocType.GetPaiHangBangExpAck, byExp);
				case ProtocType.GetPaiHangBangZhanLiReq:
					GetPaiHangBangZhanLiAck byPower = new GetPaiHangBangZhanLiAck();
					byPower.players.AddRange(AllPlayers().Select(RankRow).OrderByDescending(r => r.zhanli));
					return Wire.Frame(ProtocType.GetPaiHangBangZhanLiAck, byPower);
				case ProtocType.GetPaiHangBangArmReq:
					GetPaiHangBangArmAck arms = new GetPaiHangBangArmAck();
					arms.arms.AddRange(AllPlayers().SelectMany(p => p.Arms.Select(a => new ArmInPaiHangBang { armid = a.qwid, cardid = (int)a.card_id, name = p.Name, zhanli = Power(a) }))
						.OrderByDescending(r => r.zhanli));
					return Wire.Frame(ProtocType.GetPaiHangBangArmAck, arms);
				case ProtocType.GetArmInfoInPaiHangBangReq:
					ulong armId = Wire.Read<GetArmInfoInPaiHangBangReq>(body).armid;
					return Wire.Frame(ProtocType.GetArmInfoInPaiHangBangAck, new GetArmInfoInPaiHangBangAck { arminfo = AllPlayers().SelectMany(p => p.Arms).FirstOrDefault(a => a.qwid == armId) });
				case ProtocType.ViewPlayerPersonInfoReq:
					return Profile(Wire.Read<ViewPlayerPersonInfoReq>(body).playerid);
				case ProtocType.UpdateHeadIDReq:
					player.Base.head_pic_id = Wire.Read<UpdateHeadIDReq>(body).headid;
					return Wire.Frame(ProtocType.UpdateHeadIDAck, new UpdateHeadIDAck { headid = player.Base.head_pic_id });
			}
			return null;
		}

		IEnumerable<Player> AllPlayers()
		{
			return server.Accounts.Values.SelectMany(a => a.Players);
		}

		/// <summary>A general's power: 武 防 敏 智 仁 and what its skills add.</summary>
		static uint Power(ArmRecord a)
		{
			return a.wu + a.fang + a.minjie + a.zhi + a.ren + (uint)a.skills.Sum(s => SkillPower[SkillTable[(int)s].pinzhi - 1]);
		}

		/// <summary>The generals of the player's formation 1 (the one the profile shows).</summary>
		static List<ArmRecord> Lineup(Player p)
		{
			GetCurBianDuiAck formation = p.Formations.Find(f => f.index == 1);
			return p.Arms.FindAll(a => formation.arm.Exists(b => b.arm_id == a.qwid));
		}

		/// <summary>A player's row: the power is the sum of the lineup's.</summary>
		static PlayerInPaiHangBang RankRow(Player p)
		{
			return new PlayerInPaiHangBang { playerid = p.DigitId, name = p.Name, headid = p.Base.head_pic_id, exp = p.Base.exp,
				title = (int)p.Base.title_id, zhanli = (uint)Lineup(p).Sum(a => Power(a)) };
		}

		/// <summary>A player's profile (the head on the main screen, rankings, chat) with the lineup and its leader.</summary>
		byte[] Profile(ulong playerId)
		{
			Player shown = server.FindPlayer(playerId);
			ViewPlayerPersonInfoAck ack = new ViewPlayerPersonInfoAck();
			if (shown == null)
			{
				ack.err_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_PLAYER;
				return Wire.Frame(ProtocType.ViewPlayerPersonInfoAck, ack);
			}
			PlayerBaseData b = shown.Base;
			ack.info = new PlayerPersonInfo
			{
				playerid = shown.DigitId,
				name = b.playername,
				head_pic_id = b.head_pic_id,
				exp = (uint)b.exp,
				titleid = (uint)b.title_id,
				viplevel = (uint)b.vip_level,
				chenjiudian = (uint)b.chenjiudiansum,
				lianmengname = ""
			};
			ack.arm.AddRange(Lineup(shown));
			ack.main_id = shown.Formations.Find(f => f.index == 1).admin_arm_id;
			return Wire.Frame(ProtocType.ViewPlayerPersonInfoAck, ack);
		}
	}
}
