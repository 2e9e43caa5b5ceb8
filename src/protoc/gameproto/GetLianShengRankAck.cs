/*
 * Defines a reply with a repeated list of LianShengRecord entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetLianShengRankAck")]
    public partial class GetLianShengRankAck : IExtensible
    {
        public GetLianShengRankAck() { }

        /// <summary>
        /// Created once with no setter; each decoded record is appended, and an empty list is not
        /// written at all.
        /// </summary>
        private readonly List<LianShengRecord> _r = new List<LianShengRecord>();
        [ProtoMember(1, Name = @"r", DataFormat = DataFormat.Default)]
        public List<LianShengRecord> r
        {
            get { return _r; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
