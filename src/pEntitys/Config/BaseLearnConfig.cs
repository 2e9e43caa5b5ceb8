/*
 * Holds BaseLearn records keyed by quality, filled by LoadData from a BaseLearnList read from the
 * first stream.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;

namespace pEntitys.Config
{
    public class BaseLearnConfig : BaseProtocConfig
    {
        public static readonly BaseLearnConfig me = new BaseLearnConfig();
        public Dictionary<int, BaseLearn> BaseLearnDict = new Dictionary<int, BaseLearn>();

        public override void LoadData(List<Stream> source)
        {
            // Only source[0] is read. Dictionary.Add throws on a repeated quality, including when
            // LoadData runs twice on one instance.
            BaseLearnList rt = Serializer.Deserialize<BaseLearnList>(source[0]);
            for (int i = 0; i < rt.record.Count; i++)
            {
                BaseLearn BaseLearnRecord = rt.record[i];
                BaseLearnDict.Add(BaseLearnRecord.quality, BaseLearnRecord);
            }
        }
    }
}
