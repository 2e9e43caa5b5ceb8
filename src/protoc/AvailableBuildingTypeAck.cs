/*
 * Holds a repeated list of BuilingMsg entries as protobuf field 1. Each entry is written as its
 * own length-prefixed sub-message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"AvailableBuildingTypeAck")]
public partial class AvailableBuildingTypeAck : IExtensible
{
    public AvailableBuildingTypeAck() {}
    
    /// <summary>
    /// Readonly and getter-only, so callers and the deserializer both add to this same list. It is
    /// never null, and an empty list writes nothing.
    /// </summary>
    private readonly List<gameproto.BuilingMsg> _buildMsg = new List<gameproto.BuilingMsg>();
    [ProtoMember(1, Name=@"buildMsg", DataFormat = DataFormat.Default)]
    public List<gameproto.BuilingMsg> buildMsg
    {
      get { return _buildMsg; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
