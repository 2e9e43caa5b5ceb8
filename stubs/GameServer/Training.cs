// Stands in for the game server's handlers of the training ground (修炼所): training and healing generals.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ProtoBuf;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;
using LEARN_KIND = protoc.gameproto.LEARN_KIND;

namespace GameServerStandIn
{
	/// <summary>A general training or healing in a building until End; its buffer (id: the LEARN_KIND
	/// trained, or 6 for healing; res2: the building's plot) is what the client counts down.</summary>
	public sealed class Course
	{
		public const uint Healing = 6;
		public ArmRecord Arm;
		public BufferData Buffer;
		public DateTime End;
		public uint Gold;
		public int JingPo;
	}

	sealed partial class Player
	{
		public readonly List<Course> Courses = new List<Course>();
	}

	sealed partial class GatePort
	{
		/// <summary>The costs of training and healing (gs_build_config.xml), the cards' growth kinds
		/// and the points each kind gains a level (tableconfig.CardList, tableconfig.BaseLearnList).</summary>
		static readonly BuildConfig Costs = LoadCosts();
		static readonly List<protoc.tableconfig.CardRecord> Cards = Table<protoc.tableconfig.CardList>("CardList").record;
		static readonly List<protoc.tableconfig.BaseLearn> Growth = Table<protoc.tableconfig.BaseLearnList>("BaseLearnList").record;

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Training(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.LearnReq:
					return Learn(Wire.Read<LearnReq>(body), player);
				case ProtocType.StopLearnReq:
					return StopCourse(player, Wire.Read<StopLearnReq>(body).arm_id, false);
				case ProtocType.UseYuanBaoClearLearngCD:
					UseYuanBaoClearLearngCD learn = Wire.Read<UseYuanBaoClearLearngCD>(body);
					learn.error_no = (int)Clear(player, learn.arm_id, false, (uint)learn.cost);
					return Join(Ended(player), YuanBao(player), Wire.Frame(ProtocType.UseYuanBaoClearLearngCD, learn));
				case ProtocType.TreatArmReq:
					return Treat(Wire.Read<TreatArmReq>(body), player);
				case ProtocType.StopTreatArmReq:
					return StopCourse(player, Wire.Read<StopTreatArmReq>(body).arm_id, true);
				case ProtocType.UseYuanBaoClearTreatCD:
					UseYuanBaoClearTreatCD treat = Wire.Read<UseYuanBaoClearTreatCD>(body);
					treat.error_no = (int)Clear(player, treat.arm_id, true, (uint)treat.cost);
					return Join(Ended(player), YuanBao(player), Wire.Frame(ProtocType.UseYuanBaoClearTreatCD, treat));
			}
			return null;
		}

		/// <summary>Trains the attribute of the training hall on that plot one level: below level 10 for
		/// gold, from 10 on for jing-po; the level rises when the time is over.</summary>
		byte[] Learn(LearnReq req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			CBuildingPro hall = player.Buildings.Find(b => b.bd_pos == req.position);
			LEARN_KIND kind = hall == null ? LEARN_KIND.e_no_pro : (LEARN_KIND)(hall.bd_kind - BUILDING_KIND.e_building_xiuliansuo_wu + 1);
			uint level = arm == null ? 0 : Level(arm, kind);
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			BuildConfig.learnCost cost = null;
			if (arm == null)
			{
				error = ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST;
			}
			else if (kind < LEARN_KIND.e_wu || kind > LEARN_KIND.e_ren)
			{
				error = ERROR_CODE.ERR_UNKNOW_LEARN_KIND;
			}
			else if (player.Courses.Exists(c => c.Arm == arm || c.Buffer.res2 == req.position))
			{
				error = ERROR_CODE.ERR_ARM_IN_QUEUE;
			}
			else if (!Costs.learnDict.TryGetValue((int)level + 1, out cost))
			{
				error = ERROR_CODE.ERR_LEARN_LEVEL_IS_UPPER;
			}
			else if (level >= 10 ? player.Base.jingPo < cost.jingpo : player.Base.gold < cost.gold)
			{
				error = level >= 10 ? ERROR_CODE.ERR_NOT_ENOUGH_JINGPO : ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			byte[] ack = Wire.Frame(ProtocType.LearnAck, new LearnAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			Course course = level >= 10 ? new Course { JingPo = cost.jingpo } : new Course { Gold = (uint)cost.gold };
			return Join(Begin(player, course, arm, (uint)kind, req.position, cost.costtime), ack);
		}

		/// <summary>Heals a hurt general in the hospital on that plot, for the gold of its level.</summary>
		byte[] Treat(TreatArmReq req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			CBuildingPro hospital = player.Buildings.Find(b => b.bd_pos == req.position && b.bd_kind == BUILDING_KIND.e_building_yi_guan);
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			BuildConfig.treatCost cost = null;
			if (arm == null || hospital == null || !Costs.treatDict.TryGetValue(hospital.bd_level, out cost))
			{
				error = ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST;
			}
			else if (arm.is_in_hurt == 0)
			{
				error = ERROR_CODE.ERR_ARM_NOT_IN_HUR;
			}
			else if (player.Courses.Exists(c => c.Arm == arm || c.Buffer.res2 == req.position))
			{
				error = ERROR_CODE.ERR_ARM_IN_QUEUE;
			}
			else if (player.Base.gold < cost.gold)
			{
				error = ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			byte[] ack = Wire.Frame(ProtocType.TreatArmAck, new TreatArmAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			return Join(Begin(player, new Course { Gold = (uint)cost.gold }, arm, Course.Healing, req.position, cost.costtime), ack);
		}

		/// <summary>Pays for the course and starts its buffer.</summary>
		static byte[] Begin(Player player, Course course, ArmRecord arm, uint buffer, int position, string costtime)
		{
			int seconds = (int)TimeSpan.Parse(costtime).TotalSeconds;
			course.Arm = arm;
			course.Buffer = new BufferData { id = buffer, remaining_time = (ulong)seconds, res2 = (uint)position };
			course.End = DateTime.Now.AddSeconds(seconds);
			player.Courses.Add(course);
			player.Base.gold -= course.Gold;
			player.Base.jingPo -= course.JingPo;
			return Join(Resources(player, course), Wire.Frame(ProtocType.UpdateArmBuffer, new UpdateArmBuffer { armid = arm.qwid, buffer = course.Buffer }));
		}

		/// <summary>Stops a general's training or healing and gives back what it cost.</summary>
		byte[] StopCourse(Player player, ulong armId, bool healing)
		{
			Course course = player.Courses.Find(c => c.Arm.qwid == armId && (c.Buffer.id == Course.Healing) == healing);
			ProtocType ackType = healing ? ProtocType.StopTreatArmAck : ProtocType.StopLearnAck;
			if (course == null)
			{
				ERROR_CODE refused = healing ? ERROR_CODE.ERR_NOT_IN_TREAT_STATE : ERROR_CODE.ERR_NOT_IN_LEARN_STATE;
				return Wire.Frame(ackType, healing ? (object)new StopTreatArmAck { error_no = (int)refused } : new StopLearnAck { error_no = (int)refused });
			}
			player.Courses.Remove(course);
			player.Base.gold += course.Gold;
			player.Base.jingPo += course.JingPo;
			return Join(Resources(player, course), Left(course, 0), Wire.Frame(ackType, healing ? (object)new StopTreatArmAck() : new StopLearnAck()));
		}

		/// <summary>Ends a general's training or healing now for yuan-bao.</summary>
		ERROR_CODE Clear(Player player, ulong armId, bool healing, uint cost)
		{
			Course course = player.Courses.Find(c => c.Arm.qwid == armId && (c.Buffer.id == Course.Healing) == healing);
			if (course == null)
			{
				return healing ? ERROR_CODE.ERR_NOT_IN_TREAT_STATE : ERROR_CODE.ERR_NOT_IN_LEARN_STATE;
			}
			if (player.Base.yuan_bao < cost)
			{
				return ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH;
			}
			player.Base.yuan_bao -= cost;
			course.End = DateTime.Now;
			return ERROR_CODE.ERR_SUCCESS;
		}

		/// <summary>The courses whose time is over: a trained attribute gains its level and the card's
		/// points for it, a healed general is whole again.</summary>
		static byte[] Ended(Player player)
		{
			List<byte[]> frames = new List<byte[]>();
			foreach (Course course in player.Courses.FindAll(c => c.End <= DateTime.Now))
			{
				player.Courses.Remove(course);
				ArmRecord arm = course.Arm;
				if (course.Buffer.id == Course.Healing)
				{
					arm.is_in_hurt = 0;
					arm.binglizhi = arm.max_binglizhi;
				}
				else
				{
					Raise(arm, (LEARN_KIND)course.Buffer.id);
				}
				frames.Add(Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }));
				frames.Add(Left(course, 0));
			}
			return Join(frames.ToArray());
		}

		/// <summary>The courses still running, each with the time it has left (sent at login, where the client learns of them).</summary>
		static byte[] Running(Player player)
		{
			List<byte[]> frames = new List<byte[]>();
			foreach (Course course in player.Courses)
			{
				frames.Add(Left(course, (ulong)Math.Ceiling((course.End - DateTime.Now).TotalSeconds)));
			}
			return Join(frames.ToArray());
		}

		static byte[] YuanBao(Player player)
		{
			return Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao });
		}

		/// <summary>The course's buffer with that many seconds left; 0 ends it on the client.</summary>
		static byte[] Left(Course course, ulong seconds)
		{
			BufferData left = new BufferData { id = course.Buffer.id, remaining_time = seconds, res2 = course.Buffer.res2 };
			return Wire.Frame(ProtocType.UpdateArmBuffer, new UpdateArmBuffer { armid = course.Arm.qwid, buffer = left });
		}

		static byte[] Resources(Player player, Course course)
		{
			return course.JingPo > 0 ? Wire.Frame(ProtocType.UpdateJingPo, new UpdateJingPo { cur_jingpo = player.Base.jingPo })
				: Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold });
		}

		static uint Level(ArmRecord arm, LEARN_KIND kind)
		{
			switch (kind)
			{
				case LEARN_KIND.e_wu: return arm.wu_level;
				case LEARN_KIND.e_fang: return arm.fang_level;
				case LEARN_KIND.e_min: return arm.minjie_level;
				case LEARN_KIND.e_zhi: return arm.zhi_level;
				default: return arm.ren_level;
			}
		}

		/// <summary>One level more of that attribute, with the points the card's growth kind gives at
		/// the level it had (BaseLearn.level_val, as the client shows them).</summary>
		static void Raise(ArmRecord arm, LEARN_KIND kind)
		{
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == arm.card_id);
			uint[] growth = { card.wu_lvlup_kind, card.fang_lvlup_kind, card.min_lvlup_kind, card.zhi_lvlup_kind, card.ren_lvlup_kind };
			List<int> points = Growth.Find(g => g.quality == growth[(int)kind - 1]).level_val;
			uint level = Level(arm, kind);
			uint add = level < points.Count ? (uint)points[(int)level] : 0;
			switch (kind)
			{
				case LEARN_KIND.e_wu: arm.wu_level++; arm.wu += add; break;
				case LEARN_KIND.e_fang: arm.fang_level++; arm.fang += add; break;
				case LEARN_KIND.e_min: arm.minjie_level++; arm.minjie += add; break;
				case LEARN_KIND.e_zhi: arm.zhi_level++; arm.zhi += add; break;
				default: arm.ren_level++; arm.ren += add; break;
			}
		}

		static BuildConfig LoadCosts()
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_build_config.xml"));
			BuildConfig costs = new BuildConfig();
			costs.Loadlearn(xml);
			costs.Loadtreat(xml);
			return costs;
		}

		/// <summary>The game's own XML table NAME read by its config class.</summary>
		static T Xml<T>(string name) where T : pEntitys.Base.BaseXmlConfig, new()
		{
			T config = new T();
			config.LoadXml(new List<string> { File.ReadAllText(Path.Combine(UnityEngine.Application.streamingAssetsPath, name)) });
			return config;
		}

		static T Table<T>(string name)
		{
			using (FileStream s = File.OpenRead(Path.Combine(UnityEngine.Application.streamingAssetsPath, "tableconfig." + name)))
			{
				return Serializer.Deserialize<T>(s);
			}
		}
	}
}
