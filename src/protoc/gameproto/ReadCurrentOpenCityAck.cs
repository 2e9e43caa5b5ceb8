/*
 * Reply message listing unsigned city ids under repeated tag 1, written unpacked, with an
 * extension store for undeclared tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadCurrentOpenCityAck")]
    public partial class ReadCurrentOpenCityAck : IExtensible
    {
        public ReadCurrentOpenCityAck() { }

        /// <summary>
        /// The list is pre-created and readonly, so it is never null. An empty list writes no
        /// bytes, and the ids [4, 7] become 0x08 0x04 0x08 0x07.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _city_id = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(1, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> city_id
        {
            get { return _city_id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
