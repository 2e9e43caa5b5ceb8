/*
 * Sends a buyLevel and a type, both signed ints, under tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossPlayerBuyResourceBuffReq")]
    public partial class BossPlayerBuyResourceBuffReq : IExtensible
    {
        public BossPlayerBuyResourceBuffReq() { }

        /// <summary>
        /// Has the same tags and types as BuyBuffReq's level and type, so each class decodes the
        /// other's bytes: buyLevel 3 arrives as level 3. Zero in either field is omitted on the
        /// wire.
        /// </summary>
        private int _buyLevel = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"buyLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buyLevel
        {
            get { return _buyLevel; }
            set { _buyLevel = value; }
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
