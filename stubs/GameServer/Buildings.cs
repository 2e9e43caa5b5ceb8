// Stands in for the game server's handlers of the city's buildings: plots, building, upgrading, demolishing, the building CD.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The kinds AddBuildUI can show on a free plot: the training halls and the 医馆.</summary>
		static readonly BUILDING_KIND[] FreePlotKinds = { BUILDING_KIND.e_building_xiuliansuo_wu, BUILDING_KIND.e_building_xiuliansuo_fang,
			BUILDING_KIND.e_building_xiuliansuo_min, BUILDING_KIND.e_building_xiuliansuo_zhi, BUILDING_KIND.e_building_xiuliansuo_ren, BUILDING_KIND.e_building_yi_guan };

		/// <summary>gs_build_config.xml's section of each kind's levels, by kind - 1.</summary>
		static readonly string[] LevelSections = { "zhu_dian", "shui_tian", "liang_cang", "daoju_dian", "xiuliansuo_wu", "xiuliansuo_fang",
			"xiuliansuo_min", "xiuliansuo_zhi", "xiuliansuo_ren", "yi_guan", "mubing_suo", "bing_ying" };

		static XmlDocument buildConfig;

		/// <summary>A row of gs_build_config.xml (the game's own file), or null.</summary>
		static XmlElement BuildRow(string path)
		{
			if (buildConfig == null)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_build_config.xml"));
				buildConfig = doc;
			}
			return (XmlElement)buildConfig.SelectSingleNode("/root/" + path);
		}

		static XmlElement NewBuildingRow(BUILDING_KIND kind)
		{
			return BuildRow("BuildingConfig/item[@id='" + (int)kind + "']");
		}

		static uint Seconds(XmlElement row)
		{
			return (uint)TimeSpan.Parse(row.GetAttribute("costtime")).TotalSeconds;
		}

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Buildings(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.AvailableBuildingTypeReq:
					return AvailableBuildingTypes(player);
				case ProtocType.BuildingInSpaceReq:
					return BuildInSpace(Wire.Read<BuildingInSpaceReq>(body), player);
				case ProtocType.LvlupBuildingReq:
					return LevelUpBuilding(Wire.Read<LvlupBuildingReq>(body), player);
				case ProtocType.ChaiChuBuildingReq:
					return Demolish(Wire.Read<ChaiChuBuildingReq>(body).position, player);
				case ProtocType.UseYuanBaoClearBuildingCD:
					return ClearBuildingCdWithYuanBao(Wire.Read<UseYuanBaoClearBuildingCD>(body), player);
			}
			return null;
		}

		/// <summary>The free-plot kinds the player has not built yet, at gs_build_config.xml's BuildingConfig price.</summary>
		static byte[] AvailableBuildingTypes(Player player)
		{
			AvailableBuildingTypeAck ack = new AvailableBuildingTypeAck();
			foreach (BUILDING_KIND kind in FreePlotKinds)
			{
				XmlElement row = NewBuildingRow(kind);
				if (!player.Buildings.Exists(b => b.bd_kind == kind) && row != null)
				{
					ack.buildMsg.Add(new BuilingMsg { kind = kind, costGold = uint.Parse(row.GetAttribute("costgold")),
						costTime = Seconds(row), ruinGold = uint.Parse(row.GetAttribute("unbuildcost")) });
				}
			}
			return Wire.Frame(ProtocType.AvailableBuildingTypeAck, ack);
		}

		/// <summary>On a plot the player may use, a kind it has not built, for the gold it costs.</summary>
		static byte[] BuildInSpace(BuildingInSpaceReq req, Player player)
		{
			BUILDING_KIND kind = (BUILDING_KIND)req.type;
			SpaceMsg space = player.Spaces.Find(s => s.pos == req.position);
			XmlElement row = Array.IndexOf(FreePlotKinds, kind) < 0 || player.Buildings.Exists(b => b.bd_kind == kind) ? null : NewBuildingRow(kind);
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			if (space == null || row == null || (space.status == SpaceStatus.CanNotUsed
				&& (space.condition == Cond.Title ? player.Base.exp : player.Base.vip_level) < space.conditionValue))
			{
				error = ERROR_CODE.ERR_MOVE_INTO_BUILDING_FAIL;
			}
			else if (player.Base.gold < uint.Parse(row.GetAttribute("costgold")))
			{
				error = ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			byte[] ack = Wire.Frame(ProtocType.BuildingInSpaceAck, new BuildingInSpaceAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			player.Base.gold -= uint.Parse(row.GetAttribute("costgold"));
			player.Spaces.Remove(space);
			player.UsedSpaces[space.pos] = space;
			CBuildingPro building = new CBuildingPro { bd_kind = kind, bd_level = 1, bd_pos = (int)space.pos };
			player.Buildings.Add(building);
			// The client's ack handler reads the building AddBuilding brings.
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }),
				Wire.Frame(ProtocType.AddBuilding, new AddBuilding { bd = building }), ack);
		}

		/// <summary>Pays the next level's gold, raises the level and puts the building in the CD queue (2 places, 3 from VIP 3, 4 from VIP 5);
		/// the main hall's level sets the levy's gold.</summary>
		static byte[] LevelUpBuilding(LvlupBuildingReq req, Player player)
		{
			CBuildingPro building = player.Buildings.Find(b => b.bd_pos == req.building_pos && b.bd_kind == req.building_kind);
			XmlElement row = building == null ? null : BuildRow(LevelSections[(int)building.bd_kind - 1] + "/item[@level='" + (building.bd_level + 1) + "']");
			LvlupBuildingAck ack = new LvlupBuildingAck { building_kind = req.building_kind, building_pos = req.building_pos };
			List<BuildingCDItem> cds = player.CurrentBuildingCds();
			if (row == null)
			{
				ack.error_no = (int)ERROR_CODE.ERR_HAS_MAX_BUILDING_LEVEL;
			}
			else if (cds.Count >= (player.Base.vip_level < 3 ? 2 : player.Base.vip_level < 5 ? 3 : 4))
			{
				ack.error_no = (int)ERROR_CODE.ERR_NO_BUILDING_CD_QUEUE;
			}
			else if (player.Base.gold < uint.Parse(row.GetAttribute("costgold")))
			{
				ack.error_no = (int)ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			if (ack.error_no != 0)
			{
				ack.building_level = building == null ? 0 : building.bd_level;
				return Wire.Frame(ProtocType.LvlupBuildingAck, ack);
			}
			player.Base.gold -= uint.Parse(row.GetAttribute("costgold"));
			building.bd_level++;
			ack.building_level = building.bd_level;
			int seconds = (int)Seconds(row);
			cds.Add(new BuildingCDItem { building_kind = (uint)building.bd_kind, building_level = building.bd_level, building_pos = building.bd_pos,
				remaining_time = seconds, total_time = seconds });
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), Wire.Frame(ProtocType.LvlupBuildingAck, ack),
				BuildingCdQueue(player), building.bd_pos == 1 ? Wire.Frame(ProtocType.UpdateZhenShouInfo, player.LevyInfo()) : new byte[0]);
		}

		/// <summary>Pays the kind's unbuildcost and gives the plot back as it was before the building.</summary>
		static byte[] Demolish(uint pos, Player player)
		{
			CBuildingPro building = player.Buildings.Find(b => b.bd_pos == pos);
			XmlElement row = building == null ? null : NewBuildingRow(building.bd_kind);
			ChaiChuBuildingAck ack = new ChaiChuBuildingAck { msg = new SpaceMsg { pos = pos } };
			if (row == null)
			{
				ack.error_no = (int)ERROR_CODE.ERR_MOVE_INTO_BUILDING_FAIL;
			}
			else if (player.Base.gold < uint.Parse(row.GetAttribute("unbuildcost")))
			{
				ack.error_no = (int)ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			if (ack.error_no != 0)
			{
				return Wire.Frame(ProtocType.ChaiChuBuildingAck, ack);
			}
			player.Base.gold -= uint.Parse(row.GetAttribute("unbuildcost"));
			player.Buildings.Remove(building);
			SpaceMsg space;
			if (!player.UsedSpaces.TryGetValue(pos, out space))
			{
				space = new SpaceMsg { pos = pos, status = SpaceStatus.NotUsed };
			}
			player.UsedSpaces.Remove(pos);
			player.Spaces.Add(space);
			ack.msg = space;
			bool hadCd = player.CurrentBuildingCds().RemoveAll(cd => cd.building_pos == pos) > 0;
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), Wire.Frame(ProtocType.ChaiChuBuildingAck, ack),
				Wire.Frame(ProtocType.DelBuilding, new DelBuilding { pos = pos }), hadCd ? BuildingCdQueue(player) : new byte[0]);
		}

		/// <summary>The cost the request names, from yuan-bao (nothing else pays: vouchers are never given).</summary>
		static byte[] ClearBuildingCdWithYuanBao(UseYuanBaoClearBuildingCD req, Player player)
		{
			BuildingCDItem cd = player.CurrentBuildingCds().Find(c => c.building_pos == req.pos);
			if (cd == null)
			{
				req.error_no = (int)ERROR_CODE.ERR_NO_BUILDING_CD_QUEUE;
			}
			else if (req.cost <= 0 || player.Base.yuan_bao < req.cost)
			{
				req.error_no = (int)ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH;
			}
			if (req.error_no != 0)
			{
				return Wire.Frame(ProtocType.UseYuanBaoClearBuildingCD, req);
			}
			player.Base.yuan_bao -= (uint)req.cost;
			player.BuildingCds.Remove(cd);
			return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao }),
				Wire.Frame(ProtocType.UseYuanBaoClearBuildingCD, req), BuildingCdQueue(player));
		}

		static byte[] BuildingCdQueue(Player player)
		{
			UpdateBuildingCDQueue queue = new UpdateBuildingCDQueue();
			queue.cd.AddRange(player.CurrentBuildingCds());
			return Wire.Frame(ProtocType.UpdateBuildingCDQueue, queue);
		}
	}

	sealed partial class Player
	{
		/// <summary>The plots built on, as they were, to give back when the building is demolished.</summary>
		public readonly Dictionary<uint, SpaceMsg> UsedSpaces = new Dictionary<uint, SpaceMsg>();
		DateTime buildingCdsAt = DateTime.Now;

		/// <summary>BuildingCds with the time passed since the last look taken off, the finished ones dropped.</summary>
		public List<BuildingCDItem> CurrentBuildingCds()
		{
			DateTime now = DateTime.Now;
			double passed = (now - buildingCdsAt).TotalSeconds;
			buildingCdsAt = now;
			BuildingCds.ForEach(cd => cd.remaining_time -= passed);
			BuildingCds.RemoveAll(cd => cd.remaining_time <= 0);
			return BuildingCds;
		}
	}
}
