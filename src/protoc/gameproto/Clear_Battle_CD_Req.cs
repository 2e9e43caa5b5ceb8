/*
 * Request with no declared fields. It serializes to an empty payload unless the extension object
 * holds fields kept from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"Clear_Battle_CD_Req")]
    public partial class Clear_Battle_CD_Req : IExtensible
    {
        public Clear_Battle_CD_Req() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
