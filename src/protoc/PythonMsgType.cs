using ProtoBuf;

//===========================================================================

namespace protoc
{
	#region Enums

	#region PythonMsgType

	/// <summary>
	/// Wire contract shared with the scripted server: each member's number is what goes on the
	/// wire, and protobuf-net maps it back by value, so a number must never be reused or moved to
	/// another member. Renaming a C# member is harmless on the wire, but the Name in the attribute
	/// is what text-based schema output and name lookups see, so keep it equal to the server's
	/// name. Values received that match no member will not map to a named constant here, so the
	/// server and client must add new codes together. The numbering runs 1 to 70 without gaps and
	/// then resumes at 100; codes 71 to 99 are unassigned, and any code added to either range must
	/// be a number not yet taken on both sides.
	/// </summary>
	[ProtoBuf.ProtoContract(Name = "PythonMsgType")]
	public enum PythonMsgType
	{
		/// <summary>
		/// 例子
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PythonMsg_example", Value = 1)]
		PythonMsg_example = 1,

		/// <summary>
		/// 抽卡请求
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChouKaReq", Value = 2)]
		PyChouKaReq = 2,

		/// <summary>
		/// 抽卡回复
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChouKaAck", Value = 3)]
		PyChouKaAck = 3,

		/// <summary>
		/// NPC对白
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTalkDialog", Value = 4)]
		PyTalkDialog = 4,

		/// <summary>
		/// 新手引导下一步通知
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuideStepNtf", Value = 5)]
		PyGuideStepNtf = 5,

		/// <summary>
		/// 请求新手引导下一步
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuideStepReq", Value = 6)]
		PyGuideStepReq = 6,

		/// <summary>
		/// 新手引导下一步
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuideStepAck", Value = 7)]
		PyGuideStepAck = 7,

		/// <summary>
		/// 通告开启活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyNotifyActivesNtf", Value = 8)]
		PyNotifyActivesNtf = 8,

		/// <summary>
		/// 请求首充信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetActiveInfoReq", Value = 9)]
		PyGetActiveInfoReq = 9,

		/// <summary>
		/// 回复首充信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetActiveInfoAck", Value = 10)]
		PyGetActiveInfoAck = 10,

		/// <summary>
		/// 获取首充礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetActiveGiftReq", Value = 11)]
		PyGetActiveGiftReq = 11,

		/// <summary>
		/// 通告首充领取成功
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetActiveGiftAck", Value = 12)]
		PyGetActiveGiftAck = 12,

		/// <summary>
		/// 通告结束活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyNotifyEndActivesNtf", Value = 13)]
		PyNotifyEndActivesNtf = 13,

		/// <summary>
		/// 请求开服好礼信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetStartActiveInfoReq", Value = 14)]
		PyGetStartActiveInfoReq = 14,

		/// <summary>
		/// 回复开服好礼信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetStartActiveInfoAck", Value = 15)]
		PyGetStartActiveInfoAck = 15,

		/// <summary>
		/// 请求开服好礼礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetStartActiveGiftReq", Value = 16)]
		PyGetStartActiveGiftReq = 16,

		/// <summary>
		/// 回复开服好礼礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetStartActiveGiftAck", Value = 17)]
		PyGetStartActiveGiftAck = 17,

		/// <summary>
		/// 推送玩家python事件
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyNotifyEventToPlayer", Value = 18)]
		PyNotifyEventToPlayer = 18,

		/// <summary>
		/// 新手引导选牌
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChooseCardReqInNewPlayerGuide", Value = 19)]
		PyChooseCardReqInNewPlayerGuide = 19,

		/// <summary>
		/// 充值活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "ChongZhiActiveNtf", Value = 20)]
		ChongZhiActiveNtf = 20,

		/// <summary>
		/// 领取充值活动礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "GetChongZhiActiveLibaoReq", Value = 21)]
		GetChongZhiActiveLibaoReq = 21,

		/// <summary>
		/// 领取充值活动礼包返回
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "GetChongZhiActiveLibaoAck", Value = 22)]
		GetChongZhiActiveLibaoAck = 22,

		/// <summary>
		/// 换卡（刷新卡）请求
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyRefreshCardReq", Value = 23)]
		PyRefreshCardReq = 23,

		/// <summary>
		/// 换卡（刷新卡）回复
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyRefreshCardAck", Value = 24)]
		PyRefreshCardAck = 24,

		/// <summary>
		/// 请求卡牌broadcast
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetCardInfoReq", Value = 25)]
		PyGetCardInfoReq = 25,

		/// <summary>
		/// 回复卡牌broadcast
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetCardInfoAck", Value = 26)]
		PyGetCardInfoAck = 26,

		/// <summary>
		/// 请求领取卡牌礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetCardGiftReq", Value = 27)]
		PyGetCardGiftReq = 27,

		/// <summary>
		/// 回复领取卡牌礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetCardGiftAck", Value = 28)]
		PyGetCardGiftAck = 28,

		/// <summary>
		/// 请求腾讯在线体系
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTengXunZaiXianTiXiReq", Value = 29)]
		PyTengXunZaiXianTiXiReq = 29,

		/// <summary>
		/// 回复腾讯在线体系
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTengXunZaiXianTiXiAck", Value = 30)]
		PyTengXunZaiXianTiXiAck = 30,

		/// <summary>
		/// 是否能蹭抽奖
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyYouCanCanChouJiang", Value = 31)]
		PyYouCanCanChouJiang = 31,

		/// <summary>
		/// 请求拾连普渡信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetShiLianMsgReq", Value = 32)]
		PyGetShiLianMsgReq = 32,

		/// <summary>
		/// 回复拾连普渡信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetShiLianMsgAck", Value = 33)]
		PyGetShiLianMsgAck = 33,

		/// <summary>
		/// 请求领取拾连普渡的奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetShiLianGiftReq", Value = 34)]
		PyGetShiLianGiftReq = 34,

		/// <summary>
		/// 回复领取拾连普渡的奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetShiLianGiftAck", Value = 35)]
		PyGetShiLianGiftAck = 35,

		/// <summary>
		/// 请求每周更新的信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetMeiZhouGengXinReq", Value = 36)]
		PyGetMeiZhouGengXinReq = 36,

		/// <summary>
		/// 回复每周更新的信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetMeiZhouGengXinAck", Value = 37)]
		PyGetMeiZhouGengXinAck = 37,

		/// <summary>
		/// 请求最新活动的信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetZuiXinHuoDongReq", Value = 38)]
		PyGetZuiXinHuoDongReq = 38,

		/// <summary>
		/// 回复最新活动的信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetZuiXinHuoDongAck", Value = 39)]
		PyGetZuiXinHuoDongAck = 39,

		/// <summary>
		/// 请求签到信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyDengLuGiftInfoReq", Value = 40)]
		PyDengLuGiftInfoReq = 40,

		/// <summary>
		/// 回复签到信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyDengLuGiftInfoAck", Value = 41)]
		PyDengLuGiftInfoAck = 41,

		/// <summary>
		/// 请求领取签到奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyDengLuGetGiftReq", Value = 42)]
		PyDengLuGetGiftReq = 42,

		/// <summary>
		/// 回复领取签到奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyDengLuGetGiftAck", Value = 43)]
		PyDengLuGetGiftAck = 43,

		/// <summary>
		/// 2013年1月26充值送礼活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChongZhiActive20130126Ntf", Value = 44)]
		PyChongZhiActive20130126Ntf = 44,

		/// <summary>
		/// 2013年1月26充值送礼领奖
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChongZhiActiveGetAwardReq", Value = 45)]
		PyChongZhiActiveGetAwardReq = 45,

		/// <summary>
		/// 2013年1月26充值送礼领奖
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChongZhiActiveGetAwardAck", Value = 46)]
		PyChongZhiActiveGetAwardAck = 46,

		/// <summary>
		/// 请求每日累计在线送礼
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyMeiRiLeiJiZaiXianGiftInfoReq", Value = 47)]
		PyMeiRiLeiJiZaiXianGiftInfoReq = 47,

		/// <summary>
		/// 回复每日累计在线送礼
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyMeiRiLeiJiZaiXianGiftInfoAck", Value = 48)]
		PyMeiRiLeiJiZaiXianGiftInfoAck = 48,

		/// <summary>
		/// 请求领取每日累计在线送礼
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyMeiRiLeiJiZaiXianGetGiftReq", Value = 49)]
		PyMeiRiLeiJiZaiXianGetGiftReq = 49,

		/// <summary>
		/// 回复领取每日累计在线送礼
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyMeiRiLeiJiZaiXianGetGiftAck", Value = 50)]
		PyMeiRiLeiJiZaiXianGetGiftAck = 50,

		/// <summary>
		/// 请求过年福袋
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuoNianFuDaiGiftInfoReq", Value = 51)]
		PyGuoNianFuDaiGiftInfoReq = 51,

		/// <summary>
		/// 回复过年福袋
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuoNianFuDaiGiftInfoAck", Value = 52)]
		PyGuoNianFuDaiGiftInfoAck = 52,

		/// <summary>
		/// 请求领取过年福袋
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuoNianFuDaiGetGiftReq", Value = 53)]
		PyGuoNianFuDaiGetGiftReq = 53,

		/// <summary>
		/// 回复领取过年福袋
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGuoNianFuDaiGetGiftAck", Value = 54)]
		PyGuoNianFuDaiGetGiftAck = 54,

		/// <summary>
		/// 请求成长提醒信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChengZhangTiXiInfoReq", Value = 55)]
		PyChengZhangTiXiInfoReq = 55,

		/// <summary>
		/// 回复成长提醒信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChengZhangTiXiInfoAck", Value = 56)]
		PyChengZhangTiXiInfoAck = 56,

		/// <summary>
		/// 请求领取成长提醒礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChengZhangTiXiGiftReq", Value = 57)]
		PyChengZhangTiXiGiftReq = 57,

		/// <summary>
		/// 回复领取成长提醒礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChengZhangTiXiGiftAck", Value = 58)]
		PyChengZhangTiXiGiftAck = 58,

		/// <summary>
		/// 领取累计充值奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLeiJiChongZhiAwardReq", Value = 59)]
		PyLeiJiChongZhiAwardReq = 59,

		/// <summary>
		/// 回复领取累计充值奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLeiJiChongZhiAwardAck", Value = 60)]
		PyLeiJiChongZhiAwardAck = 60,

		/// <summary>
		/// 请求累计充值信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLeiJiChongZhiInfoReq", Value = 61)]
		PyLeiJiChongZhiInfoReq = 61,

		/// <summary>
		/// 回复累计充值信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLeiJiChongZhiInfoAck", Value = 62)]
		PyLeiJiChongZhiInfoAck = 62,

		/// <summary>
		/// 请求BOSS战奖励信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyBossBattleAwardInfoReq", Value = 63)]
		PyBossBattleAwardInfoReq = 63,

		/// <summary>
		/// 回复BOSS战奖励信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyBossBattleAwardInfoAck", Value = 64)]
		PyBossBattleAwardInfoAck = 64,

		/// <summary>
		/// 领取BOSS战奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyBossBattleGetAwardReq", Value = 65)]
		PyBossBattleGetAwardReq = 65,

		/// <summary>
		/// 回复领取BOSS战奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyBossBattleGetAwardAck", Value = 66)]
		PyBossBattleGetAwardAck = 66,

		/// <summary>
		/// 请求换卡（换武器）信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChangeArmInfoReq", Value = 67)]
		PyChangeArmInfoReq = 67,

		/// <summary>
		/// 回复换卡（换武器）信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChangeArmInfoAck", Value = 68)]
		PyChangeArmInfoAck = 68,

		/// <summary>
		/// 换卡（换武器）请求
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChangeArmCardReq", Value = 69)]
		PyChangeArmCardReq = 69,

		/// <summary>
		/// 换卡（换武器）回复
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyChangeArmCardAck", Value = 70)]
		PyChangeArmCardAck = 70,

		/// <summary>
		/// 查询是否可以领取黄钻礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyHuangZuanLiBaoFlagNtf", Value = 100)]
		PyHuangZuanLiBaoFlagNtf = 100,

		/// <summary>
		/// 领取黄钻新手礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLingquHuangZuanXinShouLiBaoReq", Value = 101)]
		PyLingquHuangZuanXinShouLiBaoReq = 101,

		/// <summary>
		/// 领取黄钻每日礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLingquHuangZuanMeiRiLiBaoReq", Value = 102)]
		PyLingquHuangZuanMeiRiLiBaoReq = 102,

		/// <summary>
		/// 请求领取每日活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyEveryDayActivityGetGiftReq", Value = 103)]
		PyEveryDayActivityGetGiftReq = 103,

		/// <summary>
		/// 回复领取每日活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyEveryDayActivityGetGiftAck", Value = 104)]
		PyEveryDayActivityGetGiftAck = 104,

		/// <summary>
		/// 每日活动查询是否领取过.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyEveryDayActivityGetGiftStateReq", Value = 105)]
		PyEveryDayActivityGetGiftStateReq = 105,

		/// <summary>
		/// 每日活动查询是否领取过. //server => client
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyEveryDayActivityGetGiftStateAck", Value = 106)]
		PyEveryDayActivityGetGiftStateAck = 106,

		/// <summary>
		/// 请求消费一定元宝活动的状态.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyXiaoFeiActivityStatusReq", Value = 107)]
		PyXiaoFeiActivityStatusReq = 107,

		/// <summary>
		/// 回复消费一定元宝活动的状态.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyXiaoFeiActivityStatusAck", Value = 108)]
		PyXiaoFeiActivityStatusAck = 108,

		/// <summary>
		/// 领取限时优惠活动元宝赠送的奖品
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyXiaoFeiActivityGiftReq", Value = 109)]
		PyXiaoFeiActivityGiftReq = 109,

		/// <summary>
		/// 回复领取限时优惠活动元宝赠送的奖品
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyXiaoFeiActivityGiftAck", Value = 110)]
		PyXiaoFeiActivityGiftAck = 110,

		/// <summary>
		/// 开服1周限时优惠活动元宝兑换
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyXiaoFeiActivityBuyGiftAck", Value = 111)]
		PyXiaoFeiActivityBuyGiftAck = 111,

		/// <summary>
		/// 是否开启15天登陆活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyHas15TianDengLuNtf", Value = 112)]
		PyHas15TianDengLuNtf = 112,

		/// <summary>
		/// 请求限时开通黄钻活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTXHuangZuanActivityInfoReq", Value = 113)]
		PyTXHuangZuanActivityInfoReq = 113,

		/// <summary>
		/// 回复限时开通黄钻活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTXHuangZuanActivityInfoAck", Value = 114)]
		PyTXHuangZuanActivityInfoAck = 114,

		/// <summary>
		/// 请求领取限时开通黄钻活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTXHuangZuanActivityGetGiftReq", Value = 115)]
		PyTXHuangZuanActivityGetGiftReq = 115,

		/// <summary>
		/// 回复领取限时开通黄钻活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTXHuangZuanActivityGetGiftAck", Value = 116)]
		PyTXHuangZuanActivityGetGiftAck = 116,

		/// <summary>
		/// 请求腾讯平台每日活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiRiActivityInfoReq", Value = 117)]
		PyTxMeiRiActivityInfoReq = 117,

		/// <summary>
		/// 回复腾讯平台每日活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiRiActivityInfoAck", Value = 118)]
		PyTxMeiRiActivityInfoAck = 118,

		/// <summary>
		/// 领取腾讯平台每日活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiRiActivityGiftReq", Value = 119)]
		PyTxMeiRiActivityGiftReq = 119,

		/// <summary>
		/// 回复领取腾讯平台每日活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiRiActivityGiftAck", Value = 120)]
		PyTxMeiRiActivityGiftAck = 120,

		/// <summary>
		/// 请求腾讯平台每周活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiWeekActivityInfoReq", Value = 121)]
		PyTxMeiWeekActivityInfoReq = 121,

		/// <summary>
		/// 回复腾讯平台每周活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiWeekActivityInfoAck", Value = 122)]
		PyTxMeiWeekActivityInfoAck = 122,

		/// <summary>
		/// 领取腾讯平台每周活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiWeekActivityGiftReq", Value = 123)]
		PyTxMeiWeekActivityGiftReq = 123,

		/// <summary>
		/// 回复领取腾讯平台每周活动奖励
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyTxMeiWeekActivityGiftAck", Value = 124)]
		PyTxMeiWeekActivityGiftAck = 124,

		/// <summary>
		/// 请求领取噶啦霸通关金币
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAGetGoldReq", Value = 125)]
		PyLABAGetGoldReq = 125,

		/// <summary>
		/// 回复领取噶啦霸通关金币
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAGetGoldAck", Value = 126)]
		PyLABAGetGoldAck = 126,

		/// <summary>
		/// 请求噶啦霸信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAInfoReq", Value = 127)]
		PyLABAInfoReq = 127,

		/// <summary>
		/// 回复噶啦霸信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAInfoAck", Value = 128)]
		PyLABAInfoAck = 128,

		/// <summary>
		/// 请求领取噶啦霸礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAGiftReq", Value = 129)]
		PyLABAGiftReq = 129,

		/// <summary>
		/// 回复领取噶啦霸礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyLABAGiftAck", Value = 130)]
		PyLABAGiftAck = 130,

		/// <summary>
		/// The four 48-hour codes, 131 to 134, keep the usual info request, info reply, gift
		/// request, gift reply order used by the other activities in this range. Each request is
		/// paired with the reply number directly after it, so a handler matching a reply to its
		/// request can rely on reply being request plus one here.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "Py48HourInfoReq", Value = 131)]
		Py48HourInfoReq = 131,

		/// <summary>
		/// Reply to Py48HourInfoReq; it sits one above the request, in line with the pairing used
		/// throughout the enum.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "Py48HourInfoAck", Value = 132)]
		Py48HourInfoAck = 132,

		/// <summary>
		/// Claim request for the 48-hour gift; the reply that follows is Py48HourGiftAck.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "Py48HourGiftReq", Value = 133)]
		Py48HourGiftReq = 133,

		/// <summary>
		/// Reply to Py48HourGiftReq, and the last code of the 48-hour block before the member
		/// activity codes start at 135.
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "Py48HourGiftAck", Value = 134)]
		Py48HourGiftAck = 134,

		/// <summary>
		/// 请求会员活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyVipActivityInfoReq", Value = 135)]
		PyVipActivityInfoReq = 135,

		/// <summary>
		/// 回复会员活动信息
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyVipActivityInfoAck", Value = 136)]
		PyVipActivityInfoAck = 136,

		/// <summary>
		/// 请求领取会员活动礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyVipActivityGiftReq", Value = 137)]
		PyVipActivityGiftReq = 137,

		/// <summary>
		/// 回复领取会员活动礼包
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyVipActivityGiftAck", Value = 138)]
		PyVipActivityGiftAck = 138,

		/// <summary>
		/// 请求获得全局活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetGoodActivePanelReq", Value = 139)]
		PyGetGoodActivePanelReq = 139,

		/// <summary>
		/// 回复获得全局活动
		/// </summary>
		[ProtoBuf.ProtoEnum(Name = "PyGetGoodActivePanelAck", Value = 140)]
		PyGetGoodActivePanelAck = 140,
	}

	#endregion

	#endregion
}
