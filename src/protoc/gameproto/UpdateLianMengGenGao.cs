/*
 * Wraps one optional GengGaoData as field 1, the same type held in the gengao list of
 * ShowDongTaiAck.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateLianMengGenGao")]
    public partial class UpdateLianMengGenGao : IExtensible
    {
        public UpdateLianMengGenGao() { }

        /// <summary>
        /// Starts null and is written only when set; if field 1 is absent on read it stays null, so
        /// check before use.
        /// </summary>
        private GengGaoData _genggao = null;
        [ProtoMember(1, IsRequired = false, Name = @"genggao", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GengGaoData genggao
        {
            get { return _genggao; }
            set { _genggao = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
