/*
 * Protobuf-net contract carrying a repeated list of uint ids at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetChenJiuAwardReq")]
    public partial class GetChenJiuAwardReq : IExtensible
    {
        public GetChenJiuAwardReq() { }

        /// <summary>
        /// Read-only list created up front, so it is never null; it is written unpacked, one tag
        /// and varint per element, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _id = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> id
        {
            get { return _id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
