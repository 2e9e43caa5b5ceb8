/*
 * Building on the player's map, with kind, level and position. Its timing comes from an attached
 * BufferObject, and its busy state comes from the unit assigned to build it.
 */
using System;
using protoc.gameproto;
using pEntitys.xml;

//建筑物
public class BuildingObj
{
    public BufferObject Buffer;

    public BUILDING_KIND bd_kind;
    public int bd_level;
    public int bd_pos;

    //在建造任务中武将
    public ArmObject InBuildArm;

    public BuildingObj()
    { 

    }

    public BuildingObj(CBuildingPro item)
    {
        this.bd_kind = item.bd_kind;
        this.bd_level = item.bd_level;
        this.bd_pos = item.bd_pos;
    }

    public string BuildName
    {
        get
        {
            // Name and Desc look up the building table by the hash code of bd_kind.
            return ConfigController.me.LoadConfig<BuildConfig>().descDict[this.bd_kind.GetHashCode()].name;
        }
    }

    public string Desc
    {
        get
        {
            return ConfigController.me.LoadConfig<BuildConfig>().descDict[this.bd_kind.GetHashCode()].desc;
        }
    }

    public bool Busying
    {
        get
        {
            return InBuildArm != null;
        }
    }

    /// <summary>
    /// Returns 0 when no Buffer is attached. The setter writes through to Buffer, so a Buffer must
    /// be attached before assigning.
    /// </summary>
    public double remaining_time
    {
        get
        {
            if (Buffer == null)
            {
                return 0;
            }
            return Buffer.remaining_time;
        }
        set
        {
            Buffer.remaining_time = value;
        }
    }

    /// <summary>
    /// p1 is the position and p2 the numeric kind. Parsing p2's digits turns it into a
    /// BUILDING_KIND value, and the new building starts at level 1.
    /// </summary>
    internal static BuildingObj AddBuild(int p1, int p2)
    {
        BuildingObj o = new BuildingObj();
        o.bd_pos = p1;
        o.bd_kind = (BUILDING_KIND)Enum.Parse(typeof(BUILDING_KIND), p2.ToString());
        o.bd_level = 1;
        return o;
    }
}
