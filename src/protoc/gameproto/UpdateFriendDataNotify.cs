/*
 * Wraps one optional PlayerMessage, frienddata, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateFriendDataNotify")]
    public partial class UpdateFriendDataNotify : IExtensible
    {
        public UpdateFriendDataNotify() { }

        /// <summary>
        /// Null by default. A null value writes nothing, and a missing field 1 reads back as null,
        /// so handlers must check before using it.
        /// </summary>
        private PlayerMessage _frienddata = null;
        [ProtoMember(1, IsRequired = false, Name = @"frienddata", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PlayerMessage frienddata
        {
            get { return _frienddata; }
            set { _frienddata = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
