/*
 * Wraps one achievement item from ChenjiuConfig and exposes its text fields. The flags and the
 * progress value sit in public fields that this class never sets.
 */
using protoc.gameproto;
using System;
using pEntitys.xml;

public class ChengJiuDataObj
{
    public bool sf是否可领;
    public bool sf是否达成;
    ChenjiuConfig.chenjiuItem item;
    public int value;

    public ChengJiuDataObj(ChenjiuConfig.chenjiuItem _item)
    {
        item = _item;
        
    }

    /// <summary>
    /// Returns the part of endcondition between its first and second colon, e.g. "a:10" gives "10".
    /// It throws when the text has no colon.
    /// </summary>
    public string fenmu
    {
        get
        {
            string[] endstr = item.endcondition.Split(':');
            return endstr[1];
        }
    }

    public string awardstr
    {
        get
        {
            return item.award;
        }
    }
    public string name
    {
        get
        {
            return item.name;
        }
    }
    
    public string desc
    {
        get
        {
            return item.descend;
        }
    }

    public int chengjiucount
    {
        get
        {
            return item.chenjiu;
        }
    }

    public int id
    {
        get
        {
            return item.id;
        }
    }
}
