/*
 * Collects size and length limits as members of one integer enum that protobuf-net maps to a
 * protobuf enum named GLOBAL_VARIABLE. A member must be cast to int before it can serve as a
 * count, as in (int)GLOBAL_VARIABLE.MAX_PLAYER_NAME_LEN giving 32. Several members share a value,
 * which C# allows. Converting such a value back to a name returns one of the sharing names, with
 * no guarantee which.
 */
namespace protoc.global_var
{
	[global::ProtoBuf.ProtoContract(Name=@"GLOBAL_VARIABLE")]
	public enum GLOBAL_VARIABLE
	{

		/// <summary>
		/// 65535 is the largest value an unsigned 16-bit number can hold; the large-packet limit
		/// below, 102400, is above it.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MAX_NET_PACKET_SIZE", Value=65535)]
		MAX_NET_PACKET_SIZE = 65535,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LARGE_NET_PACKET_SIZE", Value=102400)]
		MAX_LARGE_NET_PACKET_SIZE = 102400,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_SERVER_ID_LEN", Value=32)]
		MAX_SERVER_ID_LEN = 32,

		/// <summary>
		/// MAX_ACCOUNT_LEN, MAX_SESSION_KEY_LEN, MAX_PLAYER_MSG_CONTENT_LEN and
		/// MAX_LIANMENG_MICHE_LENG all equal 64, so (GLOBAL_VARIABLE)64 cannot tell them apart.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MAX_ACCOUNT_LEN", Value=64)]
		MAX_ACCOUNT_LEN = 64,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_SESSION_KEY_LEN", Value=64)]
		MAX_SESSION_KEY_LEN = 64,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYER_NAME_LEN", Value=32)]
		MAX_PLAYER_NAME_LEN = 32,
		[global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYER_MSG_CONTENT_LEN", Value=64)]
		MAX_PLAYER_MSG_CONTENT_LEN = 64,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LIANMENG_NAME_LEN", Value=32)]
		MAX_LIANMENG_NAME_LEN = 32,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LIANMENG_XUANYAN_LAN", Value=210)]
		MAX_LIANMENG_XUANYAN_LAN = 210,
		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LIANMENG_GENGGAO_LEN", Value=210)]
		MAX_LIANMENG_GENGGAO_LEN = 210,

		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LIANMENG_MICHE_LENG", Value=64)]
		MAX_LIANMENG_MICHE_LENG = 64,
		
		/// <summary>
		/// The four extend and state data limits here all equal 10240, as does WAR_TOTAL_MAX_SIZE
		/// further down; each one changes independently of the others.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PLAYER_EXTEND_DATA_MAX_SIZE", Value=10240)]
		PLAYER_EXTEND_DATA_MAX_SIZE = 10240,

		[global::ProtoBuf.ProtoEnum(Name=@"ARM_EXTEND_DATA_MAX_SIZE", Value=10240)]
		ARM_EXTEND_DATA_MAX_SIZE = 10240,

		[global::ProtoBuf.ProtoEnum(Name=@"PLAYER_STATE_DATA_MAX_SIZE", Value=10240)]
		PLAYER_STATE_DATA_MAX_SIZE = 10240,

		[global::ProtoBuf.ProtoEnum(Name=@"ARM_STATE_DATA_MAX_SIZE", Value=10240)]
		ARM_STATE_DATA_MAX_SIZE = 10240,

		[global::ProtoBuf.ProtoEnum(Name=@"PLAYER_CUR_ARM_QUEUE_MAX_SIZE", Value=1024)]
		PLAYER_CUR_ARM_QUEUE_MAX_SIZE = 1024,

		[global::ProtoBuf.ProtoEnum(Name=@"PLAYER_ARM_QUEUE_SAVE_MAX_SIZE", Value=1024)]
		PLAYER_ARM_QUEUE_SAVE_MAX_SIZE = 1024,
		
		//WarProto start
		[global::ProtoBuf.ProtoEnum(Name=@"WAR_LOG_MAX_SIZE", Value=20480)]
		WAR_LOG_MAX_SIZE= 20480,
		//WarProto end 

		[global::ProtoBuf.ProtoEnum(Name=@"E_MAIL_CONTENT_MAX_LEN", Value=412)]
		E_MAIL_CONTENT_MAX_LEN = 412,
		[global::ProtoBuf.ProtoEnum(Name=@"E_MAIL_ZHUTI_MAX_LEN", Value=45)]
		E_MAIL_ZHUTI_MAX_LEN = 45,
		[global::ProtoBuf.ProtoEnum(Name=@"E_WAR_NPC_DATA_MAX_LEN", Value=1024)]
		E_WAR_NPC_DATA_MAX_LEN = 1024,
		[global::ProtoBuf.ProtoEnum(Name=@"WAR_TOTAL_MAX_SIZE", Value=10240)]
		WAR_TOTAL_MAX_SIZE = 10240,

		/// <summary>
		/// Both ID-set members equal 2048; editing one leaves the other unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EXTEND_HEAD_ID_SET", Value=2048)]
		EXTEND_HEAD_ID_SET = 2048,

		[global::ProtoBuf.ProtoEnum(Name=@"EXTEND_ARMS_ID_SET", Value=2048)]
		EXTEND_ARMS_ID_SET = 2048
	}

}
