/*
 * Reads CampIDName records from source[0] and then CityRecords from source[1], keying both by id
 * cast to uint.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc.tableconfig;

using pEntitys.Base;
using pEntitys;

namespace pEntitys.Config
{
    public class CityListConfig : BaseProtocConfig
    {
        /// <summary>
        /// The static field is typed and created as CityListConfig, so it gives the
        /// CityListConfig instance.
        /// </summary>
        public static readonly CityListConfig me = new CityListConfig();
        public Dictionary<uint, CityRecord> CityRecords = new Dictionary<uint, CityRecord>();
        public Dictionary<uint, CampIDNameRecord> CampDict = new Dictionary<uint, CampIDNameRecord>();

        public override void LoadData(List<Stream> source)
        {   
            CampIDNameList g = Serializer.Deserialize<CampIDNameList>(source[0]);
            for (int i = 0; i < g.record.Count; i++)
            {
                CampIDNameRecord n = g.record[i];
                // In the default unchecked context a negative id wraps around, so -1 becomes the
                // key 4294967295; a duplicate key makes Add throw.
                CampDict.Add((uint)n.id, n);
            }
            CityList cityList = Serializer.Deserialize<CityList>(source[1]);

            for (int i = 0; i < cityList.record.Count; i++)
            {
                CityRecord city = cityList.record[i];
                CityRecords.Add((uint)city.id, city);
            }
        }

    }

}
