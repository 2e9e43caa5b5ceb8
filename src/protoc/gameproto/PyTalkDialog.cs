/*
 * Message combining a PyDialogType value at tag 1 with a list of TaskItem nested messages at tag
 * 2. An extension store keeps any undeclared tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyTalkDialog")]
    public partial class PyTalkDialog : IExtensible
    {
        public PyTalkDialog() { }

        /// <summary>
        /// The enum is written as a varint of its underlying number. Its zero value is the default
        /// and is not sent, so an absent field decodes to that zero member.
        /// </summary>
        private PyDialogType _dlg_type = default(PyDialogType);
        [ProtoMember(1, IsRequired = false, Name = @"dlg_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(PyDialogType))]
        public PyDialogType dlg_type
        {
            get { return _dlg_type; }
            set { _dlg_type = value; }
        }
        /// <summary>
        /// The list is readonly and pre-created; deserialization appends TaskItem entries in wire
        /// order and never leaves it null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskItem> _items = new global::System.Collections.Generic.List<TaskItem>();
        [ProtoMember(2, Name = @"items", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskItem> items
        {
            get { return _items; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
