/*
 * Read-only wrapper over a system message. It exposes the award, theme and text, plus the extended
 * theme and text from the _1 fields, returned as stored.
 */
using protoc.gameproto;

public class SystemMsgMaiContextObj
{
    private Sysmsg _msg;

    public SystemMsgMaiContextObj(Sysmsg msg)
    {
        _msg = msg;
    }
    public string award
    {
        get
        {
             return _msg.award;
        }
    }
    public string theme
    {
        get
        {
            return _msg.theme;
        }
    }   
    public string context {
        get
        {
            return _msg.sysmsg;
        }
    }
    public string expandtheme 
    {
        get
        {
            return _msg.theme_1;
        }
    }
    public string expandcontext
    {
        get
        {
            return _msg.sysmsg_1;
        }
    }
}
