/*
 * Carries two unsigned varints, type and value. Both default to 0 and are skipped when 0, so a
 * request with type 0 and value 0 arrives as an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianMengJianXianReq")]
    public partial class LianMengJianXianReq : IExtensible
    {
        public LianMengJianXianReq() { }

        private uint _type = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private uint _value = default(uint);
        /// <summary>
        /// The property is named `value`, so inside its own setter, `_value = value` assigns the
        /// implicit setter parameter, not the property.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
