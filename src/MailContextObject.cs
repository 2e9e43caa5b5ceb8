/*
 * Read-only view of one mail message; the sender is taken from the message's player name.
 */
using protoc.gameproto;

public class MailContextObject
{
    private Emailmsg _data;

    public MailContextObject(Emailmsg data)
    {
        this._data = data;
    }

    public string sender
    {
        get 
        {
            return this._data.playername;
        }
    }

    public string theme
    {
        get
        {
            return this._data.theme;
        }
    }

    public string context
    {
        get
        {
            return this._data.content;
        }
    }
}
