/*
 * Declares no fields, so every instance encodes to zero bytes. Any fields it receives are kept as
 * extensions.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerCloseDialog")]
    public partial class PlayerCloseDialog : IExtensible
    {
        public PlayerCloseDialog() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
