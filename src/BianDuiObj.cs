/*
 * Formation that holds a list of units plus a leader, identified by shuaiID and resolved as units
 * are added. It offers membership checks, total card cost and a shallow copy.
 */
using System.Collections.Generic;
using pEntitys.xml;

public class BianDuiObj
{
    public uint zxID;
    public ulong shuaiID;

    public List<ArmObject> Arms;
    /// <summary>
    /// Map from unit id to a uint value; Clone copies it, and Clear leaves it as it is.
    /// </summary>
    public Dictionary<ulong, uint> ArmsIndex = new Dictionary<ulong, uint>();

    //主帅
    private ArmObject mShuai;

    public BianDuiObj()
    {
        this.Arms = new List<ArmObject>();
    }

    /// <summary>
    /// Linear scan by unit id; returns false for an empty formation.
    /// </summary>
    public bool sf是否包含(ulong armid)
    {
        foreach (ArmObject arm in this.Arms)
        {
            if (arm.id == armid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shallow copy: the new formation refers to the same ArmObject instances and the same leader,
    /// but gets its own list and dictionary.
    /// </summary>
    public BianDuiObj Clone()
    {
        BianDuiObj tmp = new BianDuiObj();

        tmp.zxID = this.zxID;
        tmp.shuaiID = this.shuaiID;
        tmp.mShuai = mShuai;

        foreach (ArmObject arm in this.Arms)
        {
            tmp.Arms.Add(arm);
        }

        foreach (KeyValuePair<ulong, uint> kv in this.ArmsIndex)
        {
            tmp.ArmsIndex.Add(kv.Key, kv.Value);
        }

        return tmp;
    }

    /// <summary>
    /// Sums fcost over every unit's card; an empty formation costs 0.
    /// </summary>
    public float cost
    {
        get 
        {
            float tmp = 0;
            foreach (ArmObject arm in Arms)
            {
                tmp += arm.Card.fcost;
            }

            return tmp;
        }
    }

    public ArmObject Shuai
    {
        get 
        {
            return this.mShuai;
        }
    }

    public void Clear()
    {
        this.Arms.Clear();
        this.zxID = 0;
        this.shuaiID = 0;
        this.mShuai = null;
    }

    /// <summary>
    /// The leader is only recognized when shuaiID is set before the matching unit is added.
    /// </summary>
    public void Add(ArmObject obj)
    {
        this.Arms.Add(obj);
        if (this.shuaiID == obj.Record.qwid)
        {
            this.mShuai = obj;
        }
    }
}
