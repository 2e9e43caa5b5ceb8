/*
 * Kinds mapped for protobuf-net, each name fixed to a value from 0 through 5.
 */
namespace protoc.tableconfig
{
    [global::ProtoBuf.ProtoContract(Name=@"LEARN_KIND")]
    public enum LEARN_KIND
    {
            /// <summary>
            /// Zero is also default(LEARN_KIND), so an unassigned field of this type reads as
            /// e_no_pro.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"e_no_pro", Value=0)]
        e_no_pro = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"e_wu", Value=1)]
        e_wu = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"e_fang", Value=2)]
        e_fang = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"e_min", Value=3)]
        e_min = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"e_zhi", Value=4)]
        e_zhi = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"e_ren", Value=5)]
        e_ren = 5
    }  
}
