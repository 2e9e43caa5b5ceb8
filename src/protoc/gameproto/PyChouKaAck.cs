/*
 * Reply message with an error number at tag 1 and two repeated fields: goods_ids as signed varints
 * at tag 2, and others as nested PyChouKaCardOtherInfo messages at tag 3. Undeclared tags are kept
 * in an extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChouKaAck")]
    public partial class PyChouKaAck : IExtensible
    {
        public PyChouKaAck() { }

        /// <summary>
        /// error_no 0 equals the default and is not written, so a reply without tag 1 reads as 0.
        /// </summary>
        private int _error_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        /// <summary>
        /// The field is not packed, so each element is written with its own key; for example, [3]
        /// becomes 0x10 0x03. The list is readonly and pre-created, so deserialization appends into
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _goods_ids = new global::System.Collections.Generic.List<int>();
        [ProtoMember(2, Name = @"goods_ids", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> goods_ids
        {
            get { return _goods_ids; }
        }
        /// <summary>
        /// Elements are written as length-delimited nested messages in list order and are read back
        /// in that same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PyChouKaCardOtherInfo> _others = new global::System.Collections.Generic.List<PyChouKaCardOtherInfo>();
        [ProtoMember(3, Name = @"others", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PyChouKaCardOtherInfo> others
        {
            get { return _others; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
