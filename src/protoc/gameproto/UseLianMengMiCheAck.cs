/*
 * Returns three numbers in one protobuf-net message: a signed err_no (tag 1), an unsigned pos (tag
 * 2) and an unsigned yuanbao (tag 3). Each is a varint and each is omitted when it is 0, so a
 * reply whose fields are all 0 serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseLianMengMiCheAck")]
    public partial class UseLianMengMiCheAck : IExtensible
    {
        public UseLianMengMiCheAck() { }

        private int _err_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// This has the same name and unsigned type as the pos in UseLianMengMiCheReq, but here it
        /// sits under tag 2 rather than tag 1.
        /// </summary>
        private uint _pos = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private uint _yuanbao = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"yuanbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint yuanbao
        {
            get { return _yuanbao; }
            set { _yuanbao = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
