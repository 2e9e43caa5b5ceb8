/*
 * Client-side view of an inventory goods entry. It copies the message's id, kind, item id, count
 * and bind flag, and looks up the item's config record by item id. index, isNew and tmpArms are
 * left for callers to set.
 */
using System.Collections.Generic;
using UnityEngine;
using pEntitys.Config;
using protoc.gameproto;

public class NormalItemObj
{
    public ulong Id;
    public int Kind;
    public uint itemId;
    public uint number;
    public protoc.tableconfig.NormalItemRecord Record;
    public int bind;
    public int index;
    public List<ArmObject> tmpArms = new List<ArmObject>();
    public bool isNew;

    public NormalItemObj(protoc.gameproto.goods_base goods)
    {
        this.Id = goods.qwID;
        this.Kind = (int)goods.goods_kind;
        this.itemId = goods.goods_id;
        this.number = goods.number;
        this.bind = (int)goods.bind;
        Record = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[this.itemId];
    }
}
