/*
 * Indexes SOfficialRecords by offical_id. Unlike its sibling configs, this class has no static
 * instance, so callers create their own.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;
using pEntitys;

namespace pEntitys.Config
{
    public class OfficeConfig : BaseProtocConfig
    {
        public Dictionary<uint, SOfficialRecord> OfficeDict = new Dictionary<uint, SOfficialRecord>();

        public override void LoadData(List<Stream> source)
        {
            SOfficialList rt = Serializer.Deserialize<SOfficialList>(source[0]);
            foreach (SOfficialRecord SOfficialRecord in rt.record)
            {
                // Add throws on a repeated offical_id.
                OfficeDict.Add((uint)SOfficialRecord.offical_id, SOfficialRecord);
            }
        }

    }

}
