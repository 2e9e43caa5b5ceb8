/*
 * Wraps a single unsigned count, qYuanBao, as protobuf-net tag 1; a count of 0 produces an empty
 * message body, and an empty body reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateQYuanBao")]
    public partial class UpdateQYuanBao : IExtensible
    {
        public UpdateQYuanBao() { }

        /// <summary>
        /// uint.MaxValue needs five varint bytes on the wire.
        /// </summary>
        private uint _qYuanBao = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"qYuanBao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint qYuanBao
        {
            get { return _qYuanBao; }
            set { _qYuanBao = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
