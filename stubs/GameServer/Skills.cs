// Stands in for the game server's handlers of strengthening, learning and forgetting skills.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;
using skillItem = pEntitys.xml.SkillConfig.skillItem;

namespace GameServerStandIn
{
	sealed partial class Player
	{
		/// <summary>Strengthening attempts failed since the last success (魂力), up to StrengFailLimit.</summary>
		public uint StrengFails;
		/// <summary>Card skills a general has turned down or forgotten: they are no longer offered.</summary>
		internal readonly List<CurNewSkillNtf> Declined = new List<CurNewSkillNtf>();
	}

	sealed partial class GatePort
	{
		/// <summary>The 魂力 gauge's size, as the client shows it (0/60).</summary>
		const uint StrengFailLimit = 60;
		const uint TeachNp = 100;
		const uint LianHunNp = 50;
		static readonly Dictionary<int, skillItem> SkillTable = LoadSkills();

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Skills(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetStrengFailTimesReq:
					return Wire.Frame(ProtocType.GetStrengFailTimesAck, new GetStrengFailTimesAck { fail_times = player.StrengFails, sum_times = StrengFailLimit });
				case ProtocType.TeachSkillReq:
					return Teach(Wire.Read<TeachSkillReq>(body), player);
				case ProtocType.UpgradeSkillReq:
					return Upgrade(Wire.Read<UpgradeSkillReq>(body), player);
				case ProtocType.LianHuanReq:
					return LianHun(Wire.Read<LianHuanReq>(body), player);
				case ProtocType.LearnNewSkillReq:
					return LearnNewSkill(Wire.Read<LearnNewSkillReq>(body), player);
			}
			return null;
		}

		/// <summary>The guide teaches one of its skills to the target, in place of a chosen one when the target has three.</summary>
		byte[] Teach(TeachSkillReq req, Player player)
		{
			TeachSkillGate gate = req.teachskill ?? new TeachSkillGate();
			ArmRecord target = player.Arms.Find(a => a.qwid == gate.qwStrengID);
			ArmRecord guide = player.Arms.Find(a => a.qwid == gate.qwTeachID);
			ERROR_CODE error = Pair(player, target, guide, TeachNp);
			if (error == ERROR_CODE.ERR_SUCCESS && (!guide.skills.Contains(gate.uTeachSkill) || !SkillTable.ContainsKey((int)gate.uTeachSkill)))
			{
				error = ERROR_CODE.ERR_NOT_SELECT_TEACH_SKILL;
			}
			else if (error == ERROR_CODE.ERR_SUCCESS && target.skills.Contains(gate.uTeachSkill))
			{
				error = ERROR_CODE.ERR_THE_SAME_SKILL;
			}
			else if (error == ERROR_CODE.ERR_SUCCESS && target.skills.Count >= 3 && !target.skills.Contains(gate.ucoverskill))
			{
				error = ERROR_CODE.ERR_THE_SKILL_IS_FULL;
			}
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Refused(ProtocType.TeachSkillAck, error);
			}
			float rate = Rate(SkillTable[(int)gate.uTeachSkill].pinzhi);
			if (req.select != 2)
			{
				return Wire.Frame(ProtocType.TeachSkillAck, new StrengResult { usuccessrate = rate });
			}
			bool success = Attempt(player, guide, TeachNp, rate);
			if (success)
			{
				target.skills.Remove(gate.ucoverskill);
				target.skills.Add(gate.uTeachSkill);
			}
			return Outcome(ProtocType.TeachSkillAck, player, target, guide, success, ERROR_CODE.ERR_TEACH_SKILL_FAIL, rate);
		}

		/// <summary>The guide's skill raises the target's skill of the same class one level ("…Lv2" to "…Lv3").</summary>
		byte[] Upgrade(UpgradeSkillReq req, Player player)
		{
			UpgradeSkillGate gate = req.upgradeskill ?? new UpgradeSkillGate();
			ArmRecord target = player.Arms.Find(a => a.qwid == gate.qwStrengID);
			ArmRecord guide = player.Arms.Find(a => a.qwid == gate.qwTeachID);
			ERROR_CODE error = Pair(player, target, guide, TeachNp);
			skillItem taught;
			skillItem own = null;
			skillItem next = null;
			if (error == ERROR_CODE.ERR_SUCCESS && (!guide.skills.Contains(gate.uTeachSkill) || !SkillTable.TryGetValue((int)gate.uTeachSkill, out taught)
				|| (own = Owned(target).Find(s => s.skill_class == taught.skill_class)) == null))
			{
				error = ERROR_CODE.ERR_NOT_EXIST_THE_UPGRADE_SKILL;
			}
			else if (error == ERROR_CODE.ERR_SUCCESS && (next = NextLevel(own)) == null)
			{
				error = ERROR_CODE.ERR_THE_SKILL_LEVEL_IS_TOP;
			}
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Refused(ProtocType.UpgradeSkillAck, error);
			}
			float rate = Rate(next.pinzhi);
			if (req.select != 2)
			{
				return Wire.Frame(ProtocType.UpgradeSkillAck, new StrengResult { usuccessrate = rate });
			}
			bool success = Attempt(player, guide, TeachNp, rate);
			if (success)
			{
				target.skills[target.skills.IndexOf((uint)own.id)] = (uint)next.id;
			}
			return Outcome(ProtocType.UpgradeSkillAck, player, target, guide, success, ERROR_CODE.ERR_UPGRADE_SKILL_FAIL, rate);
		}

		/// <summary>The guide's soul raises the target's training total (修炼总和) by its card's grade: 普 1 … 无双 5.</summary>
		byte[] LianHun(LianHuanReq req, Player player)
		{
			LianHunGate gate = req.lianhun ?? new LianHunGate();
			ArmRecord target = player.Arms.Find(a => a.qwid == gate.qwStrengID);
			ArmRecord guide = player.Arms.Find(a => a.qwid == gate.qwTeachID);
			ERROR_CODE error = Pair(player, target, guide, LianHunNp);
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Refused(ProtocType.LianHuanAck, error);
			}
			float rate = Rate(1);
			if (req.select != 2)
			{
				return Wire.Frame(ProtocType.LianHuanAck, new StrengResult { usuccessrate = rate });
			}
			int quality = Cards.Find(c => c.id == guide.card_id).pin_zhi;
			bool success = Attempt(player, guide, LianHunNp, rate);
			if (success)
			{
				target.xiu_lian_dian += (uint)new[] { 0, 4, 3, 2, 1, 5 }[quality];
			}
			return Outcome(ProtocType.LianHuanAck, player, target, guide, success, ERROR_CODE.ERR_LIAN_HUN_FAIL, rate);
		}

		/// <summary>Both generals are the player's and not the same; the guide leads no formation; the jiang-hun is there.</summary>
		static ERROR_CODE Pair(Player player, ArmRecord target, ArmRecord guide, uint np)
		{
			if (target == null)
			{
				return ERROR_CODE.ERR_NOT_SELECT_STRENG_ARM;
			}
			if (guide == null || guide == target)
			{
				return ERROR_CODE.ERR_NOT_SELECT_TEACH_ARM;
			}
			if (player.Formations.Exists(f => f.arm.Exists(a => a.arm_id == guide.qwid)))
			{
				return ERROR_CODE.ERR_THE_STATE_ARM_CAN_NOT_TEACH;
			}
			return player.Base.np < np ? ERROR_CODE.ERR_NP_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
		}

		/// <summary>The rate of a skill's quality: 1 (white) 100% … 5 (orange) 20%.</summary>
		static float Rate(int pinzhi)
		{
			return 20 * (6 - pinzhi);
		}

		/// <summary>Pays the jiang-hun and the guide card. No dice: an attempt succeeds when its rate is at least 50%;
		/// a failure adds one to the 魂力 gauge, a success empties it.</summary>
		static bool Attempt(Player player, ArmRecord guide, uint np, float rate)
		{
			player.Base.np -= np;
			player.Arms.Remove(guide);
			bool success = rate >= 50;
			player.StrengFails = success ? 0 : System.Math.Min(player.StrengFails + 1, StrengFailLimit);
			return success;
		}

		static byte[] Outcome(ProtocType ack, Player player, ArmRecord target, ArmRecord guide, bool success, ERROR_CODE failure, float rate)
		{
			return Join(Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = player.Base.np }), Wire.Frame(ProtocType.DelArm, new DelArm { id = guide.qwid }),
				Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = target }),
				Wire.Frame(ack, new StrengResult { rate_rusult = true, usuccessrate = rate, uStrengResult = success ? 0 : (int)failure, fail_times = player.StrengFails }));
		}

		static byte[] Refused(ProtocType ack, ERROR_CODE error)
		{
			return Wire.Frame(ack, new StrengResult { uStrengResult = (int)error, error_no = (int)error });
		}

		/// <summary>Learns a pending skill (forgetting one of three), or turns a pending skill down.</summary>
		byte[] LearnNewSkill(LearnNewSkillReq req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			uint pending = req.learn_skill_id != 0 ? req.learn_skill_id : req.forget_skill_id;
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			if (arm == null)
			{
				error = ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST;
			}
			else if (!Pending(player).Exists(n => n.arm_id == arm.qwid && n.skill_id == pending))
			{
				error = ERROR_CODE.ERR_NO_HAS_SKILL_IN_NEW_SKILL_LIST;
			}
			else if (req.learn_skill_id != 0 && req.forget_skill_id == 0 && arm.skills.Count >= 3)
			{
				error = ERROR_CODE.ERR_SKILL_NUMBER_IS_UPPER;
			}
			else if (req.learn_skill_id != 0 && req.forget_skill_id != 0 && !arm.skills.Contains(req.forget_skill_id))
			{
				error = ERROR_CODE.ERR_FORGET_SKILL_ID_ERROR;
			}
			byte[] ack = Wire.Frame(ProtocType.LearnNewSkillAck, new LearnNewSkillAck { arm_id = req.arm_id, learn_skill_id = req.learn_skill_id,
				forget_skill_id = req.forget_skill_id, error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			if (req.forget_skill_id != 0)
			{
				arm.skills.Remove(req.forget_skill_id);
				player.Declined.Add(new CurNewSkillNtf { arm_id = arm.qwid, skill_id = req.forget_skill_id });
			}
			if (req.learn_skill_id != 0)
			{
				arm.skills.Add(req.learn_skill_id);
			}
			UpdateArmSkill skills = new UpdateArmSkill { arm_id = arm.qwid };
			skills.skills.AddRange(arm.skills);
			return Join(Wire.Frame(ProtocType.UpdateArmSkill, skills), ack);
		}

		/// <summary>The card skills whose training level a general has reached, neither had nor turned down.</summary>
		static List<CurNewSkillNtf> Pending(Player player)
		{
			List<CurNewSkillNtf> pending = new List<CurNewSkillNtf>();
			foreach (ArmRecord arm in player.Arms)
			{
				protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == arm.card_id);
				foreach (protoc.tableconfig.WillLearnSkill skill in card == null ? new List<protoc.tableconfig.WillLearnSkill>() : card.skills)
				{
					if (skill.level > 0 && Level(arm, (LEARN_KIND)(int)skill.prt_id) >= skill.level && !arm.skills.Contains(skill.skill_id)
						&& !player.Declined.Exists(d => d.arm_id == arm.qwid && d.skill_id == skill.skill_id))
					{
						pending.Add(new CurNewSkillNtf { arm_id = arm.qwid, skill_id = skill.skill_id });
					}
				}
			}
			return pending;
		}

		/// <summary>The pending skills, pushed after the generals at login.</summary>
		static IEnumerable<byte[]> NewSkills(Player player)
		{
			return Pending(player).ConvertAll(n => Wire.Frame(ProtocType.CurNewSkillNtf, n));
		}

		static List<skillItem> Owned(ArmRecord arm)
		{
			return arm.skills.FindAll(id => SkillTable.ContainsKey((int)id)).ConvertAll(id => SkillTable[(int)id]);
		}

		/// <summary>The skill of the same class one level up, for skills named by level ("…Lv1").</summary>
		static skillItem NextLevel(skillItem skill)
		{
			if (!skill.name.Contains("Lv"))
			{
				return null;
			}
			foreach (skillItem s in SkillTable.Values)
			{
				if (s.skill_class == skill.skill_class && s.level == skill.level + 1)
				{
					return s;
				}
			}
			return null;
		}

		static Dictionary<int, skillItem> LoadSkills()
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_skill.xml"));
			SkillConfig skills = new SkillConfig();
			skills.Loadskill(xml);
			return skills.skillDict;
		}
	}
}
