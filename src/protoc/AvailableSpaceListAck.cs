/*
 * Holds a repeated list of SpaceMsg entries as protobuf field 1. Each entry is written as a
 * separate length-prefixed sub-message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"AvailableSpaceListAck")]
public partial class AvailableSpaceListAck : IExtensible
{
    public AvailableSpaceListAck() {}
    
    /// <summary>
    /// The list can't be replaced, only filled: deserializing appends to it. It starts empty, and
    /// an empty list produces no output.
    /// </summary>
    private readonly List<gameproto.SpaceMsg> _spaceMsg = new List<gameproto.SpaceMsg>();
    [ProtoMember(1, Name=@"spaceMsg", DataFormat = DataFormat.Default)]
    public List<gameproto.SpaceMsg> spaceMsg
    {
      get { return _spaceMsg; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
