// Stands in for the game server's handlers of the shop (商城): goods, buying, gifts to friends.
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Mall(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
			}
			return null;
		}
	}
}
