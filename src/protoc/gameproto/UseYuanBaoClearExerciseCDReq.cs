/*
 * Sends one signed currency_kind under protobuf-net tag 1 as a varint; 0 is omitted, so a request
 * with currency_kind 0 is an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseYuanBaoClearExerciseCDReq")]
    public partial class UseYuanBaoClearExerciseCDReq : IExtensible
    {
        public UseYuanBaoClearExerciseCDReq() { }

        /// <summary>
        /// No range is enforced here; any int, including negative ones, is accepted and sent.
        /// </summary>
        private int _currency_kind = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"currency_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currency_kind
        {
            get { return _currency_kind; }
            set { _currency_kind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
