/*
 * Holds two unsigned values, milinid and sign. It is the element type of the miche list in
 * LianMengMiCheNft, where each instance is written as one length-delimited entry.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"MiCheData")]
    public partial class MiCheData : IExtensible
    {
        public MiCheData() { }

        private uint _milinid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"milinid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint milinid
        {
            get { return _milinid; }
            set { _milinid = value; }
        }
        /// <summary>
        /// Default 0 is omitted. An element whose milinid and sign are both 0 is still sent as a
        /// list entry, but with a length of zero.
        /// </summary>
        private uint _sign = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"sign", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
