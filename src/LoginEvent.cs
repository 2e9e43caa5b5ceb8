/*
 * Login event carrying credentials; ToString prints the type and username but shows a fixed mask
 * in place of the password, which still sits in a public field.
 */
using NbLab.U3D.Event;

public class LoginEvent : CEvent
{
	public static readonly string Login ="LoginEvent.Login";
	public string username;
	public string password;
	public LoginEvent (string type,string username,string password) : base(type)
	{
		this.username = username;
	    this.password = password;
	}

	public override string ToString()
	{
		return type + " : un=" + username + " pwd=******";
	}
}
