#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protoc.protocol_id
{

    /// <summary>
    /// protobuf-net uses the Name given here when it writes this enum into a schema, and it matches
    /// the C# type name. No member has the value 0, so default(PROTOCOL_ID), which is what any
    /// field not yet set holds, equals none of the named IDs and prints as "0". No base type is
    /// declared, so the underlying type is int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PROTOCOL_ID")]
    public enum PROTOCOL_ID
    {

            /// <summary>
            /// Every ProtoEnum attribute in this enum repeats its member's name and number, so an
            /// edit must change both together or the serializer's mapping and the constant drift
            /// apart. Protobuf writes an enum as a varint of its integer, so IDs 1 to 127, such as
            /// this block's 1 to 4, take one byte, and 501 to 6001 take two. This block holds two
            /// request and acknowledgement pairs: 1 with 2, and 3 with 4.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LGC_ID_LOGIN_REQ", Value=1)]
            LGC_ID_LOGIN_REQ = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"LGC_ID_LOGIN_ACK", Value=2)]
            LGC_ID_LOGIN_ACK = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"LGC_ID_CREATE_ACCOUNT_REQ", Value=3)]
            LGC_ID_CREATE_ACCOUNT_REQ = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"LGC_ID_CREATE_ACCOUNT_ACK", Value=4)]
            LGC_ID_CREATE_ACCOUNT_ACK = 4,

            /// <summary>
            /// This block runs from 501 to 508. The first two members are reports without a
            /// matching acknowledgement. Three pairs follow, each with the request odd and the
            /// reply even: 503 and 504, 505 and 506, 507 and 508.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_GATE_INFO_RPT", Value=501)]
            LGT_ID_GATE_INFO_RPT = 501,

            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_USER_NUMBER_RPT", Value=502)]
            LGT_ID_USER_NUMBER_RPT = 502,

            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_USER_ONLINE_GATE_REQ", Value=503)]
            LGT_ID_USER_ONLINE_GATE_REQ = 503,

            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_USER_ONLINE_GATE_ACK", Value=504)]
            LGT_ID_USER_ONLINE_GATE_ACK = 504,

            /// <summary>
            /// The ping and ack names recur in most blocks under other numbers: 1505 and 1506, 2009
            /// and 2010, 2503 and 2504, 3502 and 3503, and 4011 and 4012. A handler has to match
            /// the ID of the block it serves, not the shared suffix.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_HEART_PING", Value=505)]
            LGT_ID_HEART_PING = 505,

            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_HEART_ACK", Value=506)]
            LGT_ID_HEART_ACK = 506,

            /// <summary>
            /// Rand check pairs also recur: 1503 and 1504, 2011 and 2012, 2505 and 2506, 3504 and
            /// 3505, 3521 and 3522, and 4009 and 4010. Each pair is a separate ID, even though the
            /// names differ only in prefix.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_RAND_CHECK_REQ", Value=507)]
            LGT_ID_RAND_CHECK_REQ = 507,

            [global::ProtoBuf.ProtoEnum(Name=@"LGT_ID_RAND_CHECK_ACK", Value=508)]
            LGT_ID_RAND_CHECK_ACK = 508,

            /// <summary>
            /// This block uses mixed-case names and spans 1501 to 1529. 1501 and 1502 are reports.
            /// From 1503 on, pairs put the request on the odd number until the single report at
            /// 1509 shifts the count. After that the request is even: 1510 with 1511, 1514 with
            /// 1515, and 1517 with 1518. Odd or even therefore says nothing about direction.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GCS_GameServerRpt", Value=1501)]
            GCS_GameServerRpt = 1501,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_CSServerRpt", Value=1502)]
            GCS_CSServerRpt = 1502,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_RandCheckReq", Value=1503)]
            GCS_RandCheckReq = 1503,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_RandCheckAck", Value=1504)]
            GCS_RandCheckAck = 1504,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_HeartPingReq", Value=1505)]
            GCS_HeartPingReq = 1505,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_HeartPingAck", Value=1506)]
            GCS_HeartPingAck = 1506,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_GetFriendDataReq", Value=1507)]
            GCS_GetFriendDataReq = 1507,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_GetFriendDataAck", Value=1508)]
            GCS_GetFriendDataAck = 1508,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddFriendRpt", Value=1509)]
            GCS_AddFriendRpt = 1509,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_UpdateFriendReq", Value=1510)]
            GCS_UpdateFriendReq = 1510,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_UpdateFriendAck", Value=1511)]
            GCS_UpdateFriendAck = 1511,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_DeleteFriendRpt", Value=1512)]
            GCS_DeleteFriendRpt = 1512,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_UpdatePlayerToFriendRpt", Value=1513)]
            GCS_UpdatePlayerToFriendRpt = 1513,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_GetAskFriendDataReq", Value=1514)]
            GCS_GetAskFriendDataReq = 1514,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_GetAskFriendDataAck", Value=1515)]
            GCS_GetAskFriendDataAck = 1515,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_DeleteAskFriendDataRpt", Value=1516)]
            GCS_DeleteAskFriendDataRpt = 1516,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddAskFriendDataReq", Value=1517)]
            GCS_AddAskFriendDataReq = 1517,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddAskFriendDataAck", Value=1518)]
            GCS_AddAskFriendDataAck = 1518,

            /// <summary>
            /// The four Ntf members from 1519 to 1522 reuse the stems of earlier members with
            /// another suffix: AddFriend at 1509, DeleteFriend at 1512, UpdatePlayerToFriend at
            /// 1513 and AddAskFriendData at 1517. The stem alone does not identify a message; the
            /// full name and its value do.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddFriendNtf", Value=1519)]
            GCS_AddFriendNtf = 1519,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_DeleteFriendNtf", Value=1520)]
            GCS_DeleteFriendNtf = 1520,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_UpdatePlayerToFriendNtf", Value=1521)]
            GCS_UpdatePlayerToFriendNtf = 1521,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddAskFriendDataNtf", Value=1522)]
            GCS_AddAskFriendDataNtf = 1522,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_SaveMyKeepFriendDataRpt", Value=1523)]
            GCS_SaveMyKeepFriendDataRpt = 1523,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddFriendRelationRpt", Value=1524)]
            GCS_AddFriendRelationRpt = 1524,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_NowMyRelationRpt", Value=1525)]
            GCS_NowMyRelationRpt = 1525,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddMyRelationRpt", Value=1526)]
            GCS_AddMyRelationRpt = 1526,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_DeleteTimeOutAskFriendRpt", Value=1527)]
            GCS_DeleteTimeOutAskFriendRpt = 1527,

            [global::ProtoBuf.ProtoEnum(Name=@"GCS_ResetMyActionForFriendRpt", Value=1528)]
            GCS_ResetMyActionForFriendRpt = 1528,

            /// <summary>
            /// This is the last member of its block, at 1529. No member takes 1530 to 2000, so the
            /// block has room to grow before it reaches 2001.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GCS_AddYaoQingRenFriendRpt", Value=1529)]
            GCS_AddYaoQingRenFriendRpt = 1529,

            /// <summary>
            /// This block spans 2001 to 2017. 2001 to 2004 stand alone, and 2005 with 2006 is a
            /// request and acknowledgement pair. 2007 and 2008 are single reports ahead of the ping
            /// pair.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GAME_SERVER_REPORT", Value=2001)]
            GST_ID_GAME_SERVER_REPORT = 2001,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GATE_SERVER_REPORT", Value=2002)]
            GST_ID_GATE_SERVER_REPORT = 2002,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GATE_TRANS_CLIENT_MSG", Value=2003)]
            GST_ID_GATE_TRANS_CLIENT_MSG = 2003,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GATE_TRANS_GAME_SERVER_MSG", Value=2004)]
            GST_ID_GATE_TRANS_GAME_SERVER_MSG = 2004,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_NEW_PLAYER_ENTER_GAME_REQ", Value=2005)]
            GST_ID_NEW_PLAYER_ENTER_GAME_REQ = 2005,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_NEW_PLAYER_ENTER_GAME_ACK", Value=2006)]
            GST_ID_NEW_PLAYER_ENTER_GAME_ACK = 2006,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_PLAYER_LEAVE_GAME_RPT", Value=2007)]
            GST_ID_PLAYER_LEAVE_GAME_RPT = 2007,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_KICK_OUT_PLAYER_RPT", Value=2008)]
            GST_ID_KICK_OUT_PLAYER_RPT = 2008,

            /// <summary>
            /// The ping, rand check and switch pairs here, 2009 to 2014, keep the odd request and
            /// even reply that the block began at 2005.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_HEART_PING", Value=2009)]
            GST_ID_HEART_PING = 2009,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_HEART_ACK", Value=2010)]
            GST_ID_HEART_ACK = 2010,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_RAND_CHECK_REQ", Value=2011)]
            GST_ID_RAND_CHECK_REQ = 2011,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_RAND_CHECK_ACK", Value=2012)]
            GST_ID_RAND_CHECK_ACK = 2012,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_SWITCH_GS_REQ", Value=2013)]
            GST_ID_SWITCH_GS_REQ = 2013,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_SWITCH_GS_ACK", Value=2014)]
            GST_ID_SWITCH_GS_ACK = 2014,

            /// <summary>
            /// 2015 has no partner and sits between the pairs 2013 with 2014 and 2016 with 2017.
            /// Because of it, the request of the last pair is even.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_CGameServerOnlineNumberReport", Value=2015)]
            GST_ID_CGameServerOnlineNumberReport = 2015,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GATE_RE_LOGIN_REQ", Value=2016)]
            GST_ID_GATE_RE_LOGIN_REQ = 2016,

            [global::ProtoBuf.ProtoEnum(Name=@"GST_ID_GATE_RE_LOGIN_ACK", Value=2017)]
            GST_ID_GATE_RE_LOGIN_ACK = 2017,

            /// <summary>
            /// This block runs from 2501 to 2511. It opens with a lone report at 2501, ahead of the
            /// paired IDs.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_LOGINSERVER_REPORT", Value=2501)]
            LDB_ID_LOGINSERVER_REPORT = 2501,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_USER_CHECK_IN_DBSERVER_REQ", Value=2502)]
            LDB_ID_USER_CHECK_IN_DBSERVER_REQ = 2502,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_USER_CHECK_IN_DBSERVER_ACK", Value=2502)]
            LDB_ID_USER_CHECK_IN_DBSERVER_ACK = 2502,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_HEART_PING", Value=2503)]
            LDB_ID_HEART_PING = 2503,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_HEART_ACK", Value=2504)]
            LDB_ID_HEART_ACK = 2504,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_RAND_CHECK_REQ", Value=2505)]
            LDB_ID_RAND_CHECK_REQ = 2505,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_RAND_CHECK_ACK", Value=2506)]
            LDB_ID_RAND_CHECK_ACK = 2506,

            /// <summary>
            /// The GM list report at 2507 is a different ID from the GM list pair at 2510 and 2511
            /// in this same block. It also differs from the similarly named GDS members at 4024,
            /// 4093 and 4094.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_GM_LIST_RPT", Value=2507)]
            LDB_ID_GM_LIST_RPT = 2507,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_MAX_ONLINE_NUMBER_RPT", Value=2508)]
            LDB_ID_MAX_ONLINE_NUMBER_RPT = 2508,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_DBS_REPORT", Value=2509)]
            LDB_ID_DBS_REPORT = 2509,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_GetGM_LIST_REQ", Value=2510)]
            LDB_ID_GetGM_LIST_REQ = 2510,

            [global::ProtoBuf.ProtoEnum(Name=@"LDB_ID_GetGM_LIST_ACK", Value=2511)]
            LDB_ID_GetGM_LIST_ACK = 2511,

            /// <summary>
            /// This block spans 3501 to 3528. Its check-name pair at 3506 and 3507 has a
            /// counterpart with the same suffixes in the GDS block, numbered 4025 and 4026.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_DBSERVER_REPORT", Value=3501)]
            NDS_ID_DBSERVER_REPORT = 3501,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_HEART_PING", Value=3502)]
            NDS_ID_HEART_PING = 3502,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_HEART_ACK", Value=3503)]
            NDS_ID_HEART_ACK = 3503,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_RAND_CHECK_REQ", Value=3504)]
            NDS_ID_RAND_CHECK_REQ = 3504,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_RAND_CHECK_ACK", Value=3505)]
            NDS_ID_RAND_CHECK_ACK = 3505,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_CHECK_NEW_NAME_REQ", Value=3506)]
            NDS_ID_CHECK_NEW_NAME_REQ = 3506,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_CHECK_NEW_NAME_AKC", Value=3507)]
            NDS_ID_CHECK_NEW_NAME_AKC = 3507,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_NAMESERVER_REPORT", Value=3508)]
            NDS_ID_NAMESERVER_REPORT = 3508,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_GameImportLogRpt", Value=3509)]
            NDS_ID_GameImportLogRpt = 3509,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_GetUniqueIDReq", Value=3510)]
            NDS_ID_GetUniqueIDReq = 3510,

            /// <summary>
            /// The request is 3510 but its acknowledgement is 3520. This leaves 3511 to 3519
            /// without a name, and the block continues from 3521.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_GetUniqueIDAck", Value=3520)]
            NDS_ID_GetUniqueIDAck = 3520,

            /// <summary>
            /// This second rand check pair, with the 2_NS infix, is distinct from 3504 and 3505 in
            /// the same block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_2_NS_RAND_CHECK_REQ", Value=3521)]
            NDS_ID_2_NS_RAND_CHECK_REQ = 3521,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_2_NS_RAND_CHECK_ACK", Value=3522)]
            NDS_ID_2_NS_RAND_CHECK_ACK = 3522,

            /// <summary>
            /// 3523 to 3528 share suffixes with GDS members. ChongZhiNtf has online and offline
            /// variants at 4082 and 4083. TXAwardsNtf and the three tx_ names at 3525 to 3528 recur
            /// as 4089 to 4092, each exactly 564 higher: for example, 3526 plus 564 gives 4090.
            /// TXRecordNtf at 3524 has no such counterpart.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_ChongZhiNtf", Value=3523)]
            NDS_ID_ChongZhiNtf = 3523,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_TXRecordNtf", Value=3524)]
            NDS_ID_TXRecordNtf = 3524,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_TXAwardsNtf", Value=3525)]
            NDS_ID_TXAwardsNtf = 3525,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_tx_jiao_yi_suo_yu_kou_cheng_gong", Value=3526)]
            NDS_ID_tx_jiao_yi_suo_yu_kou_cheng_gong = 3526,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_tx_fa_huo_suo_ding_cheng_gong", Value=3527)]
            NDS_ID_tx_fa_huo_suo_ding_cheng_gong = 3527,

            [global::ProtoBuf.ProtoEnum(Name=@"NDS_ID_tx_ping_tai_kou_fei_error", Value=3528)]
            NDS_ID_tx_ping_tai_kou_fei_error = 3528,

            /// <summary>
            /// This is the largest block, from 4001 to 4094. C# does not reject an enum value that
            /// is used twice, so when a member is added, nothing at compile time checks that its
            /// number is still free.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GAME_SERVER_RPT", Value=4001)]
            GDS_ID_GAME_SERVER_RPT = 4001,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_DB_SERVER_RPT", Value=4002)]
            GDS_ID_DB_SERVER_RPT = 4002,

            /// <summary>
            /// The user data pairs at 4003 to 4006 put the request on the odd number and the
            /// acknowledgement on the even one. This holds for the pairs up to 4013 and 4014,
            /// because the two reports at 4007 and 4008 keep the count even.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_USER_DATA_REQ", Value=4003)]
            GDS_ID_GET_USER_DATA_REQ = 4003,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_USER_DATA_ACK", Value=4004)]
            GDS_ID_GET_USER_DATA_ACK = 4004,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_SAVE_USER_DATA_REQ", Value=4005)]
            GDS_ID_SAVE_USER_DATA_REQ = 4005,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_SAVE_USER_DATA_ACK", Value=4006)]
            GDS_ID_SAVE_USER_DATA_ACK = 4006,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_KICK_OUT_RPT", Value=4007)]
            GDS_ID_KICK_OUT_RPT = 4007,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_FORCE_PLAYER_OFFLINE_RPT", Value=4008)]
            GDS_ID_FORCE_PLAYER_OFFLINE_RPT = 4008,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_RAND_CHECK_REQ", Value=4009)]
            GDS_ID_RAND_CHECK_REQ = 4009,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_RAND_CHECK_ACK", Value=4010)]
            GDS_ID_RAND_CHECK_ACK = 4010,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_HEART_PING_REQ", Value=4011)]
            GDS_ID_HEART_PING_REQ = 4011,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_HEART_PING_ACK", Value=4012)]
            GDS_ID_HEART_PING_ACK = 4012,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_ID_REQ", Value=4013)]
            GDS_ID_GET_ID_REQ = 4013,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_ID_ACK", Value=4014)]
            GDS_ID_GET_ID_ACK = 4014,

            /// <summary>
            /// Goods and arm reports run in two runs. Add, change-user and delete for goods take
            /// 4015 to 4017. Add, modify, change-user and delete for arms take 4018 to 4021.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_ADD_GOODS_RPT", Value=4015)]
            GDS_ID_ADD_GOODS_RPT = 4015,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_CHANGE_GOODS_USER_RPT", Value=4016)]
            GDS_ID_CHANGE_GOODS_USER_RPT = 4016,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_DEL_GOODS_RPT", Value=4017)]
            GDS_ID_DEL_GOODS_RPT = 4017,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_ADD_ARM_RPT", Value=4018)]
            GDS_ID_ADD_ARM_RPT = 4018,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_MIDIFY_ARM_RPT", Value=4019)]
            GDS_ID_MIDIFY_ARM_RPT = 4019,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_CHANGE_ARM_USER_RPT", Value=4020)]
            GDS_ID_CHANGE_ARM_USER_RPT = 4020,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_DEL_ARM_RPT", Value=4021)]
            GDS_ID_DEL_ARM_RPT = 4021,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_MODIFY_GOODS_RPT", Value=4022)]
            GDS_ID_MODIFY_GOODS_RPT = 4022,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_GOODS_ACK", Value=4022)]
            GDS_ID_GET_GOODS_ACK = 4022,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_ARMS_ACK", Value=4023)]
            GDS_ID_GET_ARMS_ACK = 4023,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GM_LIST_RPT", Value=4024)]
            GDS_ID_GM_LIST_RPT = 4024,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_CHECK_NEW_NAME_REQ", Value=4025)]
            GDS_ID_CHECK_NEW_NAME_REQ = 4025,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_CHECK_NEW_NAME_AKC", Value=4026)]
            GDS_ID_CHECK_NEW_NAME_AKC = 4026,

            /// <summary>
            /// KICK_OUT_ACK at 4027 has no adjacent request. The KICK_OUT_RPT that shares its stem
            /// sits at 4007.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_KICK_OUT_ACK", Value=4027)]
            GDS_ID_KICK_OUT_ACK = 4027,

            /// <summary>
            /// Three pairs follow in order: the phony player data pair at 4028 and 4029, the
            /// current arm queue pair at 4030 and 4031, and then the lock and unlock notices at
            /// 4032 and 4033.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_PHONY_PLAYER_DATA_REQ", Value=4028)]
            GDS_ID_GET_PHONY_PLAYER_DATA_REQ = 4028,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_PHONY_PLAYER_DATA_ACK", Value=4029)]
            GDS_ID_GET_PHONY_PLAYER_DATA_ACK = 4029,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_CURARM_QUEUE_REQ", Value=4030)]
            GDS_ID_GET_CURARM_QUEUE_REQ = 4030,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_CURARM_QUEUE_ACK", Value=4031)]
            GDS_ID_GET_CURARM_QUEUE_ACK = 4031,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_LOCK_PLAYER_NTF", Value=4032)]
            GDS_ID_LOCK_PLAYER_NTF = 4032,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UNLOCK_PLAYER_NTF", Value=4033)]
            GDS_ID_UNLOCK_PLAYER_NTF = 4033,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_TASK_LIST_REQ", Value=4034)]
            GDS_ID_GET_TASK_LIST_REQ = 4034,

            /// <summary>
            /// The request is 4034 and its acknowledgement is 4044. So 4035 to 4043 carry no name,
            /// and the count resumes at 4045 with the task reports.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_TASK_LIST_ACK", Value=4044)]
            GDS_ID_GET_TASK_LIST_ACK = 4044,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_ADD_NEW_TASK_RPT", Value=4045)]
            GDS_ID_ADD_NEW_TASK_RPT = 4045,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UPDATE_TASK_RPT", Value=4046)]
            GDS_ID_UPDATE_TASK_RPT = 4046,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GS_STATE_NTF", Value=4047)]
            GDS_ID_GS_STATE_NTF = 4047,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_ALL_GS_STATE_RPT", Value=4048)]
            GDS_ID_ALL_GS_STATE_RPT = 4048,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_CITY_TASK_REQ", Value=4049)]
            GDS_ID_GET_CITY_TASK_REQ = 4049,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GET_CITY_TASK_ACK", Value=4050)]
            GDS_ID_GET_CITY_TASK_ACK = 4050,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UPDATE_CITY_TASK", Value=4051)]
            GDS_ID_UPDATE_CITY_TASK = 4051,

            /// <summary>
            /// GM_MESSAGE_NTF at 4052 is followed by its EXCUTE_ACK at 4053. Title members follow
            /// at 4054 to 4056, then the appear-arms members from 4057.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GM_MESSAGE_NTF", Value=4052)]
            GDS_ID_GM_MESSAGE_NTF = 4052,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GM_MESSAGE_EXCUTE_ACK", Value=4053)]
            GDS_ID_GM_MESSAGE_EXCUTE_ACK = 4053,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_TITLE_DATA_RPT", Value=4054)]
            GDS_ID_TITLE_DATA_RPT = 4054,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_ADD_NEW_TITLE", Value=4055)]
            GDS_ID_ADD_NEW_TITLE = 4055,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UPDATE_TITLE", Value=4056)]
            GDS_ID_UPDATE_TITLE = 4056,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_APPEAR_ARMS_RPT", Value=4057)]
            GDS_ID_APPEAR_ARMS_RPT = 4057,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UPDATE_APPEAR_ARMS", Value=4058)]
            GDS_ID_UPDATE_APPEAR_ARMS = 4058,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_LOAD_ALL_DATA_COMPLETE_RPT", Value=4058)]
            GDS_ID_LOAD_ALL_DATA_COMPLETE_RPT = 4058,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GameImportLogRpt", Value=4059)]
            GDS_ID_GameImportLogRpt = 4059,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_AddTodayMakeGoodsNumberRpt", Value=4060)]
            GDS_ID_AddTodayMakeGoodsNumberRpt = 4060,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_TodayMakeGoodsNumberNtf", Value=4061)]
            GDS_ID_TodayMakeGoodsNumberNtf = 4061,

            /// <summary>
            /// From 4062 to 4067 the members are mostly single. The request at 4063 is followed by
            /// a report at 4064 rather than an Ack-named member, and the other-server reports take
            /// 4065 to 4067.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GameServerMessageTransNtf", Value=4062)]
            GDS_ID_GameServerMessageTransNtf = 4062,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GetGSOnlinePlayerNumberReq", Value=4063)]
            GDS_ID_GetGSOnlinePlayerNumberReq = 4063,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GSOnlinePlayerNumberRpt", Value=4064)]
            GDS_ID_GSOnlinePlayerNumberRpt = 4064,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_OtherGSOnlinePlayerRpt", Value=4065)]
            GDS_ID_OtherGSOnlinePlayerRpt = 4065,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_OtherGSPlayerOnlineRpt", Value=4066)]
            GDS_ID_OtherGSPlayerOnlineRpt = 4066,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_OtherGSPlayerOfflineRpt", Value=4067)]
            GDS_ID_OtherGSPlayerOfflineRpt = 4067,

            /// <summary>
            /// The shop members from 4068 to 4081 are numbered in this order: the put-on-sell pair,
            /// then the select pair, then the buy lock pair at 4072 and 4073 ahead of the buy arm
            /// pair at 4074 and 4075. Notices for a sale, a timeout and a put-on come next, and the
            /// put-off pair with its notice ends the run at 4079 to 4081.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOnSellReq", Value=4068)]
            GDS_ID_PutArmOnSellReq = 4068,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOnSellAck", Value=4069)]
            GDS_ID_PutArmOnSellAck = 4069,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_SelectArmInShopReq", Value=4070)]
            GDS_ID_SelectArmInShopReq = 4070,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_SelectArmInShopAck", Value=4071)]
            GDS_ID_SelectArmInShopAck = 4071,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_BuyArmInShop_GetLock_Req", Value=4072)]
            GDS_ID_BuyArmInShop_GetLock_Req = 4072,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_BuyArmInShop_GetLock_Ack", Value=4073)]
            GDS_ID_BuyArmInShop_GetLock_Ack = 4073,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_BuyArmInShop_GetArm_Req", Value=4074)]
            GDS_ID_BuyArmInShop_GetArm_Req = 4074,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_BuyArmInShop_GetArm_Ack", Value=4075)]
            GDS_ID_BuyArmInShop_GetArm_Ack = 4075,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_SellOneArmSuccessNtf", Value=4076)]
            GDS_ID_SellOneArmSuccessNtf = 4076,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutOffArmWhenSellTimeOut", Value=4077)]
            GDS_ID_PutOffArmWhenSellTimeOut = 4077,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOnSellNtf", Value=4078)]
            GDS_ID_PutArmOnSellNtf = 4078,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOffSellReq", Value=4079)]
            GDS_ID_PutArmOffSellReq = 4079,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOffSellAck", Value=4080)]
            GDS_ID_PutArmOffSellAck = 4080,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PutArmOffSellNtf", Value=4081)]
            GDS_ID_PutArmOffSellNtf = 4081,

            /// <summary>
            /// The online and offline variants of this notice take consecutive IDs, 4082 and 4083.
            /// The NDS block holds a single ChongZhiNtf at 3523.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_OnlineChongZhiNtf", Value=4082)]
            GDS_ID_OnlineChongZhiNtf = 4082,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_OfflineChongZhiNtf", Value=4083)]
            GDS_ID_OfflineChongZhiNtf = 4083,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_PlayerLeaveGameRpt", Value=4084)]
            GDS_ID_PlayerLeaveGameRpt = 4084,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UpdateGoodsInpkgIdxRpt", Value=4085)]
            GDS_ID_UpdateGoodsInpkgIdxRpt = 4085,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UpdateArmInpkgIdxRpt", Value=4086)]
            GDS_ID_UpdateArmInpkgIdxRpt = 4086,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_UpdateRandTaskRpt", Value=4087)]
            GDS_ID_UpdateRandTaskRpt = 4087,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_BusinessNtf", Value=4088)]
            GDS_ID_BusinessNtf = 4088,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_TXAwardsNtf", Value=4089)]
            GDS_ID_TXAwardsNtf = 4089,

            /// <summary>
            /// 4090 to 4092 are the counterparts of 3526 to 3528 in the NDS block, each offset by
            /// 564; for example, 3528 becomes 4092.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_tx_jiao_yi_suo_yu_kou_cheng_gong", Value=4090)]
            GDS_ID_tx_jiao_yi_suo_yu_kou_cheng_gong = 4090,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_tx_fa_huo_suo_ding_cheng_gong", Value=4091)]
            GDS_ID_tx_fa_huo_suo_ding_cheng_gong = 4091,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_tx_ping_tai_kou_fei_error", Value=4092)]
            GDS_ID_tx_ping_tai_kou_fei_error = 4092,

            /// <summary>
            /// This pair closes the regular IDs at 4093 and 4094. Its names echo
            /// LDB_ID_GetGM_LIST_REQ and ACK, but those use 2510 and 2511, so the two pairs never
            /// collide.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GetGM_ListReq", Value=4093)]
            GDS_ID_GetGM_ListReq = 4093,

            [global::ProtoBuf.ProtoEnum(Name=@"GDS_ID_GetGM_ListAck", Value=4094)]
            GDS_ID_GetGM_ListAck = 4094,

            /// <summary>
            /// This member sits above every other one. The next highest is 4094, so no name uses
            /// 4095 to 6000. A new block started at 4501 or 5001, following the 500 spacing, would
            /// still stay below 6001.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ALL_MAX_PROTOC_ID", Value=6001)]
            ALL_MAX_PROTOC_ID = 6001
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
