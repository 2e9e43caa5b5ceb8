/*
 * Sends a GetNotificationReqType as field 1, encoded as the varint of its numeric value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"GetNotificationReq")]
public partial class GetNotificationReq : IExtensible
{
    public GetNotificationReq() {}
    

    /// <summary>
    /// Initialized to CHENGJIU, which is also the declared default. A request with type CHENGJIU
    /// writes nothing for this field, and a receiver that finds it absent reads CHENGJIU.
    /// </summary>
    private GetNotificationReqType _type = GetNotificationReqType.CHENGJIU;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(GetNotificationReqType.CHENGJIU)]
    public GetNotificationReqType type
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
