/*
 * Declares seven integer enums that protobuf-net maps to protobuf enum types. Each member's
 * ProtoEnum Name and Value match its C# name and number, so serialized numbers and C# values line
 * up one for one. The types hold no state and call nothing; they only fix the numbers that message
 * fields carry.
 */
namespace protoc.gameproto
{
	//*************系统消息类型定义*************
	[global::ProtoBuf.ProtoContract(Name=@"SYSTEM_MSG_TYPE")]
	public enum SYSTEM_MSG_TYPE
	{
		
		/// <summary>
		/// A C# field of this type that is never assigned holds 0, which reads as E_NORMALL_MSG.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"E_NORMALL_MSG", Value=0)]
		E_NORMALL_MSG = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"E_GM_MSG", Value=1)]
		E_GM_MSG = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"E_PLAYERTOALL_MSG", Value=2)]
		E_PLAYERTOALL_MSG = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"E_PAOMADENG_MSG", Value=3)]
		E_PAOMADENG_MSG = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"E_GM_Urgent_Msg", Value=4)]
		E_GM_Urgent_Msg = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"E_POP_NORMAL_MSG", Value=5)]
		E_POP_NORMAL_MSG = 5
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"TEXIAO_TYPE")]
	public enum TEXIAO_TYPE
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_default_texiao", Value=0)]
		e_default_texiao = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_jinyingdai_texiao", Value=1)]
		e_jinyingdai_texiao = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_show_li_bao", Value=2)]
		e_show_li_bao = 2
	}
	
	/// <summary>
	/// Numbering starts at 1, so default(Shilian_Type) is 0, which matches no named member; a
	/// switch or an Enum.IsDefined check on this type must allow for that value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Shilian_Type")]
	public enum Shilian_Type
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_changshu", Value=1)]
		e_changshu = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_liansheng_changshu", Value=2)]
		e_liansheng_changshu = 2
	}
	
	/// <summary>
	/// As with Shilian_Type there is no member for 0, so an unassigned SpaceStatus is none of
	/// CanNotUsed, NotUsed or Used.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"SpaceStatus")]
	public enum SpaceStatus
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"CanNotUsed", Value=1)]
		CanNotUsed = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"NotUsed", Value=2)]
		NotUsed = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"Used", Value=3)]
		Used = 3
	}
	
	/// <summary>
	/// Values run 0 to 6 with no gaps, so any int in that range cast to WAR_STATE names a member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"WAR_STATE")]
	public enum WAR_STATE
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_no_war_state", Value=0)]
		e_no_war_state = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_hun_luan", Value=1)]
		e_hun_luan = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_che_tui", Value=2)]
		e_che_tui = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_ding_shen", Value=3)]
		e_ding_shen = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_fen_nu", Value=4)]
		e_fen_nu = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_nei_hong", Value=5)]
		e_nei_hong = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_feng_yin", Value=6)]
		e_feng_yin = 6
	}

	/// <summary>
	/// Values run 0 to 7 with no gaps, so any value in that range names a member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"WAR_ACTION")]
	public enum WAR_ACTION
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_mei_you_gongji", Value=0)]
		e_mei_you_gongji = 0,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_pu_tong_gongji", Value=1)]
		e_pu_tong_gongji = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_wu_ji_gongji", Value=2)]
		e_wu_ji_gongji = 2,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_shang_hai_jimou", Value=3)]
		e_shang_hai_jimou = 3,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_fang_hai_jimou", Value=4)]
		e_fang_hai_jimou = 4,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_zi_shen_fu_zhu", Value=5)]
		e_zi_shen_fu_zhu = 5,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_ji_fang_fu_zhu", Value=6)]
		e_ji_fang_fu_zhu = 6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_bei_dong_jineng", Value=7)]
		e_bei_dong_jineng = 7
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"WAR_RESULT_REASON")]
	public enum WAR_RESULT_REASON
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_ji_tui_zhu_shuai", Value=1)]
		e_ji_tui_zhu_shuai = 1,
		
		[global::ProtoBuf.ProtoEnum(Name=@"e_zhan_ju_you_shi", Value=2)]
		e_zhan_ju_you_shi = 2,

		/// <summary>
		/// The negative members mirror the positive ones by sign: 1 pairs with -1 and 2 with -2.
		/// There is no member for 0. Protobuf writes a negative enum value as a ten-byte varint,
		/// against one byte for 1 or 2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"e_zhu_shuai_bei_ji_tui", Value=-1)]
		e_zhu_shuai_bei_ji_tui = -1,

		[global::ProtoBuf.ProtoEnum(Name=@"e_zhan_ju_rou_shi", Value=-2)]
		e_zhan_ju_rou_shi = -2
	}
	
}
