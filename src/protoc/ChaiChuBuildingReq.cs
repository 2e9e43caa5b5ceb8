/*
 * Carries one uint, position, as protobuf field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"ChaiChuBuildingReq")]
public partial class ChaiChuBuildingReq : IExtensible
{
    public ChaiChuBuildingReq() {}
    

    /// <summary>
    /// A uint varint that is dropped when it is 0. A decoded position of 0 can therefore mean
    /// either "not sent" or "sent as 0".
    /// </summary>
    private uint _position = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
