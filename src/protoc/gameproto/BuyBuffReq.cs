/*
 * Sends a level and a type as signed ints under tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuyBuffReq")]
    public partial class BuyBuffReq : IExtensible
    {
        public BuyBuffReq() { }

        /// <summary>
        /// Uses the same tag numbers and types as BossPlayerBuyResourceBuffReq, whose buyLevel sits
        /// where level does, so the two encodings are interchangeable. Zero fields are omitted.
        /// </summary>
        private int _level = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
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
