/// <summary>
/// Which server a SocketView talks to.
/// </summary>
public enum ConnectType
{
	ws网世界服务器,
	wg网关服务器
}
