/*
 * Protobuf-net contract returning a repeated list of AwardData messages at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetSellGoodsAwardAck")]
    public partial class GetSellGoodsAwardAck : IExtensible
    {
        public GetSellGoodsAwardAck() { }

        /// <summary>
        /// Read-only and created with the object, so it is never null; entries read from the wire
        /// are appended in order, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AwardData> _data = new global::System.Collections.Generic.List<AwardData>();
        [ProtoMember(1, Name = @"data", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardData> data
        {
            get { return _data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
