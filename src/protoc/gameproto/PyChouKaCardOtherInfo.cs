/*
 * Nested message giving a level and star pair as optional signed varints at tags 1 and 2.
 * PyChouKaAck carries a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChouKaCardOtherInfo")]
    public partial class PyChouKaCardOtherInfo : IExtensible
    {
        public PyChouKaCardOtherInfo() { }

        /// <summary>
        /// Both fields default to 0 and are omitted when 0. An entry with level 0 and star 0
        /// therefore has an empty body inside its parent, written as key 0x1A and length byte 0x00.
        /// </summary>
        private int _level = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _star = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
