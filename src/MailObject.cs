/*
 * Wraps a system message record for the mail views, deriving title, sender, body and a display
 * date range from its type code. Code 0 uses the war content and 1 the e-mail fields. Codes 2 to 4
 * use the system content, with 3 and 4 given a fixed title label.
 */
using pEntitys.Config;
using System;

public class MailObject
{
    private protoc.gameproto.MsgSysData _data;
    public MailObject(protoc.gameproto.MsgSysData data)
    {
        _data = data;
    }
    public int SysMsgType
    {
        get { return (int)_data.sysmsgtype; }
        set { _data.sysmsgtype = (uint)value; }
    }
    public string Msgtheme
    {
        get
        {
            if (_data.sysmsgtype==0)
            {
                return _data.warcontent;
            }
            else if (_data.sysmsgtype == 3||_data.sysmsgtype==4)
            {
                return "活动奖励";
            }
            else
            {
                return _data.emailtheme;
            }
        }
    }
    public ulong MsgId
    {
        get { return _data.msgid; }
    }
    //时间格式
    public string TimeStr
    {
        get
        {
            var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            // Appending seven zeros multiplies the seconds by ten million, which gives TimeSpan
            // ticks of 100 ns. For example, msgtime 86400 becomes one day after the epoch in local
            // time, and the range ends 15 days after that.
            var lftxZero = long.Parse(_data.msgtime.ToString() + "0000000");
            var toNow = new TimeSpan(lftxZero);
            var t = startTime.Add(toNow);
            var t2 = t.AddDays(15);
            return  t.ToString("yyyy-MM-dd")+"-"+t2.ToString("yyyy-MM-dd");
        }
    }
    public string Sender
    {
        get
        {
            if (_data.sysmsgtype == 1)
            {
                return _data.emailsender;
            }
            else
            {
                return "系统消息";
            }
        }
    }
    /// <summary>
    /// Only a read value of exactly 1 counts as read.
    /// </summary>
    public bool ReadState
    {
        get
        {
            return 1 == _data.read;
        }
    }
    public string MailContext
    {
        get
        {
            if (_data.sysmsgtype == 0)//战斗消息
            {
                return _data.warcontent;
            }
            else if(_data.sysmsgtype==1)
            {
                return _data.emailtheme;
            }else if(_data.sysmsgtype==2)
            {
                return _data.systcontent;
            }
            else if (_data.sysmsgtype == 3 || _data.sysmsgtype == 4)
            {
                return _data.systcontent;
            }
            else
            {
                // Type codes above 4 throw here, while the title and sender getters fall back to
                // other fields.
                throw new Exception("异常的邮件类型");
            }
        }
    }
}
