/*
 * Holds one uint, pos, in protobuf field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"DelBuilding")]
public partial class DelBuilding : IExtensible
{
    public DelBuilding() {}
    

    /// <summary>
    /// Encoded as an unsigned varint of one to five bytes, and not encoded at all when it is 0.
    /// </summary>
    private uint _pos = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
