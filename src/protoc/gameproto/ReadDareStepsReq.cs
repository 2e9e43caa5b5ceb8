/*
 * Protobuf-net message holding a single signed city_id as field 1, plus a store for unknown fields
 * so they survive being read and then written again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadDareStepsReq")]
    public partial class ReadDareStepsReq : IExtensible
    {
        public ReadDareStepsReq() { }

        private int _city_id = default(int);
        /// <summary>
        /// Plain varint under tag byte 0x08; 0 equals the DefaultValue and is not written, so a
        /// reader sees 0 whether the field was sent or left out.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
