/*
 * Sends one signed int, type, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"RemoveCurBossBattleCDReq")]
    public partial class RemoveCurBossBattleCDReq : IExtensible
    {
        public RemoveCurBossBattleCDReq() { }

        private int _type = default(int);
        /// <summary>
        /// Varint under tag 0x08; for example, a type of 2 encodes as 08 02. 0 equals the default
        /// and is not written, and negatives cost ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
