/*
 * Request with a signed city_id in field 1 and step_id in field 2, each omitted when 0. Its layout
 * matches CleanOutAck field for field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"DareReq")]
    public partial class DareReq : IExtensible
    {
        public DareReq() { }

        private int _city_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }
        /// <summary>
        /// step_id stays at tag 2 here, unlike CleanOutReq, where a field of the same name is tag
        /// 4.
        /// </summary>
        private int _step_id = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"step_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int step_id
        {
            get { return _step_id; }
            set { _step_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
