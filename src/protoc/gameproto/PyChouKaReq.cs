/*
 * Request message with a signed id at tag 1 and a bool is_one at tag 2, both optional, plus an
 * extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChouKaReq")]
    public partial class PyChouKaReq : IExtensible
    {
        public PyChouKaReq() { }

        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// When true, is_one is written as key 0x10 followed by varint 0x01. False equals the
        /// default and is left out, so a reader sees false when the field is missing.
        /// </summary>
        private bool _is_one = default(bool);
        [ProtoMember(2, IsRequired = false, Name = @"is_one", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool is_one
        {
            get { return _is_one; }
            set { _is_one = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
