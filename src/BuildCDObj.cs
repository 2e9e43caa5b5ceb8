/*
 * Copies one building cooldown entry from the server message into plain fields: kind, level,
 * position and timing.
 */
using protoc.gameproto;

public class BuildCDObj
{
    public uint building_kind;
    public int building_level;
    public int building_pos;
    public double remaining_time;
    public int total_time;

    public BuildCDObj(BuildingCDItem item)
    {
        this.building_kind = item.building_kind;
        this.building_level = item.building_level;
        this.building_pos = item.building_pos;
        this.remaining_time = item.remaining_time;
        this.total_time = item.total_time;
    }
}
