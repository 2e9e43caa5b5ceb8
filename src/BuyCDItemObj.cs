/*
 * Copies one purchase cooldown entry from the server into plain fields.
 */
using protoc.gameproto;

public class BuyCDItemObj
{
    public uint item_id;
    public uint item_kind;
    public double remaining_time;

    public BuyCDItemObj(BuyCDItem buyCDItem)
    {
        this.item_id = buyCDItem.item_id;
        this.item_kind = buyCDItem.item_kind;
        this.remaining_time = buyCDItem.remaining_time;
    }
}
