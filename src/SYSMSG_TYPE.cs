/// <summary>
/// Kind of a mail (MailObject.SysMsgType): a player's mail, then the system's, of which
/// e_sys_return still holds an attachment to claim and e_sys_recv_ok has had it claimed.
/// </summary>
public enum SYSMSG_TYPE
{
	e_srv_mail = 1,
	e_broadcast = 2,
	e_sys_return = 3,
	e_sys_recv_ok = 4
}
