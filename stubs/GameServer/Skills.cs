// Stands in for the game server's handlers of strengthening, learning and forgetting skills.
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Skills(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
			}
			return null;
		}
	}
}
