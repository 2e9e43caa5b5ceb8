/*
 * Reply with one signed err_code in field 1, omitted when 0. The member is err_code, not err_no as
 * in the other reply classes here.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"Clear_Battle_CD_Ack")]
    public partial class Clear_Battle_CD_Ack : IExtensible
    {
        public Clear_Battle_CD_Ack() { }

        private int _err_code = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// Stores unrecognised fields so a message that is read and rewritten keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
