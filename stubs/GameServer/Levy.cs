// Stands in for the game server's handlers of the levy (征收) and the CD list's clears.
using System;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		public const int LevyMaxTimes = 10;
		public const int LevyCdSeconds = 600;
		/// <summary>Yuan-bao a forced levy (强征) costs; it brings five levies' gold and starts no CD.</summary>
		public const int ForcedLevyYuanBao = 20;
		/// <summary>The trial CD's clear costs what CdUINew shows (calShiLianCD2).</summary>
		public const int ExerciseClearYuanBao = 5;

		public int LevyTimes;
		public int ForcedLevyTimes;
		public DateTime LevyCdEnd;
		public DateTime ExerciseCdEnd;

		/// <summary>Gold a levy brings: 200 a level of the main hall (plot 1).</summary>
		public int LevyGold
		{
			get { return 200 * Buildings.Find(b => b.bd_pos == 1).bd_level; }
		}

		/// <summary>Forced levies a day: gs_vip_config.xml's zheng_shou, VIP level + 2 from VIP 1 on.</summary>
		public int ForcedLevyLeft
		{
			get { return Base.vip_level == 0 ? 0 : (int)Base.vip_level + 2 - ForcedLevyTimes; }
		}

		public static long SecondsLeft(DateTime end)
		{
			return Math.Max(0, (long)Math.Ceiling((end - DateTime.Now).TotalSeconds));
		}

		/// <summary>qiangzhen_yuanbao is the forced levy's price, 0 when none is left today (the client then dims its button).</summary>
		public UpdateZhenShouInfo LevyInfo()
		{
			return new UpdateZhenShouInfo
			{
				zhenshou_times = LevyTimes,
				zhenshou_max_times = LevyMaxTimes,
				zhenshou_gold = LevyGold,
				remaining_time = SecondsLeft(LevyCdEnd),
				qiangzhen_yuanbao = ForcedLevyLeft > 0 ? ForcedLevyYuanBao : 0
			};
		}
	}

	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Levy(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.ZhenShouReq:
					return ZhenShou(player);
				case ProtocType.QiangZhenReq:
					return QiangZhen(player);
				case ProtocType.UseYuanBaoClearZhenShouCD:
					return ClearLevyCd(player);
				case ProtocType.UseYuanBaoClearExerciseCDReq:
					return ClearExerciseCd(player);
			}
			return null;
		}

		/// <summary>The levy and trial CDs, pushed after the gate login.</summary>
		static byte[] CdPushes(Player p)
		{
			return Join(Wire.Frame(ProtocType.UpdateZhenShouInfo, p.LevyInfo()),
				Wire.Frame(ProtocType.UpdateExerciseCD, new UpdateExerciseCD { stop_cd_time = Player.SecondsLeft(p.ExerciseCdEnd) }));
		}

		byte[] ZhenShou(Player p)
		{
			ERROR_CODE error = Player.SecondsLeft(p.LevyCdEnd) > 0 ? ERROR_CODE.ERR_STILL_CD
				: p.LevyTimes >= Player.LevyMaxTimes ? ERROR_CODE.ERR_ZHENSHOU_TIMES_IS_FULL : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.ZhenShouAck, new ZhenShouAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.gold += (uint)p.LevyGold;
			p.LevyTimes++;
			p.LevyCdEnd = DateTime.Now.AddSeconds(Player.LevyCdSeconds);
			return Join(ack, Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.Frame(ProtocType.UpdateZhenShouInfo, p.LevyInfo()));
		}

		byte[] QiangZhen(Player p)
		{
			ERROR_CODE error = p.ForcedLevyLeft <= 0 ? ERROR_CODE.ERR_QIANGZHEN_TIMES_IS_FULL
				: p.Base.yuan_bao < Player.ForcedLevyYuanBao ? ERROR_CODE.ERR_QIANGZHEN_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.QiangZhenAck, new QiangZhenAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.yuan_bao -= Player.ForcedLevyYuanBao;
			p.Base.gold += (uint)p.LevyGold * 5;
			p.ForcedLevyTimes++;
			return Join(ack, Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }),
				Wire.Frame(ProtocType.UpdateZhenShouInfo, p.LevyInfo()));
		}

		/// <summary>Costs 3 yuan-bao a whole minute left, as the client's dialog shows; the player has no 礼券, so yuan-bao pays.</summary>
		byte[] ClearLevyCd(Player p)
		{
			int cost = (int)(Player.SecondsLeft(p.LevyCdEnd) / 60 * 3);
			ERROR_CODE error = p.Base.yuan_bao < cost ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.UseYuanBaoClearZhenShouCD, new UseYuanBaoClearZhenShouCD { cost = cost, error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.yuan_bao -= (uint)cost;
			p.LevyCdEnd = DateTime.Now;
			return Join(ack, Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }),
				Wire.Frame(ProtocType.UpdateZhenShouInfo, p.LevyInfo()));
		}

		byte[] ClearExerciseCd(Player p)
		{
			ERROR_CODE error = p.Base.yuan_bao < Player.ExerciseClearYuanBao ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.UseYuanBaoClearExerciseCDAck, new UseYuanBaoClearExerciseCDAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.yuan_bao -= Player.ExerciseClearYuanBao;
			p.ExerciseCdEnd = DateTime.Now;
			return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }),
				Wire.Frame(ProtocType.UpdateExerciseCD, new UpdateExerciseCD()), ack);
		}
	}
}
