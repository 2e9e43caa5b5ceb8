/*
 * Carries one signed cur_jingpo value in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateJingPo")]
    public partial class UpdateJingPo : IExtensible
    {
        public UpdateJingPo() { }

        /// <summary>
        /// 0 is not written and reads back the same as an absent field. The int type allows
        /// negative values, which are sent sign-extended in ten bytes.
        /// </summary>
        private int _cur_jingpo = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"cur_jingpo", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_jingpo
        {
            get { return _cur_jingpo; }
            set { _cur_jingpo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
