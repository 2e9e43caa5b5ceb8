/*
 * Defines a reply with a repeated list of ShiLianRankRecord entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetShiLianRankAck")]
    public partial class GetShiLianRankAck : IExtensible
    {
        public GetShiLianRankAck() { }

        /// <summary>
        /// Created once with no setter; each decoded record is appended, and an empty list is not
        /// written at all.
        /// </summary>
        private readonly List<ShiLianRankRecord> _r = new List<ShiLianRankRecord>();
        [ProtoMember(1, Name = @"r", DataFormat = DataFormat.Default)]
        public List<ShiLianRankRecord> r
        {
            get { return _r; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
