/*
 * Entry with four fields: a 64-bit armid, a signed cardid, a name string and an unsigned zhanli.
 * Numbers are varints, and the name is length-prefixed UTF-8.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ArmInPaiHangBang")]
    public partial class ArmInPaiHangBang : IExtensible
    {
        public ArmInPaiHangBang() { }

        /// <summary>
        /// Field 1, ulong varint; 0 is omitted.
        /// </summary>
        private ulong _armid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong armid
        {
            get { return _armid; }
            set { _armid = value; }
        }
        /// <summary>
        /// Signed int, so a negative cardid is sign-extended to ten bytes on the wire.
        /// </summary>
        private int _cardid = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"cardid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cardid
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        /// <summary>
        /// Field 3, length-prefixed UTF-8 text.
        /// </summary>
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Unsigned, so it cannot be negative; larger values take more varint bytes.
        /// </summary>
        private uint _zhanli = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"zhanli", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhanli
        {
            get { return _zhanli; }
            set { _zhanli = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
