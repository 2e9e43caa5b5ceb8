// Stands in for the game server's handlers of formations and equipment.
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Formations(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.SubBianDuiReq:
					return SubBianDui(Wire.Read<SubBianDuiReq>(body), player);
			}
			return null;
		}

		/// <summary>Saves the formation of the kind sent (0 征讨, 1 竞技) as the next login's GetCurBianDuiAck;
		/// a general the player lacks, or an item not in the bag, is refused with that general's id.</summary>
		byte[] SubBianDui(SubBianDuiReq req, Player player)
		{
			GetCurBianDuiAck formation = player.Formations.Find(f => f.index == req.index);
			if (formation == null)
			{
				return null;
			}
			foreach (ArmInBianDui arm in req.arm)
			{
				if (player.Arms.Find(a => a.qwid == arm.arm_id) == null
					|| arm.item_id != 0 && player.Items.Find(i => i.@base.goods_id == arm.item_id) == null)
				{
					return Wire.Frame(ProtocType.SubBianDuiAck, new SubBianDuiAck { error_no = (int)ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST, res = arm.arm_id, index = req.index });
				}
			}
			formation.zhenxing_id = req.zhenxing_id;
			formation.admin_arm_id = req.admin_arm_id;
			formation.arm.Clear();
			formation.arm.AddRange(req.arm);
			return Wire.Frame(ProtocType.SubBianDuiAck, new SubBianDuiAck { index = req.index });
		}
	}
}
