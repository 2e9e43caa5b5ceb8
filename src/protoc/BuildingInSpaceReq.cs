/*
 * Two unsigned fields, position and type, tagged 1 and 2. Each is written as a varint and skipped
 * when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BuildingInSpaceReq")]
public partial class BuildingInSpaceReq : IExtensible
{
    public BuildingInSpaceReq() {}
    

    /// <summary>
    /// As a uint varint this never needs more than five bytes, reached by 4294967295, and there is
    /// no negative case to inflate it.
    /// </summary>
    private uint _position = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

    /// <summary>
    /// Defaults to 0 and is then not written, so a request built without setting type decodes with
    /// type 0.
    /// </summary>
    private uint _type = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
