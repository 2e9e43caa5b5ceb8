/* Type.cs

   自动生成文件 不要更改

*/

using System;
using ProtoBuf;

namespace protoc { 

	/// <summary>
	/// A protobuf contract with no serialized fields of its own; it holds the Type enum and an
	/// extension slot.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "BaseProtoc")]
	public class BaseProtoc: IExtensible {
		/// <summary>
		/// Values come in ranges: 1–2, 1001–1002 and 5001 upward. Each Req/Ack pair uses an odd
		/// value followed by the next even one.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"Type")]
		public enum Type
		{
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginReq", Value=1)]
			ClientLoginReq = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginAck", Value=2)]
			ClientLoginAck = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginGateReq", Value=1001)]
			ClientLoginGateReq = 1001,
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginGateAck", Value=1002)]
			ClientLoginGateAck = 1002,
            [global::ProtoBuf.ProtoEnum(Name=@"TestReq", Value=5001)]
			TestReq = 5001,
            [global::ProtoBuf.ProtoEnum(Name=@"TestAck", Value=5002)]
			TestAck = 5002,
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLeaveGameReq", Value=5003)]
			ClientLeaveGameReq = 5003,
            [global::ProtoBuf.ProtoEnum(Name=@"ClientLeaveGameAck", Value=5004)]
			ClientLeaveGameAck = 5004,
            /// <summary>
            /// 5005 through 5008 are not paired as Req/Ack.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerBaseData", Value=5005)]
			PlayerBaseData = 5005,
            [global::ProtoBuf.ProtoEnum(Name=@"PlayerPackage", Value=5006)]
			PlayerPackage = 5006,
            [global::ProtoBuf.ProtoEnum(Name=@"BuildingData", Value=5007)]
			BuildingData = 5007,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendData", Value=5008)]
			FriendData = 5008
		}
		
		/// <summary>
		/// Stores fields that protobuf-net meets but does not map to a member.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// protobuf-net's Extensible helper creates the extension only when createIfMissing is
		/// true; otherwise the slot can stay null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
}
