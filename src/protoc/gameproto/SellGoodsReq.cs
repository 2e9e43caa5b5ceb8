/*
 * Protobuf-net message giving a 64-bit id and an unsigned number as fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SellGoodsReq")]
    public partial class SellGoodsReq : IExtensible
    {
        public SellGoodsReq() { }

        private ulong _id = default(ulong);
        /// <summary>
        /// Tag 0x08; 0 is skipped as the default.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _number = default(uint);
        /// <summary>
        /// Tag 0x10; for example, a number of 5 encodes as 10 05. A number of 0 is not written, so
        /// the reader cannot tell it from an omitted field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"number", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint number
        {
            get { return _number; }
            set { _number = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
