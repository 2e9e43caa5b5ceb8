// Stands in for the game server's answer to the client's heartbeat: the ping (py:PyGuideStepAck),
// on which the client's SpeedController writes its speed line (sent, received, ping, fps).
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The ping for the heartbeat the client sends every 10 seconds (KeepClientAliveAck), or null when it is not one.</summary>
		byte[] Speed(ProtocType pid, byte[] body, Player player)
		{
			return pid == ProtocType.KeepClientAliveAck ? Wire.Frame(ProtocType.PythonMessage, new PythonMessage { id = (int)PythonMsgType.PyGuideStepAck }) : null;
		}
	}
}
