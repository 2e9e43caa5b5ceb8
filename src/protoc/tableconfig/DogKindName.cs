/*
 * Declares an empty protobuf-net message that writes no bytes of its own; any fields found when
 * reading are held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"DogKindName")]
    public partial class DogKindName : IExtensible
    {
        public DogKindName() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
