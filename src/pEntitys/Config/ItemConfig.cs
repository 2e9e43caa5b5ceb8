/*
 * Indexes NormalItemRecords from source[0] by id cast to uint; a duplicate id makes Add throw.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;
using pEntitys;

namespace pEntitys.Config
{
    public class ItemConfig : BaseProtocConfig
    {
        public static readonly ItemConfig me = new ItemConfig();

        public Dictionary<uint, NormalItemRecord> NormalItemRecords = new Dictionary<uint, NormalItemRecord>();
        public override void LoadData(List<Stream> source)
        {
            NormalItemList itemList = Serializer.Deserialize<NormalItemList>(source[0]);
            for (int i = 0; i < itemList.record.Count; i++)
            {
                NormalItemRecord item = itemList.record[i];
                // A negative id wraps around when cast, so -1 becomes the key 4294967295.
                NormalItemRecords.Add((uint)item.id, item);
            }
        }

    }

}
