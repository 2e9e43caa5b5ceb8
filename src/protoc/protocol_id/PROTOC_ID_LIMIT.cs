/*
 * Fixed numeric bounds that split protocol message ids into ranges, one per sender and receiver
 * pair named in the members, exposed to protobuf-net under the same names. The ranges cover 1
 * through 6000 with no gap or overlap, and CONST_MAX_PROTOC_ID sits far above them at 65535.
 */
namespace protoc.protocol_id
{
    /// <summary>
    /// The Name strings repeat the C# identifiers; editing one without the other makes the
    /// protobuf-net name and the C# name differ.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PROTOC_ID_LIMIT")]
    public enum PROTOC_ID_LIMIT
    {
            /// <summary>
            /// 65535 is the largest unsigned 16-bit value; it is listed first, but order has no
            /// effect because every member sets its value explicitly.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_MAX_PROTOC_ID", Value=65535)]
        CONST_MAX_PROTOC_ID = 65535,
            /// <summary>
            /// Each END is one less than the next BEGIN, so both bounds lie inside their own range:
            /// 1 through 500 holds 500 ids, id 500 belongs here and 501 starts the next range.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_CLIENT_BEGIN_PROTOC_ID", Value=1)]
        CONST_LOGINSERVER_2_CLIENT_BEGIN_PROTOC_ID = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_CLIENT_END_PROTOC_ID", Value=500)]
        CONST_LOGINSERVER_2_CLIENT_END_PROTOC_ID = 500,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_GATESERVER_BEGIN_PROTOC_ID", Value=501)]
        CONST_LOGINSERVER_2_GATESERVER_BEGIN_PROTOC_ID = 501,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_GATESERVER_END_PROTOC_ID", Value=1000)]
        CONST_LOGINSERVER_2_GATESERVER_END_PROTOC_ID = 1000,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GATESERVER_2_CLIENT_BEGIN_PROTOC_ID", Value=1001)]
        CONST_GATESERVER_2_CLIENT_BEGIN_PROTOC_ID = 1001,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GATESERVER_2_CLIENT_END_PROTOC_ID", Value=1500)]
        CONST_GATESERVER_2_CLIENT_END_PROTOC_ID = 1500,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_CENTERSERVER_BEGIN_PROTOC_ID", Value=1501)]
        CONST_GAMESERVER_2_CENTERSERVER_BEGIN_PROTOC_ID = 1501,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_CENTERSERVER_END_PROTOC_ID", Value=2000)]
        CONST_GAMESERVER_2_CENTERSERVER_END_PROTOC_ID = 2000,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_GATESERVER_BEGIN_PROTOC_ID", Value=2001)]
        CONST_GAMESERVER_2_GATESERVER_BEGIN_PROTOC_ID = 2001,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_GATESERVER_END_PROTOC_ID", Value=2500)]
        CONST_GAMESERVER_2_GATESERVER_END_PROTOC_ID = 2500,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_DBSERVER_BEGIN_PROTOC_ID", Value=2501)]
        CONST_LOGINSERVER_2_DBSERVER_BEGIN_PROTOC_ID = 2501,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_LOGINSERVER_2_DBSERVER_END_PROTOC_ID", Value=3000)]
        CONST_LOGINSERVER_2_DBSERVER_END_PROTOC_ID = 3000,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_GAMESERVER_BEGIN_PROTOC_ID", Value=3001)]
        CONST_GAMESERVER_2_GAMESERVER_BEGIN_PROTOC_ID = 3001,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_GAMESERVER_END_PROTOC_ID", Value=3500)]
        CONST_GAMESERVER_2_GAMESERVER_END_PROTOC_ID = 3500,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_NAMESERVER_2_DBSERVER_BEGIN_PROTOC_ID", Value=3501)]
        CONST_NAMESERVER_2_DBSERVER_BEGIN_PROTOC_ID = 3501,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_NAMESERVER_2_DBSERVER_END_PROTOC_ID", Value=4000)]
        CONST_NAMESERVER_2_DBSERVER_END_PROTOC_ID = 4000,
            /// <summary>
            /// This range and the last each span 1000 ids, 4001 through 5000 here, while every
            /// earlier range spans 500.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_DBSERVER_BEGIN_PROTOC_ID", Value=4001)]
        CONST_GAMESERVER_2_DBSERVER_BEGIN_PROTOC_ID = 4001,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_GAMESERVER_2_DBSERVER_END_PROTOC_ID", Value=5000)]
        CONST_GAMESERVER_2_DBSERVER_END_PROTOC_ID = 5000,
            /// <summary>
            /// The last range ends at 6000, so ids 6001 through 65535 fall in no named range.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_CLIENT_2_GAMESERVER_BEGIN_PROTOC_ID", Value=5001)]
        CONST_CLIENT_2_GAMESERVER_BEGIN_PROTOC_ID = 5001,
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_CLIENT_2_GAMESERVER_END_PROTOC_ID", Value=6000)]
        CONST_CLIENT_2_GAMESERVER_END_PROTOC_ID = 6000
    }  
}
