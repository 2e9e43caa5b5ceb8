/*
 * Carries an embedded ArmDataForSell as field 1 and a 64-bit qwOwnerID as field 3. Number 2 is not
 * declared, so a field 2 that arrives is held in the extension object.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOnSellNtf")]
    public class GSPutArmOnSellNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOnSellNtf()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Starts null, so reading a message without field 1 leaves arm null. A null arm is not
        /// written; a set one is written as a length-prefixed nested message.
        /// </summary>
        private ArmDataForSell _arm = default(ArmDataForSell);

        [global::System.ComponentModel.DefaultValueAttribute(default(ArmDataForSell))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ArmDataForSell arm
        {
            get { return _arm; }
            set { _arm = value; }
        }

        private ulong _qwOwnerID;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"qwOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong qwOwnerID
        {
            get { return _qwOwnerID; }
            set { _qwOwnerID = value; }
        }
    }
}
