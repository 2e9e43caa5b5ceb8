// Stands in for the game server's handlers of the card draw (融魂), the 48-hour gift and the yao-hun exchange.
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Draws(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
			}
			return null;
		}
	}
}
