/*
 * Sends two unsigned varint fields, binglizhi and maxbinglizhi, numbered 1 and 2.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"UpdateBingLiZhi")]
    public class UpdateBingLiZhi : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps any undeclared fields read in. GetExtensionObject creates it on demand so those
        /// fields survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public UpdateBingLiZhi()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private uint _binglizhi;

        /// <summary>
        /// A zero binglizhi is not written and reads back as zero. A value of 5000 takes two varint
        /// bytes after the tag.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint binglizhi
        {
            get { return _binglizhi; }
            set { _binglizhi = value; }
        }

        private uint _maxbinglizhi;

        /// <summary>
        /// Nothing here keeps binglizhi at or below maxbinglizhi; the two are set and sent
        /// independently.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxbinglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint maxbinglizhi
        {
            get { return _maxbinglizhi; }
            set { _maxbinglizhi = value; }
        }
    }
}
