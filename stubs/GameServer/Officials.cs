// Stands in for the game server's handlers of the main hall's officials.
using System.Collections.Generic;
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Officials(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.AllotOfficialReq:
					return AllotOfficial(Wire.Read<AllotOfficialReq>(body), player);
			}
			return null;
		}

		/// <summary>Each entry puts a general in an office (arm_id 0 empties it); whoever held that
		/// office before loses it. Every general whose office changed is sent as UpdateArm.</summary>
		static byte[] AllotOfficial(AllotOfficialReq req, Player player)
		{
			List<ArmRecord> changed = new List<ArmRecord>();
			foreach (AllotOfficial entry in req.official)
			{
				foreach (ArmRecord arm in player.Arms)
				{
					uint office = arm.qwid == entry.arm_id ? entry.official_id : arm.official_id == entry.official_id ? 0 : arm.official_id;
					if (office != arm.official_id)
					{
						arm.official_id = office;
						changed.Remove(arm);
						changed.Add(arm);
					}
				}
			}
			List<byte[]> frames = changed.ConvertAll(arm => Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }));
			frames.Add(Wire.Frame(ProtocType.AllotOfficialAck, new AllotOfficialAck()));
			return Join(frames.ToArray());
		}
	}
}
