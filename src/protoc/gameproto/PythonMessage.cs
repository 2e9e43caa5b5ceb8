/*
 * Envelope pairing an int id at tag 1 with a byte array msg at tag 2. The bytes are carried as
 * they are and are not interpreted by this class.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PythonMessage")]
    public partial class PythonMessage : IExtensible
    {
        public PythonMessage() { }

        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// msg starts as null, and null is the declared default, so a message without tag 2 leaves
        /// it null rather than an empty array; check it for null before reading its length.
        /// </summary>
        private byte[] _msg = null;
        [ProtoMember(2, IsRequired = false, Name = @"msg", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
