/*
 * Decodes five protobuf lists from the streams given to LoadData and indexes each record by its id
 * in its own dictionary. The stream order is fixed: cards, then CardQualityIDName, XingGeIDName,
 * CampIDName and ZhiYeIDName. Each table is read only from its own position.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;
using pEntitys;

namespace pEntitys.Config
{
    public class CardConfig : BaseProtocConfig
    {
        public static readonly CardConfig me = new CardConfig();
        public Dictionary<int, CardRecord> CardRecords = new Dictionary<int, CardRecord>();

        public Dictionary<int, CardQualityIDNameRecord> PinzhiRecords = new Dictionary<int, CardQualityIDNameRecord>();
        public Dictionary<int, XingGeIDNameRecord> XinggeRecords = new Dictionary<int, XingGeIDNameRecord>();
        public Dictionary<int, CampIDNameRecord> ZhenyingRecords = new Dictionary<int, CampIDNameRecord>();
        public Dictionary<int, ZhiYeIDNameRecord> ZhiyeRecords = new Dictionary<int, ZhiYeIDNameRecord>();

        public override void LoadData(List<Stream> source)
        {
            // source must hold at least five streams in this order; a shorter list throws
            // ArgumentOutOfRangeException at the first missing index.
            CardList carr = Serializer.Deserialize<CardList>(source[0]);
            for (int i = 0; i < carr.record.Count; i++)
            {
                CardRecord card = carr.record[i];
                // Dictionary.Add throws on a duplicate id in any table, so ids must be unique per
                // table and each instance can load only once.
                CardRecords.Add(card.id, card);
            }

            CardQualityIDNameList lt = Serializer.Deserialize<CardQualityIDNameList>(source[1]);
            for (int i = 0; i < lt.record.Count; i++)
            {
                CardQualityIDNameRecord role = lt.record[i];
                PinzhiRecords.Add(role.id, role);
            }

            XingGeIDNameList lx = Serializer.Deserialize<XingGeIDNameList>(source[2]);

            for (int i = 0; i < lx.record.Count; i++)
            {
                XingGeIDNameRecord role = lx.record[i];
                XinggeRecords.Add(role.id, role);
            }

            CampIDNameList lz = Serializer.Deserialize<CampIDNameList>(source[3]);
            for (int i = 0; i < lz.record.Count; i++)
            {
                CampIDNameRecord zhenying = lz.record[i];
                ZhenyingRecords.Add(zhenying.id, zhenying);
            }

            ZhiYeIDNameList zh = Serializer.Deserialize<ZhiYeIDNameList>(source[4]);
            for (int i = 0; i < zh.record.Count; i++)
            {
                ZhiYeIDNameRecord zy = zh.record[i];
                ZhiyeRecords.Add(zy.id, zy);
            }

        }

    }

}
