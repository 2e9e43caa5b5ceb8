/*
 * Defines ERROR_CODE, the protobuf-net enum of result codes. Each C# member carries a ProtoEnum
 * attribute that repeats its own name and integer. ERR_SUCCESS is the only zero, and every other
 * member is negative. The negative members fall into bands from -1 to -345, -400 to -472, -600 to
 * -679, -10000 to -10011 and -20001 to -20006, with a few unassigned numbers inside them. Protobuf
 * carries only the integer, so two peers agree on a result by number alone, and a number that only
 * one side declares is not a named member on the other. The enum holds no state and needs no call
 * order.
 */
namespace protoc.error_code { 
	/// <summary>
	/// The contract Name only sets the enum's name in protobuf-net's schema text. Protobuf writes
	/// an enum field as its bare integer, so neither this string nor any member name below reaches
	/// the wire. Renaming them leaves messages that were already serialized readable, because they
	/// are matched by number.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ERROR_CODE")]
	public enum ERROR_CODE
	{
		
		/// <summary>
		/// ERR_SUCCESS is declared first and is the only zero. Zero is default(ERROR_CODE) and
		/// protobuf's value for an unset enum field. Because it leads the list, it is also the
		/// proto2 default, so an empty message or an uninitialized field reads as success rather
		/// than as a failure. On the wire it is the single byte 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SUCCESS", Value=0)]
		ERR_SUCCESS = 0,
		
		/// <summary>
		/// Every member after ERR_SUCCESS is negative, so among declared values a test of code &lt;
		/// 0 picks out exactly the failures. Protobuf sign-extends a negative int32 enum to 64 bits
		/// before varint encoding. As a result, -1 goes out as nine 0xFF bytes followed by 0x01,
		/// ten bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_USER_ONLINE_GATE_REQ_REPEAT", Value=-1)]
		ERR_USER_ONLINE_GATE_REQ_REPEAT = -1,
		
		/// <summary>
		/// ERR_RELOGIN_TIME_OUT is a separate member at -461. Enum comparison is on the integer,
		/// not on shared words in the name, so a case for -2 does not catch -461 and a case for
		/// -461 does not catch -2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_TIME_OUT", Value=-2)]
		ERR_LOGIN_TIME_OUT = -2,
		
		/// <summary>
		/// Names mentioning login or account appear at -2, -3, -6, -7, -19, -159, -462, -665 and
		/// -666, and at several values in the -10000 band. Grouping them therefore needs an
		/// explicit list, because no single numeric range holds them all.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_CHECK_FAIL", Value=-3)]
		ERR_LOGIN_CHECK_FAIL = -3,
		
		/// <summary>
		/// The game server lookup failure is -4, the gate server one is -8, and
		/// ERR_CAN_NOT_FIND_DBSERVER is -71. ERR_ZHAO_BU_DAO_DBSERVER at -615 also has DBSERVER in
		/// its name but is a different value. ERR_BATTLE_SERVER_NOT_ON_LINE is -420.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CANT_NOT_FIND_GAME_SERVER", Value=-4)]
		ERR_CANT_NOT_FIND_GAME_SERVER = -4,
		
		/// <summary>
		/// Values -1 through -48 run without a hole, so within that span each integer maps to
		/// exactly one member. Enum.IsDefined returns true for all of them.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_REACH_THE_LIMIT_PLAYER_NUMBER", Value=-5)]
		ERR_REACH_THE_LIMIT_PLAYER_NUMBER = -5,
		
		/// <summary>
		/// ERR_LOGIN_BUSY at -6, ERR_SERVER_IS_BUSY_NOW at -41 and ERR_BOSSBATTLE_SERVER_BUSY at
		/// -440 are three independent values. A handler for one busy condition has to name the
		/// others separately if it wants them too.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_BUSY", Value=-6)]
		ERR_LOGIN_BUSY = -6,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ID_CANNOT_FIND_LOGIN_LOG", Value=-7)]
		ERR_ID_CANNOT_FIND_LOGIN_LOG = -7,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CANT_NOT_FIND_GATE_SERVER", Value=-8)]
		ERR_CANT_NOT_FIND_GATE_SERVER = -8,
		
		/// <summary>
		/// Names containing KICK_OUT sit at -9, -10, -25 and -227. They are spread out, so no range
		/// comparison selects them together.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_KICK_OUT_OFFLINE", Value=-9)]
		ERR_KICK_OUT_OFFLINE = -9,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NET_ERROR_KICK_OUT", Value=-10)]
		ERR_NET_ERROR_KICK_OUT = -10,
		
		/// <summary>
		/// ERR_PLAYER_GAME_DATA_ERROR at -11 and ERR_DBSERVER_GET_USER_DATA_FAIL at -14 are
		/// distinct numbers. Code that maps them to one outcome must test both.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PLAYER_GAME_DATA_ERROR", Value=-11)]
		ERR_PLAYER_GAME_DATA_ERROR = -11,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GAMESERVER_DISCONNECT_CLIENT", Value=-12)]
		ERR_GAMESERVER_DISCONNECT_CLIENT = -12,
		
		/// <summary>
		/// Names about repeated login occur at -1, -13, -10001 and -10006. ERR_Deny_MUILogin keeps
		/// its mixed case in both the member name and the Name string, so a case-sensitive lookup
		/// by name has to match that casing exactly.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DBSERVER_FIND_REPEAT_LOGIN", Value=-13)]
		ERR_DBSERVER_FIND_REPEAT_LOGIN = -13,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DBSERVER_GET_USER_DATA_FAIL", Value=-14)]
		ERR_DBSERVER_GET_USER_DATA_FAIL = -14,
		
		/// <summary>
		/// The GM codes from -15 to -18 are consecutive. Others with GM in the name lie far away:
		/// ERR_GM_LEAVE_BATTLE at -423, ERR_RELOAD_GM_LIST_FAIL at -459 and ERR_ONLY_GM_LOGIN at
		/// -10004.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_FIND_THE_GM_CMD", Value=-15)]
		ERR_NOT_FIND_THE_GM_CMD = -15,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_FIND_THE_GM_FUNCTION", Value=-16)]
		ERR_NOT_FIND_THE_GM_FUNCTION = -16,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EXECUTE_GM_FAIL", Value=-17)]
		ERR_EXECUTE_GM_FAIL = -17,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_HAVE_LIMITS_OF_GM", Value=-18)]
		ERR_NOT_HAVE_LIMITS_OF_GM = -18,
		
		/// <summary>
		/// TOO_FAST names have separate values: -19 here, ERR_CHAT_TOO_FAST at -197 and
		/// ERR_RAND_TASK_WAR_TOO_FAST at -431.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_AND_LOGOUT_TOO_FAST", Value=-19)]
		ERR_LOGIN_AND_LOGOUT_TOO_FAST = -19,
		
		/// <summary>
		/// The name-creation results, -20 for a repeat and -21 for a name that is not lawful, are
		/// adjacent. ERR_CAN_NOT_FIND_PLAYER_BY_NAME at -165 is not part of that pair.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PLAYER_CREATE_NAME_REPEAT", Value=-20)]
		ERR_PLAYER_CREATE_NAME_REPEAT = -20,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PLAYER_CREATE_NAME_NOT_LAWFUL", Value=-21)]
		ERR_PLAYER_CREATE_NAME_NOT_LAWFUL = -21,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SELECT_ARM_NOT_EXIST", Value=-22)]
		ERR_SELECT_ARM_NOT_EXIST = -22,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CITY_ID_NOT_EXIST", Value=-23)]
		ERR_CITY_ID_NOT_EXIST = -23,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_GOODS", Value=-24)]
		ERR_CAN_NOT_FIND_THE_GOODS = -24,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_KICK_OUT_PLAYER", Value=-25)]
		ERR_CAN_NOT_FIND_KICK_OUT_PLAYER = -25,
		
		/// <summary>
		/// ERR_NOT_ENOUGH_GOLD at -26 and ERR_EMAIL_GOLD_NOT_ENOUGH at -96 share words but not a
		/// value. Checking one leaves the other unmatched.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_GOLD", Value=-26)]
		ERR_NOT_ENOUGH_GOLD = -26,
		
		/// <summary>
		/// Queue and CD names around buildings and buying use -27, -40 and
		/// ERR_NOT_CLEAR_BUILDING_CD_ITEM at -251. These are three unrelated integers.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NO_BUILDING_CD_QUEUE", Value=-27)]
		ERR_NO_BUILDING_CD_QUEUE = -27,
		
		/// <summary>
		/// Building limit names use -28, ERR_BUILDING_LEVEL_EXCEPTION at -47, ERR_BUILDING_MAXNUM
		/// at -256 and ERR_BUILDING_POS_LARGE_THAN_MAX at -243.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_MAX_BUILDING_LEVEL", Value=-28)]
		ERR_HAS_MAX_BUILDING_LEVEL = -28,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ERROR_TITLE_ID", Value=-29)]
		ERR_ERROR_TITLE_ID = -29,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OFFICIAL_NOT_MATCH_TITLE", Value=-30)]
		ERR_OFFICIAL_NOT_MATCH_TITLE = -30,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_OFFICIAL_NOT_EXIST", Value=-31)]
		ERR_THE_OFFICIAL_NOT_EXIST = -31,
		
		/// <summary>
		/// ERR_NOT_ENOUGH_FOOD at -32 differs from ERR_NOT_ENOUGH_FOOD_LEAVE_ZHENG_ZHAN at -413.
		/// Only the numbers distinguish them on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_FOOD", Value=-32)]
		ERR_NOT_ENOUGH_FOOD = -32,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_EXPLOIT", Value=-33)]
		ERR_NOT_ENOUGH_EXPLOIT = -33,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_ARM_ALREADY_HAS_THE_OFFICIAL", Value=-34)]
		ERR_THE_ARM_ALREADY_HAS_THE_OFFICIAL = -34,
		
		/// <summary>
		/// The shop results -35, -36 and -37 are consecutive. Buy-limit names also appear at -254
		/// and at ERR_EXCEED_BUY_COUNT, -625.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SHOP_NOT_EXIST", Value=-35)]
		ERR_THE_SHOP_NOT_EXIST = -35,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SHOP_NO_SELL_THAT_GOODS", Value=-36)]
		ERR_THE_SHOP_NO_SELL_THAT_GOODS = -36,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUY_NUMBER_TOO_MORE", Value=-37)]
		ERR_BUY_NUMBER_TOO_MORE = -37,
		
		/// <summary>
		/// Several names test a cooldown: ERR_STILL_CD at -38, -201, -446, -448, -468, -469 and
		/// -472. Each has its own integer.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_STILL_CD", Value=-38)]
		ERR_STILL_CD = -38,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_GOODS_NOT_EXIST_IN_GAME", Value=-39)]
		ERR_THE_GOODS_NOT_EXIST_IN_GAME = -39,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUY_CD_QUEUE_HAS_FULL", Value=-40)]
		ERR_BUY_CD_QUEUE_HAS_FULL = -40,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SERVER_IS_BUSY_NOW", Value=-41)]
		ERR_SERVER_IS_BUSY_NOW = -41,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUY_FAIL", Value=-42)]
		ERR_BUY_FAIL = -42,
		
		/// <summary>
		/// ERR_ARM_NOT_IN_HUR is -43. The similar ERR_ARM_IN_HURT is -170 and
		/// ERR_WU_JIANG_IS_NOT_IN_HURT is -663. A text search for HURT does not find -43, because
		/// its name ends in HUR.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_NOT_IN_HUR", Value=-43)]
		ERR_ARM_NOT_IN_HUR = -43,
		
		/// <summary>
		/// The three IS_UPPER counters -44, -45 and -46 are consecutive. ERR_LEARN_LEVEL_IS_UPPER
		/// is -54, so the set is not one contiguous run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TREAT_NUMBER_IS_UPPER", Value=-44)]
		ERR_TREAT_NUMBER_IS_UPPER = -44,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_REPAIR_NUMBER_IS_UPPER", Value=-45)]
		ERR_REPAIR_NUMBER_IS_UPPER = -45,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LEARN_NUMBER_IS_UPPER", Value=-46)]
		ERR_LEARN_NUMBER_IS_UPPER = -46,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_LEVEL_EXCEPTION", Value=-47)]
		ERR_BUILDING_LEVEL_EXCEPTION = -47,
		
		/// <summary>
		/// No member holds -49, which falls between this -48 and the next member, -50.
		/// Enum.IsDefined(typeof(ERROR_CODE), -49) is false, Enum.GetName returns null, and
		/// (ERROR_CODE)(-49) prints as "-49" rather than as a name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BING_LI_ZHI_HAS_FULL", Value=-48)]
		ERR_BING_LI_ZHI_HAS_FULL = -48,
		
		/// <summary>
		/// Numbering resumes at -50 and runs without a hole down to -112.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_OPT_ARM_PROPERTY", Value=-50)]
		ERR_CAN_NOT_OPT_ARM_PROPERTY = -50,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_SELL_ARM", Value=-51)]
		ERR_CAN_NOT_SELL_ARM = -51,
		
		/// <summary>
		/// The NOT_IN_..._STATE codes -52, -53 and -57 are separate from the ARM_IN_... state codes
		/// -166 to -173. The two sets do not overlap in value.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_IN_TREAT_STATE", Value=-52)]
		ERR_NOT_IN_TREAT_STATE = -52,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_IN_REPAIR_STATE", Value=-53)]
		ERR_NOT_IN_REPAIR_STATE = -53,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LEARN_LEVEL_IS_UPPER", Value=-54)]
		ERR_LEARN_LEVEL_IS_UPPER = -54,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CREATE_BUFFER_FAIL", Value=-55)]
		ERR_CREATE_BUFFER_FAIL = -55,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UNKNOW_LEARN_KIND", Value=-56)]
		ERR_UNKNOW_LEARN_KIND = -56,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_IN_LEARN_STATE", Value=-57)]
		ERR_NOT_IN_LEARN_STATE = -57,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_XIULIAN_DIAN", Value=-58)]
		ERR_NOT_ENOUGH_XIULIAN_DIAN = -58,
		
		/// <summary>
		/// ERR_COST_UPPER is -59. The other limit names in this region, -44 to -46 and -54, are
		/// separate numbers.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_COST_UPPER", Value=-59)]
		ERR_COST_UPPER = -59,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_SELECT_ADMIN_ARM", Value=-60)]
		ERR_NOT_SELECT_ADMIN_ARM = -60,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_SAME_ARM_IN_QUEUE", Value=-61)]
		ERR_HAS_SAME_ARM_IN_QUEUE = -61,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TOTE_ITEM_NUMBER_NOT_ENOUGH", Value=-62)]
		ERR_TOTE_ITEM_NUMBER_NOT_ENOUGH = -62,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_ITEM_NOT_MATH_THE_ARM", Value=-63)]
		ERR_THE_ITEM_NOT_MATH_THE_ARM = -63,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_NUMBER_OF_THE_AMR_IN_QUEUE_ERROR", Value=-64)]
		ERR_THE_NUMBER_OF_THE_AMR_IN_QUEUE_ERROR = -64,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_ZHEN_XING", Value=-65)]
		ERR_CAN_NOT_FIND_THE_ZHEN_XING = -65,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHEN_XING_XY_INDEX_ERROR", Value=-66)]
		ERR_ZHEN_XING_XY_INDEX_ERROR = -66,
		
		/// <summary>
		/// The save-queue name codes -67 through -70 are consecutive.
		/// ERR_CAN_NOT_FIND_THE_SAVE_QUEUE lies apart at -78.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAVE_QUEUE_NAME_ERROR", Value=-67)]
		ERR_SAVE_QUEUE_NAME_ERROR = -67,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAVE_QUEUE_NAME_IS_UPPER", Value=-68)]
		ERR_SAVE_QUEUE_NAME_IS_UPPER = -68,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAVE_QUEUE_NAME_REPEAT", Value=-69)]
		ERR_SAVE_QUEUE_NAME_REPEAT = -69,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAVE_QUEUE_NAME_NOT_EXIST", Value=-70)]
		ERR_SAVE_QUEUE_NAME_NOT_EXIST = -70,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_DBSERVER", Value=-71)]
		ERR_CAN_NOT_FIND_DBSERVER = -71,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHEN_XING_ID_ERROR", Value=-72)]
		ERR_ZHEN_XING_ID_ERROR = -72,
		
		/// <summary>
		/// The scene codes -73, -74 and -75 are adjacent. A range test from -75 to -73 covers
		/// exactly these three.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ENTER_SCENE_FAIL", Value=-73)]
		ERR_ENTER_SCENE_FAIL = -73,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_SCENE", Value=-74)]
		ERR_CAN_NOT_FIND_THE_SCENE = -74,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_COPY_SCENE_FAIL", Value=-75)]
		ERR_COPY_SCENE_FAIL = -75,
		
		/// <summary>
		/// SQL and database failures are spread over -76, -91, -147, -160, -161 and
		/// ERR_OPERATE_DATABASE at -262. No range covers them without including unrelated members.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SQL_ERROR", Value=-76)]
		ERR_SQL_ERROR = -76,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_EXERCISE_OBJECT", Value=-77)]
		ERR_CAN_NOT_FIND_EXERCISE_OBJECT = -77,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_SAVE_QUEUE", Value=-78)]
		ERR_CAN_NOT_FIND_THE_SAVE_QUEUE = -78,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHI_YE_NOT_MATCH", Value=-79)]
		ERR_ZHI_YE_NOT_MATCH = -79,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BING_ZHONG_NOT_MATCH", Value=-80)]
		ERR_BING_ZHONG_NOT_MATCH = -80,
		
		/// <summary>
		/// Five consecutive NOT_ENOUGH members run from -81 to -85. A range test from -85 to -81
		/// selects exactly these five.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WU_NOT_ENOUGH", Value=-81)]
		ERR_WU_NOT_ENOUGH = -81,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_FANG_NOT_ENOUGH", Value=-82)]
		ERR_FANG_NOT_ENOUGH = -82,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MIN_NOT_ENOUGH", Value=-83)]
		ERR_MIN_NOT_ENOUGH = -83,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHI_NOT_ENOUGH", Value=-84)]
		ERR_ZHI_NOT_ENOUGH = -84,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_REN_NOT_ENOUGH", Value=-85)]
		ERR_REN_NOT_ENOUGH = -85,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SKILL_NUMBER_IS_UPPER", Value=-86)]
		ERR_SKILL_NUMBER_IS_UPPER = -86,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SELL_GOODS_FAIL", Value=-87)]
		ERR_SELL_GOODS_FAIL = -87,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MOVE_INTO_BUILDING_FAIL", Value=-88)]
		ERR_MOVE_INTO_BUILDING_FAIL = -88,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PLAYER_IN_TEMPORARY_LOCK", Value=-89)]
		ERR_PLAYER_IN_TEMPORARY_LOCK = -89,
		
		/// <summary>
		/// ERR_WAR_BEGIN_FIRE_TIME_OUT at -90 and ERR_WAR_BEGIN_BINGLIZHI_IN_NOT_ENOUGH at -658
		/// share a prefix but are far apart in value.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WAR_BEGIN_FIRE_TIME_OUT", Value=-90)]
		ERR_WAR_BEGIN_FIRE_TIME_OUT = -90,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_TASK_LIST_SQL_FAIL", Value=-91)]
		ERR_GET_TASK_LIST_SQL_FAIL = -91,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_NUMBER_IS_UPPER", Value=-92)]
		ERR_ARM_NUMBER_IS_UPPER = -92,
		
		/// <summary>
		/// The email codes -93 to -96 are consecutive. ERR_SEND_EMAIL_TIMES_TOO_MUCH sits on its
		/// own at -105.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EMAIL_NOT_EXIST_THE_USER", Value=-93)]
		ERR_EMAIL_NOT_EXIST_THE_USER = -93,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EMAIL_THEME_IS_NULL", Value=-94)]
		ERR_EMAIL_THEME_IS_NULL = -94,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EMAIL_CONTENT_IS_NULL", Value=-95)]
		ERR_EMAIL_CONTENT_IS_NULL = -95,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EMAIL_GOLD_NOT_ENOUGH", Value=-96)]
		ERR_EMAIL_GOLD_NOT_ENOUGH = -96,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DELETE_MSG_FAILED", Value=-97)]
		ERR_DELETE_MSG_FAILED = -97,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_STORE_MSG_FAILED", Value=-98)]
		ERR_STORE_MSG_FAILED = -98,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SEL_ITEM_NUMBER_IS_UPPER", Value=-99)]
		ERR_SEL_ITEM_NUMBER_IS_UPPER = -99,
		
		/// <summary>
		/// City lookup names use -100 here, ERR_CITY_ID_NOT_EXIST at -23 and ERR_CITY_IS_NOT_OPEN
		/// at -627.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_CITY", Value=-100)]
		ERR_CAN_NOT_FIND_THE_CITY = -100,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_NPC", Value=-101)]
		ERR_CAN_NOT_FIND_THE_NPC = -101,
		
		/// <summary>
		/// The task results -102, -103 and -104 are adjacent. ERR_TASK_HAS_SUCCESS and
		/// ERR_TASK_HAS_COMPLETE differ by one, so swapping them in a switch would change behaviour
		/// silently.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NO_ACCEPT_TASK", Value=-102)]
		ERR_NO_ACCEPT_TASK = -102,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TASK_HAS_SUCCESS", Value=-103)]
		ERR_TASK_HAS_SUCCESS = -103,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TASK_HAS_COMPLETE", Value=-104)]
		ERR_TASK_HAS_COMPLETE = -104,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SEND_EMAIL_TIMES_TOO_MUCH", Value=-105)]
		ERR_SEND_EMAIL_TIMES_TOO_MUCH = -105,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CHOUKA_MONEY_IS_NOT_ENOUGH", Value=-106)]
		ERR_CHOUKA_MONEY_IS_NOT_ENOUGH = -106,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_NPC_ARM", Value=-107)]
		ERR_CAN_NOT_FIND_THE_NPC_ARM = -107,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_WARING", Value=-108)]
		ERR_IN_WARING = -108,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NO_HAS_SKILL_IN_NEW_SKILL_LIST", Value=-109)]
		ERR_NO_HAS_SKILL_IN_NEW_SKILL_LIST = -109,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GAME_SYSTEM_HAS_NOT_THIS_SKILL", Value=-110)]
		ERR_GAME_SYSTEM_HAS_NOT_THIS_SKILL = -110,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YOU_HAS_NO_THIS_SKILL", Value=-111)]
		ERR_YOU_HAS_NO_THIS_SKILL = -111,
		
		/// <summary>
		/// This -112 is the last value before ten unassigned numbers, -113 through -122. A peer
		/// sending any of those produces an undefined ERROR_CODE that prints as its number.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SAME_SKILL", Value=-112)]
		ERR_THE_SAME_SKILL = -112,
		
		/// <summary>
		/// Numbering restarts at -123 and continues without a hole down to -275.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TEACH_SKILL_FAIL", Value=-123)]
		ERR_TEACH_SKILL_FAIL = -123,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NP_IS_NOT_ENOUGH", Value=-124)]
		ERR_NP_IS_NOT_ENOUGH = -124,
		
		/// <summary>
		/// YUANBAO names sit at -125, -145 and -234, with ERR_QYUANBAO_IS_NOT_ENOUGH at -600.
		/// Checks for them cannot rely on a shared range.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YUANBAO_IS_NOT_ENOUGH", Value=-125)]
		ERR_YUANBAO_IS_NOT_ENOUGH = -125,
		
		/// <summary>
		/// ERR_SOLIDSTORE_IS_WRONG at -126 and ERR_SOLID_STORE_IS_NOT_EXIST at -130 are spelled
		/// differently. A search for one spelling misses the other.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SOLIDSTORE_IS_WRONG", Value=-126)]
		ERR_SOLIDSTORE_IS_WRONG = -126,
		
		/// <summary>
		/// Skill limit names use -86, -127 and -133.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SKILL_IS_FULL", Value=-127)]
		ERR_THE_SKILL_IS_FULL = -127,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_HURT_ARM_IN_QUEUE", Value=-128)]
		ERR_HAS_HURT_ARM_IN_QUEUE = -128,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_OVER_FIANL_DATE", Value=-129)]
		ERR_HAS_OVER_FIANL_DATE = -129,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SOLID_STORE_IS_NOT_EXIST", Value=-130)]
		ERR_SOLID_STORE_IS_NOT_EXIST = -130,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_STRENG", Value=-131)]
		ERR_CAN_NOT_STRENG = -131,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UPGRADE_SKILL_FAIL", Value=-132)]
		ERR_UPGRADE_SKILL_FAIL = -132,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SKILL_LEVEL_IS_TOP", Value=-133)]
		ERR_THE_SKILL_LEVEL_IS_TOP = -133,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_ZHEYUE_OR_BINGKE_IS_NOT_MATCH", Value=-134)]
		ERR_THE_ZHEYUE_OR_BINGKE_IS_NOT_MATCH = -134,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_EXIST_THE_UPGRADE_SKILL", Value=-135)]
		ERR_NOT_EXIST_THE_UPGRADE_SKILL = -135,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_LIULIANDIAN_IS_TOP", Value=-136)]
		ERR_THE_LIULIANDIAN_IS_TOP = -136,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_HUN_FAIL", Value=-137)]
		ERR_LIAN_HUN_FAIL = -137,
		
		/// <summary>
		/// The NOT_SELECT codes -138 to -141 are consecutive. ERR_NOT_SELECT_ADMIN_ARM is -60,
		/// outside that run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_SELECT_STRENG_ARM", Value=-138)]
		ERR_NOT_SELECT_STRENG_ARM = -138,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_SELECT_TEACH_ARM", Value=-139)]
		ERR_NOT_SELECT_TEACH_ARM = -139,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_SELECT_TEACH_SKILL", Value=-140)]
		ERR_NOT_SELECT_TEACH_SKILL = -140,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_SELECT_UPGRADE_SKILL", Value=-141)]
		ERR_NOT_SELECT_UPGRADE_SKILL = -141,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_STATE_ARM_CAN_NOT_TEACH", Value=-142)]
		ERR_THE_STATE_ARM_CAN_NOT_TEACH = -142,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_FORGET_SKILL_ID_ERROR", Value=-143)]
		ERR_FORGET_SKILL_ID_ERROR = -143,
		
		/// <summary>
		/// The three UPDATE_HEADID codes -144, -145 and -146 are adjacent. Their names differ only
		/// by their final word.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UPDATE_HEADID_CHENGJIU", Value=-144)]
		ERR_UPDATE_HEADID_CHENGJIU = -144,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UPDATE_HEADID_YUANBAO", Value=-145)]
		ERR_UPDATE_HEADID_YUANBAO = -145,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UPDATE_HEADID_ARM", Value=-146)]
		ERR_UPDATE_HEADID_ARM = -146,
		
		/// <summary>
		/// The city-task codes -147 through -150 form one run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_CITY_TASK_SQL_FAIL", Value=-147)]
		ERR_GET_CITY_TASK_SQL_FAIL = -147,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CITY_TASK_HAS_COMPLETE", Value=-148)]
		ERR_CITY_TASK_HAS_COMPLETE = -148,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THIS_CITY_TASK", Value=-149)]
		ERR_CAN_NOT_FIND_THIS_CITY_TASK = -149,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CITY_TASK_NOT_MATCH_CITY_RELATION", Value=-150)]
		ERR_CITY_TASK_NOT_MATCH_CITY_RELATION = -150,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CUR_GUIDE_STEP_ERROR", Value=-151)]
		ERR_CUR_GUIDE_STEP_ERROR = -151,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_SELL_TIME_OUT", Value=-152)]
		ERR_HAS_SELL_TIME_OUT = -152,
		
		/// <summary>
		/// The RAND_TASK names occur in three runs: -153 to -156, -220 to -222, and -431 on its
		/// own.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_BPWL_FAIL", Value=-153)]
		ERR_RAND_TASK_BPWL_FAIL = -153,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_QIYU_FAIL", Value=-154)]
		ERR_RAND_TASK_QIYU_FAIL = -154,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_PUSUAN_FAIL", Value=-155)]
		ERR_RAND_TASK_PUSUAN_FAIL = -155,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_ZHAOLAN_FAIL", Value=-156)]
		ERR_RAND_TASK_ZHAOLAN_FAIL = -156,
		
		/// <summary>
		/// ERR_TEXT_TOO_LONG at -157 and ERR_TEXT_FAIL at -158 are adjacent values.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TEXT_TOO_LONG", Value=-157)]
		ERR_TEXT_TOO_LONG = -157,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TEXT_FAIL", Value=-158)]
		ERR_TEXT_FAIL = -158,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACCOUNT_HAS_BE_USE", Value=-159)]
		ERR_ACCOUNT_HAS_BE_USE = -159,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_TITLE_SQL_FAIL", Value=-160)]
		ERR_GET_TITLE_SQL_FAIL = -160,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_DIANGU_TITLE_SQL_FAIL", Value=-161)]
		ERR_GET_DIANGU_TITLE_SQL_FAIL = -161,
		
		/// <summary>
		/// Main-arm names are at -162, -163, -176 and -177.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MY_HAS_NO_MAIN_ARM", Value=-162)]
		ERR_MY_HAS_NO_MAIN_ARM = -162,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ENEMY_HAS_NO_MAIN_ARM", Value=-163)]
		ERR_ENEMY_HAS_NO_MAIN_ARM = -163,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_TITLE_AWARD_FAIL", Value=-164)]
		ERR_GET_TITLE_AWARD_FAIL = -164,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_PLAYER_BY_NAME", Value=-165)]
		ERR_CAN_NOT_FIND_PLAYER_BY_NAME = -165,
		
		/// <summary>
		/// Values -166 to -173 are eight consecutive ARM_IN_... members. ERR_ARM_IN_VISIT_FRIEND at
		/// -187 shares the prefix but lies outside that run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_WAR", Value=-166)]
		ERR_ARM_IN_WAR = -166,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_SELL", Value=-167)]
		ERR_ARM_IN_SELL = -167,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_LEARN", Value=-168)]
		ERR_ARM_IN_LEARN = -168,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_BIND", Value=-169)]
		ERR_ARM_IN_BIND = -169,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_HURT", Value=-170)]
		ERR_ARM_IN_HURT = -170,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_QUEUE", Value=-171)]
		ERR_ARM_IN_QUEUE = -171,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_TREAT", Value=-172)]
		ERR_ARM_IN_TREAT = -172,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_REPAIR", Value=-173)]
		ERR_ARM_IN_REPAIR = -173,
		
		/// <summary>
		/// Friend-related names run through -174, -175 and -179 to -181, and further at -188, -198,
		/// -199, -252, -297, -630, -659 to -661, -670 and -679.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CANT_FIND_THE_FRIEND", Value=-174)]
		ERR_CANT_FIND_THE_FRIEND = -174,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_ACTION_TO_FRIEND", Value=-175)]
		ERR_HAS_ACTION_TO_FRIEND = -175,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NO_MAIN_ARM_IN_QUEUE", Value=-176)]
		ERR_NO_MAIN_ARM_IN_QUEUE = -176,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_MAIN_ARM", Value=-177)]
		ERR_CAN_NOT_FIND_MAIN_ARM = -177,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IS_VISIT_BUILDING", Value=-178)]
		ERR_IS_VISIT_BUILDING = -178,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_THIA_FRIEND", Value=-179)]
		ERR_HAS_THIA_FRIEND = -179,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_FRIEND", Value=-180)]
		ERR_HAS_FRIEND = -180,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_ASK_SELF_TO_FRIEND", Value=-181)]
		ERR_CAN_NOT_ASK_SELF_TO_FRIEND = -181,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_VISIT_ZHUDIAN", Value=-182)]
		ERR_CAN_NOT_VISIT_ZHUDIAN = -182,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_VISIT_SHUITIAN", Value=-183)]
		ERR_CAN_NOT_VISIT_SHUITIAN = -183,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_VISIT_XIULIANSUO", Value=-184)]
		ERR_CAN_NOT_VISIT_XIULIANSUO = -184,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_VISIT_GOODS", Value=-185)]
		ERR_CAN_NOT_VISIT_GOODS = -185,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_VISIT_THIS_BUILDING", Value=-186)]
		ERR_CAN_NOT_VISIT_THIS_BUILDING = -186,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_IN_VISIT_FRIEND", Value=-187)]
		ERR_ARM_IN_VISIT_FRIEND = -187,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_ASK_FRIEND", Value=-188)]
		ERR_HAS_ASK_FRIEND = -188,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUANG_JUE_BU_GOU", Value=-189)]
		ERR_GUANG_JUE_BU_GOU = -189,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHU_DIAN_DENG_JI_BU_GOU", Value=-190)]
		ERR_ZHU_DIAN_DENG_JI_BU_GOU = -190,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_NOT_IN_QUEUE", Value=-191)]
		ERR_ARM_NOT_IN_QUEUE = -191,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIMIT_ONE_ARM_IN_QUEUE", Value=-192)]
		ERR_LIMIT_ONE_ARM_IN_QUEUE = -192,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_NO_JIN_JIE_TASK", Value=-193)]
		ERR_HAS_NO_JIN_JIE_TASK = -193,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_JIN_JIE_TASK_AWARD", Value=-194)]
		ERR_HAS_GET_JIN_JIE_TASK_AWARD = -194,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_NOT_COMPLETE_JIN_JIE_TASK", Value=-195)]
		ERR_HAS_NOT_COMPLETE_JIN_JIE_TASK = -195,
		
		/// <summary>
		/// ERR_CAN_NOT_SEND_CHAT_MSG_PLAYER_LEFT_GAME at -196 is distinct from
		/// ERR_THE_PLAYER_IS_NOT_ON_LINE at -656.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_SEND_CHAT_MSG_PLAYER_LEFT_GAME", Value=-196)]
		ERR_CAN_NOT_SEND_CHAT_MSG_PLAYER_LEFT_GAME = -196,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CHAT_TOO_FAST", Value=-197)]
		ERR_CHAT_TOO_FAST = -197,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_ADDFRIEND_AWARD", Value=-198)]
		ERR_HAS_GET_ADDFRIEND_AWARD = -198,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ADDFRIEND_NUMBER_IS_NOT_ENOUGH", Value=-199)]
		ERR_ADDFRIEND_NUMBER_IS_NOT_ENOUGH = -199,
		
		/// <summary>
		/// ERR_UNIQUE_ID_NOT_ENOUGH at -200 and ERR_REMIND_ID_IS_NOT_ENOUGH at -299 are separate
		/// values with similar names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UNIQUE_ID_NOT_ENOUGH", Value=-200)]
		ERR_UNIQUE_ID_NOT_ENOUGH = -200,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MOVE_CD_NOT_END", Value=-201)]
		ERR_MOVE_CD_NOT_END = -201,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_FIND_ARM_IN_SELL", Value=-202)]
		ERR_NOT_FIND_ARM_IN_SELL = -202,
		
		/// <summary>
		/// ERR_THE_ARM_IN_SELL is -203, while ERR_ARM_IN_SELL is -167. The two names differ only by
		/// THE, so a switch must list each one to handle both.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_ARM_IN_SELL", Value=-203)]
		ERR_THE_ARM_IN_SELL = -203,
		
		/// <summary>
		/// The sell codes -204 through -208 are consecutive. ERR_SELL_GOODS_FAIL at -87 and
		/// ERR_SELL_CHANGE_FAIL at -224 are elsewhere.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CUSTOMER_ID_NOT_MATCH", Value=-204)]
		ERR_CUSTOMER_ID_NOT_MATCH = -204,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_SELL_POSITION", Value=-205)]
		ERR_NOT_ENOUGH_SELL_POSITION = -205,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SET_PRICE_FOR_SELL_ERROR", Value=-206)]
		ERR_SET_PRICE_FOR_SELL_ERROR = -206,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SET_SELL_TIME_ERROR", Value=-207)]
		ERR_SET_SELL_TIME_ERROR = -207,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SELL_GOODS_KIND_NOT_MATCH", Value=-208)]
		ERR_SELL_GOODS_KIND_NOT_MATCH = -208,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPLIT_GOODS_FAIL", Value=-209)]
		ERR_SPLIT_GOODS_FAIL = -209,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MERGE_GOODS_FAIL", Value=-210)]
		ERR_MERGE_GOODS_FAIL = -210,
		
		/// <summary>
		/// Package-space names at -211 and -212 differ from the PACKET_FULL names at -677 and -678.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CARD_PKG_SPACE_SIZE_NOT_ENOUGH", Value=-211)]
		ERR_CARD_PKG_SPACE_SIZE_NOT_ENOUGH = -211,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ITEM_PKG_SPACE_SIZE_NOT_ENOUGH", Value=-212)]
		ERR_ITEM_PKG_SPACE_SIZE_NOT_ENOUGH = -212,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UNKNOW_GOODS_KIND", Value=-213)]
		ERR_UNKNOW_GOODS_KIND = -213,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_USE_THIS_GOODS", Value=-214)]
		ERR_CAN_NOT_USE_THIS_GOODS = -214,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_JIAO_PING_FANG", Value=-215)]
		ERR_JIAO_PING_FANG = -215,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_AMR_IN_DATABASE", Value=-216)]
		ERR_CAN_NOT_FIND_AMR_IN_DATABASE = -216,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GOODS_SELL_PRICE_DISACCORD", Value=-217)]
		ERR_GOODS_SELL_PRICE_DISACCORD = -217,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BY_SELF_GOODS", Value=-218)]
		ERR_CAN_NOT_BY_SELF_GOODS = -218,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_QUEUE_INDEX_NOT_MATCH", Value=-219)]
		ERR_ARM_QUEUE_INDEX_NOT_MATCH = -219,
		
		/// <summary>
		/// The three RAND_TASK_ARM_IS_NOT codes -220, -221 and -222 differ only in their last word.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_ARM_IS_NOT_QIANG", Value=-220)]
		ERR_RAND_TASK_ARM_IS_NOT_QIANG = -220,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_ARM_IS_NOT_QI", Value=-221)]
		ERR_RAND_TASK_ARM_IS_NOT_QI = -221,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_ARM_IS_NOT_GONG", Value=-222)]
		ERR_RAND_TASK_ARM_IS_NOT_GONG = -222,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SYSTEM_TAKE_NP_FAIL", Value=-223)]
		ERR_SYSTEM_TAKE_NP_FAIL = -223,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SELL_CHANGE_FAIL", Value=-224)]
		ERR_SELL_CHANGE_FAIL = -224,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAVE_SELL_LOG_FAIL", Value=-225)]
		ERR_SAVE_SELL_LOG_FAIL = -225,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PUT_ON_SELL_FAIL", Value=-226)]
		ERR_PUT_ON_SELL_FAIL = -226,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WAIT_KICK_OUT_TIME_OUT", Value=-227)]
		ERR_WAIT_KICK_OUT_TIME_OUT = -227,
		
		/// <summary>
		/// Exercise names use -77, -228, -229 and -236. ERR_NOT_IN_RANK is -606, a different value
		/// from ERR_HAS_NOT_IN_EXERCISE_RANK.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUY_EXERCISE_COUT_FULL", Value=-228)]
		ERR_BUY_EXERCISE_COUT_FULL = -228,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_EXERCISE_AWARD", Value=-229)]
		ERR_HAS_GET_EXERCISE_AWARD = -229,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SEL_ZHENG_XING_NOT_KAI_QI", Value=-230)]
		ERR_SEL_ZHENG_XING_NOT_KAI_QI = -230,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHENSHOU_TIMES_IS_FULL", Value=-231)]
		ERR_ZHENSHOU_TIMES_IS_FULL = -231,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHENSHOU_CD_IS_FULL", Value=-232)]
		ERR_ZHENSHOU_CD_IS_FULL = -232,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_QIANGZHEN_TIMES_IS_FULL", Value=-233)]
		ERR_QIANGZHEN_TIMES_IS_FULL = -233,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_QIANGZHEN_YUANBAO_IS_NOT_ENOUGH", Value=-234)]
		ERR_QIANGZHEN_YUANBAO_IS_NOT_ENOUGH = -234,
		
		/// <summary>
		/// The trailing 1 in ERR_NEED_ZHOUCISHI_OR_VIP1 is part of the name only. The member's
		/// value is -235.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NEED_ZHOUCISHI_OR_VIP1", Value=-235)]
		ERR_NEED_ZHOUCISHI_OR_VIP1 = -235,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_NOT_IN_EXERCISE_RANK", Value=-236)]
		ERR_HAS_NOT_IN_EXERCISE_RANK = -236,
		
		/// <summary>
		/// VIP names hold separate values: -237, ERR_SPACE_RIGHT_VIP at -257 and
		/// ERR_VIP_LEVEL_IS_NOT_ENOUGH at -453.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_STRENG_RATE_VIP_ISNOT_ENOUGH", Value=-237)]
		ERR_STRENG_RATE_VIP_ISNOT_ENOUGH = -237,
		
		/// <summary>
		/// The ACTIVTY codes -238 to -242 are consecutive, and ERR_ACTIVTY_CONDITION_IS_NOT_MEET is
		/// -295. The differently spelled ERR_ACTIVITY_NOT_EXIST is -427, so a search for one
		/// spelling misses the other.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_IS_NOT_EXIT", Value=-238)]
		ERR_ACTIVTY_IS_NOT_EXIT = -238,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_IS_OVER", Value=-239)]
		ERR_ACTIVTY_IS_OVER = -239,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_IS_NOT_IN_EFFECT_TIME", Value=-240)]
		ERR_ACTIVTY_IS_NOT_IN_EFFECT_TIME = -240,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_IS_UNKNOW_ERROR", Value=-241)]
		ERR_ACTIVTY_IS_UNKNOW_ERROR = -241,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_IS_GET_THE_AWARD", Value=-242)]
		ERR_ACTIVTY_IS_GET_THE_AWARD = -242,
		
		/// <summary>
		/// The building position and kind codes -243, -244 and -245 are adjacent.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_POS_LARGE_THAN_MAX", Value=-243)]
		ERR_BUILDING_POS_LARGE_THAN_MAX = -243,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_POS_REPEAT", Value=-244)]
		ERR_BUILDING_POS_REPEAT = -244,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_KIND_ERROR", Value=-245)]
		ERR_BUILDING_KIND_ERROR = -245,
		
		/// <summary>
		/// The award-key codes run from -246 to -249, followed by ERR_AWARD_FAIL at -250.
		/// ERR_CD_KEY_BU_NENG_YONG is far off at -318.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_AWARD_KEY_NO_TOO_LONG", Value=-246)]
		ERR_AWARD_KEY_NO_TOO_LONG = -246,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_AWARD_KEY_NO_ERROR", Value=-247)]
		ERR_AWARD_KEY_NO_ERROR = -247,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_AWARD_KEY_NO_HAS_USE", Value=-248)]
		ERR_AWARD_KEY_NO_HAS_USE = -248,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_AWARD_KEY_INPUT_ERROR_TOO_MUCH", Value=-249)]
		ERR_AWARD_KEY_INPUT_ERROR_TOO_MUCH = -249,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_AWARD_FAIL", Value=-250)]
		ERR_AWARD_FAIL = -250,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_CLEAR_BUILDING_CD_ITEM", Value=-251)]
		ERR_NOT_CLEAR_BUILDING_CD_ITEM = -251,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_UPPER_ASK_FRIEND_NUMBER", Value=-252)]
		ERR_HAS_UPPER_ASK_FRIEND_NUMBER = -252,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_UPPER_BUY_ITEM_TODAY", Value=-253)]
		ERR_HAS_UPPER_BUY_ITEM_TODAY = -253,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BUY_TOO_MORE", Value=-254)]
		ERR_CAN_NOT_BUY_TOO_MORE = -254,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_IS_WORNG", Value=-255)]
		ERR_BUILDING_IS_WORNG = -255,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUILDING_MAXNUM", Value=-256)]
		ERR_BUILDING_MAXNUM = -256,
		
		/// <summary>
		/// The SPACE codes -257 through -261 are consecutive.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPACE_RIGHT_VIP", Value=-257)]
		ERR_SPACE_RIGHT_VIP = -257,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPACE_RIGHT_TITLE", Value=-258)]
		ERR_SPACE_RIGHT_TITLE = -258,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPACE_HAS_NO_BUILDING", Value=-259)]
		ERR_SPACE_HAS_NO_BUILDING = -259,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPACE_CAN_NOT_BE_USE", Value=-260)]
		ERR_SPACE_CAN_NOT_BE_USE = -260,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SPACE_IS_USED", Value=-261)]
		ERR_SPACE_IS_USED = -261,
		
		/// <summary>
		/// ERR_OPERATE_DATABASE at -262 is separate from ERR_SQL_ERROR at -76.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OPERATE_DATABASE", Value=-262)]
		ERR_OPERATE_DATABASE = -262,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WuJiang_IN_BUILDING", Value=-263)]
		ERR_WuJiang_IN_BUILDING = -263,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ASK_LIANMENG_IS_FIAL", Value=-264)]
		ERR_ASK_LIANMENG_IS_FIAL = -264,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_ZHIWEI_IS_SMALL", Value=-265)]
		ERR_LIANMENG_ZHIWEI_IS_SMALL = -265,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ASK_LIANMENG_IS_OVER", Value=-266)]
		ERR_ASK_LIANMENG_IS_OVER = -266,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ASK_LIANMENG_IS_FULL", Value=-267)]
		ERR_ASK_LIANMENG_IS_FULL = -267,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_RENZHI_TODAY_BECOME_MENGZHU_OR_FUMENGZHU", Value=-268)]
		ERR_LIANMENG_RENZHI_TODAY_BECOME_MENGZHU_OR_FUMENGZHU = -268,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ADD_LIANMNEG_LENGQIE_TIME_IS_NOT_FULL", Value=-269)]
		ERR_ADD_LIANMNEG_LENGQIE_TIME_IS_NOT_FULL = -269,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CREATE_LIANEENG_NAME_FAIL", Value=-270)]
		ERR_CREATE_LIANEENG_NAME_FAIL = -270,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CARETE_LIANMENG_XUANYAN_FAIL", Value=-271)]
		ERR_CARETE_LIANMENG_XUANYAN_FAIL = -271,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_FABU_LIANMENG_GENGGAO_FAIL", Value=-272)]
		ERR_FABU_LIANMENG_GENGGAO_FAIL = -272,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENG_WANG_IS_NOT_ENOUGH", Value=-273)]
		ERR_SHENG_WANG_IS_NOT_ENOUGH = -273,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CREATE_LIANMENG_FAIL", Value=-274)]
		ERR_CREATE_LIANMENG_FAIL = -274,
		
		/// <summary>
		/// This -275 is followed by -278, so -276 and -277 name no member. Casting either to
		/// ERROR_CODE gives an undefined value whose ToString is just the number.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAVE_BELONG_ONE_LIANMENG", Value=-275)]
		ERR_HAVE_BELONG_ONE_LIANMENG = -275,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OVER_ASK_LIANMENG_NUMBER", Value=-278)]
		ERR_OVER_ASK_LIANMENG_NUMBER = -278,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TARGET_LIANMENG_IS_FULL", Value=-279)]
		ERR_TARGET_LIANMENG_IS_FULL = -279,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_MEET_LIANMENG_CONDITION", Value=-280)]
		ERR_NOT_MEET_LIANMENG_CONDITION = -280,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_LIANMENG", Value=-281)]
		ERR_CAN_NOT_FIND_THE_LIANMENG = -281,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_ASK_LIANMENG", Value=-283)]
		ERR_HAS_ASK_LIANMENG = -283,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_MANAGER_LIANMENG", Value=-284)]
		ERR_CAN_NOT_MANAGER_LIANMENG = -284,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OPERATOR_MEMBER_IS_NOT_EXIST", Value=-285)]
		ERR_OPERATOR_MEMBER_IS_NOT_EXIST = -285,
		
		/// <summary>
		/// ERR_LIANMENG_EXP_IS_NOT_ENOUGH is declared after -285 but has the value -282. C# takes
		/// the explicit constant, not the position, so its declared place does not affect its
		/// value. Enum.GetValues still sorts it between -283 and -281.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_EXP_IS_NOT_ENOUGH", Value=-282)]
		ERR_LIANMENG_EXP_IS_NOT_ENOUGH = -282,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHI_WEI_IS_NOT_EXIST", Value=-286)]
		ERR_ZHI_WEI_IS_NOT_EXIST = -286,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHI_WEI_COUNT_IS_FULL", Value=-287)]
		ERR_ZHI_WEI_COUNT_IS_FULL = -287,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TODAY_LIANMENG_JIANXIAN_GOLD_IS_TOP", Value=-288)]
		ERR_TODAY_LIANMENG_JIANXIAN_GOLD_IS_TOP = -288,
		
		/// <summary>
		/// This -290 directly follows -288 in declaration, and no member takes -289.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TODAY_LIANMENG_JIANXIAN_YUANBAO_IS_TOP", Value=-290)]
		ERR_TODAY_LIANMENG_JIANXIAN_YUANBAO_IS_TOP = -290,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TODAY_JIANXIAN_IS_FIAL", Value=-291)]
		ERR_TODAY_JIANXIAN_IS_FIAL = -291,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_BELONG_ONE_LIANMEGN_CAN_NOT_CREATE", Value=-292)]
		ERR_HAS_BELONG_ONE_LIANMEGN_CAN_NOT_CREATE = -292,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_ADD_TO_ONE_LIANMENG", Value=-293)]
		ERR_HAS_ADD_TO_ONE_LIANMENG = -293,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_EXP_IS_FULL", Value=-294)]
		ERR_LIANMENG_EXP_IS_FULL = -294,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVTY_CONDITION_IS_NOT_MEET", Value=-295)]
		ERR_ACTIVTY_CONDITION_IS_NOT_MEET = -295,
		
		/// <summary>
		/// ERR_ILLEGAL_CARD_ID at -296 and ERR_CAN_NOT_FIND_THE_CARD at -641 are different values.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ILLEGAL_CARD_ID", Value=-296)]
		ERR_ILLEGAL_CARD_ID = -296,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_VISIT_FRIEND_NUMBER_IS_FULL", Value=-297)]
		ERR_VISIT_FRIEND_NUMBER_IS_FULL = -297,
		
		/// <summary>
		/// The ZERO in ERR_THE_SELLGOODS_BUY_COST_ZERO is only part of the name. The value is -298,
		/// which is not equal to ERR_SUCCESS.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_SELLGOODS_BUY_COST_ZERO", Value=-298)]
		ERR_THE_SELLGOODS_BUY_COST_ZERO = -298,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_REMIND_ID_IS_NOT_ENOUGH", Value=-299)]
		ERR_REMIND_ID_IS_NOT_ENOUGH = -299,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_MICHE_COUNT_IS_OVER", Value=-300)]
		ERR_LIANMENG_MICHE_COUNT_IS_OVER = -300,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIANMENG_MICHE_COUNT_IS_LIMIT", Value=-301)]
		ERR_LIANMENG_MICHE_COUNT_IS_LIMIT = -301,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHILIAN_ID_WRONG", Value=-302)]
		ERR_SHILIAN_ID_WRONG = -302,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHILIAN_YOU_HAVA_GOT_GIFT", Value=-303)]
		ERR_SHILIAN_YOU_HAVA_GOT_GIFT = -303,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHILIAN_CONDITION_IS_NOT_STATISFY", Value=-304)]
		ERR_SHILIAN_CONDITION_IS_NOT_STATISFY = -304,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MEI_YOU_ZU_GOU_CI_SHU", Value=-305)]
		ERR_MEI_YOU_ZU_GOU_CI_SHU = -305,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_PO_JIN_XING_ZHONG", Value=-306)]
		ERR_LIAN_PO_JIN_XING_ZHONG = -306,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUAN_KA_FEI_FA", Value=-307)]
		ERR_GUAN_KA_FEI_FA = -307,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUAN_KA_YI_JING_TONG_GUO", Value=-308)]
		ERR_GUAN_KA_YI_JING_TONG_GUO = -308,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUAN_KA_JUN_TUAN_FEI_FA", Value=-309)]
		ERR_GUAN_KA_JUN_TUAN_FEI_FA = -309,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MEI_YOU_KE_YI_LINGQU_DE_JIANGLI", Value=-310)]
		ERR_MEI_YOU_KE_YI_LINGQU_DE_JIANGLI = -310,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DA_DAO_ZUI_DA_GOU_MAI_CI_SHU", Value=-311)]
		ERR_DA_DAO_ZUI_DA_GOU_MAI_CI_SHU = -311,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHENG_ZAI_HUANG_JIN_PO", Value=-312)]
		ERR_ZHENG_ZAI_HUANG_JIN_PO = -312,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HUANG_JIN_PO_MEI_KAI_SHI", Value=-313)]
		ERR_HUANG_JIN_PO_MEI_KAI_SHI = -313,
		
		/// <summary>
		/// Values -314 through -317 are four consecutive members that share the JIE_SHU suffix.
		/// Each is matched only by its own number.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TONG_GUANG_JIE_SHU", Value=-314)]
		ERR_TONG_GUANG_JIE_SHU = -314,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAN_BAI_JIE_SHU", Value=-315)]
		ERR_ZHAN_BAI_JIE_SHU = -315,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_XIA_XIAN_JIE_SHU", Value=-316)]
		ERR_XIA_XIAN_JIE_SHU = -316,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHOU_DONG_JIE_SHU", Value=-317)]
		ERR_SHOU_DONG_JIE_SHU = -317,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CD_KEY_BU_NENG_YONG", Value=-318)]
		ERR_CD_KEY_BU_NENG_YONG = -318,
		
		/// <summary>
		/// ERR_FILE_MD5_CHECK_FAIL at -321 is distinct from ERR_TRS_FILE_MD5_NOT_MATCH at -20003.
		/// ERR_TRANS_FILE_TOO_LARGE at -319 is not in the -20001 band either.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRANS_FILE_TOO_LARGE", Value=-319)]
		ERR_TRANS_FILE_TOO_LARGE = -319,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RANK_CHECK_ERROR", Value=-320)]
		ERR_RANK_CHECK_ERROR = -320,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_FILE_MD5_CHECK_FAIL", Value=-321)]
		ERR_FILE_MD5_CHECK_FAIL = -321,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_STATE_ARM_CAN_NOT_UPGRADE", Value=-322)]
		ERR_THE_STATE_ARM_CAN_NOT_UPGRADE = -322,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_TAO_CAN", Value=-323)]
		ERR_CAN_NOT_FIND_THE_TAO_CAN = -323,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GOU_MAI_GAI_TAO_CAN", Value=-324)]
		ERR_HAS_GOU_MAI_GAI_TAO_CAN = -324,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAI_MEI_DAO_LING_QU_FAN_HUAN", Value=-325)]
		ERR_HAI_MEI_DAO_LING_QU_FAN_HUAN = -325,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAI_MEI_YOU_GOU_MAI_GAI_TAO_CAN", Value=-326)]
		ERR_HAI_MEI_YOU_GOU_MAI_GAI_TAO_CAN = -326,
		
		/// <summary>
		/// The DARE codes -327 to -330 are adjacent, and the DARE names continue at -333, -335,
		/// -338 and -344.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DARE_TYPE_FALSE", Value=-327)]
		ERR_DARE_TYPE_FALSE = -327,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CITY_STEP_FALSE", Value=-328)]
		ERR_CITY_STEP_FALSE = -328,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_FINISH_PRE_STEP", Value=-329)]
		ERR_NOT_FINISH_PRE_STEP = -329,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DARE_COUNT_UPPER", Value=-330)]
		ERR_DARE_COUNT_UPPER = -330,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WANG_CHENG_ZHI_DING_SAO_DANG_CI_SHU_JIE_SHU", Value=-331)]
		ERR_WANG_CHENG_ZHI_DING_SAO_DANG_CI_SHU_JIE_SHU = -331,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OFF_LINE_SAO_DANG_JIE_SHU", Value=-332)]
		ERR_OFF_LINE_SAO_DANG_JIE_SHU = -332,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TUI_TU_DARE_WARING", Value=-333)]
		ERR_TUI_TU_DARE_WARING = -333,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TUI_TU_SAO_DANG_WARING", Value=-334)]
		ERR_TUI_TU_SAO_DANG_WARING = -334,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_FIND_DARE_METHOD", Value=-335)]
		ERR_NOT_FIND_DARE_METHOD = -335,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHOU_DONG_ZHONG_ZHI_SAO_DANG", Value=-336)]
		ERR_SHOU_DONG_ZHONG_ZHI_SAO_DANG = -336,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_SAO_DANG", Value=-337)]
		ERR_CAN_NOT_SAO_DANG = -337,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_MIN_XIN_FOR_DARE_CITY_STEP", Value=-338)]
		ERR_NOT_ENOUGH_MIN_XIN_FOR_DARE_CITY_STEP = -338,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSS_WARING", Value=-339)]
		ERR_BOSS_WARING = -339,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAN_BAI_ZHONG_ZHI", Value=-340)]
		ERR_ZHAN_BAI_ZHONG_ZHI = -340,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TIAN_YAN_SHI_BU_GOU", Value=-341)]
		ERR_TIAN_YAN_SHI_BU_GOU = -341,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_XIN_YAN_SHI_BU_GOU", Value=-342)]
		ERR_XIN_YAN_SHI_BU_GOU = -342,
		
		/// <summary>
		/// The 65535 in this name is not the member's value, which is -343.
		/// ERR_SAO_DANG_MAX_COUNT_200 is a different member at -675.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAO_DANG_MAX_COUNT_65535", Value=-343)]
		ERR_SAO_DANG_MAX_COUNT_65535 = -343,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BUY_DARE_COUNT", Value=-344)]
		ERR_CAN_NOT_BUY_DARE_COUNT = -344,
		
		/// <summary>
		/// This -345 ends the first band. No member takes -346 through -399, so those 54 integers
		/// deserialize to unnamed values.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_USE_ADD_DARE_COUNT_ITEM_UPPER", Value=-345)]
		ERR_USE_ADD_DARE_COUNT_ITEM_UPPER = -345,
		
		/// <summary>
		/// The second band starts at -400 and runs without a hole to -472.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_BATTLE_WAR_END", Value=-400)]
		ERR_IN_BATTLE_WAR_END = -400,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_BATTLE_WAR_STOP", Value=-401)]
		ERR_IN_BATTLE_WAR_STOP = -401,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_IN_BATTLE", Value=-402)]
		ERR_HAS_IN_BATTLE = -402,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_BATTLE_MASTER", Value=-403)]
		ERR_CAN_NOT_FIND_BATTLE_MASTER = -403,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_BEGIN_BATTLE_WAR", Value=-404)]
		ERR_HAS_BEGIN_BATTLE_WAR = -404,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CANNOT_MATCH_FIRST_NPC", Value=-405)]
		ERR_CANNOT_MATCH_FIRST_NPC = -405,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CANNOT_FIND_TARGET_JUN_TUAN", Value=-406)]
		ERR_CANNOT_FIND_TARGET_JUN_TUAN = -406,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TARGET_JUNTUAN_NOT_IN_WAR", Value=-407)]
		ERR_TARGET_JUNTUAN_NOT_IN_WAR = -407,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_OFF_LINE_LEAVE_ZHENG_ZHAN", Value=-408)]
		ERR_OFF_LINE_LEAVE_ZHENG_ZHAN = -408,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHI_LIAN_SHENG_LEAVE_ZHENG_ZHAN", Value=-409)]
		ERR_SHI_LIAN_SHENG_LEAVE_ZHENG_ZHAN = -409,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAN_BAI_LEAVE_ZHENG_ZHAN", Value=-410)]
		ERR_ZHAN_BAI_LEAVE_ZHENG_ZHAN = -410,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_END_TIME_LEAVE_ZHENG_ZHAN", Value=-411)]
		ERR_END_TIME_LEAVE_ZHENG_ZHAN = -411,
		
		/// <summary>
		/// This name ends in ZHENG_ZHEN, while its neighbours at -408 to -411, -413 and -416 end in
		/// ZHENG_ZHAN. A text search for the latter suffix therefore misses -412.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_ERROR_LEAVE_ZHENG_ZHEN", Value=-412)]
		ERR_BATTLE_ERROR_LEAVE_ZHENG_ZHEN = -412,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_FOOD_LEAVE_ZHENG_ZHAN", Value=-413)]
		ERR_NOT_ENOUGH_FOOD_LEAVE_ZHENG_ZHAN = -413,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_ID_ERROR", Value=-414)]
		ERR_BATTLE_ID_ERROR = -414,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_CAMP_NOT_FIND", Value=-415)]
		ERR_BATTLE_CAMP_NOT_FIND = -415,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_STOP_LEAVE_ZHENG_ZHAN", Value=-416)]
		ERR_BATTLE_STOP_LEAVE_ZHENG_ZHAN = -416,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SIGUP_HAS_UPPER_MAX_MEMBER_NUMBER", Value=-417)]
		ERR_SIGUP_HAS_UPPER_MAX_MEMBER_NUMBER = -417,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YOU_DONT_JOIN_IN_BATTLE", Value=-418)]
		ERR_YOU_DONT_JOIN_IN_BATTLE = -418,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BUY_BATTLE_BUFFER", Value=-419)]
		ERR_CAN_NOT_BUY_BATTLE_BUFFER = -419,
		
		/// <summary>
		/// ERR_BATTLE_SERVER_NOT_ON_LINE is -420 and is a different value from the game, gate and
		/// DB server lookup codes near the top of the list.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_SERVER_NOT_ON_LINE", Value=-420)]
		ERR_BATTLE_SERVER_NOT_ON_LINE = -420,
		
		/// <summary>
		/// ERR_HAS_GET_BATTLE_AWARD at -421 and ERR_NO_BATTLE_AWARD_GET at -422 are adjacent but
		/// separate.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_BATTLE_AWARD", Value=-421)]
		ERR_HAS_GET_BATTLE_AWARD = -421,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NO_BATTLE_AWARD_GET", Value=-422)]
		ERR_NO_BATTLE_AWARD_GET = -422,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GM_LEAVE_BATTLE", Value=-423)]
		ERR_GM_LEAVE_BATTLE = -423,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_ZHENG_ZHAN_WAR", Value=-424)]
		ERR_IN_ZHENG_ZHAN_WAR = -424,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_BATTLE_WAR_CD", Value=-425)]
		ERR_IN_BATTLE_WAR_CD = -425,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_IN_BATTLE_CHE_TUI", Value=-426)]
		ERR_IN_BATTLE_CHE_TUI = -426,
		
		/// <summary>
		/// ERR_ACTIVITY_NOT_EXIST at -427 and ERR_ACTIVTY_IS_NOT_EXIT at -238 are two members with
		/// different values.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACTIVITY_NOT_EXIST", Value=-427)]
		ERR_ACTIVITY_NOT_EXIST = -427,
		
		/// <summary>
		/// Names about a gift already being taken hold three values: -428,
		/// ERR_SHILIAN_YOU_HAVA_GOT_GIFT at -303 and ERR_HAS_GET_THIS_GIF at -607.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GIFT_HAS_GOT", Value=-428)]
		ERR_GIFT_HAS_GOT = -428,
		
		/// <summary>
		/// Condition names take several values: -280, -295, -304 and this -429.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CONDITION_IS_NOT_SATISFY", Value=-429)]
		ERR_CONDITION_IS_NOT_SATISFY = -429,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BUY", Value=-430)]
		ERR_CAN_NOT_BUY = -430,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RAND_TASK_WAR_TOO_FAST", Value=-431)]
		ERR_RAND_TASK_WAR_TOO_FAST = -431,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_LIANMENG_TIME_IS_NOT_RIGHT", Value=-432)]
		ERR_BATTLE_LIANMENG_TIME_IS_NOT_RIGHT = -432,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_LIANMENG_IS_NOT_LIANMENG_MEMBER", Value=-433)]
		ERR_BATTLE_LIANMENG_IS_NOT_LIANMENG_MEMBER = -433,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YOUR_HAS_SIGN_UP_BATTLE_LIANMENG", Value=-434)]
		ERR_YOUR_HAS_SIGN_UP_BATTLE_LIANMENG = -434,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_INSERT_BATTLE_LIANMENG_FAIL", Value=-435)]
		ERR_INSERT_BATTLE_LIANMENG_FAIL = -435,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YOUR_MENGZHU_NOT_SIGN_UP_BATTLE", Value=-436)]
		ERR_YOUR_MENGZHU_NOT_SIGN_UP_BATTLE = -436,
		
		/// <summary>
		/// The BOSSBATTLE codes -437 to -441 are consecutive. ERR_BOSS_WARING is -339 and
		/// ERR_TITLE_IS_NOT_ENOUTH_FOR_BOSSBATTLE is -653.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSSBATTLE_NO_LEFT_TIME", Value=-437)]
		ERR_BOSSBATTLE_NO_LEFT_TIME = -437,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSSBATTLE_OCCUR_ERROR", Value=-438)]
		ERR_BOSSBATTLE_OCCUR_ERROR = -438,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSSBATTLE_JOIN_GAME_FIRST", Value=-439)]
		ERR_BOSSBATTLE_JOIN_GAME_FIRST = -439,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSSBATTLE_SERVER_BUSY", Value=-440)]
		ERR_BOSSBATTLE_SERVER_BUSY = -440,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BOSSBATTLE_START_WRONG", Value=-441)]
		ERR_BOSSBATTLE_START_WRONG = -441,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YAOHUN_IS_NOT_ENOUGH", Value=-442)]
		ERR_YAOHUN_IS_NOT_ENOUGH = -442,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUFF_IS_MAX", Value=-443)]
		ERR_BUFF_IS_MAX = -443,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_USE_THIS_BUF", Value=-444)]
		ERR_CAN_USE_THIS_BUF = -444,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GAI_LV_FAIL", Value=-445)]
		ERR_GAI_LV_FAIL = -445,
		
		/// <summary>
		/// ERR_CD_IS_NOT_CLEAR at -446 and ERR_CD_IS_CLEAR at -448 have opposite names two apart in
		/// value, with ERR_EXPLOIT_REACHED_MAX between them.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CD_IS_NOT_CLEAR", Value=-446)]
		ERR_CD_IS_NOT_CLEAR = -446,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EXPLOIT_REACHED_MAX", Value=-447)]
		ERR_EXPLOIT_REACHED_MAX = -447,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CD_IS_CLEAR", Value=-448)]
		ERR_CD_IS_CLEAR = -448,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CLEAR_PROP_ZERO", Value=-449)]
		ERR_CLEAR_PROP_ZERO = -449,
		
		/// <summary>
		/// The NEED codes -450, -451 and -452 are adjacent.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NEED_DOG_FOOD", Value=-450)]
		ERR_NEED_DOG_FOOD = -450,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NEED_CROSS_ITEM", Value=-451)]
		ERR_NEED_CROSS_ITEM = -451,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NEED_DA_GOU_BANG", Value=-452)]
		ERR_NEED_DA_GOU_BANG = -452,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_VIP_LEVEL_IS_NOT_ENOUGH", Value=-453)]
		ERR_VIP_LEVEL_IS_NOT_ENOUGH = -453,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_BUY_LOWWER_BUFF", Value=-454)]
		ERR_CAN_NOT_BUY_LOWWER_BUFF = -454,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DAO_JU_BU_ZU_GOU", Value=-455)]
		ERR_DAO_JU_BU_ZU_GOU = -455,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ABANDON_GOODS_FAIL", Value=-456)]
		ERR_ABANDON_GOODS_FAIL = -456,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHENGCHANGLIN_IS_FULL", Value=-457)]
		ERR_ZHENGCHANGLIN_IS_FULL = -457,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHENGYINGLIN_IS_FULL", Value=-458)]
		ERR_ZHENGYINGLIN_IS_FULL = -458,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RELOAD_GM_LIST_FAIL", Value=-459)]
		ERR_RELOAD_GM_LIST_FAIL = -459,
		
		/// <summary>
		/// ERR_CAN_NOT_FIND_THE_PLAYER is -460 and ERR_CAN_NOT_FIND_THIS_PLAYER is -655. The names
		/// differ by one word and the values by 195.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_PLAYER", Value=-460)]
		ERR_CAN_NOT_FIND_THE_PLAYER = -460,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_RELOGIN_TIME_OUT", Value=-461)]
		ERR_RELOGIN_TIME_OUT = -461,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_PLSYERID_OR_ACCOUNT_IS_WRONG", Value=-462)]
		ERR_PLSYERID_OR_ACCOUNT_IS_WRONG = -462,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_ENOUGH_JINGPO", Value=-463)]
		ERR_NOT_ENOUGH_JINGPO = -463,
		
		/// <summary>
		/// The LIAN_MENG_FIGHT codes run from -464 to -471. The next member, -472, spells FIHGT, so
		/// a search for FIGHT returns eight of the nine.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_NOT_IN_SIGNUP_TIME", Value=-464)]
		ERR_LIAN_MENG_FIGHT_NOT_IN_SIGNUP_TIME = -464,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_CAN_NOT_SIGNUP", Value=-465)]
		ERR_LIAN_MENG_FIGHT_CAN_NOT_SIGNUP = -465,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_NOT_ACTIVITY_TIME", Value=-466)]
		ERR_LIAN_MENG_FIGHT_NOT_ACTIVITY_TIME = -466,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_CAN_NOT_ENTER", Value=-467)]
		ERR_LIAN_MENG_FIGHT_CAN_NOT_ENTER = -467,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_ATTACK_CD", Value=-468)]
		ERR_LIAN_MENG_FIGHT_ATTACK_CD = -468,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_PILLAGE_CD", Value=-469)]
		ERR_LIAN_MENG_FIGHT_PILLAGE_CD = -469,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_NOT_ENOUGH_BING_FA", Value=-470)]
		ERR_LIAN_MENG_FIGHT_NOT_ENOUGH_BING_FA = -470,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIGHT_NOT_SPY_ITEM", Value=-471)]
		ERR_LIAN_MENG_FIGHT_NOT_SPY_ITEM = -471,
		
		/// <summary>
		/// This -472 closes the second band. Integers -473 through -599 name no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LIAN_MENG_FIHGT_BUY_BUFF_CD", Value=-472)]
		ERR_LIAN_MENG_FIHGT_BUY_BUFF_CD = -472,
		
		/// <summary>
		/// The third band starts at -600 and runs without a hole to -630.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_QYUANBAO_IS_NOT_ENOUGH", Value=-600)]
		ERR_QYUANBAO_IS_NOT_ENOUGH = -600,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CURRENCY_KIND_NOT_MATCH", Value=-601)]
		ERR_CURRENCY_KIND_NOT_MATCH = -601,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_QIANG_HUA_COST_ITEM_NOT_EXIST", Value=-602)]
		ERR_QIANG_HUA_COST_ITEM_NOT_EXIST = -602,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EVENT_DOING", Value=-603)]
		ERR_EVENT_DOING = -603,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUSINESS_RUNNING", Value=-604)]
		ERR_BUSINESS_RUNNING = -604,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BUSINESS_COMPLETE", Value=-605)]
		ERR_BUSINESS_COMPLETE = -605,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_IN_RANK", Value=-606)]
		ERR_NOT_IN_RANK = -606,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_THIS_GIF", Value=-607)]
		ERR_HAS_GET_THIS_GIF = -607,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_DIAN_QUAN_BU_GOU", Value=-608)]
		ERR_DIAN_QUAN_BU_GOU = -608,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_NO_JIAN_MENG_LING", Value=-609)]
		ERR_HAS_NO_JIAN_MENG_LING = -609,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_NO_MI_CE_JUAN_ZHOU", Value=-610)]
		ERR_HAS_NO_MI_CE_JUAN_ZHOU = -610,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MEI_YOU_QIANG_ZHEN_LING", Value=-611)]
		ERR_MEI_YOU_QIANG_ZHEN_LING = -611,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MEI_YOU_HUANG_JIN_PO", Value=-612)]
		ERR_MEI_YOU_HUANG_JIN_PO = -612,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_YAO_QING_SHU_LIANG_BU_GOU", Value=-613)]
		ERR_YAO_QING_SHU_LIANG_BU_GOU = -613,
		
		/// <summary>
		/// ERR_ZAN_SHI_GUAN_BI_YUAN_BAO_JIAO_YI at -614 and ERR_GUAN_BI_YUAN_BAO_JIAO_YI at -621
		/// are separate values, and ERR_GUAN_BI_JIANG_HUN_JIAO_YI is -620.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZAN_SHI_GUAN_BI_YUAN_BAO_JIAO_YI", Value=-614)]
		ERR_ZAN_SHI_GUAN_BI_YUAN_BAO_JIAO_YI = -614,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAO_BU_DAO_DBSERVER", Value=-615)]
		ERR_ZHAO_BU_DAO_DBSERVER = -615,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAO_BU_DAO_GAI_DING_DAN", Value=-616)]
		ERR_ZHAO_BU_DAO_GAI_DING_DAN = -616,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_FA_HUO_CHAO_SHI", Value=-617)]
		ERR_FA_HUO_CHAO_SHI = -617,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHAO_BU_DAO_JIAO_YI_FU_WU_QI", Value=-618)]
		ERR_ZHAO_BU_DAO_JIAO_YI_FU_WU_QI = -618,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GOU_MAI_ZHE_BU_YI_ZHI", Value=-619)]
		ERR_GOU_MAI_ZHE_BU_YI_ZHI = -619,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUAN_BI_JIANG_HUN_JIAO_YI", Value=-620)]
		ERR_GUAN_BI_JIANG_HUN_JIAO_YI = -620,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GUAN_BI_YUAN_BAO_JIAO_YI", Value=-621)]
		ERR_GUAN_BI_YUAN_BAO_JIAO_YI = -621,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CLIENT_DATA_UPPER", Value=-622)]
		ERR_CLIENT_DATA_UPPER = -622,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TUAN_GOU_NOT_LING_JIANG_SHI_JIAN", Value=-623)]
		ERR_TUAN_GOU_NOT_LING_JIANG_SHI_JIAN = -623,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TUAN_GOU_DANG_QIAN_MEI_YOU_LI_QUAN", Value=-624)]
		ERR_TUAN_GOU_DANG_QIAN_MEI_YOU_LI_QUAN = -624,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EXCEED_BUY_COUNT", Value=-625)]
		ERR_EXCEED_BUY_COUNT = -625,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_EXCEED_WEI_TUO_COUNT", Value=-626)]
		ERR_EXCEED_WEI_TUO_COUNT = -626,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CITY_IS_NOT_OPEN", Value=-627)]
		ERR_CITY_IS_NOT_OPEN = -627,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ZHEN_JI_MAX", Value=-628)]
		ERR_ZHEN_JI_MAX = -628,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ITME_IS_NOT_ENOUGH", Value=-629)]
		ERR_ITME_IS_NOT_ENOUGH = -629,
		
		/// <summary>
		/// This -630 is followed by -638, so -631 through -637 are seven integers with no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_DELETE_FRIEND", Value=-630)]
		ERR_CAN_NOT_DELETE_FRIEND = -630,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_TONSHI_SELF", Value=-638)]
		ERR_CAN_NOT_TONSHI_SELF = -638,
		
		/// <summary>
		/// The codes from -639 to -651 use the spellings SHENGXING, SHENGXIN and SHENXIN. A search
		/// on any single spelling finds only part of the run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXING_ARM_IS_CAN_NOT_SHENGXING", Value=-639)]
		ERR_SHENGXING_ARM_IS_CAN_NOT_SHENGXING = -639,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TUNSHI_ARM_IS_WRONG", Value=-640)]
		ERR_TUNSHI_ARM_IS_WRONG = -640,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THE_CARD", Value=-641)]
		ERR_CAN_NOT_FIND_THE_CARD = -641,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_EXP_IS_FULL", Value=-642)]
		ERR_SHENGXIN_EXP_IS_FULL = -642,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_TAKE_ARM_FAIL", Value=-643)]
		ERR_SHENGXIN_TAKE_ARM_FAIL = -643,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_TAKE_CARD_FAIL", Value=-644)]
		ERR_SHENGXIN_TAKE_CARD_FAIL = -644,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ITEM_IS_NOT_EXIST", Value=-645)]
		ERR_ITEM_IS_NOT_EXIST = -645,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_TAKE_ITEM_FAIL", Value=-646)]
		ERR_SHENGXIN_TAKE_ITEM_FAIL = -646,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_LEVEL_IS_HIGHEST", Value=-647)]
		ERR_SHENGXIN_LEVEL_IS_HIGHEST = -647,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENXIN_LEVEL_IS_TOO_LOW", Value=-648)]
		ERR_SHENXIN_LEVEL_IS_TOO_LOW = -648,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_ITEM_NUMBER_IS_NOT_ENOUGH", Value=-649)]
		ERR_SHENGXIN_ITEM_NUMBER_IS_NOT_ENOUGH = -649,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_ARM_NUMBER_IS_NOT_ENOUGH", Value=-650)]
		ERR_SHENGXIN_ARM_NUMBER_IS_NOT_ENOUGH = -650,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENGXIN_ARM_HAS_STATE", Value=-651)]
		ERR_SHENGXIN_ARM_HAS_STATE = -651,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_CAN_NOT_REPEATED", Value=-652)]
		ERR_ARM_CAN_NOT_REPEATED = -652,
		
		/// <summary>
		/// BING_LI names appear at -48, -654, -658 as BINGLIZHI, and -676. The spelling varies, so
		/// text searches need each form.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TITLE_IS_NOT_ENOUTH_FOR_BOSSBATTLE", Value=-653)]
		ERR_TITLE_IS_NOT_ENOUTH_FOR_BOSSBATTLE = -653,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BING_LI_ZHI_IS_NOT_ENOUTH", Value=-654)]
		ERR_BING_LI_ZHI_IS_NOT_ENOUTH = -654,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CAN_NOT_FIND_THIS_PLAYER", Value=-655)]
		ERR_CAN_NOT_FIND_THIS_PLAYER = -655,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_THE_PLAYER_IS_NOT_ON_LINE", Value=-656)]
		ERR_THE_PLAYER_IS_NOT_ON_LINE = -656,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WAR_TYPE_IS_WRONG", Value=-657)]
		ERR_WAR_TYPE_IS_WRONG = -657,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WAR_BEGIN_BINGLIZHI_IN_NOT_ENOUGH", Value=-658)]
		ERR_WAR_BEGIN_BINGLIZHI_IN_NOT_ENOUGH = -658,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_GET_FRIEND_FOOD", Value=-659)]
		ERR_HAS_GET_FRIEND_FOOD = -659,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_QINGMIDU_IS_NOT_ENOUGH", Value=-660)]
		ERR_QINGMIDU_IS_NOT_ENOUGH = -660,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_GET_FRIEND_FOOD_NUMBER_IS_FULL", Value=-661)]
		ERR_GET_FRIEND_FOOD_NUMBER_IS_FULL = -661,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SHENG_WANG_IS_TOO_HIGH", Value=-662)]
		ERR_SHENG_WANG_IS_TOO_HIGH = -662,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WU_JIANG_IS_NOT_IN_HURT", Value=-663)]
		ERR_WU_JIANG_IS_NOT_IN_HURT = -663,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_NEED_WAIT", Value=-664)]
		ERR_NEED_WAIT = -664,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACCOUNT_OR_PASSWORD_ERROR", Value=-665)]
		ERR_ACCOUNT_OR_PASSWORD_ERROR = -665,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACCOUNT_NOT_EXIST", Value=-666)]
		ERR_ACCOUNT_NOT_EXIST = -666,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SESSION_TIME_ERROR", Value=-667)]
		ERR_SESSION_TIME_ERROR = -667,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TIME_IS_NOT_RIGHT_FALSE", Value=-668)]
		ERR_TIME_IS_NOT_RIGHT_FALSE = -668,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_MEI_YOU_TE_BIE_JIANG_LI", Value=-669)]
		ERR_MEI_YOU_TE_BIE_JIANG_LI = -669,
		
		/// <summary>
		/// Friend-count limits hold three values: -252, -670 and -679.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_UPPER_FRIEND_NUMBER", Value=-670)]
		ERR_HAS_UPPER_FRIEND_NUMBER = -670,
		
		/// <summary>
		/// The trailing 1 belongs to the name only. The value is -671, and no member is named with
		/// a 2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_JOIN_BATTLE_FAIL_1", Value=-671)]
		ERR_JOIN_BATTLE_FAIL_1 = -671,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_UPPER_MAX_FIRE_COUT", Value=-672)]
		ERR_UPPER_MAX_FIRE_COUT = -672,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BATTLE_WAR_NOT_MATCH_STEP", Value=-673)]
		ERR_BATTLE_WAR_NOT_MATCH_STEP = -673,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_HAS_FAIL_CANNOT_FIRE", Value=-674)]
		ERR_HAS_FAIL_CANNOT_FIRE = -674,
		
		/// <summary>
		/// The 200 in this name is not the value, which is -675. The member with 65535 in its name
		/// is -343.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SAO_DANG_MAX_COUNT_200", Value=-675)]
		ERR_SAO_DANG_MAX_COUNT_200 = -675,
		
		/// <summary>
		/// The trailing 0 is part of the name only. The value is -676, so it is not equal to
		/// ERR_SUCCESS and a code &lt; 0 test treats it as a failure.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_BING_LI_0", Value=-676)]
		ERR_BING_LI_0 = -676,
		
		/// <summary>
		/// ERR_ARM_PACKET_FULL at -677 and ERR_ITEM_PACKET_FULL at -678 differ from the
		/// ..._PKG_SPACE_SIZE_NOT_ENOUGH members at -211 and -212.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ARM_PACKET_FULL", Value=-677)]
		ERR_ARM_PACKET_FULL = -677,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ITEM_PACKET_FULL", Value=-678)]
		ERR_ITEM_PACKET_FULL = -678,
		
		/// <summary>
		/// This -679 ends the third band. The next declared value is -10000, so everything between
		/// them is undefined.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ASK_FRIEND_COUNT_IS_FULL", Value=-679)]
		ERR_ASK_FRIEND_COUNT_IS_FULL = -679,
		
		/// <summary>
		/// The fourth band starts at -10000 and runs to -10011. Any negative int32 costs ten bytes
		/// as a varint, so -10000 encodes at the same size as -1.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_SERVER_UNKNOW_ERROR", Value=-10000)]
		ERR_SERVER_UNKNOW_ERROR = -10000,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_Deny_MUILogin", Value=-10001)]
		ERR_Deny_MUILogin = -10001,
		
		/// <summary>
		/// ERR_WAITING_UPPER at -10002 sits among the login-related values rather than beside the
		/// other UPPER names in the first band.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_WAITING_UPPER", Value=-10002)]
		ERR_WAITING_UPPER = -10002,
		
		/// <summary>
		/// ERR_JIN_ZHI_JIN_RU at -10003 and ERR_JIN_ZHI_JIN_RU_BY_FAST_ATTACK at -10009 share a
		/// prefix but are separate values. Matching one does not match the other.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_JIN_ZHI_JIN_RU", Value=-10003)]
		ERR_JIN_ZHI_JIN_RU = -10003,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ONLY_GM_LOGIN", Value=-10004)]
		ERR_ONLY_GM_LOGIN = -10004,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ONLY_LIMIT_ACCOUNT", Value=-10005)]
		ERR_ONLY_LIMIT_ACCOUNT = -10005,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_REPEATE_LOGIN", Value=-10006)]
		ERR_REPEATE_LOGIN = -10006,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_TOO_MORE_TIME", Value=-10007)]
		ERR_LOGIN_TOO_MORE_TIME = -10007,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_ACCOUNT_SIZE_TOO_LONG", Value=-10008)]
		ERR_ACCOUNT_SIZE_TOO_LONG = -10008,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_JIN_ZHI_JIN_RU_BY_FAST_ATTACK", Value=-10009)]
		ERR_JIN_ZHI_JIN_RU_BY_FAST_ATTACK = -10009,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_LOGIN_KEY_ERROR", Value=-10010)]
		ERR_LOGIN_KEY_ERROR = -10010,
		
		/// <summary>
		/// ERR_CLIENT_VERSION_ERROR at -10011 ends the fourth band. Integers -10012 through -20000
		/// name no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_CLIENT_VERSION_ERROR", Value=-10011)]
		ERR_CLIENT_VERSION_ERROR = -10011,
		
		/// <summary>
		/// The last band starts at -20001, not at -20000, and every member in it has a name
		/// beginning with ERR_TRS_FILE_.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_CAN_NOT_FIND_SERVER_DIR", Value=-20001)]
		ERR_TRS_FILE_CAN_NOT_FIND_SERVER_DIR = -20001,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_UNZIP_FILE", Value=-20002)]
		ERR_TRS_FILE_UNZIP_FILE = -20002,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_MD5_NOT_MATCH", Value=-20003)]
		ERR_TRS_FILE_MD5_NOT_MATCH = -20003,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_CAN_NOT_OPEN_FILE", Value=-20004)]
		ERR_TRS_FILE_CAN_NOT_OPEN_FILE = -20004,
		
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_WRIT_FILE_ERROR", Value=-20005)]
		ERR_TRS_FILE_WRIT_FILE_ERROR = -20005,
		
		/// <summary>
		/// This -20006 is the most negative member and carries no trailing comma, so appending a
		/// member needs a comma added here. Enum.GetValues sorts by unsigned magnitude, so it
		/// returns ERR_SUCCESS first, then -20006 upward, with -1 last. Each value appears once
		/// here. C# would accept a duplicate value, but Enum.GetName and ToString could then return
		/// either name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ERR_TRS_FILE_NOT_READY_TRAN_LOG", Value=-20006)]
		ERR_TRS_FILE_NOT_READY_TRAN_LOG = -20006
	}
	
}
