/*
 * Declares no fields, so it serializes to zero bytes unless unknown fields were captured into its
 * extension object during a read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReceptAllInviteReq")]
    public partial class ReceptAllInviteReq : IExtensible
    {
        public ReceptAllInviteReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
