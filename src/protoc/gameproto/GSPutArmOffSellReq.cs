/*
 * Declares a protobuf-net message with two 64-bit varint ids, arm_id and qwOwnerID, and a string
 * gsid, numbered 1 to 3. The numeric fields default to zero and the string to empty, and a member
 * still at its default is left off the wire.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOffSellReq")]
    public class GSPutArmOffSellReq : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOffSellReq()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private ulong _arm_id;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }

        private ulong _qwOwnerID;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"qwOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong qwOwnerID
        {
            get { return _qwOwnerID; }
            set { _qwOwnerID = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, so a message read without field 3 still returns
        /// a non-null gsid. An empty gsid is not written, matching the DefaultValue of "".
        /// </summary>
        private string _gsid = string.Empty;

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gsid
        {
            get { return _gsid; }
            set { _gsid = value; }
        }
    }
}
