/*
 * Snapshot of one server buffer entry, keeping its original duration apart from the remaining
 * time, which can change.
 */
using protoc.gameproto;
using protoc.tableconfig;

public class BufferObject
{
    public BuildingObj Build;
    public uint id;
    public uint res2;
    public uint res3;
    public ulong res1;
    public double remaining_time;

    public int max_remaining_time;

    public BufferObject(BufferData item)
    {
        this.id = item.id;
        this.remaining_time = item.remaining_time;
        // Keeps the starting remaining time, truncated to int, so progress can be measured against
        // it.
        this.max_remaining_time = (int)item.remaining_time;
        this.res1 = item.res1;
        this.res2 = item.res2;
        this.res3 = item.res3;
    }
}
