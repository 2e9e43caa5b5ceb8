/*
 * Gives each protocol message kind a fixed integer code through ProtocType, a protobuf-net enum,
 * and each member carries a ProtoEnum attribute that repeats its identifier and number. The enum
 * holds no logic and no state. Other code picks a member and sends or compares its number, or
 * casts a received number back to the enum. Values fall into three blocks: 1–8, 1001–1005 and
 * 5001–5930. Most names ending in Req are followed at the next number by the same stem ending in
 * Ack, while names ending in Ntf, Nft, Rpt or Notify, or with no suffix, usually stand alone.
 */
namespace protoc
{
    /// <summary>
    /// protobuf-net reads this attribute to treat ProtocType as a contract type, and the Name here
    /// is the enum's name in schemas it produces. That Name equals the C# identifier, but it is a
    /// separate literal, so renaming the type leaves the contract name as written here. No member
    /// holds 0, so a field of this type left at its C# default holds 0. ToString prints that value
    /// as "0", Enum.IsDefined reports it as not defined, and a switch over the members sends it
    /// only to the default branch.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ProtocType")]
    public enum ProtocType
    {
        
        /// <summary>
        /// Every member states its number twice: once in the ProtoEnum attribute and once as the C#
        /// constant. When adding or editing an entry, keep both numbers equal and keep the
        /// attribute Name equal to the identifier. If a field of this type is written as a protobuf
        /// enum, the number travels as a varint, so values from 1 to 127, like this 1, take a
        /// single byte, 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginReq", Value=1)]
        ClientLoginReq = 1,
        /// <summary>
        /// Sits one above ClientLoginReq. This shows the layout used through most of the enum: a
        /// name ending in Req, then the same stem ending in Ack at the next number. Nothing in the
        /// enum links the two members, so the pairing holds only by name and position, and several
        /// entries further down do not follow it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginAck", Value=2)]
        ClientLoginAck = 2,
        /// <summary>
        /// Second Req and Ack pair of the opening block, at 3 and 4, with the same one-apart layout
        /// as 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientCreateAccountReq", Value=3)]
        ClientCreateAccountReq = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ClientCreateAccountAck", Value=4)]
        ClientCreateAccountAck = 4,
        /// <summary>
        /// ClientWebLoginReq at 5 has no member ending in Ack with the same stem. The next number,
        /// 6, belongs to an entry ending in Rpt, so the one-apart pairing does not apply here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientWebLoginReq", Value=5)]
        ClientWebLoginReq = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"AccountAllPlayerInfoRpt", Value=6)]
        AccountAllPlayerInfoRpt = 6,
        /// <summary>
        /// SelectActivePlayer at 7 carries no suffix at all, so neither its name nor its number
        /// ties it to another member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SelectActivePlayer", Value=7)]
        SelectActivePlayer = 7,
        /// <summary>
        /// Closes the first block at 8. No member holds 9 through 1000. Casting any of those
        /// integers to ProtocType still compiles and runs in C#, but gives an unnamed value whose
        /// ToString is its digits: for example, (ProtocType)9 prints "9".
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WaitingLoinNtf", Value=8)]
        WaitingLoinNtf = 8,
        /// <summary>
        /// Opens the second block at 1001, the first value above 127, so as a protobuf varint it
        /// needs two bytes. 1001 &amp; 0x7F is 105, which is sent as 0xE9 with the continuation bit
        /// set, and 1001 &gt;&gt; 7 is 7, which is sent as 0x07. Every later value up to 5930 also
        /// fits in two varint bytes, because two bytes reach 16383.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginGateReq", Value=1001)]
        ClientLoginGateReq = 1001,
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginGateAck", Value=1002)]
        ClientLoginGateAck = 1002,
        /// <summary>
        /// Second pair of the 1001 block, at 1003 and 1004, again with the Ack one above the Req.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginAgainGateReq", Value=1003)]
        ClientLoginAgainGateReq = 1003,
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLoginAgainGateAck", Value=1004)]
        ClientLoginAgainGateAck = 1004,
        /// <summary>
        /// Ends the second block at 1005. The member at 1004 has a different stem, so this Ack has
        /// no matching Req. The stem without a suffix reappears as KeepClientAlive at 5176, far
        /// from this value, so no arithmetic on the numbers relates the two. No member holds 1006
        /// through 5000.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KeepClientAliveAck", Value=1005)]
        KeepClientAliveAck = 1005,
        /// <summary>
        /// Opens the third and largest block, which runs from 5001 to 5930 with scattered
        /// unassigned numbers. Within it, values rise in declaration order at every step except one
        /// swap, between the members valued 5176 and 5177.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TestReq", Value=5001)]
        TestReq = 5001,
        /// <summary>
        /// Pairs with TestReq at 5002. A second test-named pair appears much later, at 5078 and
        /// 5079, with no numeric link to this one.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TestAck", Value=5002)]
        TestAck = 5002,
        /// <summary>
        /// The ClientLeaveGame pair at 5003 and 5004 is the only Client-prefixed entry in this
        /// block. All other Client-prefixed names sit in the 1–1005 range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLeaveGameReq", Value=5003)]
        ClientLeaveGameReq = 5003,
        [global::ProtoBuf.ProtoEnum(Name=@"ClientLeaveGameAck", Value=5004)]
        ClientLeaveGameAck = 5004,
        /// <summary>
        /// Most names from here to 5013 carry no Req or Ack suffix; ChatRpt at 5010 is the one
        /// ending in Rpt. Because of this, the one-apart pairing says nothing about which of these
        /// codes belong together, and each stands as its own code.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerBaseData", Value=5005)]
        PlayerBaseData = 5005,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerPackage", Value=5006)]
        PlayerPackage = 5006,
        [global::ProtoBuf.ProtoEnum(Name=@"BuildingData", Value=5007)]
        BuildingData = 5007,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendData", Value=5008)]
        FriendData = 5008,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmList", Value=5009)]
        ArmList = 5009,
        /// <summary>
        /// ChatRpt at 5010 and ChatNtf at 5213 share the Chat stem but differ in suffix and sit 203
        /// apart. Code that handles both has to list each value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChatRpt", Value=5010)]
        ChatRpt = 5010,
        [global::ProtoBuf.ProtoEnum(Name=@"GMExecuteResult", Value=5011)]
        GMExecuteResult = 5011,
        [global::ProtoBuf.ProtoEnum(Name=@"SystemMessage", Value=5012)]
        SystemMessage = 5012,
        [global::ProtoBuf.ProtoEnum(Name=@"PythonMessage", Value=5013)]
        PythonMessage = 5013,
        /// <summary>
        /// Followed by CreatePlayerNameReq and CreatePlayerNameAck at 5015 and 5016. The same
        /// three-entry shape, a Need name and then its Req and Ack pair, repeats at 5017 to 5019
        /// with the SelectArm stem.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NeedCreatePlayerName", Value=5014)]
        NeedCreatePlayerName = 5014,
        [global::ProtoBuf.ProtoEnum(Name=@"CreatePlayerNameReq", Value=5015)]
        CreatePlayerNameReq = 5015,
        [global::ProtoBuf.ProtoEnum(Name=@"CreatePlayerNameAck", Value=5016)]
        CreatePlayerNameAck = 5016,
        [global::ProtoBuf.ProtoEnum(Name=@"NeedSelectArm", Value=5017)]
        NeedSelectArm = 5017,
        [global::ProtoBuf.ProtoEnum(Name=@"SelectArmReq", Value=5018)]
        SelectArmReq = 5018,
        [global::ProtoBuf.ProtoEnum(Name=@"SelectArmAck", Value=5019)]
        SelectArmAck = 5019,
        /// <summary>
        /// UseGoodsReq and UseGoodsAck take 5020 and 5021 and keep the one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseGoodsReq", Value=5020)]
        UseGoodsReq = 5020,
        [global::ProtoBuf.ProtoEnum(Name=@"UseGoodsAck", Value=5021)]
        UseGoodsAck = 5021,
        /// <summary>
        /// Seven entries from 5022 to 5028 begin with Add, Update or Del and carry no suffix.
        /// AddArm, DelArm and UpdateArm close the run at 5026, 5027 and 5028. UpdateCardItem at
        /// 5256 and UpdateNormalItem at 5261 later reuse stems from this run without the Number
        /// ending.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AddCardItem", Value=5022)]
        AddCardItem = 5022,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateCardItemNumber", Value=5023)]
        UpdateCardItemNumber = 5023,
        [global::ProtoBuf.ProtoEnum(Name=@"AddNormalItem", Value=5024)]
        AddNormalItem = 5024,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateNormalItemNumber", Value=5025)]
        UpdateNormalItemNumber = 5025,
        [global::ProtoBuf.ProtoEnum(Name=@"AddArm", Value=5026)]
        AddArm = 5026,
        [global::ProtoBuf.ProtoEnum(Name=@"DelArm", Value=5027)]
        DelArm = 5027,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateArm", Value=5028)]
        UpdateArm = 5028,
        /// <summary>
        /// LvlupBuildingReq and LvlupBuildingAck at 5029 and 5030 follow the one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LvlupBuildingReq", Value=5029)]
        LvlupBuildingReq = 5029,
        [global::ProtoBuf.ProtoEnum(Name=@"LvlupBuildingAck", Value=5030)]
        LvlupBuildingAck = 5030,
        /// <summary>
        /// Five Update entries from 5031 to 5035 have no Req partner. The stems Food, Gold, NP, Exp
        /// and Title each appear once among them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateFood", Value=5031)]
        UpdateFood = 5031,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateGold", Value=5032)]
        UpdateGold = 5032,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateNP", Value=5033)]
        UpdateNP = 5033,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateExp", Value=5034)]
        UpdateExp = 5034,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateTitle", Value=5035)]
        UpdateTitle = 5035,
        /// <summary>
        /// AllotOfficialReq and AllotOfficialAck take 5036 and 5037.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AllotOfficialReq", Value=5036)]
        AllotOfficialReq = 5036,
        [global::ProtoBuf.ProtoEnum(Name=@"AllotOfficialAck", Value=5037)]
        AllotOfficialAck = 5037,
        /// <summary>
        /// UpdateBuildingCDQueue and UpdateBuyCDQueue at 5038 and 5039 are unsuffixed and have no
        /// Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateBuildingCDQueue", Value=5038)]
        UpdateBuildingCDQueue = 5038,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateBuyCDQueue", Value=5039)]
        UpdateBuyCDQueue = 5039,
        /// <summary>
        /// GetShopGoodsList at 5040 and 5041 is a different stem from GetShangChengGoodsList at
        /// 5141 and 5142. The two pairs share no numbers, so each must be handled separately.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetShopGoodsListReq", Value=5040)]
        GetShopGoodsListReq = 5040,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShopGoodsListAck", Value=5041)]
        GetShopGoodsListAck = 5041,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyGoodsReq", Value=5042)]
        BuyGoodsReq = 5042,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyGoodsAck", Value=5043)]
        BuyGoodsAck = 5043,
        /// <summary>
        /// The TreatArm, RepairArm and Learn pairs take 5044 to 5049 in that order, but their Stop
        /// counterparts at 5050 to 5055 run RepairArm, TreatArm, Learn. Code that maps a start code
        /// to its stop code therefore cannot use one fixed offset. For example, 5044 + 6 is 5050,
        /// which is StopRepairArmReq, while StopTreatArmReq is 5052.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TreatArmReq", Value=5044)]
        TreatArmReq = 5044,
        [global::ProtoBuf.ProtoEnum(Name=@"TreatArmAck", Value=5045)]
        TreatArmAck = 5045,
        [global::ProtoBuf.ProtoEnum(Name=@"RepairArmReq", Value=5046)]
        RepairArmReq = 5046,
        [global::ProtoBuf.ProtoEnum(Name=@"RepairArmAck", Value=5047)]
        RepairArmAck = 5047,
        [global::ProtoBuf.ProtoEnum(Name=@"LearnReq", Value=5048)]
        LearnReq = 5048,
        [global::ProtoBuf.ProtoEnum(Name=@"LearnAck", Value=5049)]
        LearnAck = 5049,
        [global::ProtoBuf.ProtoEnum(Name=@"StopRepairArmReq", Value=5050)]
        StopRepairArmReq = 5050,
        [global::ProtoBuf.ProtoEnum(Name=@"StopRepairArmAck", Value=5051)]
        StopRepairArmAck = 5051,
        [global::ProtoBuf.ProtoEnum(Name=@"StopTreatArmReq", Value=5052)]
        StopTreatArmReq = 5052,
        [global::ProtoBuf.ProtoEnum(Name=@"StopTreatArmAck", Value=5053)]
        StopTreatArmAck = 5053,
        [global::ProtoBuf.ProtoEnum(Name=@"StopLearnReq", Value=5054)]
        StopLearnReq = 5054,
        [global::ProtoBuf.ProtoEnum(Name=@"StopLearnAck", Value=5055)]
        StopLearnAck = 5055,
        /// <summary>
        /// Entries sharing the BianDui stem fill 5056 to 5067 as five Req and Ack pairs. The
        /// Exercise pair at 5064 and 5065 sits between DeleteBianDuiSave and GetSaveBianDui, so a
        /// range test on 5056 through 5067 would also match ExerciseReq and ExerciseAck.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SubBianDuiReq", Value=5056)]
        SubBianDuiReq = 5056,
        [global::ProtoBuf.ProtoEnum(Name=@"SubBianDuiAck", Value=5057)]
        SubBianDuiAck = 5057,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurBianDuiReq", Value=5058)]
        GetCurBianDuiReq = 5058,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurBianDuiAck", Value=5059)]
        GetCurBianDuiAck = 5059,
        [global::ProtoBuf.ProtoEnum(Name=@"SaveBianDuiReq", Value=5060)]
        SaveBianDuiReq = 5060,
        [global::ProtoBuf.ProtoEnum(Name=@"SaveBianDuiAck", Value=5061)]
        SaveBianDuiAck = 5061,
        [global::ProtoBuf.ProtoEnum(Name=@"DeleteBianDuiSaveReq", Value=5062)]
        DeleteBianDuiSaveReq = 5062,
        [global::ProtoBuf.ProtoEnum(Name=@"DeleteBianDuiSaveAck", Value=5063)]
        DeleteBianDuiSaveAck = 5063,
        [global::ProtoBuf.ProtoEnum(Name=@"ExerciseReq", Value=5064)]
        ExerciseReq = 5064,
        [global::ProtoBuf.ProtoEnum(Name=@"ExerciseAck", Value=5065)]
        ExerciseAck = 5065,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSaveBianDuiReq", Value=5066)]
        GetSaveBianDuiReq = 5066,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSaveBianDuiAck", Value=5067)]
        GetSaveBianDuiAck = 5067,
        /// <summary>
        /// The GetSaveQueueNameList pair at 5068 and 5069 directly follows the BianDui run but uses
        /// a different stem.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetSaveQueueNameListReq", Value=5068)]
        GetSaveQueueNameListReq = 5068,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSaveQueueNameListAck", Value=5069)]
        GetSaveQueueNameListAck = 5069,
        /// <summary>
        /// Four entries from 5070 to 5073 form Player and Arm pairs: two end in Ntf and two begin
        /// with Update. None has a Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerBufferListNtf", Value=5070)]
        PlayerBufferListNtf = 5070,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmBufferListNtf", Value=5071)]
        ArmBufferListNtf = 5071,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdatePlayerBuffer", Value=5072)]
        UpdatePlayerBuffer = 5072,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateArmBuffer", Value=5073)]
        UpdateArmBuffer = 5073,
        /// <summary>
        /// SellGoodsReq and SellGoodsAck take 5074 and 5075. SellArm at 5200 and 5201 and
        /// GetSellGoodsData at 5262 and 5263 are separate pairs with other numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SellGoodsReq", Value=5074)]
        SellGoodsReq = 5074,
        [global::ProtoBuf.ProtoEnum(Name=@"SellGoodsAck", Value=5075)]
        SellGoodsAck = 5075,
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmBuildingPositionReq", Value=5076)]
        GetArmBuildingPositionReq = 5076,
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmBuildingPositionAck", Value=5077)]
        GetArmBuildingPositionAck = 5077,
        /// <summary>
        /// Second test-named pair, at 5078 and 5079, with no numeric link to TestReq and TestAck at
        /// 5001 and 5002.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MyTestReq", Value=5078)]
        MyTestReq = 5078,
        [global::ProtoBuf.ProtoEnum(Name=@"MyTestAck", Value=5079)]
        MyTestAck = 5079,
        /// <summary>
        /// Four Get pairs run from 5080 to 5087: Cost, System, War and Event. The first three keep
        /// identical stems on both halves.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetCostReq", Value=5080)]
        GetCostReq = 5080,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCostAck", Value=5081)]
        GetCostAck = 5081,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSystemReq", Value=5082)]
        GetSystemReq = 5082,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSystemAck", Value=5083)]
        GetSystemAck = 5083,
        [global::ProtoBuf.ProtoEnum(Name=@"GetWarReq", Value=5084)]
        GetWarReq = 5084,
        [global::ProtoBuf.ProtoEnum(Name=@"GetWarAck", Value=5085)]
        GetWarAck = 5085,
        [global::ProtoBuf.ProtoEnum(Name=@"GetEventReq", Value=5086)]
        GetEventReq = 5086,
        /// <summary>
        /// Takes 5087, one above GetEventReq, so it pairs with that member by position. Its stem
        /// text is not identical to the request's. Building this member's name by replacing Req
        /// with Ack in "GetEventReq" gives a string Enum.Parse does not find, and Enum.Parse then
        /// throws ArgumentException.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetEvenntAck", Value=5087)]
        GetEvenntAck = 5087,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateGoodsOfSell", Value=5088)]
        UpdateGoodsOfSell = 5088,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowWarArmQueue", Value=5089)]
        ShowWarArmQueue = 5089,
        /// <summary>
        /// The same stem with a Req suffix appears much later, as ReoprtWarLogReq at 5114, 24 above
        /// this value. No member ending in Ack shares the stem.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ReoprtWarLog", Value=5090)]
        ReoprtWarLog = 5090,
        /// <summary>
        /// StartWarReq and StartWarAck at 5091 and 5092. StartAWarReq and StartAWarAck at 5463 and
        /// 5464 are a distinct pair with their own numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"StartWarReq", Value=5091)]
        StartWarReq = 5091,
        [global::ProtoBuf.ProtoEnum(Name=@"StartWarAck", Value=5092)]
        StartWarAck = 5092,
        /// <summary>
        /// Carries no suffix. The next value, 5094, is held by no member, and ChoseNPCSelection
        /// resumes at 5095. Casting 5094 yields an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerTalkToNPC", Value=5093)]
        PlayerTalkToNPC = 5093,
        [global::ProtoBuf.ProtoEnum(Name=@"ChoseNPCSelection", Value=5095)]
        ChoseNPCSelection = 5095,
        /// <summary>
        /// GetAllSysMsgReq and GetAllSysMsgAck at 5096 and 5097 keep the one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetAllSysMsgReq", Value=5096)]
        GetAllSysMsgReq = 5096,
        [global::ProtoBuf.ProtoEnum(Name=@"GetAllSysMsgAck", Value=5097)]
        GetAllSysMsgAck = 5097,
        /// <summary>
        /// Two Flag pairs, SendDeleteFlag and SendStoreFlag, fill 5098 to 5101.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendDeleteFlagReq", Value=5098)]
        SendDeleteFlagReq = 5098,
        [global::ProtoBuf.ProtoEnum(Name=@"SendDeleteFlagAck", Value=5099)]
        SendDeleteFlagAck = 5099,
        [global::ProtoBuf.ProtoEnum(Name=@"SendStoreFlagReq", Value=5100)]
        SendStoreFlagReq = 5100,
        [global::ProtoBuf.ProtoEnum(Name=@"SendStoreFlagAck", Value=5101)]
        SendStoreFlagAck = 5101,
        /// <summary>
        /// Paired by position with ErrorEmailAck at 5103, whose stem differs. This is one place
        /// where the Ack entry's name cannot be built from the Req entry's name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendEmailReq", Value=5102)]
        SendEmailReq = 5102,
        [global::ProtoBuf.ProtoEnum(Name=@"ErrorEmailAck", Value=5103)]
        ErrorEmailAck = 5103,
        /// <summary>
        /// SendRead pairs appear at 5104–5105 (SysMsg), 5106–5107 (EmailMsg) and 5112–5113
        /// (WarMsg). The SelGoodsToQueue and SelGoods pairs, 5108 to 5111, sit between the second
        /// and third.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadSysMsgReq", Value=5104)]
        SendReadSysMsgReq = 5104,
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadSysMsgAck", Value=5105)]
        SendReadSysMsgAck = 5105,
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadEmailMsgReq", Value=5106)]
        SendReadEmailMsgReq = 5106,
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadEmailMsgAck", Value=5107)]
        SendReadEmailMsgAck = 5107,
        [global::ProtoBuf.ProtoEnum(Name=@"SelGoodsToQueueReq", Value=5108)]
        SelGoodsToQueueReq = 5108,
        [global::ProtoBuf.ProtoEnum(Name=@"SelGoodsToQueueAck", Value=5109)]
        SelGoodsToQueueAck = 5109,
        [global::ProtoBuf.ProtoEnum(Name=@"SelGoodsReq", Value=5110)]
        SelGoodsReq = 5110,
        [global::ProtoBuf.ProtoEnum(Name=@"SelGoodsAck", Value=5111)]
        SelGoodsAck = 5111,
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadWarMsgReq", Value=5112)]
        SendReadWarMsgReq = 5112,
        [global::ProtoBuf.ProtoEnum(Name=@"SendReadWarMsgAck", Value=5113)]
        SendReadWarMsgAck = 5113,
        /// <summary>
        /// Has no following Ack. The next value, 5115, starts the MoveToCity pair, so reading 5114
        /// + 1 as this request's reply would give MoveToCityReq.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ReoprtWarLogReq", Value=5114)]
        ReoprtWarLogReq = 5114,
        /// <summary>
        /// MoveToCity and GetCurCity pairs fill 5115 to 5118.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MoveToCityReq", Value=5115)]
        MoveToCityReq = 5115,
        [global::ProtoBuf.ProtoEnum(Name=@"MoveToCityAck", Value=5116)]
        MoveToCityAck = 5116,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurCityReq", Value=5117)]
        GetCurCityReq = 5117,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurCityAck", Value=5118)]
        GetCurCityAck = 5118,
        /// <summary>
        /// Task-named entries from 5119 to 5123 mix unsuffixed codes with one Req and Ack pair,
        /// GiveBackTask at 5121 and 5122. GetTaskAward at 5123 and GetTaskContent at 5134 share the
        /// GetTask prefix but sit eleven apart.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateAcceptTask", Value=5119)]
        UpdateAcceptTask = 5119,
        [global::ProtoBuf.ProtoEnum(Name=@"AcceptTaskList", Value=5120)]
        AcceptTaskList = 5120,
        [global::ProtoBuf.ProtoEnum(Name=@"GiveBackTaskReq", Value=5121)]
        GiveBackTaskReq = 5121,
        [global::ProtoBuf.ProtoEnum(Name=@"GiveBackTaskAck", Value=5122)]
        GiveBackTaskAck = 5122,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTaskAward", Value=5123)]
        GetTaskAward = 5123,
        /// <summary>
        /// Three Req and Ack pairs, TeachSkill, UpgradeSkill and LianHuan, fill 5124 to 5129.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TeachSkillReq", Value=5124)]
        TeachSkillReq = 5124,
        [global::ProtoBuf.ProtoEnum(Name=@"TeachSkillAck", Value=5125)]
        TeachSkillAck = 5125,
        [global::ProtoBuf.ProtoEnum(Name=@"UpgradeSkillReq", Value=5126)]
        UpgradeSkillReq = 5126,
        [global::ProtoBuf.ProtoEnum(Name=@"UpgradeSkillAck", Value=5127)]
        UpgradeSkillAck = 5127,
        [global::ProtoBuf.ProtoEnum(Name=@"LianHuanReq", Value=5128)]
        LianHuanReq = 5128,
        [global::ProtoBuf.ProtoEnum(Name=@"LianHuanAck", Value=5129)]
        LianHuanAck = 5129,
        /// <summary>
        /// CurNewSkillNtf at 5130 precedes the LearnNewSkill pair at 5131 and 5132. UpdateArmSkill
        /// at 5133 follows it, unsuffixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CurNewSkillNtf", Value=5130)]
        CurNewSkillNtf = 5130,
        [global::ProtoBuf.ProtoEnum(Name=@"LearnNewSkillReq", Value=5131)]
        LearnNewSkillReq = 5131,
        [global::ProtoBuf.ProtoEnum(Name=@"LearnNewSkillAck", Value=5132)]
        LearnNewSkillAck = 5132,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateArmSkill", Value=5133)]
        UpdateArmSkill = 5133,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTaskContent", Value=5134)]
        GetTaskContent = 5134,
        /// <summary>
        /// CommonDialog at 5135 carries no suffix. PlayerCloseDialog at 5462 is the only other
        /// entry ending in Dialog.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CommonDialog", Value=5135)]
        CommonDialog = 5135,
        /// <summary>
        /// Four UseYuanBaoClear…CD entries take 5136 to 5139 with no suffix. The same prefix
        /// returns at 5209 (VisitCD), at 5236 and 5237 as a Req and Ack pair (MoveCD), at 5299
        /// (ZhenShouCD), and at 5301 and 5302 as a pair (ExerciseCD). Code that groups these
        /// entries by name must look well beyond this block.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearBuildingCD", Value=5136)]
        UseYuanBaoClearBuildingCD = 5136,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearLearngCD", Value=5137)]
        UseYuanBaoClearLearngCD = 5137,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearTreatCD", Value=5138)]
        UseYuanBaoClearTreatCD = 5138,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearRepairCD", Value=5139)]
        UseYuanBaoClearRepairCD = 5139,
        /// <summary>
        /// UpdateYuanBao at 5140 is unsuffixed. UpdateQYuanBao at 5900 is a separate member with
        /// its own value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateYuanBao", Value=5140)]
        UpdateYuanBao = 5140,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShangChengGoodsListReq", Value=5141)]
        GetShangChengGoodsListReq = 5141,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShangChengGoodsListAck", Value=5142)]
        GetShangChengGoodsListAck = 5142,
        /// <summary>
        /// JinRiBuChongCiShu at 5143 carries no suffix and has no partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JinRiBuChongCiShu", Value=5143)]
        JinRiBuChongCiShu = 5143,
        /// <summary>
        /// UpdateExerciseCD at 5144 and UpdateExerciseCount at 5238 share the UpdateExercise prefix
        /// but are 94 apart.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateExerciseCD", Value=5144)]
        UpdateExerciseCD = 5144,
        /// <summary>
        /// UpdateHeadIDReq and UpdateHeadIDAck at 5145 and 5146 are one of the few Update-prefixed
        /// names with a Req and Ack pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHeadIDReq", Value=5145)]
        UpdateHeadIDReq = 5145,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHeadIDAck", Value=5146)]
        UpdateHeadIDAck = 5146,
        /// <summary>
        /// City task entries from 5147 to 5150: two unsuffixed codes, then the DefiantCityTask pair
        /// at 5149 and 5150.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NotifyCityTask", Value=5147)]
        NotifyCityTask = 5147,
        [global::ProtoBuf.ProtoEnum(Name=@"CompleteCityTask", Value=5148)]
        CompleteCityTask = 5148,
        [global::ProtoBuf.ProtoEnum(Name=@"DefiantCityTaskReq", Value=5149)]
        DefiantCityTaskReq = 5149,
        [global::ProtoBuf.ProtoEnum(Name=@"DefiantCityTaskAck", Value=5150)]
        DefiantCityTaskAck = 5150,
        /// <summary>
        /// For the ZhaoLan stem, the Req and Ack pair at 5151 and 5152 comes before
        /// BeginRandTaskZhaoLanAck at 5153. For BuSuan, Bpwl and QiYu, the Begin…Ack entry comes
        /// first, at 5154, 5157 and 5160, and its Req and Ack pair follows. Each Begin entry ends
        /// in Ack but has no Req of its own.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskZhaoLanReq", Value=5151)]
        RandTaskZhaoLanReq = 5151,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskZhaoLanAck", Value=5152)]
        RandTaskZhaoLanAck = 5152,
        [global::ProtoBuf.ProtoEnum(Name=@"BeginRandTaskZhaoLanAck", Value=5153)]
        BeginRandTaskZhaoLanAck = 5153,
        [global::ProtoBuf.ProtoEnum(Name=@"BeginRandTaskBuSuanAck", Value=5154)]
        BeginRandTaskBuSuanAck = 5154,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskBuSuanReq", Value=5155)]
        RandTaskBuSuanReq = 5155,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskBuSuanAck", Value=5156)]
        RandTaskBuSuanAck = 5156,
        [global::ProtoBuf.ProtoEnum(Name=@"BeginRandTaskBpwlAck", Value=5157)]
        BeginRandTaskBpwlAck = 5157,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskBpwlReq", Value=5158)]
        RandTaskBpwlReq = 5158,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskBpwlAck", Value=5159)]
        RandTaskBpwlAck = 5159,
        [global::ProtoBuf.ProtoEnum(Name=@"BeginRandTaskQiYuAck", Value=5160)]
        BeginRandTaskQiYuAck = 5160,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskQiYuReq", Value=5161)]
        RandTaskQiYuReq = 5161,
        [global::ProtoBuf.ProtoEnum(Name=@"RandTaskQiYuAck", Value=5162)]
        RandTaskQiYuAck = 5162,
        /// <summary>
        /// NotifyAllCityMinXin and UpdateCityMinXin at 5163 and 5164 are both unsuffixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NotifyAllCityMinXin", Value=5163)]
        NotifyAllCityMinXin = 5163,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateCityMinXin", Value=5164)]
        UpdateCityMinXin = 5164,
        /// <summary>
        /// Has no suffix here, while GetGMAwardAck sits at 5923, 758 above it. The two are linked
        /// only by name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetGMAward", Value=5165)]
        GetGMAward = 5165,
        /// <summary>
        /// The ChenJiu run from 5166 to 5171 alternates pairs and single Update entries:
        /// SendChenJiu at 5166–5167, UpdateOneDisplay at 5168, the display award pair at 5169–5170,
        /// and UpdateOneDisplayAward at 5171.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendChenJiuReq", Value=5166)]
        SendChenJiuReq = 5166,
        [global::ProtoBuf.ProtoEnum(Name=@"SendChenJiuAck", Value=5167)]
        SendChenJiuAck = 5167,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateOneDisplay", Value=5168)]
        UpdateOneDisplay = 5168,
        [global::ProtoBuf.ProtoEnum(Name=@"SendChenJiuDisplayAwardReq", Value=5169)]
        SendChenJiuDisplayAwardReq = 5169,
        [global::ProtoBuf.ProtoEnum(Name=@"SendChenJiuDisplayAwardAck", Value=5170)]
        SendChenJiuDisplayAwardAck = 5170,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateOneDisplayAward", Value=5171)]
        UpdateOneDisplayAward = 5171,
        /// <summary>
        /// SendDianGuReq and SendDianGuAck at 5172 and 5173, then UpdateOneDiangu at 5174, repeat
        /// the pair-then-Update shape of the run before it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendDianGuReq", Value=5172)]
        SendDianGuReq = 5172,
        [global::ProtoBuf.ProtoEnum(Name=@"SendDianGuAck", Value=5173)]
        SendDianGuAck = 5173,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateOneDiangu", Value=5174)]
        UpdateOneDiangu = 5174,
        /// <summary>
        /// Its Ack is at 5177, two above, not one. 5175 + 1 is KeepClientAlive.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetChenJiuAwardReq", Value=5175)]
        GetChenJiuAwardReq = 5175,
        /// <summary>
        /// Declared before KeepClientAlive even though its value, 5177, is higher than that
        /// member's 5176. This is the only place in the enum where declaration order and numeric
        /// order disagree. Enum.GetValues returns members sorted by value, so in that array
        /// KeepClientAlive comes before this member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetChenJiuAwardAck", Value=5177)]
        GetChenJiuAwardAck = 5177,
        /// <summary>
        /// Carries no suffix and sits between the GetChenJiuAward Req and Ack. KeepClientAliveAck
        /// at 1005 shares its stem but is in another block.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KeepClientAlive", Value=5176)]
        KeepClientAlive = 5176,
        /// <summary>
        /// ShowHeadState and OpenHeadState pairs fill 5178 to 5181.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ShowHeadStateReq", Value=5178)]
        ShowHeadStateReq = 5178,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowHeadStateAck", Value=5179)]
        ShowHeadStateAck = 5179,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenHeadStateReq", Value=5180)]
        OpenHeadStateReq = 5180,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenHeadStateAck", Value=5181)]
        OpenHeadStateAck = 5181,
        /// <summary>
        /// EnterSocialReq and EnterSocialAck at 5182 and 5183 precede the invite entries.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EnterSocialReq", Value=5182)]
        EnterSocialReq = 5182,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterSocialAck", Value=5183)]
        EnterSocialAck = 5183,
        /// <summary>
        /// Invite-related entries run from 5184 to 5193. After the InviteFriends pair come
        /// ReceptOneInviteNotify at 5186 (no Req), three Req and Ack pairs at 5187 to 5192, and
        /// DeleteInviteNtf at 5193.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"InviteFriendsReq", Value=5184)]
        InviteFriendsReq = 5184,
        [global::ProtoBuf.ProtoEnum(Name=@"InviteFriendsAck", Value=5185)]
        InviteFriendsAck = 5185,
        [global::ProtoBuf.ProtoEnum(Name=@"ReceptOneInviteNotify", Value=5186)]
        ReceptOneInviteNotify = 5186,
        [global::ProtoBuf.ProtoEnum(Name=@"ReceptAllInviteReq", Value=5187)]
        ReceptAllInviteReq = 5187,
        [global::ProtoBuf.ProtoEnum(Name=@"ReceptAllInviteAck", Value=5188)]
        ReceptAllInviteAck = 5188,
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyOneIvniteReq", Value=5189)]
        ReplyOneIvniteReq = 5189,
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyOneIvniteAck", Value=5190)]
        ReplyOneIvniteAck = 5190,
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyAllInviteReq", Value=5191)]
        ReplyAllInviteReq = 5191,
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyAllInviteAck", Value=5192)]
        ReplyAllInviteAck = 5192,
        [global::ProtoBuf.ProtoEnum(Name=@"DeleteInviteNtf", Value=5193)]
        DeleteInviteNtf = 5193,
        /// <summary>
        /// DeleteFriendReq and DeleteFriendAck at 5194 and 5195 are followed by
        /// UpdateFriendDataNotify at 5196. No member holds 5197.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DeleteFriendReq", Value=5194)]
        DeleteFriendReq = 5194,
        [global::ProtoBuf.ProtoEnum(Name=@"DeleteFriendAck", Value=5195)]
        DeleteFriendAck = 5195,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateFriendDataNotify", Value=5196)]
        UpdateFriendDataNotify = 5196,
        /// <summary>
        /// Resumes at 5198 after the unassigned 5197. EnterFriendsReq and EnterFriendsAck keep the
        /// one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EnterFriendsReq", Value=5198)]
        EnterFriendsReq = 5198,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterFriendsAck", Value=5199)]
        EnterFriendsAck = 5199,
        /// <summary>
        /// SellArm, ChallengeFriend and VisitBuilding pairs fill 5200 to 5205 without gaps.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SellArmReq", Value=5200)]
        SellArmReq = 5200,
        [global::ProtoBuf.ProtoEnum(Name=@"SellArmAck", Value=5201)]
        SellArmAck = 5201,
        [global::ProtoBuf.ProtoEnum(Name=@"ChallengeFriendReq", Value=5202)]
        ChallengeFriendReq = 5202,
        [global::ProtoBuf.ProtoEnum(Name=@"ChallengeFriendAck", Value=5203)]
        ChallengeFriendAck = 5203,
        [global::ProtoBuf.ProtoEnum(Name=@"VisitBuildingReq", Value=5204)]
        VisitBuildingReq = 5204,
        [global::ProtoBuf.ProtoEnum(Name=@"VisitBuildingAck", Value=5205)]
        VisitBuildingAck = 5205,
        /// <summary>
        /// Three stand-alone codes, 5206 to 5208, follow in a row: ChenJiuDianSumNotify,
        /// ReceptOneReply and UpdateArmBingLizhiNtf.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChenJiuDianSumNotify", Value=5206)]
        ChenJiuDianSumNotify = 5206,
        [global::ProtoBuf.ProtoEnum(Name=@"ReceptOneReply", Value=5207)]
        ReceptOneReply = 5207,
        /// <summary>
        /// The BingLiZhi stem is written with different capitals here, in UpdateBingLiZhi at 5310,
        /// and in CheckWarBinglizhiReq at 5913. Enum.Parse is case-sensitive unless told to ignore
        /// case, so each spelling must be matched exactly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateArmBingLizhiNtf", Value=5208)]
        UpdateArmBingLizhiNtf = 5208,
        /// <summary>
        /// UseYuanBaoClearVisitCD at 5209 has no suffix. The Visit display notifications that
        /// follow take 5210 to 5212.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearVisitCD", Value=5209)]
        UseYuanBaoClearVisitCD = 5209,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowVisitAllDataNtf", Value=5210)]
        ShowVisitAllDataNtf = 5210,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowAddVisitDataNtf", Value=5211)]
        ShowAddVisitDataNtf = 5211,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowDltVisitDataNtf", Value=5212)]
        ShowDltVisitDataNtf = 5212,
        /// <summary>
        /// ChatNtf at 5213 stands alone. Its stem also appears as ChatRpt at 5010 and as
        /// EnterChatSystem at 5223.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChatNtf", Value=5213)]
        ChatNtf = 5213,
        /// <summary>
        /// JinJieTask entries take 5214 to 5218: three Ntf codes and then the GetJinJieTaskAward
        /// pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JinJieTaskNtf", Value=5214)]
        JinJieTaskNtf = 5214,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateJinJieTaskNtf", Value=5215)]
        UpdateJinJieTaskNtf = 5215,
        [global::ProtoBuf.ProtoEnum(Name=@"RemoveEndJinJieTaskNtf", Value=5216)]
        RemoveEndJinJieTaskNtf = 5216,
        [global::ProtoBuf.ProtoEnum(Name=@"GetJinJieTaskAwardReq", Value=5217)]
        GetJinJieTaskAwardReq = 5217,
        [global::ProtoBuf.ProtoEnum(Name=@"GetJinJieTaskAwardAck", Value=5218)]
        GetJinJieTaskAwardAck = 5218,
        /// <summary>
        /// ViewPlayerPersonInfo and HidePlayerSpeaking pairs fill 5219 to 5222.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ViewPlayerPersonInfoReq", Value=5219)]
        ViewPlayerPersonInfoReq = 5219,
        [global::ProtoBuf.ProtoEnum(Name=@"ViewPlayerPersonInfoAck", Value=5220)]
        ViewPlayerPersonInfoAck = 5220,
        [global::ProtoBuf.ProtoEnum(Name=@"HidePlayerSpeakingReq", Value=5221)]
        HidePlayerSpeakingReq = 5221,
        [global::ProtoBuf.ProtoEnum(Name=@"HidePlayerSpeakingAck", Value=5222)]
        HidePlayerSpeakingAck = 5222,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterChatSystem", Value=5223)]
        EnterChatSystem = 5223,
        /// <summary>
        /// Ends in Nft rather than Ntf, so a suffix test for Ntf skips it. AddTradeGddosAwardNft at
        /// 5255 and LianMengMiCheNft at 5366 end the same way.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EmailMessageNft", Value=5224)]
        EmailMessageNft = 5224,
        /// <summary>
        /// No member holds 5225 or 5226, so the value jumps from 5224 to 5227 here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EndWeiTuoRandTask", Value=5227)]
        EndWeiTuoRandTask = 5227,
        /// <summary>
        /// ShowWarRecordNtf at 5228 stands alone before the Award pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ShowWarRecordNtf", Value=5228)]
        ShowWarRecordNtf = 5228,
        /// <summary>
        /// EnterFriendAward and FriendNumberAward pairs take 5229 to 5232. The EnterPaiHanBang pair
        /// follows at 5233 and 5234.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EnterFriendAwardReq", Value=5229)]
        EnterFriendAwardReq = 5229,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterFriendAwardAck", Value=5230)]
        EnterFriendAwardAck = 5230,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendNumberAwardReq", Value=5231)]
        FriendNumberAwardReq = 5231,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendNumberAwardAck", Value=5232)]
        FriendNumberAwardAck = 5232,
        /// <summary>
        /// The PaiHanBang stem here differs in spelling from the PaiHangBang stem at 5902 to 5907
        /// and 5917 to 5918, so a name search for one does not find the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EnterPaiHanBangReq", Value=5233)]
        EnterPaiHanBangReq = 5233,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterPaiHanBangAck", Value=5234)]
        EnterPaiHanBangAck = 5234,
        /// <summary>
        /// PlayerMoveCDNtf at 5235 directly precedes the UseYuanBaoClearMoveCD pair at 5236 and
        /// 5237.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerMoveCDNtf", Value=5235)]
        PlayerMoveCDNtf = 5235,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearMoveCDReq", Value=5236)]
        UseYuanBaoClearMoveCDReq = 5236,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearMoveCDAck", Value=5237)]
        UseYuanBaoClearMoveCDAck = 5237,
        /// <summary>
        /// UpdateExerciseCount at 5238 is unsuffixed and has no Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateExerciseCount", Value=5238)]
        UpdateExerciseCount = 5238,
        /// <summary>
        /// PutArmOnSellReq and PutArmOnSellAck are at 5239 and 5240. The matching Off pair is 25
        /// higher, at 5264 and 5265.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PutArmOnSellReq", Value=5239)]
        PutArmOnSellReq = 5239,
        [global::ProtoBuf.ProtoEnum(Name=@"PutArmOnSellAck", Value=5240)]
        PutArmOnSellAck = 5240,
        /// <summary>
        /// BuyArmInExchange, EnterTradeUI and SearchTradeGoods pairs fill 5241 to 5246. No member
        /// holds 5247 or 5248.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BuyArmInExchangeReq", Value=5241)]
        BuyArmInExchangeReq = 5241,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyArmInExchangeAck", Value=5242)]
        BuyArmInExchangeAck = 5242,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterTradeUIReq", Value=5243)]
        EnterTradeUIReq = 5243,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterTradeUIAck", Value=5244)]
        EnterTradeUIAck = 5244,
        [global::ProtoBuf.ProtoEnum(Name=@"SearchTradeGoodsReq", Value=5245)]
        SearchTradeGoodsReq = 5245,
        [global::ProtoBuf.ProtoEnum(Name=@"SearchTradeGoodsAck", Value=5246)]
        SearchTradeGoodsAck = 5246,
        /// <summary>
        /// Resumes at 5249 after the unassigned 5247 and 5248. Its Ack at 5250 is spelled with a
        /// different stem, GetTradeingGoodsAck, so it can be matched only by position, not by
        /// swapping suffixes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetTradingGoodsReq", Value=5249)]
        GetTradingGoodsReq = 5249,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTradeingGoodsAck", Value=5250)]
        GetTradeingGoodsAck = 5250,
        /// <summary>
        /// GetFinishTradeGoods and GetTradeGoodsAward pairs take 5251 to 5254.
        /// AddTradeGddosAwardNft follows at 5255.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetFinishTradeGoodsReq", Value=5251)]
        GetFinishTradeGoodsReq = 5251,
        [global::ProtoBuf.ProtoEnum(Name=@"GetFinishTradeGoodsAck", Value=5252)]
        GetFinishTradeGoodsAck = 5252,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTradeGoodsAwardReq", Value=5253)]
        GetTradeGoodsAwardReq = 5253,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTradeGoodsAwardAck", Value=5254)]
        GetTradeGoodsAwardAck = 5254,
        [global::ProtoBuf.ProtoEnum(Name=@"AddTradeGddosAwardNft", Value=5255)]
        AddTradeGddosAwardNft = 5255,
        /// <summary>
        /// UpdateCardItem at 5256 is a different member from UpdateCardItemNumber at 5023, even
        /// though one name begins with the other. A prefix test on names would match both.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateCardItem", Value=5256)]
        UpdateCardItem = 5256,
        /// <summary>
        /// SplitGoods and MergeGoods pairs take 5257 to 5260. UpdateNormalItem follows at 5261 and,
        /// like UpdateCardItem, differs from its Number-ending counterpart at 5025.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SplitGoodsReq", Value=5257)]
        SplitGoodsReq = 5257,
        [global::ProtoBuf.ProtoEnum(Name=@"SplitGoodsAck", Value=5258)]
        SplitGoodsAck = 5258,
        [global::ProtoBuf.ProtoEnum(Name=@"MergeGoodsReq", Value=5259)]
        MergeGoodsReq = 5259,
        [global::ProtoBuf.ProtoEnum(Name=@"MergeGoodsAck", Value=5260)]
        MergeGoodsAck = 5260,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateNormalItem", Value=5261)]
        UpdateNormalItem = 5261,
        /// <summary>
        /// GetSellGoodsDataReq and GetSellGoodsDataAck at 5262 and 5263 precede the PutArmOffSell
        /// pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetSellGoodsDataReq", Value=5262)]
        GetSellGoodsDataReq = 5262,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSellGoodsDataAck", Value=5263)]
        GetSellGoodsDataAck = 5263,
        [global::ProtoBuf.ProtoEnum(Name=@"PutArmOffSellReq", Value=5264)]
        PutArmOffSellReq = 5264,
        [global::ProtoBuf.ProtoEnum(Name=@"PutArmOffSellAck", Value=5265)]
        PutArmOffSellAck = 5265,
        /// <summary>
        /// UpdateVIPLevel at 5266 stands alone between two Req and Ack pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateVIPLevel", Value=5266)]
        UpdateVIPLevel = 5266,
        /// <summary>
        /// TradeGoodsNpSortReq and TradeGoodsNpSortAck at 5267 and 5268. UpdateAddCost follows at
        /// 5269, unsuffixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TradeGoodsNpSortReq", Value=5267)]
        TradeGoodsNpSortReq = 5267,
        [global::ProtoBuf.ProtoEnum(Name=@"TradeGoodsNpSortAck", Value=5268)]
        TradeGoodsNpSortAck = 5268,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateAddCost", Value=5269)]
        UpdateAddCost = 5269,
        /// <summary>
        /// Exercise-related entries run from 5270 to 5286. They mix Req and Ack pairs with a run of
        /// Ntf codes from 5272 to 5279 that have no Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetExerciseRankReq", Value=5270)]
        GetExerciseRankReq = 5270,
        [global::ProtoBuf.ProtoEnum(Name=@"GetExerciseRankAck", Value=5271)]
        GetExerciseRankAck = 5271,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateMyExerciseScoreNtf", Value=5272)]
        UpdateMyExerciseScoreNtf = 5272,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateGetExerciseAwardNtf", Value=5273)]
        UpdateGetExerciseAwardNtf = 5273,
        [global::ProtoBuf.ProtoEnum(Name=@"GetExerciseAwardReq", Value=5274)]
        GetExerciseAwardReq = 5274,
        [global::ProtoBuf.ProtoEnum(Name=@"GetExerciseAwardAck", Value=5275)]
        GetExerciseAwardAck = 5275,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateMyExerciseLogNtf", Value=5276)]
        UpdateMyExerciseLogNtf = 5276,
        [global::ProtoBuf.ProtoEnum(Name=@"AddMyExerciseLogNtf", Value=5277)]
        AddMyExerciseLogNtf = 5277,
        /// <summary>
        /// AddSysExerciseLianshengNtf and AddSysExerciseZhongjieNtf at 5278 and 5279 use lowercase
        /// stems. The rank pairs at 5291 to 5294 spell them LianSheng and ZhongJie.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AddSysExerciseLianshengNtf", Value=5278)]
        AddSysExerciseLianshengNtf = 5278,
        [global::ProtoBuf.ProtoEnum(Name=@"AddSysExerciseZhongjieNtf", Value=5279)]
        AddSysExerciseZhongjieNtf = 5279,
        /// <summary>
        /// GetWatchExerciseWarLog at 5280 carries no suffix, even though it begins with Get like
        /// the nearby Req names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetWatchExerciseWarLog", Value=5280)]
        GetWatchExerciseWarLog = 5280,
        /// <summary>
        /// ChangeArmPosition and ChangeArmCardPosition pairs fill 5281 to 5284.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeArmPositionReq", Value=5281)]
        ChangeArmPositionReq = 5281,
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeArmPositionAck", Value=5282)]
        ChangeArmPositionAck = 5282,
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeArmCardPositionReq", Value=5283)]
        ChangeArmCardPositionReq = 5283,
        [global::ProtoBuf.ProtoEnum(Name=@"ChangeArmCardPositionAck", Value=5284)]
        ChangeArmCardPositionAck = 5284,
        /// <summary>
        /// BuyExerciseCountReq and BuyExerciseCountAck at 5285 and 5286 close the Exercise entries.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BuyExerciseCountReq", Value=5285)]
        BuyExerciseCountReq = 5285,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyExerciseCountAck", Value=5286)]
        BuyExerciseCountAck = 5286,
        /// <summary>
        /// GetShiLianAward and GetShiLianRank pairs take 5287 to 5290. GetPlayerShiLianRank at 5384
        /// and 5385 is a separate pair nearly a hundred values higher.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetShiLianAwardReq", Value=5287)]
        GetShiLianAwardReq = 5287,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShiLianAwardAck", Value=5288)]
        GetShiLianAwardAck = 5288,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShiLianRankReq", Value=5289)]
        GetShiLianRankReq = 5289,
        [global::ProtoBuf.ProtoEnum(Name=@"GetShiLianRankAck", Value=5290)]
        GetShiLianRankAck = 5290,
        /// <summary>
        /// GetLianShengRank and GetZhongJieRank pairs fill 5291 to 5294 without gaps.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianShengRankReq", Value=5291)]
        GetLianShengRankReq = 5291,
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianShengRankAck", Value=5292)]
        GetLianShengRankAck = 5292,
        [global::ProtoBuf.ProtoEnum(Name=@"GetZhongJieRankReq", Value=5293)]
        GetZhongJieRankReq = 5293,
        [global::ProtoBuf.ProtoEnum(Name=@"GetZhongJieRankAck", Value=5294)]
        GetZhongJieRankAck = 5294,
        /// <summary>
        /// ZhenShou and QiangZhen pairs take 5295 to 5298. UseYuanBaoClearZhenShouCD at 5299 and
        /// UpdateZhenShouInfo at 5300 follow, both unsuffixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ZhenShouReq", Value=5295)]
        ZhenShouReq = 5295,
        [global::ProtoBuf.ProtoEnum(Name=@"ZhenShouAck", Value=5296)]
        ZhenShouAck = 5296,
        [global::ProtoBuf.ProtoEnum(Name=@"QiangZhenReq", Value=5297)]
        QiangZhenReq = 5297,
        [global::ProtoBuf.ProtoEnum(Name=@"QiangZhenAck", Value=5298)]
        QiangZhenAck = 5298,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearZhenShouCD", Value=5299)]
        UseYuanBaoClearZhenShouCD = 5299,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateZhenShouInfo", Value=5300)]
        UpdateZhenShouInfo = 5300,
        /// <summary>
        /// UseYuanBaoClearExerciseCDReq and UseYuanBaoClearExerciseCDAck at 5301 and 5302 are a
        /// pair, unlike the unsuffixed UseYuanBaoClear entries at 5136 to 5139.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearExerciseCDReq", Value=5301)]
        UseYuanBaoClearExerciseCDReq = 5301,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYuanBaoClearExerciseCDAck", Value=5302)]
        UseYuanBaoClearExerciseCDAck = 5302,
        /// <summary>
        /// GetKeyAward, EnterQingMiDuAward and FriendQingMiDuAward pairs fill 5303 to 5308.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetKeyAwardReq", Value=5303)]
        GetKeyAwardReq = 5303,
        [global::ProtoBuf.ProtoEnum(Name=@"GetKeyAwardAck", Value=5304)]
        GetKeyAwardAck = 5304,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterQingMiDuAwardReq", Value=5305)]
        EnterQingMiDuAwardReq = 5305,
        [global::ProtoBuf.ProtoEnum(Name=@"EnterQingMiDuAwardAck", Value=5306)]
        EnterQingMiDuAwardAck = 5306,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendQingMiDuAwardReq", Value=5307)]
        FriendQingMiDuAwardReq = 5307,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendQingMiDuAwardAck", Value=5308)]
        FriendQingMiDuAwardAck = 5308,
        /// <summary>
        /// UseItemClearBuildingCD at 5309 and UseYuanBaoClearBuildingCD at 5136 end with the same
        /// ClearBuildingCD text but hold unrelated numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseItemClearBuildingCD", Value=5309)]
        UseItemClearBuildingCD = 5309,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateBingLiZhi", Value=5310)]
        UpdateBingLiZhi = 5310,
        /// <summary>
        /// TeXiaoTypeNtf and NotifyAgreementCity at 5311 and 5312 stand alone.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TeXiaoTypeNtf", Value=5311)]
        TeXiaoTypeNtf = 5311,
        [global::ProtoBuf.ProtoEnum(Name=@"NotifyAgreementCity", Value=5312)]
        NotifyAgreementCity = 5312,
        /// <summary>
        /// GetLastLoginDayAck and GetContinualDayAck at 5313 and 5314 end in Ack but have no Req of
        /// the same stem. GetNotificationReq at 5315 ends in Req and has no Ack.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetLastLoginDayAck", Value=5313)]
        GetLastLoginDayAck = 5313,
        [global::ProtoBuf.ProtoEnum(Name=@"GetContinualDayAck", Value=5314)]
        GetContinualDayAck = 5314,
        [global::ProtoBuf.ProtoEnum(Name=@"GetNotificationReq", Value=5315)]
        GetNotificationReq = 5315,
        /// <summary>
        /// Three unsuffixed or Ntf entries take 5316 to 5318 before the building space pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateFreeBuildingCDNumber", Value=5316)]
        UpdateFreeBuildingCDNumber = 5316,
        [global::ProtoBuf.ProtoEnum(Name=@"TodayBuyItemLimitNtf", Value=5317)]
        TodayBuyItemLimitNtf = 5317,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateWarBeginTitle", Value=5318)]
        UpdateWarBeginTitle = 5318,
        /// <summary>
        /// Building space entries take 5319 to 5328 as four Req and Ack pairs, followed by
        /// AddBuilding and DelBuilding at 5327 and 5328, both unsuffixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AvailableBuildingTypeReq", Value=5319)]
        AvailableBuildingTypeReq = 5319,
        [global::ProtoBuf.ProtoEnum(Name=@"AvailableBuildingTypeAck", Value=5320)]
        AvailableBuildingTypeAck = 5320,
        [global::ProtoBuf.ProtoEnum(Name=@"BuildingInSpaceReq", Value=5321)]
        BuildingInSpaceReq = 5321,
        [global::ProtoBuf.ProtoEnum(Name=@"BuildingInSpaceAck", Value=5322)]
        BuildingInSpaceAck = 5322,
        [global::ProtoBuf.ProtoEnum(Name=@"ChaiChuBuildingReq", Value=5323)]
        ChaiChuBuildingReq = 5323,
        [global::ProtoBuf.ProtoEnum(Name=@"ChaiChuBuildingAck", Value=5324)]
        ChaiChuBuildingAck = 5324,
        [global::ProtoBuf.ProtoEnum(Name=@"AvailableSpaceListReq", Value=5325)]
        AvailableSpaceListReq = 5325,
        [global::ProtoBuf.ProtoEnum(Name=@"AvailableSpaceListAck", Value=5326)]
        AvailableSpaceListAck = 5326,
        [global::ProtoBuf.ProtoEnum(Name=@"AddBuilding", Value=5327)]
        AddBuilding = 5327,
        [global::ProtoBuf.ProtoEnum(Name=@"DelBuilding", Value=5328)]
        DelBuilding = 5328,
        /// <summary>
        /// Entries sharing the LianMeng stem run from 5329 to 5376. No member holds 5356, so the
        /// run is not contiguous, and a range test over it also takes in a few names without the
        /// stem.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CreateLianMengReq", Value=5329)]
        CreateLianMengReq = 5329,
        [global::ProtoBuf.ProtoEnum(Name=@"CreateLianMengAck", Value=5330)]
        CreateLianMengAck = 5330,
        [global::ProtoBuf.ProtoEnum(Name=@"AddToLianMengReq", Value=5331)]
        AddToLianMengReq = 5331,
        [global::ProtoBuf.ProtoEnum(Name=@"AddToLianMengAck", Value=5332)]
        AddToLianMengAck = 5332,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowAllLianMengReq", Value=5333)]
        ShowAllLianMengReq = 5333,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowAllLianMengAck", Value=5334)]
        ShowAllLianMengAck = 5334,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateSelfLianMeng", Value=5335)]
        UpdateSelfLianMeng = 5335,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowLianMengMemberReq", Value=5336)]
        ShowLianMengMemberReq = 5336,
        /// <summary>
        /// Follows ShowLianMengMemberReq at 5336, so it pairs by position. It ends in Rck rather
        /// than Ack, so a suffix test for Ack does not find it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ShowLianMengMemberRck", Value=5337)]
        ShowLianMengMemberRck = 5337,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowDevelopLianMengReq", Value=5338)]
        ShowDevelopLianMengReq = 5338,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowDevelopLianMengAck", Value=5339)]
        ShowDevelopLianMengAck = 5339,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowDongTaiReq", Value=5340)]
        ShowDongTaiReq = 5340,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowDongTaiAck", Value=5341)]
        ShowDongTaiAck = 5341,
        /// <summary>
        /// JieShanLianMengNtf at 5342 shares its stem with the JieShanLianMeng Req and Ack pair
        /// eight values higher, at 5350 and 5351.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JieShanLianMengNtf", Value=5342)]
        JieShanLianMengNtf = 5342,
        [global::ProtoBuf.ProtoEnum(Name=@"ManagerLianMengNtf", Value=5343)]
        ManagerLianMengNtf = 5343,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowOneAskLianMengReq", Value=5344)]
        ShowOneAskLianMengReq = 5344,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowOneAskLianMengAck", Value=5345)]
        ShowOneAskLianMengAck = 5345,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowLianMengMiCheReq", Value=5346)]
        ShowLianMengMiCheReq = 5346,
        [global::ProtoBuf.ProtoEnum(Name=@"ShowLianMengMiCheAck", Value=5347)]
        ShowLianMengMiCheAck = 5347,
        [global::ProtoBuf.ProtoEnum(Name=@"ManagerLianMengMemberReq", Value=5348)]
        ManagerLianMengMemberReq = 5348,
        [global::ProtoBuf.ProtoEnum(Name=@"ManagerLianMengMemberAck", Value=5349)]
        ManagerLianMengMemberAck = 5349,
        [global::ProtoBuf.ProtoEnum(Name=@"JieShanLianMengReq", Value=5350)]
        JieShanLianMengReq = 5350,
        [global::ProtoBuf.ProtoEnum(Name=@"JieShanLianMengAck", Value=5351)]
        JieShanLianMengAck = 5351,
        [global::ProtoBuf.ProtoEnum(Name=@"LianMengJianXianReq", Value=5352)]
        LianMengJianXianReq = 5352,
        [global::ProtoBuf.ProtoEnum(Name=@"LianMengJianXianAck", Value=5353)]
        LianMengJianXianAck = 5353,
        [global::ProtoBuf.ProtoEnum(Name=@"LianMengGengGaoReq", Value=5354)]
        LianMengGengGaoReq = 5354,
        [global::ProtoBuf.ProtoEnum(Name=@"LianMengGengGaoAck", Value=5355)]
        LianMengGengGaoAck = 5355,
        /// <summary>
        /// Resumes at 5357 after the unassigned 5356. ReplyAskLianMengReq and ReplyAskLianMengAck
        /// keep the one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyAskLianMengReq", Value=5357)]
        ReplyAskLianMengReq = 5357,
        [global::ProtoBuf.ProtoEnum(Name=@"ReplyAskLianMengAck", Value=5358)]
        ReplyAskLianMengAck = 5358,
        /// <summary>
        /// AddLianMengSuccessNtf at 5359 stands alone between two Req and Ack pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AddLianMengSuccessNtf", Value=5359)]
        AddLianMengSuccessNtf = 5359,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengAskCoditionReq", Value=5360)]
        AlterLianMengAskCoditionReq = 5360,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengAskCoditionAck", Value=5361)]
        AlterLianMengAskCoditionAck = 5361,
        [global::ProtoBuf.ProtoEnum(Name=@"UseLianMengMiCheReq", Value=5362)]
        UseLianMengMiCheReq = 5362,
        [global::ProtoBuf.ProtoEnum(Name=@"UseLianMengMiCheAck", Value=5363)]
        UseLianMengMiCheAck = 5363,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengMiCheReq", Value=5364)]
        AlterLianMengMiCheReq = 5364,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengMiCheAck", Value=5365)]
        AlterLianMengMiCheAck = 5365,
        /// <summary>
        /// LianMengMiCheNft at 5366 ends in Nft. It follows the UseLianMengMiChe and
        /// AlterLianMengMiChe pairs at 5362 to 5365.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LianMengMiCheNft", Value=5366)]
        LianMengMiCheNft = 5366,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengXuanYanReq", Value=5367)]
        AlterLianMengXuanYanReq = 5367,
        [global::ProtoBuf.ProtoEnum(Name=@"AlterLianMengXuanYanAck", Value=5368)]
        AlterLianMengXuanYanAck = 5368,
        /// <summary>
        /// Six unsuffixed Update entries for the LianMeng stem fill 5369 to 5374, and none has a
        /// Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengMemberJinYan", Value=5369)]
        UpdateLianMengMemberJinYan = 5369,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengLevel", Value=5370)]
        UpdateLianMengLevel = 5370,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengMemberZhiWei", Value=5371)]
        UpdateLianMengMemberZhiWei = 5371,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengJinYan", Value=5372)]
        UpdateLianMengJinYan = 5372,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengGenGao", Value=5373)]
        UpdateLianMengGenGao = 5373,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateLianMengAsk", Value=5374)]
        UpdateLianMengAsk = 5374,
        /// <summary>
        /// GetLianMengNameByMemberReq and GetLianMengNameByMemberAck at 5375 and 5376 close the
        /// LianMeng run. No member holds 5377 through 5379.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianMengNameByMemberReq", Value=5375)]
        GetLianMengNameByMemberReq = 5375,
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianMengNameByMemberAck", Value=5376)]
        GetLianMengNameByMemberAck = 5376,
        /// <summary>
        /// Resumes at 5380 after three unassigned values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetServerCurrentTimeReq", Value=5380)]
        GetServerCurrentTimeReq = 5380,
        [global::ProtoBuf.ProtoEnum(Name=@"GetServerCurrentTimeAck", Value=5381)]
        GetServerCurrentTimeAck = 5381,
        /// <summary>
        /// GetStrengFailTimes and GetPlayerShiLianRank pairs take 5382 to 5385. The twelve values
        /// from 5386 to 5397 are held by no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetStrengFailTimesReq", Value=5382)]
        GetStrengFailTimesReq = 5382,
        [global::ProtoBuf.ProtoEnum(Name=@"GetStrengFailTimesAck", Value=5383)]
        GetStrengFailTimesAck = 5383,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerShiLianRankReq", Value=5384)]
        GetPlayerShiLianRankReq = 5384,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerShiLianRankAck", Value=5385)]
        GetPlayerShiLianRankAck = 5385,
        /// <summary>
        /// Resumes at 5398 after the twelve unassigned values. The stem here is LianMengTattle,
        /// while the pair that follows uses Battle.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JoinLianMengTattleReq", Value=5398)]
        JoinLianMengTattleReq = 5398,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinLianMengTattleAck", Value=5399)]
        JoinLianMengTattleAck = 5399,
        /// <summary>
        /// Battle-named entries run from 5400 to 5432: Req and Ack pairs up to 5422, one Rpt at
        /// 5420, and ten Ntf codes from 5423 to 5432.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JoinBattleReq", Value=5400)]
        JoinBattleReq = 5400,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinBattleAck", Value=5401)]
        JoinBattleAck = 5401,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinBattleWarStartReq", Value=5402)]
        JoinBattleWarStartReq = 5402,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinBattleWarStartAck", Value=5403)]
        JoinBattleWarStartAck = 5403,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattlePanelReq", Value=5404)]
        GetBattlePanelReq = 5404,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattlePanelAck", Value=5405)]
        GetBattlePanelAck = 5405,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenJoinWarPanelReq", Value=5406)]
        OpenJoinWarPanelReq = 5406,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenJoinWarPanelAck", Value=5407)]
        OpenJoinWarPanelAck = 5407,
        [global::ProtoBuf.ProtoEnum(Name=@"GetWuHuRankReq", Value=5408)]
        GetWuHuRankReq = 5408,
        [global::ProtoBuf.ProtoEnum(Name=@"GetWuHuRankAck", Value=5409)]
        GetWuHuRankAck = 5409,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBaLongRankReq", Value=5410)]
        GetBaLongRankReq = 5410,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBaLongRankAck", Value=5411)]
        GetBaLongRankAck = 5411,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBaiLianRankReq", Value=5412)]
        GetBaiLianRankReq = 5412,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBaiLianRankAck", Value=5413)]
        GetBaiLianRankAck = 5413,
        [global::ProtoBuf.ProtoEnum(Name=@"GetMyBattleRankReq", Value=5414)]
        GetMyBattleRankReq = 5414,
        [global::ProtoBuf.ProtoEnum(Name=@"GetMyBattleRankAck", Value=5415)]
        GetMyBattleRankAck = 5415,
        [global::ProtoBuf.ProtoEnum(Name=@"AddBattleBufferReq", Value=5416)]
        AddBattleBufferReq = 5416,
        [global::ProtoBuf.ProtoEnum(Name=@"AddBattleBufferAck", Value=5417)]
        AddBattleBufferAck = 5417,
        [global::ProtoBuf.ProtoEnum(Name=@"GetJunQingLogReq", Value=5418)]
        GetJunQingLogReq = 5418,
        [global::ProtoBuf.ProtoEnum(Name=@"GetJunQingLogAck", Value=5419)]
        GetJunQingLogAck = 5419,
        /// <summary>
        /// SwitchBattleServerRpt at 5420 sits between two Req and Ack pairs and is the only Rpt in
        /// this run.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SwitchBattleServerRpt", Value=5420)]
        SwitchBattleServerRpt = 5420,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattleAwardReq", Value=5421)]
        GetBattleAwardReq = 5421,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattleAwardAck", Value=5422)]
        GetBattleAwardAck = 5422,
        /// <summary>
        /// Ten Ntf entries from 5423 to 5432 form the longest unbroken run of Ntf codes in the
        /// enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EndCurZhengZhanNtf", Value=5423)]
        EndCurZhengZhanNtf = 5423,
        [global::ProtoBuf.ProtoEnum(Name=@"AddBattleWarLogNtf", Value=5424)]
        AddBattleWarLogNtf = 5424,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleQueueMemberNumberChangeNtf", Value=5425)]
        BattleQueueMemberNumberChangeNtf = 5425,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleBufferChangeNtf", Value=5426)]
        BattleBufferChangeNtf = 5426,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleStateChangeNtf", Value=5427)]
        BattleStateChangeNtf = 5427,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleJoinMemberNumberChangeNtf", Value=5428)]
        BattleJoinMemberNumberChangeNtf = 5428,
        [global::ProtoBuf.ProtoEnum(Name=@"JunQingLogNtf", Value=5429)]
        JunQingLogNtf = 5429,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleMemberInfoNtf", Value=5430)]
        BattleMemberInfoNtf = 5430,
        [global::ProtoBuf.ProtoEnum(Name=@"BattleStepNtf", Value=5431)]
        BattleStepNtf = 5431,
        [global::ProtoBuf.ProtoEnum(Name=@"WarNotContinueNtf", Value=5432)]
        WarNotContinueNtf = 5432,
        /// <summary>
        /// HuangJin entries take 5433 to 5446, plus EndHuangJinWarReasonNtf at 5451. The Update
        /// entries among them, at 5441 to 5443 and 5446, have no Req partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"HuangJinPanleDataReq", Value=5433)]
        HuangJinPanleDataReq = 5433,
        [global::ProtoBuf.ProtoEnum(Name=@"HuangJinPanleDataAck", Value=5434)]
        HuangJinPanleDataAck = 5434,
        [global::ProtoBuf.ProtoEnum(Name=@"KaiShiHuangJinLianPoReq", Value=5435)]
        KaiShiHuangJinLianPoReq = 5435,
        [global::ProtoBuf.ProtoEnum(Name=@"KaiShiHuangJinLianPoAck", Value=5436)]
        KaiShiHuangJinLianPoAck = 5436,
        [global::ProtoBuf.ProtoEnum(Name=@"ZhongZhiHuangJinLianPoReq", Value=5437)]
        ZhongZhiHuangJinLianPoReq = 5437,
        [global::ProtoBuf.ProtoEnum(Name=@"ZhongZhiHuangJinLianPoAck", Value=5438)]
        ZhongZhiHuangJinLianPoAck = 5438,
        [global::ProtoBuf.ProtoEnum(Name=@"LingQuHuangJinLianPoJiangLiReq", Value=5439)]
        LingQuHuangJinLianPoJiangLiReq = 5439,
        [global::ProtoBuf.ProtoEnum(Name=@"LingQuHuangJinLianPoJiangLiAck", Value=5440)]
        LingQuHuangJinLianPoJiangLiAck = 5440,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHuangJinUseCount", Value=5441)]
        UpdateHuangJinUseCount = 5441,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHuangJinBuyCount", Value=5442)]
        UpdateHuangJinBuyCount = 5442,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHuangJinAwards", Value=5443)]
        UpdateHuangJinAwards = 5443,
        /// <summary>
        /// BuyHuangJinCountReq and BuyHuangJinCountAck at 5444 and 5445 are the only Buy pair in
        /// the HuangJin run.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BuyHuangJinCountReq", Value=5444)]
        BuyHuangJinCountReq = 5444,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyHuangJinCountAck", Value=5445)]
        BuyHuangJinCountAck = 5445,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateHuangJinWarStep", Value=5446)]
        UpdateHuangJinWarStep = 5446,
        /// <summary>
        /// GetBattleLianMeng at 5447 and 5448 and GetLianMengBattle at 5449 and 5450 use the same
        /// words in swapped order but are distinct pairs with their own numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattleLianMengReq", Value=5447)]
        GetBattleLianMengReq = 5447,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBattleLianMengAck", Value=5448)]
        GetBattleLianMengAck = 5448,
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianMengBattleReq", Value=5449)]
        GetLianMengBattleReq = 5449,
        [global::ProtoBuf.ProtoEnum(Name=@"GetLianMengBattleAck", Value=5450)]
        GetLianMengBattleAck = 5450,
        /// <summary>
        /// EndHuangJinWarReasonNtf and ZhenCheLingCountNtf at 5451 and 5452 stand alone.
        /// KuoChangLingCountNtf and KuoYingLingCountNtf at 5510 and 5511 end in the same
        /// LingCountNtf text.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EndHuangJinWarReasonNtf", Value=5451)]
        EndHuangJinWarReasonNtf = 5451,
        [global::ProtoBuf.ProtoEnum(Name=@"ZhenCheLingCountNtf", Value=5452)]
        ZhenCheLingCountNtf = 5452,
        /// <summary>
        /// YaoHun entries take 5453 to 5459 as three Req and Ack pairs followed by UpdateYaoHun at
        /// 5459.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetYaoHunReq", Value=5453)]
        GetYaoHunReq = 5453,
        [global::ProtoBuf.ProtoEnum(Name=@"GetYaoHunAck", Value=5454)]
        GetYaoHunAck = 5454,
        [global::ProtoBuf.ProtoEnum(Name=@"GetYaoHunShangPinReq", Value=5455)]
        GetYaoHunShangPinReq = 5455,
        [global::ProtoBuf.ProtoEnum(Name=@"GetYaoHunShangPinAck", Value=5456)]
        GetYaoHunShangPinAck = 5456,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyCardUseYaoHunReq", Value=5457)]
        BuyCardUseYaoHunReq = 5457,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyCardUseYaoHunAck", Value=5458)]
        BuyCardUseYaoHunAck = 5458,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateYaoHun", Value=5459)]
        UpdateYaoHun = 5459,
        /// <summary>
        /// BossBattle entries begin here and run to 5500, continue at 5512 to 5515, and end with
        /// the final member at 5930. They are not contiguous, and other names are mixed in.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"JoinInBossBattleReq", Value=5460)]
        JoinInBossBattleReq = 5460,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinInBossBattleAck", Value=5461)]
        JoinInBossBattleAck = 5461,
        /// <summary>
        /// PlayerCloseDialog at 5462 is an unsuffixed code placed between two Req and Ack pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerCloseDialog", Value=5462)]
        PlayerCloseDialog = 5462,
        [global::ProtoBuf.ProtoEnum(Name=@"StartAWarReq", Value=5463)]
        StartAWarReq = 5463,
        [global::ProtoBuf.ProtoEnum(Name=@"StartAWarAck", Value=5464)]
        StartAWarAck = 5464,
        [global::ProtoBuf.ProtoEnum(Name=@"ShangHaiPaiMingReq", Value=5465)]
        ShangHaiPaiMingReq = 5465,
        [global::ProtoBuf.ProtoEnum(Name=@"ShangHaiPaiMingAck", Value=5466)]
        ShangHaiPaiMingAck = 5466,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBuffMsgReq", Value=5467)]
        GetBuffMsgReq = 5467,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBuffMsgAck", Value=5468)]
        GetBuffMsgAck = 5468,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyBuffReq", Value=5469)]
        BuyBuffReq = 5469,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyBuffAck", Value=5470)]
        BuyBuffAck = 5470,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurBossBattleCDReq", Value=5471)]
        GetCurBossBattleCDReq = 5471,
        [global::ProtoBuf.ProtoEnum(Name=@"GetCurBossBattleCDAck", Value=5472)]
        GetCurBossBattleCDAck = 5472,
        [global::ProtoBuf.ProtoEnum(Name=@"RemoveCurBossBattleCDReq", Value=5473)]
        RemoveCurBossBattleCDReq = 5473,
        [global::ProtoBuf.ProtoEnum(Name=@"RemoveCurBossBattleCDAck", Value=5474)]
        RemoveCurBossBattleCDAck = 5474,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerMsgReq", Value=5475)]
        GetPlayerMsgReq = 5475,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerMsgAck", Value=5476)]
        GetPlayerMsgAck = 5476,
        /// <summary>
        /// BossBattleReport and BossBattleIntoReadyState at 5477 and 5478 are unsuffixed and stand
        /// alone.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleReport", Value=5477)]
        BossBattleReport = 5477,
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleIntoReadyState", Value=5478)]
        BossBattleIntoReadyState = 5478,
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleMapInfoReq", Value=5479)]
        BossBattleMapInfoReq = 5479,
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleMapInfoAck", Value=5480)]
        BossBattleMapInfoAck = 5480,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSystemGenGaoReq", Value=5481)]
        GetSystemGenGaoReq = 5481,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSystemGenGaoAck", Value=5482)]
        GetSystemGenGaoAck = 5482,
        /// <summary>
        /// BossBattleKillBossReport at 5483 stands alone between the GetSystemGenGao pair and the
        /// GetBossBattleLeftTime pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleKillBossReport", Value=5483)]
        BossBattleKillBossReport = 5483,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleLeftTimeReq", Value=5484)]
        GetBossBattleLeftTimeReq = 5484,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleLeftTimeAck", Value=5485)]
        GetBossBattleLeftTimeAck = 5485,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleNPCReq", Value=5486)]
        GetBossBattleNPCReq = 5486,
        /// <summary>
        /// Pairs by position with GetBossBattleNPCReq at 5486, but its suffix is written in
        /// capitals. Enum.Parse is case-sensitive by default, so "GetBossBattleNPCAck" finds no
        /// member unless ignoreCase is true.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleNPCACK", Value=5487)]
        GetBossBattleNPCACK = 5487,
        /// <summary>
        /// UseGoldBuChongBingLi and UseDaoJuBuChongBingLi pairs fill 5488 to 5491.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseGoldBuChongBingLiReq", Value=5488)]
        UseGoldBuChongBingLiReq = 5488,
        [global::ProtoBuf.ProtoEnum(Name=@"UseGoldBuChongBingLiAck", Value=5489)]
        UseGoldBuChongBingLiAck = 5489,
        [global::ProtoBuf.ProtoEnum(Name=@"UseDaoJuBuChongBingLiReq", Value=5490)]
        UseDaoJuBuChongBingLiReq = 5490,
        [global::ProtoBuf.ProtoEnum(Name=@"UseDaoJuBuChongBingLiAck", Value=5491)]
        UseDaoJuBuChongBingLiAck = 5491,
        /// <summary>
        /// Add_Arm_Exploit and Clear_Arm_Prop, at 5492 to 5495, use underscores between words,
        /// unlike most members. Name matching must keep the underscores.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Add_Arm_Exploit_Req", Value=5492)]
        Add_Arm_Exploit_Req = 5492,
        [global::ProtoBuf.ProtoEnum(Name=@"Add_Arm_Exploit_Ack", Value=5493)]
        Add_Arm_Exploit_Ack = 5493,
        [global::ProtoBuf.ProtoEnum(Name=@"Clear_Arm_Prop_Req", Value=5494)]
        Clear_Arm_Prop_Req = 5494,
        [global::ProtoBuf.ProtoEnum(Name=@"Clear_Arm_Prop_Ack", Value=5495)]
        Clear_Arm_Prop_Ack = 5495,
        /// <summary>
        /// BossPlayerCDIsClear at 5496 stands alone. The two BossPlayer pairs after it take 5497 to
        /// 5500.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BossPlayerCDIsClear", Value=5496)]
        BossPlayerCDIsClear = 5496,
        [global::ProtoBuf.ProtoEnum(Name=@"BossPlayerResourceBuffInfoReq", Value=5497)]
        BossPlayerResourceBuffInfoReq = 5497,
        [global::ProtoBuf.ProtoEnum(Name=@"BossPlayerResourceBuffInfoAck", Value=5498)]
        BossPlayerResourceBuffInfoAck = 5498,
        [global::ProtoBuf.ProtoEnum(Name=@"BossPlayerBuyResourceBuffReq", Value=5499)]
        BossPlayerBuyResourceBuffReq = 5499,
        [global::ProtoBuf.ProtoEnum(Name=@"BossPlayerBuyResourceBuffAck", Value=5500)]
        BossPlayerBuyResourceBuffAck = 5500,
        /// <summary>
        /// GetJingPo pair and UpdateJingPo fill 5501 to 5503. AbandonGoods follows at 5504 and
        /// 5505.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetJingPoReq", Value=5501)]
        GetJingPoReq = 5501,
        [global::ProtoBuf.ProtoEnum(Name=@"GetJingPoAck", Value=5502)]
        GetJingPoAck = 5502,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateJingPo", Value=5503)]
        UpdateJingPo = 5503,
        [global::ProtoBuf.ProtoEnum(Name=@"AbandonGoodsReq", Value=5504)]
        AbandonGoodsReq = 5504,
        [global::ProtoBuf.ProtoEnum(Name=@"AbandonGoodsAck", Value=5505)]
        AbandonGoodsAck = 5505,
        /// <summary>
        /// Resumes at 5510. No member holds 5506 through 5509.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KuoChangLingCountNtf", Value=5510)]
        KuoChangLingCountNtf = 5510,
        [global::ProtoBuf.ProtoEnum(Name=@"KuoYingLingCountNtf", Value=5511)]
        KuoYingLingCountNtf = 5511,
        /// <summary>
        /// BossBattleBangDanConf and BossBattleEndDueToTime at 5512 and 5513 are unsuffixed
        /// BossBattle codes. The GetBossBattleAddCostBuff pair at 5514 and 5515 follows.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleBangDanConf", Value=5512)]
        BossBattleBangDanConf = 5512,
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleEndDueToTime", Value=5513)]
        BossBattleEndDueToTime = 5513,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleAddCostBuffReq", Value=5514)]
        GetBossBattleAddCostBuffReq = 5514,
        [global::ProtoBuf.ProtoEnum(Name=@"GetBossBattleAddCostBuffAck", Value=5515)]
        GetBossBattleAddCostBuffAck = 5515,
        /// <summary>
        /// Four file-transfer entries take 5516 to 5519. The stem is written Trasn in the first
        /// three and Trans in TransFileCompleteRpt, so a name search for either spelling finds only
        /// part of the group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PostTrasnFileReq", Value=5516)]
        PostTrasnFileReq = 5516,
        [global::ProtoBuf.ProtoEnum(Name=@"PostTrasnFileAck", Value=5517)]
        PostTrasnFileAck = 5517,
        [global::ProtoBuf.ProtoEnum(Name=@"TrasnFileRpt", Value=5518)]
        TrasnFileRpt = 5518,
        [global::ProtoBuf.ProtoEnum(Name=@"TransFileCompleteRpt", Value=5519)]
        TransFileCompleteRpt = 5519,
        /// <summary>
        /// Clear_Battle_CD_Req and Clear_Battle_CD_Ack at 5520 and 5521 use underscores, like the
        /// entries at 5492 to 5495.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Clear_Battle_CD_Req", Value=5520)]
        Clear_Battle_CD_Req = 5520,
        [global::ProtoBuf.ProtoEnum(Name=@"Clear_Battle_CD_Ack", Value=5521)]
        Clear_Battle_CD_Ack = 5521,
        /// <summary>
        /// TuanGou entries take 5522 to 5526: a Req and Ack pair for the dialog, a single Ack, and
        /// the GetGift pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"OpenTuanGouDialogReq", Value=5522)]
        OpenTuanGouDialogReq = 5522,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenTuanGouDialogAck", Value=5523)]
        OpenTuanGouDialogAck = 5523,
        /// <summary>
        /// Ends in Ack but no member ending in Req shares its stem. The value below it, 5523, is
        /// the OpenTuanGouDialogAck.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TuanGouBuyGoodAck", Value=5524)]
        TuanGouBuyGoodAck = 5524,
        [global::ProtoBuf.ProtoEnum(Name=@"TuanGouGetGiftReq", Value=5525)]
        TuanGouGetGiftReq = 5525,
        [global::ProtoBuf.ProtoEnum(Name=@"TuanGouGetGiftAck", Value=5526)]
        TuanGouGetGiftAck = 5526,
        /// <summary>
        /// CostISTooHigh at 5527 is an unsuffixed code with mixed capitals inside the name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CostISTooHigh", Value=5527)]
        CostISTooHigh = 5527,
        /// <summary>
        /// Dare-related entries run from 5528 to 5545. They are mostly Req and Ack pairs, with the
        /// CleanOut pair and its Ntf at 5534 to 5536, and DareAwardResultNtf ending the run.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareMethodReq", Value=5528)]
        ReadDareMethodReq = 5528,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareMethodAck", Value=5529)]
        ReadDareMethodAck = 5529,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareStepsReq", Value=5530)]
        ReadDareStepsReq = 5530,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareStepsAck", Value=5531)]
        ReadDareStepsAck = 5531,
        [global::ProtoBuf.ProtoEnum(Name=@"DareReq", Value=5532)]
        DareReq = 5532,
        [global::ProtoBuf.ProtoEnum(Name=@"DareAck", Value=5533)]
        DareAck = 5533,
        [global::ProtoBuf.ProtoEnum(Name=@"CleanOutReq", Value=5534)]
        CleanOutReq = 5534,
        [global::ProtoBuf.ProtoEnum(Name=@"CleanOutAck", Value=5535)]
        CleanOutAck = 5535,
        [global::ProtoBuf.ProtoEnum(Name=@"CleanOutProgressNtf", Value=5536)]
        CleanOutProgressNtf = 5536,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadOneStepReq", Value=5537)]
        ReadOneStepReq = 5537,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadOneStepAck", Value=5538)]
        ReadOneStepAck = 5538,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareMethodPanelReq", Value=5539)]
        ReadDareMethodPanelReq = 5539,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadDareMethodPanelAck", Value=5540)]
        ReadDareMethodPanelAck = 5540,
        /// <summary>
        /// GetPlayerInjure and ReadCurrentOpenCity pairs at 5541 to 5544 sit inside the Dare run
        /// but use other stems.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerInjureReq", Value=5541)]
        GetPlayerInjureReq = 5541,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerInjureAck", Value=5542)]
        GetPlayerInjureAck = 5542,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadCurrentOpenCityReq", Value=5543)]
        ReadCurrentOpenCityReq = 5543,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadCurrentOpenCityAck", Value=5544)]
        ReadCurrentOpenCityAck = 5544,
        [global::ProtoBuf.ProtoEnum(Name=@"DareAwardResultNtf", Value=5545)]
        DareAwardResultNtf = 5545,
        /// <summary>
        /// Seventeen Lian_Meng_Fight entries take 5546 to 5563. None of them ends in Req, Ack or
        /// Ntf, so the one-apart pairing does not apply within this group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Signup", Value=5546)]
        Lian_Meng_Fight_Signup = 5546,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Enter", Value=5547)]
        Lian_Meng_Fight_Enter = 5547,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Attack", Value=5548)]
        Lian_Meng_Fight_Attack = 5548,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Attack_CD", Value=5549)]
        Lian_Meng_Fight_Attack_CD = 5549,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Pillage", Value=5550)]
        Lian_Meng_Fight_Pillage = 5550,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Pillage_CD", Value=5551)]
        Lian_Meng_Fight_Pillage_CD = 5551,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Stronghold", Value=5552)]
        Lian_Meng_Fight_Stronghold = 5552,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Ally", Value=5553)]
        Lian_Meng_Fight_Ally = 5553,
        /// <summary>
        /// Resumes at 5555. No member holds 5554, which is the only gap inside the Lian_Meng_Fight
        /// group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Spy", Value=5555)]
        Lian_Meng_Fight_Spy = 5555,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Buy_Buff", Value=5556)]
        Lian_Meng_Fight_Buy_Buff = 5556,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Button_State", Value=5557)]
        Lian_Meng_Fight_Button_State = 5557,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Event_Notify", Value=5558)]
        Lian_Meng_Fight_Event_Notify = 5558,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Update_Bing_Fa", Value=5559)]
        Lian_Meng_Fight_Update_Bing_Fa = 5559,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Exit", Value=5560)]
        Lian_Meng_Fight_Exit = 5560,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Use_Bing_Fa", Value=5561)]
        Lian_Meng_Fight_Use_Bing_Fa = 5561,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Dismiss_Ally", Value=5562)]
        Lian_Meng_Fight_Dismiss_Ally = 5562,
        [global::ProtoBuf.ProtoEnum(Name=@"Lian_Meng_Fight_Inspire_Effect", Value=5563)]
        Lian_Meng_Fight_Inspire_Effect = 5563,
        /// <summary>
        /// GetSellGoodsAward pair at 5564 and 5565 follows the Lian_Meng_Fight group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetSellGoodsAwardReq", Value=5564)]
        GetSellGoodsAwardReq = 5564,
        [global::ProtoBuf.ProtoEnum(Name=@"GetSellGoodsAwardAck", Value=5565)]
        GetSellGoodsAwardAck = 5565,
        /// <summary>
        /// XingShouYingDaoFinishNtf at 5566 and the GetFriendFood pair at 5567 and 5568 end this
        /// stretch. The fifty values from 5569 to 5618 are held by no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"XingShouYingDaoFinishNtf", Value=5566)]
        XingShouYingDaoFinishNtf = 5566,
        [global::ProtoBuf.ProtoEnum(Name=@"GetFriendFoodReq", Value=5567)]
        GetFriendFoodReq = 5567,
        [global::ProtoBuf.ProtoEnum(Name=@"GetFriendFoodAck", Value=5568)]
        GetFriendFoodAck = 5568,
        /// <summary>
        /// Resumes at 5619 after fifty unassigned values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BusinessEventNtf", Value=5619)]
        BusinessEventNtf = 5619,
        /// <summary>
        /// QYuanBaoChangeNtf at 5620 and RefreshQYuanBaoNtf at 5622 share the QYuanBao stem with
        /// UpdateQYuanBao at 5900, which is far from them by number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"QYuanBaoChangeNtf", Value=5620)]
        QYuanBaoChangeNtf = 5620,
        [global::ProtoBuf.ProtoEnum(Name=@"FangChenMiNtf", Value=5621)]
        FangChenMiNtf = 5621,
        [global::ProtoBuf.ProtoEnum(Name=@"RefreshQYuanBaoNtf", Value=5622)]
        RefreshQYuanBaoNtf = 5622,
        /// <summary>
        /// Tx-prefixed entries take 5623 to 5631, then again 5640 to 5645. The first run begins
        /// with three Ntf codes and continues with Req and Ack pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TxShengJiLiBaoNtf", Value=5623)]
        TxShengJiLiBaoNtf = 5623,
        [global::ProtoBuf.ProtoEnum(Name=@"TxBusinessCompleteNtf", Value=5624)]
        TxBusinessCompleteNtf = 5624,
        [global::ProtoBuf.ProtoEnum(Name=@"TxGetAwardNtf", Value=5625)]
        TxGetAwardNtf = 5625,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxBeiYaoQingRenReq", Value=5626)]
        GetTxBeiYaoQingRenReq = 5626,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxBeiYaoQingRenAck", Value=5627)]
        GetTxBeiYaoQingRenAck = 5627,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxYaoQingAwardsLogReq", Value=5628)]
        GetTxYaoQingAwardsLogReq = 5628,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxYaoQingAwardsLogAck", Value=5629)]
        GetTxYaoQingAwardsLogAck = 5629,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxYaoQingAwardsReq", Value=5630)]
        GetTxYaoQingAwardsReq = 5630,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTxYaoQingAwardsAck", Value=5631)]
        GetTxYaoQingAwardsAck = 5631,
        /// <summary>
        /// Ends in Req but has no Ack. The next value, 5633, is FenXiangTongZhiNtf.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KuaiJieGouMaiReq", Value=5632)]
        KuaiJieGouMaiReq = 5632,
        [global::ProtoBuf.ProtoEnum(Name=@"FenXiangTongZhiNtf", Value=5633)]
        FenXiangTongZhiNtf = 5633,
        /// <summary>
        /// The GetTodayExecistCount pair and the GetClientData and SetClientData pairs fill 5634 to
        /// 5639.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetTodayExecistCountReq", Value=5634)]
        GetTodayExecistCountReq = 5634,
        [global::ProtoBuf.ProtoEnum(Name=@"GetTodayExecistCountAck", Value=5635)]
        GetTodayExecistCountAck = 5635,
        [global::ProtoBuf.ProtoEnum(Name=@"GetClientDataReq", Value=5636)]
        GetClientDataReq = 5636,
        [global::ProtoBuf.ProtoEnum(Name=@"GetClientDataAck", Value=5637)]
        GetClientDataAck = 5637,
        [global::ProtoBuf.ProtoEnum(Name=@"SetClientDataReq", Value=5638)]
        SetClientDataReq = 5638,
        [global::ProtoBuf.ProtoEnum(Name=@"SetClientDataAck", Value=5639)]
        SetClientDataAck = 5639,
        /// <summary>
        /// TxGouMaiTaoCan, TxLingQuTaoCanFanHuan and TxTaoCanGouMaiLingQuQingKuang pairs fill 5640
        /// to 5645 as the second Tx run.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TxGouMaiTaoCanReq", Value=5640)]
        TxGouMaiTaoCanReq = 5640,
        [global::ProtoBuf.ProtoEnum(Name=@"TxGouMaiTaoCanAck", Value=5641)]
        TxGouMaiTaoCanAck = 5641,
        [global::ProtoBuf.ProtoEnum(Name=@"TxLingQuTaoCanFanHuanReq", Value=5642)]
        TxLingQuTaoCanFanHuanReq = 5642,
        [global::ProtoBuf.ProtoEnum(Name=@"TxLingQuTaoCanFanHuanAck", Value=5643)]
        TxLingQuTaoCanFanHuanAck = 5643,
        [global::ProtoBuf.ProtoEnum(Name=@"TxTaoCanGouMaiLingQuQingKuangReq", Value=5644)]
        TxTaoCanGouMaiLingQuQingKuangReq = 5644,
        [global::ProtoBuf.ProtoEnum(Name=@"TxTaoCanGouMaiLingQuQingKuangAck", Value=5645)]
        TxTaoCanGouMaiLingQuQingKuangAck = 5645,
        /// <summary>
        /// ArmUpgrade entries take 5646 to 5651 as three Req and Ack pairs: GetArmUpgradeInfo,
        /// ArmUpgrade and ArmShengXing.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmUpgradeInfoReq", Value=5646)]
        GetArmUpgradeInfoReq = 5646,
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmUpgradeInfoAck", Value=5647)]
        GetArmUpgradeInfoAck = 5647,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmUpgradeReq", Value=5648)]
        ArmUpgradeReq = 5648,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmUpgradeAck", Value=5649)]
        ArmUpgradeAck = 5649,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmShengXingReq", Value=5650)]
        ArmShengXingReq = 5650,
        [global::ProtoBuf.ProtoEnum(Name=@"ArmShengXingAck", Value=5651)]
        ArmShengXingAck = 5651,
        /// <summary>
        /// BuyWeiTuoCountReq and BuyWeiTuoCountAck are at 5652 and 5653. UpdateWeiTuoCount at 5656
        /// and the FreshWeiTuo pair at 5657 and 5658 share the WeiTuo stem, with two other codes in
        /// between.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BuyWeiTuoCountReq", Value=5652)]
        BuyWeiTuoCountReq = 5652,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyWeiTuoCountAck", Value=5653)]
        BuyWeiTuoCountAck = 5653,
        /// <summary>
        /// UseBingYingBingLiRecoverReq at 5654 and BuyZhenJiCountReq at 5655 are two Req codes in a
        /// row, and neither has an Ack member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseBingYingBingLiRecoverReq", Value=5654)]
        UseBingYingBingLiRecoverReq = 5654,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyZhenJiCountReq", Value=5655)]
        BuyZhenJiCountReq = 5655,
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateWeiTuoCount", Value=5656)]
        UpdateWeiTuoCount = 5656,
        [global::ProtoBuf.ProtoEnum(Name=@"FreshWeiTuoReq", Value=5657)]
        FreshWeiTuoReq = 5657,
        [global::ProtoBuf.ProtoEnum(Name=@"FreshWeiTuoAck", Value=5658)]
        FreshWeiTuoAck = 5658,
        /// <summary>
        /// ReadPlayerOpenArms pair at 5659 and 5660 is followed by PlayerGetNewArmNtf at 5661.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ReadPlayerOpenArmsReq", Value=5659)]
        ReadPlayerOpenArmsReq = 5659,
        [global::ProtoBuf.ProtoEnum(Name=@"ReadPlayerOpenArmsAck", Value=5660)]
        ReadPlayerOpenArmsAck = 5660,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerGetNewArmNtf", Value=5661)]
        PlayerGetNewArmNtf = 5661,
        /// <summary>
        /// BuyDareCountReq and BuyDareCountAck at 5662 and 5663 end this stretch. The 236 values
        /// from 5664 to 5899 are held by no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BuyDareCountReq", Value=5662)]
        BuyDareCountReq = 5662,
        [global::ProtoBuf.ProtoEnum(Name=@"BuyDareCountAck", Value=5663)]
        BuyDareCountAck = 5663,
        /// <summary>
        /// Resumes at 5900 after 236 unassigned values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UpdateQYuanBao", Value=5900)]
        UpdateQYuanBao = 5900,
        /// <summary>
        /// NotEnoughGood at 5901 is an unsuffixed code with no partner.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NotEnoughGood", Value=5901)]
        NotEnoughGood = 5901,
        /// <summary>
        /// PaiHangBang pairs for Exp, ZhanLi and Arm fill 5902 to 5907. GetArmInfoInPaiHangBang at
        /// 5917 and 5918 uses the same stem ten values later.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangExpReq", Value=5902)]
        GetPaiHangBangExpReq = 5902,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangExpAck", Value=5903)]
        GetPaiHangBangExpAck = 5903,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangZhanLiReq", Value=5904)]
        GetPaiHangBangZhanLiReq = 5904,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangZhanLiAck", Value=5905)]
        GetPaiHangBangZhanLiAck = 5905,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangArmReq", Value=5906)]
        GetPaiHangBangArmReq = 5906,
        [global::ProtoBuf.ProtoEnum(Name=@"GetPaiHangBangArmAck", Value=5907)]
        GetPaiHangBangArmAck = 5907,
        /// <summary>
        /// NotifyZhengZhanStatus and NotifyZhengZhanProgress at 5908 and 5909 begin with Notify
        /// instead of ending with Ntf.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NotifyZhengZhanStatus", Value=5908)]
        NotifyZhengZhanStatus = 5908,
        [global::ProtoBuf.ProtoEnum(Name=@"NotifyZhengZhanProgress", Value=5909)]
        NotifyZhengZhanProgress = 5909,
        /// <summary>
        /// SendGoodsToFriendReq and SendGoodsToFriendAck take 5910 and 5911.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SendGoodsToFriendReq", Value=5910)]
        SendGoodsToFriendReq = 5910,
        [global::ProtoBuf.ProtoEnum(Name=@"SendGoodsToFriendAck", Value=5911)]
        SendGoodsToFriendAck = 5911,
        /// <summary>
        /// WarBeginConditionErrorNtf at 5912 stands alone. The CheckWarBinglizhi pair follows at
        /// 5913 and 5914.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WarBeginConditionErrorNtf", Value=5912)]
        WarBeginConditionErrorNtf = 5912,
        [global::ProtoBuf.ProtoEnum(Name=@"CheckWarBinglizhiReq", Value=5913)]
        CheckWarBinglizhiReq = 5913,
        [global::ProtoBuf.ProtoEnum(Name=@"CheckWarBinglizhiAck", Value=5914)]
        CheckWarBinglizhiAck = 5914,
        /// <summary>
        /// Has no suffix. Its Ack, UseNewPlayerYiBaoKaAck, is at 5919, four above. UseYiBaoKa at
        /// 5916 has its Ack at 5920, also four above, so here the Ack is Req value + 4 rather than
        /// + 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UseNewPlayerYiBaoKa", Value=5915)]
        UseNewPlayerYiBaoKa = 5915,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYiBaoKa", Value=5916)]
        UseYiBaoKa = 5916,
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmInfoInPaiHangBangReq", Value=5917)]
        GetArmInfoInPaiHangBangReq = 5917,
        [global::ProtoBuf.ProtoEnum(Name=@"GetArmInfoInPaiHangBangAck", Value=5918)]
        GetArmInfoInPaiHangBangAck = 5918,
        [global::ProtoBuf.ProtoEnum(Name=@"UseNewPlayerYiBaoKaAck", Value=5919)]
        UseNewPlayerYiBaoKaAck = 5919,
        [global::ProtoBuf.ProtoEnum(Name=@"UseYiBaoKaAck", Value=5920)]
        UseYiBaoKaAck = 5920,
        /// <summary>
        /// GetEmailAwardReq and GetEmailAwardAck at 5921 and 5922 keep the one-apart layout.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetEmailAwardReq", Value=5921)]
        GetEmailAwardReq = 5921,
        [global::ProtoBuf.ProtoEnum(Name=@"GetEmailAwardAck", Value=5922)]
        GetEmailAwardAck = 5922,
        /// <summary>
        /// Shares its stem with GetGMAward at 5165, 758 values lower. It is linked to that member
        /// only by name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GetGMAwardAck", Value=5923)]
        GetGMAwardAck = 5923,
        /// <summary>
        /// TryJoinBattleWarAgain and AskHasEnouhtResourceForSaoDang pairs fill 5924 to 5927.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TryJoinBattleWarAgainReq", Value=5924)]
        TryJoinBattleWarAgainReq = 5924,
        [global::ProtoBuf.ProtoEnum(Name=@"TryJoinBattleWarAgainAck", Value=5925)]
        TryJoinBattleWarAgainAck = 5925,
        [global::ProtoBuf.ProtoEnum(Name=@"AskHasEnouhtResourceForSaoDangReq", Value=5926)]
        AskHasEnouhtResourceForSaoDangReq = 5926,
        [global::ProtoBuf.ProtoEnum(Name=@"AskHasEnouhtResourceForSaoDangAck", Value=5927)]
        AskHasEnouhtResourceForSaoDangAck = 5927,
        /// <summary>
        /// PacketFullNtf and XiBaoVipInfo at 5928 and 5929 stand alone.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PacketFullNtf", Value=5928)]
        PacketFullNtf = 5928,
        [global::ProtoBuf.ProtoEnum(Name=@"XiBaoVipInfo", Value=5929)]
        XiBaoVipInfo = 5929,
        /// <summary>
        /// Last and highest member at 5930. It has no trailing comma, so a member added after it
        /// needs one here. C# accepts two enum members with the same number without complaint, so a
        /// new member's number must be checked by hand against every existing value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BossBattleUseBuffInfo", Value=5930)]
        BossBattleUseBuffInfo = 5930
    }
    
}
