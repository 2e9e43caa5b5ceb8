/*
 * Sends one signed id as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShangHaiPaiMingReq")]
    public partial class ShangHaiPaiMingReq : IExtensible
    {
        public ShangHaiPaiMingReq() { }

        private int _id = default(int);
        /// <summary>
        /// Varint under tag 0x08; for example, an id of 1 encodes as 08 01. 0 is not written
        /// because it is the default, and a negative id takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
