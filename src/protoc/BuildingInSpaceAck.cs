/*
 * Carries one int, error_no, as protobuf field 1. It is omitted when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BuildingInSpaceAck")]
public partial class BuildingInSpaceAck : IExtensible
{
    public BuildingInSpaceAck() {}
    

    /// <summary>
    /// A receiver that gets no field 1 reads 0, the same value it would get if 0 had been sent
    /// explicitly.
    /// </summary>
    private int _error_no = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}
