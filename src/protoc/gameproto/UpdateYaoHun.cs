/*
 * Sends one signed number, cur_yaohun, as protobuf-net tag 1; 0 is omitted from the wire, and an
 * absent field reads as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateYaoHun")]
    public partial class UpdateYaoHun : IExtensible
    {
        public UpdateYaoHun() { }

        /// <summary>
        /// Negative values are still allowed, but TwosComplement sign-extends them, so each costs
        /// ten varint bytes.
        /// </summary>
        private int _cur_yaohun = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"cur_yaohun", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_yaohun
        {
            get { return _cur_yaohun; }
            set { _cur_yaohun = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
