/*
 * Carries one unsigned pos under protobuf-net tag 1; a pos of 0 is not written, so the receiver
 * sees 0 both for 0 and for an absent field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseLianMengMiCheReq")]
    public partial class UseLianMengMiCheReq : IExtensible
    {
        public UseLianMengMiCheReq() { }

        /// <summary>
        /// The key byte for tag 1 as a varint is (1 &lt;&lt; 3) | 0 = 0x08, and the value follows
        /// it.
        /// </summary>
        private uint _pos = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
