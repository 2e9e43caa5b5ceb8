/*
 * Defines a reply with a repeated list of ZhongJieRank entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetZhongJieRankAck")]
    public partial class GetZhongJieRankAck : IExtensible
    {
        public GetZhongJieRankAck() { }

        /// <summary>
        /// Created once with no setter; each decoded entry is appended, and an empty list is not
        /// written at all.
        /// </summary>
        private readonly List<ZhongJieRank> _r = new List<ZhongJieRank>();
        [ProtoMember(1, Name = @"r", DataFormat = DataFormat.Default)]
        public List<ZhongJieRank> r
        {
            get { return _r; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
