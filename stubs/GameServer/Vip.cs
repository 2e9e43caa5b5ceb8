// Stands in for the game server's handlers of the VIP levels' daily gift.
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Vip(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
			}
			return null;
		}
	}
}
