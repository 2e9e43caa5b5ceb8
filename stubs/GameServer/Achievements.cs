// Stands in for the game server's achievements (成就): progress read from the player's state, points and rewards for those reached.
using System;
using System.Collections.Generic;
using System.IO;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The achievements of the game's own gs_chenjiu.xml, by category (0 武将, 1 军事).</summary>
		static readonly ChenjiuConfig AchievementTable = Xml<ChenjiuConfig>("gs_chenjiu.xml");

		byte[] Achievements(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.SendChenJiuReq:
					return AchievementList(Wire.Read<SendChenJiuReq>(body).chenjiu, player);
				case ProtocType.GetChenJiuAwardReq:
					return ClaimAchievement(Wire.Read<GetChenJiuAwardReq>(body).id, player);
			}
			return null;
		}

		/// <summary>Where the player stands on an endcondition key: generals owned, the best general's stars, fights won.</summary>
		static int AchievementProgress(Player p, string key)
		{
			switch (key)
			{
				case "arm_count": return p.Arms.Count;
				case "arm_xin":
					uint best = 0;
					p.Arms.ForEach(a => best = Math.Max(best, a.xin));
					return (int)best;
				case "war_win": return p.WarWins;
			}
			return 0;
		}

		/// <summary>Each kind of the category with its achievements' progress.</summary>
		static byte[] AchievementList(E_CHENJIU_TYPE type, Player p)
		{
			SendChenJiuAck ack = new SendChenJiuAck { type = type };
			Dictionary<int, ChenjiuConfig.chenjiuKind> kinds = type == E_CHENJIU_TYPE.e_armchijiu || type == E_CHENJIU_TYPE.e_warchijiu
				? AchievementTable.chengjiuKindDict[(int)type - 1] : new Dictionary<int, ChenjiuConfig.chenjiuKind>();
			foreach (ChenjiuConfig.chenjiuKind kind in kinds.Values)
			{
				ChenJiuData data = new ChenJiuData { kind = (uint)kind.id };
				foreach (ChenjiuConfig.chenjiuItem item in kind.cjitem.Values)
				{
					data.id.Add((uint)item.id);
					data.value.Add((uint)AchievementProgress(p, item.endcondition.Split(':')[0]));
				}
				ack.chenjiu.Add(data);
			}
			return Wire.Frame(ProtocType.SendChenJiuAck, ack);
		}

		/// <summary>Achievements newly reached (after each request) become claimable (award 0): the progress and the
		/// claim notice (the client's ChengJiuFX popup) for each.</summary>
		static byte[] AchievementUpdates(Player p)
		{
			List<byte[]> frames = new List<byte[]>();
			foreach (Dictionary<int, ChenjiuConfig.chenjiuKind> kinds in AchievementTable.chengjiuKindDict)
			{
				foreach (ChenjiuConfig.chenjiuKind kind in kinds == null ? new ChenjiuConfig.chenjiuKind[0] : new List<ChenjiuConfig.chenjiuKind>(kinds.Values).ToArray())
				{
					foreach (ChenjiuConfig.chenjiuItem item in kind.cjitem.Values)
					{
						string[] end = item.endcondition.Split(':');
						int value = AchievementProgress(p, end[0]);
						if (value >= int.Parse(end[1]) && !p.Achievements.Exists(a => a.id == item.id))
						{
							p.Achievements.Add(new ChenJiuDisplayAward { id = (uint)item.id });
							frames.Add(Wire.Frame(ProtocType.UpdateOneDisplay, new UpdateOneDisplay { id = (uint)item.id, value = (uint)value }));
							frames.Add(Wire.Frame(ProtocType.UpdateOneDisplayAward, new UpdateOneDisplayAward { id = (uint)item.id }));
						}
					}
				}
			}
			return Join(frames.ToArray());
		}

		/// <summary>A reached achievement not yet claimed gives its award and its points (成就点); any other is refused.</summary>
		byte[] ClaimAchievement(List<uint> ids, Player p)
		{
			ChenJiuDisplayAward reached = ids.Count == 0 ? null : p.Achievements.Find(a => a.id == ids[0] && a.award == 0);
			if (reached == null)
			{
				return Wire.Frame(ProtocType.GetChenJiuAwardAck, new GetChenJiuAwardAck { err_code = (int)ERROR_CODE.ERR_MEI_YOU_KE_YI_LINGQU_DE_JIANGLI });
			}
			reached.award = 1;
			ChenjiuConfig.chenjiuItem item = null;
			foreach (Dictionary<int, ChenjiuConfig.chenjiuKind> kinds in AchievementTable.chengjiuKindDict)
			{
				foreach (ChenjiuConfig.chenjiuKind kind in kinds == null ? new ChenjiuConfig.chenjiuKind[0] : new List<ChenjiuConfig.chenjiuKind>(kinds.Values).ToArray())
				{
					item = kind.cjitem.ContainsKey((int)reached.id) ? kind.cjitem[(int)reached.id] : item;
				}
			}
			List<byte[]> frames = new List<byte[]>();
			GiveAwards(p, item.award, frames);
			p.Base.chenjiudiansum += (uint)item.chenjiu;
			frames.Add(Wire.Frame(ProtocType.UpdateOneDisplayAward, new UpdateOneDisplayAward { id = reached.id, award = 1 }));
			frames.Add(Wire.Frame(ProtocType.ChenJiuDianSumNotify, new ChenJiuDianSumNotify { chenjiudian = p.Base.chenjiudiansum }));
			frames.Add(Wire.Frame(ProtocType.GetChenJiuAwardAck, new GetChenJiuAwardAck()));
			return Join(frames.ToArray());
		}
	}
}
