/// <summary>
/// A SocketView's connection state. The first member is the idle state a socket starts in: only
/// lj连接中 makes SocketView.Update connect.
/// </summary>
public enum SocketStatus
{
	kx空闲,
	dns解析,
	dns错误,
	lj连接中,
	yz验证中,
	tg通过验证,
	dk链接断开
}
