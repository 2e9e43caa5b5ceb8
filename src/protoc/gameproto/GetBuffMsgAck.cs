/*
 * Protobuf-net contract with two optional ints, levle at field 1 and type at field 2, both
 * varint-encoded and skipped when equal to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBuffMsgAck")]
    public partial class GetBuffMsgAck : IExtensible
    {
        public GetBuffMsgAck() { }

        /// <summary>
        /// Binary encoding keys on the number 1, not the name, so the property can be renamed
        /// without changing the wire format, but the number must stay.
        /// </summary>
        private int _levle = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"levle", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int levle
        {
            get { return _levle; }
            set { _levle = value; }
        }
        private int _type = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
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
