/*
 * Assigns protocol IDs 1 through 7 as a protobuf-net enum. Each ProtoEnum Value equals its C#
 * value, so an integer ID casts directly to the matching member.
 */
namespace protoc.nstx
{
	
	[global::ProtoBuf.ProtoContract(Name=@"ProtocID")]
	public enum ProtocID
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_yu_kou_cheng_gong_rpt", Value=1)]
		id_yu_kou_cheng_gong_rpt = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_fa_huo_fang_hui_rpt", Value=2)]
		id_fa_huo_fang_hui_rpt = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_ping_tai_kou_fei_qing_kuang_rpt", Value=3)]
		id_ping_tai_kou_fei_qing_kuang_rpt = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_yan_zheng_ma_req", Value=4)]
		id_yan_zheng_ma_req = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_yan_zheng_ma_ack", Value=5)]
		id_yan_zheng_ma_ack = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"id_xin_tiao_req", Value=6)]
		id_xin_tiao_req = 6,
			
		/// <summary>
		/// Seven is the highest ID; a new ID needs a value of its own to keep each ID mapping to
		/// one name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"id_xin_tiao_ack", Value=7)]
		id_xin_tiao_ack = 7
	}
	
}
