/*
 * Declares no fields, so it serializes to an empty body, and every field it receives is kept only
 * in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"WarRecord")]
    public partial class WarRecord : IExtensible
    {
        public WarRecord() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
