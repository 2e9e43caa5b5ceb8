/*
 * Holds a reply with a repeated list of MiCheData followed by four unsigned counters in fields 2
 * to 5. Each counter defaults to 0 and is left out on write when it is 0, so an absent field and
 * an explicit zero read back the same.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowLianMengMiCheAck")]
    public partial class ShowLianMengMiCheAck : IExtensible
    {
        public ShowLianMengMiCheAck() { }

        /// <summary>
        /// Repeated field 1, with each MiCheData written as a length-prefixed sub-message; the
        /// readonly list is filled in place during reads.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MiCheData> _miche = new global::System.Collections.Generic.List<MiCheData>();
        [ProtoMember(1, Name = @"miche", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<MiCheData> miche
        {
            get { return _miche; }
        }
        /// <summary>
        /// michecount and the entries in miche are separate fields, and nothing here keeps
        /// michecount equal to miche.Count.
        /// </summary>
        private uint _michecount = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"michecount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint michecount
        {
            get { return _michecount; }
            set { _michecount = value; }
        }
        private uint _usemiche = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"usemiche", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint usemiche
        {
            get { return _usemiche; }
            set { _usemiche = value; }
        }
        /// <summary>
        /// Encoded as an unsigned varint: 0 writes nothing, 1 to 127 take one byte, and the maximum
        /// of 4294967295 takes five.
        /// </summary>
        private uint _yuanbao = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"yuanbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint yuanbao
        {
            get { return _yuanbao; }
            set { _yuanbao = value; }
        }
        private uint _zhanggong = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"zhanggong", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhanggong
        {
            get { return _zhanggong; }
            set { _zhanggong = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
