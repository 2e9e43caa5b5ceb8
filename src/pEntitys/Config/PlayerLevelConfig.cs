/*
 * Indexes PlayerLevelRecords by id from source[0]. HZZhanBaoUI reads these records through
 * ConfigController, using a rival's level as the key.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;
using pEntitys;

namespace pEntitys.Config
{
    public class PlayerLevelConfig : BaseProtocConfig
    {
        public static readonly PlayerLevelConfig me = new PlayerLevelConfig();
        public Dictionary<int, PlayerLevelRecord> PlayerLevelRecords = new Dictionary<int, PlayerLevelRecord>();

        public override void LoadData(List<Stream> source)
        {
            SPlayerLevelList rt = Serializer.Deserialize<SPlayerLevelList>(source[0]);

            for(int i=0;i<rt.record.Count;i++)
            {
                PlayerLevelRecord PlayerLevelRecord = rt.record[i];
                // The id is the key that callers index with, so every level they look up must be
                // present, and ids must be unique.
                PlayerLevelRecords.Add(PlayerLevelRecord.id, PlayerLevelRecord);
            }
        }

    }

}
