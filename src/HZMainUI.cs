/*
 * Builds and refreshes a two-camp battle screen from a cached GetBattlePanelAck: camp banners,
 * camp positions, three lanes of paired queues, the player's stats, chat and a battle log.
 * onRegister finds the UI nodes, creates a separate effect layer, registers protocol and event
 * handlers, and then calls init, which draws everything from HuizhanSE.me.battlePanelData. Later
 * acks and notifications write into the cached _gbpa and redraw through showCamps, showYindi,
 * showqueuesPair, showState and printfMyJunTuan. The value of battle_state (0, 1 or 2) decides
 * which panels, lanes and animations are visible. Clicks in UI_OnClick send join, start, buffer,
 * log and rank requests, and some state is shared through the HuizhanSE.me singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using UnityEngine;

public class HZMainUI : BaseView
{
    /// <summary>
    /// Cached panel data. It is replaced whole by onGetBattlePanelAck, and notification handlers
    /// change its fields in place (state, winner, person, queue counts, camp buffers) before
    /// redrawing from it.
    /// </summary>
    private GetBattlePanelAck _gbpa;

    private List<GameObject> _fbs = new List<GameObject>();
    /// <summary>
    /// Master id of the player's side. initPersonInfo sets it from person.masterid and
    /// onJoinBattleAck sets it from the ack. It is compared with camp and queue master ids to work
    /// out which side and queue belong to the player.
    /// </summary>
    private int                      _myMasterId;
    /// <summary>
    /// Queue id the player is in, where 0 means none. printfMyJunTuan maps ids ±1..3 to lane 0,
    /// ±4..6 to lane 1 and ±7..9 to lane 2.
    /// </summary>
    private int                      _myJunTuan;
    /// <summary>
    /// Red and blue master ids, taken by showCamps from the camps with color -1 and 1. showYindi,
    /// showqueuesPair, showState and ShowLogs compare against them, so showCamps has to run before
    /// those calls.
    /// </summary>
    private int                      _redMaster;
    private int                      _blueMaster;
    /// <summary>
    /// Side flag, also copied to HuizhanSE.me._isRed. In showCamps it ends up with the color of the
    /// last camp in the list, and onJiaRu and onJoinBattleAck set it again from _myMasterId ==
    /// _redMaster.
    /// </summary>
    private bool                     _isRed;
    /// <summary>
    /// Remaining buffer times per side and buffer id. onBattleBufferChangeNtf writes them: the
    /// first of each pair for bufferid 1 and the second for any other id.
    /// </summary>
    private float                    _redBufferTime1;
    private float                    _redBufferTime2;
    private float                    _buleBufferTime1;
    private float                    _buleBufferTime2;
    private bool                     personState;
    /// <summary>
    /// Camp positions keyed by yingdiid. showYindi rebuilds it on every call, and showqueuesPair
    /// looks up the ids ±1..±9 in it to place the lane cavalry.
    /// </summary>
    private Dictionary<int, BattleYingDi> _ydDic;
    private Dictionary<int, GameObject>   _ydShape;
    /// <summary>
    /// Red and blue camp records, filled by initBattleReady. onJoinRed and onJoinBlue send their
    /// masterid and send nothing while the record is still null.
    /// </summary>
    private CampData                      _redCamp;
    private CampData                      _blueCamp;
     
    private List<CampData>           _camps = new List<CampData>();

    /// <summary>
    /// Player record, set once in init and read by showState. Other handlers read and replace
    /// _gbpa.person instead.
    /// </summary>
    private BattlePersonData _person;
 

    /// <summary>
    /// The five root nodes of this view, looked up by child name in onRegister. Every later lookup
    /// goes through them.
    /// </summary>
    private GameObject topObj;
    private GameObject leftObj;
    private GameObject rightObj;
    private GameObject centerObj;
    private GameObject otherObj;

    /// <summary>
    /// The three lane nodes, children "1", "2" and "3" of ThreeWay inside the effect layer. Index i
    /// pairs with queues_pair[i] and with the camp ids of lane i.
    /// </summary>
    private GameObject[] wayGroup;
    private GameObject   YinDiGroup;

    private UILabel     stateTitle;
    private GameObject  RedTopGroup;
    private GameObject  BlueTopGroup;
    private GameObject  TitleTopGroup;
    /// <summary>
    /// State label under Top/stat. The cooldown TimeItem in onJoinBattleWarStartAck targets this
    /// same label, so a running countdown and the state texts write to one place.
    /// </summary>
    private UILabel     battleState;

    private GameObject ChatLeftGroup;
    private GameObject GongGaoLeftGroup;
    /// <summary>
    /// Battle log list filled by ShowLogs. GongGaoLabel is the label inside it whose height
    /// autoScrollPos measures.
    /// </summary>
    private UITextList GongGaoTextList;
    private UITextList chatTextList;
    private UILabel GongGaoLabel;
    private float     offsetY    = 10;
    /// <summary>
    /// Stays true until the first showqueuesPair call with a non-null list. That first pass moves
    /// each lane's "other" and "kill" nodes down by 20 and 15 once, and later redraws do not shift
    /// them again.
    /// </summary>
    private bool      isShowOne  = true;

    /// <summary>
    /// Right-hand group holding the player's stat labels, which initPersonInfo fills.
    /// </summary>
    private GameObject UseRightGroup;

    /// <summary>
    /// Sign-up panel. It is shown when person.playerid is 0 and hidden after a successful
    /// JoinBattleAck.
    /// </summary>
    private GameObject BattleReady;
    /// <summary>
    /// Lane confirmation panel. onRegister also hands it to HuizhanSE.me.BattleSureGroup, so code
    /// outside this view can reach it.
    /// </summary>
    private GameObject BattleSureGroup;
    private GameObject SkillGroup;
    private GameObject stopBattle;
    private GameObject battleWin;
    /// <summary>
    /// Report, formation and skill buttons. showState greys them with sprite "HZBG2" and disables
    /// their colliders once the battle is over or not running.
    /// </summary>
    private GameObject zhanBaoBtnmm;
    private GameObject bianDuiBtnmm;
    private GameObject skillBtnmm;
    /// <summary>
    /// Selected skill, "skill1" or "skill2". The Skill1/Skill2 clicks change it, and sureUseSkill
    /// turns it into buffer kind 1 or 2. It starts as "skill2" so a confirm with no choice sends
    /// kind 2.
    /// </summary>
    private String skillName = "skill2";

    /// <summary>
    /// Effect layer returned by ObjPool.TransformOne for UI.HzMainUIPostion and placed under the 2D
    /// root's Panel, outside this view's transform. It holds RedBoss, BlueBoss, ThreeWay and
    /// YinDiGroup. It is hidden while the fight root or formation view is open, and destroyed on
    /// every exit path.
    /// </summary>
    private GameObject effectObj;
    private GameObject redNpc;
    private GameObject blueNpc;
    /// <summary>
    /// Report view, captured from ViewEvent.Loaded, so it can be hidden and shown along with the
    /// fight root.
    /// </summary>
    private GameObject zhanbaoObj;
    private GameObject bianDuiObj;

    /// <summary>
    /// Copy of person.chetui_cd, refreshed in init and onGetBattlePanelAck.
    /// </summary>
    private int _ctCD;

    /// <summary>
    /// Index of the next lane whose info labels showTianQiInfo fills.
    /// </summary>
    private int queueNumber;
    private int addBtnNum;
    /// <summary>
    /// Setup order matters: the effect layer is created first because the lane and NPC lookups go
    /// through it, listeners are registered next, and init runs last because it writes into every
    /// node found here.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        // ChuXianEff is dispatched when the screen opens. The exit paths (onExit, btnReturn,
        // btnQuit) dispatch ChuXianEffEnd to close this pair.
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff, null, null));

        #region 层级控制
        effectObj = ObjPool.TransformOne(GameObject.Find("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").transform,UI.HzMainUIPostion);

        // For one SDK type the whole effect layer is stretched to 1.2 on x, which widens the lanes
        // and positions drawn on it.
        if (AppContext.me.sdkType == SDKType.xm小米)
        {
            effectObj.transform.localScale = new Vector3(1.2f,1f,1f);
        }
        redNpc = effectObj.transform.FindChild("RedBoss").gameObject;
        blueNpc = effectObj.transform.FindChild("BlueBoss").gameObject;
        #endregion

        #region  关联界面上的元素
        topObj    = transform.FindChild("Top").gameObject;
        leftObj   = transform.FindChild("Left").gameObject;
        rightObj  = transform.FindChild("Right").gameObject;
        centerObj = transform.FindChild("Center").gameObject;
        otherObj = transform.FindChild("other").gameObject;

        // The lanes live in the effect layer rather than in this view, so hiding effectObj hides
        // all three lanes at once.
        wayGroup  = new GameObject[3];
        wayGroup[0] = effectObj.transform.FindChild("ThreeWay").FindChild("1").gameObject;
        wayGroup[1] = effectObj.transform.FindChild("ThreeWay").FindChild("2").gameObject;
        wayGroup[2] = effectObj.transform.FindChild("ThreeWay").FindChild("3").gameObject;

        YinDiGroup= centerObj.transform.FindChild("YinDiGroup").gameObject;

        stateTitle = transform.FindChild("stateTitle").GetComponent<UILabel>();

        RedTopGroup = topObj.transform.FindChild("RedGroup").gameObject;
        BlueTopGroup = topObj.transform.FindChild("BlueGroup").gameObject;
        TitleTopGroup = topObj.transform.FindChild("TitleGroupMM").gameObject;
        battleState   = topObj.transform.FindChild("stat").GetComponent<UILabel>();

         ChatLeftGroup = leftObj.transform.FindChild("ChatGroup").gameObject;
        chatTextList = ChatLeftGroup.transform.FindChild("Text List").GetComponent<UITextList>();

         GongGaoLeftGroup = leftObj.transform.FindChild("GongGaoGroup").gameObject;
        GongGaoTextList = GongGaoLeftGroup.transform.FindChild("panel").FindChild("TextList").GetComponent<UITextList>();
        GongGaoLabel = GongGaoTextList.transform.FindChild("info").GetComponent<UILabel>();

        UseRightGroup = rightObj.transform.FindChild("Use").gameObject;
        BattleReady = otherObj.transform.FindChild("BattleReady").gameObject;

        BattleSureGroup = otherObj.transform.FindChild("BattleSureGroup").gameObject;
        // Shared with the singleton so the same confirm panel can be reached from outside this
        // view.
        HuizhanSE.me.BattleSureGroup = BattleSureGroup;
        SkillGroup = otherObj.transform.FindChild("SkillGroup").gameObject;
        stopBattle = otherObj.transform.FindChild("stopBattle").gameObject;
        battleWin = otherObj.transform.FindChild("BattleWin").gameObject;
        zhanBaoBtnmm = rightObj.transform.FindChild("Button").FindChild("btnZhanBao").gameObject;
        bianDuiBtnmm = rightObj.transform.FindChild("Button").FindChild("btnBianDu").gameObject;
        skillBtnmm = rightObj.transform.FindChild("Button").FindChild("btnSkill").gameObject;

        #endregion

        #region  注册消息监听
        // Direct replies to this view's requests are handled by reciveListener, and battle pushes
        // by addEventListener on HuizhanEvent.
        reciveListener(ProtocType.JoinBattleAck, onJoinBattleAck);
        reciveListener(ProtocType.JoinBattleWarStartAck, onJoinBattleWarStartAck);
        reciveListener(ProtocType.GetBattlePanelAck, onGetBattlePanelAck);
        reciveListener(ProtocType.AddBattleBufferAck, onAddBattleBufferAck);
        reciveListener(ProtocType.GetJunQingLogAck, onGetJunQingLogAck);
        addEventListener(ChatEvent.ChatChange, onChatChange);

        reciveListener(protoc.ProtocType.SystemMessage, onSystem);

        reciveListener(ProtocType.GetWuHuRankAck, onGetWuHuRankAck);
        reciveListener(ProtocType.GetBaLongRankAck, onGetBaLongRankAck);
        reciveListener(ProtocType.GetBaiLianRankAck, onGetBaiLianRankAck);
        reciveListener(ProtocType.GetMyBattleRankAck, onGetMyBattleRankAck);
        reciveListener(ProtocType.SwitchBattleServerRpt, onSwitchBattleServerRpt);//跳转服务器


        addEventListener(HuizhanEvent.onWarNotContinueNtf, onWarNotContinueNtf);
        addEventListener(HuizhanEvent.onJunQingLogNtf, onJunQingLogNtf);
        addEventListener(HuizhanEvent.onBattleMemberInfoNtf, onBattleMemberInfoNtf);
        addEventListener(HuizhanEvent.onBattleStateChangeNtf, onBattleStateChangeNtf);
        addEventListener(HuizhanEvent.onBattleBufferChangeNtf, onBattleBufferChangeNtf);
        addEventListener(HuizhanEvent.onBattleQueueMemberNumberChangeNtf, onBattleQueueMemberNumberChangeNtf);
        addEventListener(HuizhanEvent.onBattleJoinMemberNumberChangeNtf, onBattleJoinMemberNumberChangeNtf);
        addEventListener(HuizhanEvent.onAddBattleWarLogNtf, onAddBattleWarLogNtf);
        addEventListener(HuizhanEvent.onEndCurZhengZhanNtf, onEndCurZhengZhanNtf);
        addEventListener(HuizhanEvent.onBattleStepNtf, onBattleStepNtf);
        reciveListener(protoc.ProtocType.TryJoinBattleWarAgainAck, onTryJoinBattleWarAgainAck);

        // The Loaded and Closed events of other views toggle the effect layer, so that it does not
        // show on top of those views.
        addEventListener(ViewEvent.Loaded, onViewLoaded);
        addEventListener(ViewEvent.Closed, onViewClosed);
        #endregion
        // isOpenHZ stays true until one of the exit paths sets it back to false.
        HuizhanSE.me.isOpenHZ = true;
        otherObj.gameObject.SetActive(true);
        init();
    }
     
    /// <summary>
    /// When the fight root loads, the effect layer and the report view are hidden. A loaded report
    /// view is remembered in zhanbaoObj, and a loaded formation view also hides the effect layer.
    /// onViewClosed shows them again.
    /// </summary>
    private void onViewLoaded(CEvent evt)
    {
        ViewEvent vEvent = evt.toEvent<ViewEvent>();

        if (vEvent.UI == FightUIName.FightRoot)
        {
            if (effectObj != null)
            {
                effectObj.gameObject.SetActive(false);
            }
            if (zhanbaoObj != null)
            {
                zhanbaoObj.SetActive(false);
            }
        }

        if (vEvent.UI == UI.HZZhanBao)
        {
            zhanbaoObj = vEvent.GameObject;
        }
        if (vEvent.UI == UI.BianDui)
        {
            bianDuiObj = vEvent.GameObject;
            if (effectObj != null)
            {
                effectObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Mirror of onViewLoaded. The report view is shown again only when the fight root closes,
    /// because closing the report view itself is not handled here.
    /// </summary>
    private void onViewClosed(CEvent evt)
    {
        ViewEvent vEvent = evt.toEvent<ViewEvent>();

        if (vEvent.UI == FightUIName.FightRoot)
        {
            if (effectObj != null)
            {
                effectObj.gameObject.SetActive(true);
            }
            if (zhanbaoObj != null)
            {
                zhanbaoObj.SetActive(true);
            }
        }

        if (vEvent.UI == UI.BianDui)
        {
            if (effectObj != null)
            {
                effectObj.SetActive(true);
            }
        }

    }

    /// <summary>
    /// First draw from the singleton's cached panel data. A stored TryAck with code -32, -654 or
    /// -658 opens a prompt whose yes and no both call onExit, so the screen closes whichever button
    /// is pressed.
    /// </summary>
    private void init()
    {
        if (HuizhanSE.me.TryAck!=null)
        {
            Debug.Log(HuizhanSE.me.TryAck.err_no);
            if (HuizhanSE.me.TryAck.err_no == -32)
            {
                YesOrNo2("提示", "你的粮草不足，请速去补充.", onExit, null, onExit, null);
            }
            if (HuizhanSE.me.TryAck.err_no == -654)
            {
                YesOrNo2("提示", "你的兵力不足，请速去补充.", onExit, null, onExit, null);
            }
            if (HuizhanSE.me.TryAck.err_no == -658)
            {
                YesOrNo2("提示", "战前兵力上限不够，请速去补充.", onExit, null, onExit, null);
            }
        }
        // Order of the calls below: initBattleReady fills _redCamp/_blueCamp, initPersonInfo sets
        // _myMasterId, showCamps sets _redMaster/_blueMaster, and showYindi builds _ydDic, which
        // showqueuesPair then reads.
        _gbpa = HuizhanSE.me.battlePanelData;
        _camps = _gbpa.camps;
        _person = _gbpa.person;
        Debug.Log("打印战争名:" + _gbpa.battle_name);

        // State 1 gets the in-battle text here. Any other state gets the ready text, which
        // showState may change again.
        if (_gbpa.battle_state == 1)
        {
            battleState.text = "征战中";
        }
        else
        {
            battleState.text = "可出战";
        }
        initBattleReady();
        initPersonInfo();
        showCamps(_camps);

        showYindi(_gbpa.yingdis);

        showqueuesPair(_gbpa.queues_pair);

        
        // playerid 0 means the player has not picked a camp yet, so the sign-up panel replaces the
        // stop panel and the effect layer is hidden until onJoinBattleAck.
        if (_gbpa.person!=null)
        {
            if (_gbpa.person.playerid == 0)
            {
                Debug.Log("显示报名的界面");
                BattleReady.SetActive(true);
                stopBattle.SetActive(false);
                if (effectObj != null)
                {
                    effectObj.SetActive(false);
                }
            }
            else
            {
                BattleReady.SetActive(false);
            }
        } 
        personState = true;
        showState(_gbpa);
        if (_gbpa.person != null)
        {
            _ctCD = _gbpa.person.chetui_cd;
        }
    }

    private int _timer;
    /// <summary>
    /// Fills the info labels of one lane. Card names come from MyCardConfig by cardid, and weather
    /// and terrain come from myQueue and are written to both sides. Weather indexes a four-entry
    /// table. Terrain picks one of three words by scene (up to 4, up to 8, up to 12) and appends
    /// the scene number, so scene 6 gives the second word followed by "6". A scene above 12 leaves
    /// the terrain text empty.
    /// </summary>
    private void showTianQiInfo(BattleQueue q1, BattleQueue q2, BattleQueue myQueue)
    {
        var   TQScore1  = q1.score;
        var   TQScore2  = q2.score;
        var   TQName1   = "";
        var   TQName2   = "";
        var   TQWeather = "";
        var   TQDiXing  = "";

        if (q1.masterid == _myMasterId)
        {
            TQName1 = MyCardConfig.me.Cards[(uint) q1.cardid].name;
        }
        else
        {
            TQName1 = MyCardConfig.me.Cards[(uint) q1.cardid].name;
        }
        if (q2.masterid == _myMasterId)
        {
            TQName2 = MyCardConfig.me.Cards[(uint) q2.cardid].name;
        }
        else
        {
            TQName2 = MyCardConfig.me.Cards[(uint) q2.cardid].name;
        }
        string[] weather = new []{"晴","雨","风","雾"};

        TQWeather = weather[myQueue.weather];
        if (myQueue.scene<=4)
        {
            TQDiXing = "平原"+myQueue.scene;
        }
        else if(myQueue.scene<=8)
        {
            TQDiXing = "山地" + myQueue.scene;
        }
        else if(myQueue.scene <= 12)
        {
            TQDiXing = "森林" + myQueue.scene;
        }
        // queueNumber picks which lane the labels go to. showqueuesPair resets it before each
        // drawing, so each drawing writes the labels of up to three lanes.
        if (queueNumber<3)
        {
            // Red's queue goes to the Left info panel and the other queue to Right. Both are under
            // RedQiBing/QinBao of the lane picked by queueNumber.
            Transform QBRightLeft = wayGroup[queueNumber].transform.FindChild("RedQiBing").FindChild("QinBao").FindChild("Left");
            Transform QBRightRight = wayGroup[queueNumber].transform.FindChild("RedQiBing").FindChild("QinBao").FindChild("Right");
            QBRightLeft.FindChild("use").FindChild("diXing").GetComponent<UILabel>().text = TQDiXing;
            QBRightLeft.FindChild("use").FindChild("JiFen").GetComponent<UILabel>().text = TQScore1.ToString();
            QBRightLeft.FindChild("use").FindChild("name").GetComponent<UILabel>().text = TQName1;
            QBRightLeft.FindChild("use").FindChild("tianQi").GetComponent<UILabel>().text = TQWeather;
        
            QBRightRight.FindChild("use").FindChild("diXing").GetComponent<UILabel>().text = TQDiXing;
            QBRightRight.FindChild("use").FindChild("JiFen").GetComponent<UILabel>().text = TQScore2.ToString();
            QBRightRight.FindChild("use").FindChild("name").GetComponent<UILabel>().text = TQName2;
            QBRightRight.FindChild("use").FindChild("tianQi").GetComponent<UILabel>().text = TQWeather;
            queueNumber++;
        }
    }

    //退出事件
    private void onExit(List<object> Params)
    {
        // The effect layer hangs under a separate root, so it is destroyed here explicitly before
        // the view closes. This is the callback for both buttons of the shortage prompts.
        if (effectObj != null)
        {
            Destroy(effectObj);
        }
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd, null, null));
        HuizhanSE.me.isOpenHZ = false;
        Close();
    }

    /// <summary>
    /// Rebuilds the chat list from ChatSE.me.allCachStr, but only for changes named "ChatNtf". An
    /// empty cache leaves the current list as it is.
    /// </summary>
    private void onChatChange(CEvent evt)
    {
        ChatEvent chatevt = evt.toEvent<ChatEvent>();

        if (chatevt.ChangeObj== "ChatNtf")
        {
            if (ChatSE.me.allCachStr.Count > 0)
            {
                chatTextList.Clear();
                foreach (string str in ChatSE.me.allCachStr)
                {
                    chatTextList.Add(str);
                }
            }
        }
        
    }
    /// <summary>
    /// Any system message triggers the same rebuild from the chat cache as onChatChange.
    /// </summary>
    private void onSystem(ReviceEvent evt)
    {
        if (ChatSE.me.allCachStr.Count > 0)
        {
            chatTextList.Clear();
            foreach (string str in ChatSE.me.allCachStr)
            {
                chatTextList.Add(str);
            }
        }
    }

    /// <summary>
    /// The ack is stored in HuizhanSE.me.TryAck so that init can check it the next time the screen
    /// opens. Here only -32 and -654 open the exit prompt.
    /// </summary>
    private void onTryJoinBattleWarAgainAck(ReviceEvent evt)
    {
        Debug.Log("onTryJoinBattleWarAgainAck");
        TryJoinBattleWarAgainAck body = evt.GetMsg<TryJoinBattleWarAgainAck>();
        HuizhanSE.me.TryAck = body;
        if (body.err_no == -32)
        {
          YesOrNo2("提示", "你的粮草不足，请速去补充.", onExit, null, onExit, null); 
        }
        if (body.err_no == -654)
        {
            YesOrNo2("提示", "你的兵力不足，请速去补充.", onExit, null, onExit, null);
        }
    }

    /// <summary>
    /// State 2 applies only to a signed-up player: with no queue all lanes are shown, and with a
    /// queue the pairs are redrawn and printfMyJunTuan reduces the lanes to the player's own. State
    /// 0 with a winner plays the loss pose on the losing NPC and greys the buttons, and a winner of
    /// 0 changes nothing. Any other state shows the stop panel, clears the label, hides the effect
    /// layer and greys the buttons.
    /// </summary>
    private void showState(GetBattlePanelAck bgpa)
    {
        if (bgpa.battle_state==2)
        {
            Debug.Log("战斗中,已加入阵营");

            if (_person!=null)
            {
                if (_person.playerid!=0)
                {
                    Debug.Log("进入啦啦啦啦");
                    if (_person.cur_in_queueid == 0)
                    {
                        Debug.Log("未加入会战,等待加入");
                        for (int i = 0; i < wayGroup.Length; i++)
                        {
                            Debug.Log("有可能出现问题的地方1");
                            wayGroup[i].SetActive(true);
                        }
                        if (stopBattle != null)
                        {
                            stopBattle.SetActive(false);
                        }
                        if (battleWin != null)
                        {
                            battleWin.SetActive(false);
                        }
                    }
                    else
                    {
                        // The loop body runs once per lane, so showqueuesPair and printfMyJunTuan
                        // run three times. The last printfMyJunTuan pass decides which lane is
                        // left visible.
                        for (int i = 0; i < wayGroup.Length; i++)
                        {
                            Debug.Log("已经加入会战，战斗中");
                            battleState.text = "征战中";
                            wayGroup[i].SetActive(false);
                            showqueuesPair(_gbpa.queues_pair);
                            printfMyJunTuan(_gbpa.person.cur_in_queueid);
                        }
                        if (stopBattle != null)
                        {
                            stopBattle.SetActive(false);
                        }
                        if (battleWin != null)
                        {
                            battleWin.SetActive(false);
                        }
                    }

                }
            }
        }
        else if (bgpa.battle_state == 0)
        {
            if (bgpa.win_master_id != 0)
            {
                

                // A red winner means blue lost. Any other winner id, including an id matching
                // neither camp, plays red's loss pose.
                if (_gbpa.win_master_id == _redMaster)
                {
                    Debug.Log("蓝色npc播放失败");
                    blueNpc.transform.FindChild("idle").gameObject.SetActive(false);
                    blueNpc.transform.FindChild("attack").gameObject.SetActive(false);
                    blueNpc.transform.FindChild("lost").gameObject.SetActive(true);

                }
                else
                {
                    Debug.Log("红色npc播放失败");
                    redNpc.transform.FindChild("idle").gameObject.SetActive(false);
                    redNpc.transform.FindChild("attack").gameObject.SetActive(false);
                    redNpc.transform.FindChild("lost").gameObject.SetActive(true);
                }
                // Only a win for the player's side shows the victory panel. Both branches lock the
                // three buttons the same way.
                if (bgpa.win_master_id == _myMasterId)
                {
                    battleWin.SetActive(true);
                    zhanBaoBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
                    bianDuiBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
                    skillBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";

                    zhanBaoBtnmm.GetComponent<BoxCollider>().enabled = false;
                    bianDuiBtnmm.GetComponent<BoxCollider>().enabled = false;
                    skillBtnmm.GetComponent<BoxCollider>().enabled = false;
                }
                else 
                {
                    zhanBaoBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
                    bianDuiBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
                    skillBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";

                    zhanBaoBtnmm.GetComponent<BoxCollider>().enabled = false;
                    bianDuiBtnmm.GetComponent<BoxCollider>().enabled = false;
                    skillBtnmm.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
        else
        {
            Debug.Log("未开战状态");

            // Also reached for state 1, so the stop panel covers the screen while the battle is
            // paused.
            stopBattle.SetActive(true);
            BattleReady.SetActive(false);
            battleState.text = string.Empty;
            if (effectObj != null)
            {
                effectObj.SetActive(false);
            }

            zhanBaoBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
            bianDuiBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";
            skillBtnmm.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "HZBG2";

            zhanBaoBtnmm.GetComponent<BoxCollider>().enabled = false;
            bianDuiBtnmm.GetComponent<BoxCollider>().enabled = false;
            skillBtnmm.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Fills the sign-up panel's title and both camp cards. Color -1 is stored as red and 1 as
    /// blue, and other colors are skipped. Names come from MyCardConfig keyed by masterid cast to
    /// uint, and portraits from converNamtToSpriteName. Nothing is drawn when _person is null.
    /// </summary>
    private void initBattleReady()
    {
      Debug.Log("......................初始化战斗准备界面......................");
        if(_person != null)
        {
            string _name = _gbpa.battle_name;
            BattleReady.transform.FindChild("TitleGroup").FindChild("Title").GetComponent<UILabel>().text = _name;
            GameObject RedGroup = BattleReady.transform.FindChild("RedGroup").gameObject;
            GameObject BlueGroup = BattleReady.transform.FindChild("BlueGroup").gameObject;
            for (int i = 0; i < _camps.Count; i++)
            {
                CampData camp = _camps[i];
                if (camp.color == -1) 
                {
                    _redCamp = camp;
                    string _red_name = MyCardConfig.me.Cards[(uint) camp.masterid].name;
                    RedGroup.transform.FindChild("Use").FindChild("RedName").GetComponent<UILabel>().text      = _red_name;
                    RedGroup.transform.FindChild("Use").FindChild("RedPic").GetComponent<UISprite>().spriteName = converNamtToSpriteName(_red_name);
                    RedGroup.transform.FindChild("Use").FindChild("RedZhanNumber").GetComponent<UILabel>().text = _redCamp.join_number.ToString();
                }
                else if (camp.color == 1)
                {
                    _blueCamp = camp;
                    string _blue_name = MyCardConfig.me.Cards[(uint) camp.masterid].name;
                    BlueGroup.transform.FindChild("Use").FindChild("BlueName").GetComponent<UILabel>().text      = _blue_name;
                    BlueGroup.transform.FindChild("Use").FindChild("BluePic").GetComponent<UISprite>().spriteName = converNamtToSpriteName(_blue_name);
                    BlueGroup.transform.FindChild("Use").FindChild("BlueZhanNumber").GetComponent<UILabel>().text = _blueCamp.join_number.ToString();
                }

            }

            
        }
        else
        {
            Debug.Log("_person为空");
        }
        
    }
     
    /// <summary>
    /// Callback for the TimeItem on the title group. Remaining seconds are formatted with
    /// StrHelper.SecondTohms, and zero or below shows "0".
    /// </summary>
    private void ondTimeToLabel(UILabel label, double lefttime, TimeItem titem)
    {
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime);
        }
        else
        {
            label.text = "0";
        }
    }

    /// <summary>
    /// Callback for the cooldown countdown. When it reaches zero the label goes back to the same
    /// ready text that battleState shows after a battle ends.
    /// </summary>
    private void ondTimeToLabel2(UILabel label, double lefttime, TimeItem titem)
    {
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime);
        }
        else
        {
            label.text = "可出战";
        }
    }

    /// <summary>
    /// For each camp this sets the battle-title sprite and starts a title countdown from
    /// tingzhantime, then fills the red or blue banner. Because the timer code is inside the loop,
    /// two camps add two TimeItem components to TitleTopGroup on each call. The banner flag says
    /// own side when the camp master equals _gbpa.person.masterid, so person has to be non-null
    /// here.
    /// </summary>
    private void showCamps(List<CampData> camps)
    {
        for (int i = 0; i < camps.Count; i++)
        {
            CampData camp = camps[i];
            TitleTopGroup.transform.FindChild("title").GetComponent<UISprite>().spriteName = converNameToSpritesName3(_gbpa.battle_name);
            Debug.Log("这里的战役名" + _gbpa.battle_name);
            BattleReady.transform.FindChild("TitleGroup").FindChild("Title").GetComponent<UILabel>().text =  _gbpa.battle_name;

            //设置时间
            TimeItem titem = TitleTopGroup.AddComponent<TimeItem>();
            // The countdown looks for its "time" label under TitleTopGroup, which is the object
            // the TimeItem was added to.
            titem.label = titem.transform.FindChild("time").GetComponent<UILabel>();
            titem.leftTimes = _gbpa.tingzhantime;
            titem.dTimeToString += ondTimeToLabel;//数值类型转化成字符串
            titem.Start();


            // Color -1 fills the red banner and records _redMaster. The name sprite comes from
            // converNameToSpriteName2 and the score from total_score.
            if (camp.color == -1)
            {
                _redMaster = camp.masterid;
                string _name = MyCardConfig.me.Cards[(uint)camp.masterid].name;


                string _flag = string.Empty;
                if (camp.masterid == _gbpa.person.masterid)
                {
                    _name = "已方城主:"+  _name;
                    _flag = "已方";
                    
                }
                else
                {
                    _name = "敌方城主:" + _name;
                    _flag = "敌方";
                   
                }

                long _socre = camp.total_score;
                int _joinnumber = camp.join_number;

                // Each camp overwrites the side flag, so after the loop it reflects the last camp
                // processed and not necessarily the player's side.
                _isRed = true;
                HuizhanSE.me._isRed = true;
                RedTopGroup.transform.FindChild("redName").GetComponent<UISprite>().spriteName = converNameToSpriteName2(MyCardConfig.me.Cards[(uint)camp.masterid].name);
                RedTopGroup.transform.FindChild("biaoShi").GetComponent<UILabel>().text = _flag;
                RedTopGroup.transform.FindChild("score").GetComponent<UILabel>().text = _socre.ToString();
            }
            else if (camp.color == 1)
            {
                _blueMaster = camp.masterid;
                string _name = MyCardConfig.me.Cards[(uint)camp.masterid].name;

                string _flag = string.Empty;
                if (camp.masterid == _gbpa.person.masterid)
                {
                    _name = "已方城主: " + _name;
                    _flag = "已方";
                }
                else
                {
                    _name = "敌方城主: "+ _name;
                    _flag = "敌方";
                }
                Debug.Log(_name);
                 
                long _socre = camp.total_score;
                int _joinnumber = camp.join_number;

                _isRed = false;
                HuizhanSE.me._isRed = false;
                BlueTopGroup.transform.FindChild("blueName").GetComponent<UISprite>().spriteName = converNameToSpriteName2(MyCardConfig.me.Cards[(uint)camp.masterid].name);
                BlueTopGroup.transform.FindChild("biaoShi").GetComponent<UILabel>().text = _flag;
                BlueTopGroup.transform.FindChild("score").GetComponent<UILabel>().text = _socre.ToString();

            }
        }
    }

    
    /// <summary>
    /// Rebuilds _ydDic and marks lost positions. A red-held position with X &gt; 0 or a blue-held
    /// position with X &lt; 0 gets a fire effect in the effect layer and a "PoYinDi"-style sprite
    /// on the matching node under Center. Node names are built as X + "x" + Y, so X=2, Y=1 gives
    /// "2x1".
    /// </summary>
    private void showYindi(List<BattleYingDi> yindis)
    {
        _ydDic = new Dictionary<int, BattleYingDi>();
        Transform YinDiGroup = effectObj.transform.FindChild("YinDiGroup");
        for (int i = 0; i < yindis.Count; i++)
        {
            BattleYingDi yd = yindis[i];
            _ydDic[yd.yingdiid] = yd;
            if (yd.masterid == _redMaster)
            {
                if (yd.X > 0)
                {
                    ObjPool.TransformOne(YinDiGroup.FindChild(yd.X + "x" + yd.Y),UI.HZFire);
                    centerObj.transform.FindChild("YinDiGroup").FindChild(yd.X + "x" + yd.Y).GetComponent<UISprite>().spriteName = "RedYinDiPo";
                }
            }
            else if (yd.masterid == _blueMaster)
            {
                if (yd.X < 0)
                {
                    ObjPool.TransformOne(YinDiGroup.FindChild(yd.X + "x" + yd.Y), UI.HZFire);
                    centerObj.transform.FindChild("YinDiGroup").FindChild(yd.X + "x" + yd.Y).GetComponent<UISprite>().spriteName = "BlueYinDiPo";
                }
            }
        }
    }

    /// <summary>
    /// Redraws up to three lanes from queuesPair. For each lane it sets visibility and the sleep or
    /// fight animation by battle_state, chooses the player's and red's queues, fills the info
    /// labels, sets the red share of the score bar, and places the red and blue cavalry on the camp
    /// positions. A null list changes nothing and leaves isShowOne as it is.
    /// </summary>
    private void showqueuesPair(List<BattleQueuePair> queuesPair)
    {
        CampData camp = _gbpa.camps[0];
        if(queuesPair != null)
        {
            // Reset so that showTianQiInfo writes the first pair to lane 0 on every redraw.
            queueNumber = 0;
            for (int i = 0; i < wayGroup.Length; i++)
            {
                // In state 1 the add button is hidden and both sides play the sleep animation. In
                // state 2 the sleep animation is turned off and red's kill effect is on.
                if (_gbpa.battle_state == 0)
                {
                    wayGroup[i].SetActive(false);
                }
                else if(_gbpa.battle_state==1)
                {
                    Debug.Log("有可能出现问题的地方2");
                    wayGroup[i].SetActive(true);
                    wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("btnAdd").gameObject.SetActive(false);
                    GameObject fb = effectObj.transform.FindChild("ThreeWay").transform.FindChild((i+1).ToString()).gameObject;
                    fb.SetActive(true);
                    fb.transform.FindChild("RedQiBing").FindChild("sleep").gameObject.SetActive(true);
                    fb.transform.FindChild("RedQiBing").FindChild("kill").gameObject.SetActive(false);

                    fb.transform.FindChild("BlueQiBing").FindChild("sleep").gameObject.SetActive(true);
                    Debug.Log("播放打呼噜动画");
                }
                else if (_gbpa.battle_state == 2)
                {
                    Debug.Log("有可能出现问题的地方3");
                    GameObject fb = effectObj.transform.FindChild("ThreeWay").transform.FindChild((i + 1).ToString()).gameObject;
                    fb.SetActive(true);
                    // Re-applies the player's lane filter from the stored queue id on each pass in
                    // state 2.
                    printfMyJunTuan(_myJunTuan);
                    fb.transform.FindChild("RedQiBing").FindChild("sleep").gameObject.SetActive(false);
                    fb.transform.FindChild("RedQiBing").FindChild("kill").gameObject.SetActive(true);

                    fb.transform.FindChild("BlueQiBing").FindChild("sleep").gameObject.SetActive(false);
                    Debug.Log("播放战动画中....................");
                }
                // A lane with no matching pair is hidden. The break then ends the lane loop,
                // so later lanes are not updated. For example, with 2
                // pairs, lane index 2 is hidden here.
                if(i > queuesPair.Count-1)
                {
                    Debug.Log("第"+i+"路被击溃了!");
                    wayGroup[i].SetActive(false);
                    break;
                }
                // myQueue is the queue owned by _myMasterId. If both queues are, queue1 is used,
                // and if neither is, queue2. The weather and terrain shown come from it.
                BattleQueuePair pair = queuesPair[i];
                BattleQueue firstQueue;//红色阵营
                BattleQueue secondQueue;
                BattleQueue myQueue;//战役天气地形
                if (pair.queue1.masterid == _myMasterId &&  pair.queue2.masterid != _myMasterId)
                {
                    myQueue = pair.queue1;
                }
                else if(pair.queue1.masterid != _myMasterId && pair.queue2.masterid == _myMasterId)
                {
                    myQueue = pair.queue2;
                }
                else if (pair.queue1.masterid == _myMasterId && pair.queue2.masterid == _myMasterId)
                {
                    myQueue = pair.queue1;
                }
                else
                {
                    myQueue = pair.queue2;
                }
                // The red side's queue always becomes firstQueue. If queue1 is not red, the pair
                // is swapped, so the left label, the left count and the bar always show red.
                if (pair.queue1.masterid == _redMaster)
                {
                    firstQueue = pair.queue1;
                    secondQueue = pair.queue2;
                }
                else
                {
                    firstQueue = pair.queue2;
                    secondQueue = pair.queue1;
                }
                showTianQiInfo(firstQueue, secondQueue, myQueue);

                wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("Red").FindChild("RNumber").GetComponent<UILabel>().text    = firstQueue.member_number.ToString();
                wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("blue").FindChild("BlueNumber").GetComponent<UILabel>().text = secondQueue.member_number.ToString();

                // Red's share of the combined score fills the bar. For example, scores 30 and 10
                // give 0.75. A full share of 1 is drawn as 0.97, and a combined score of 0 gives
                // an empty bar.
                float _totoalScore = firstQueue.score + secondQueue.score;
                
                if(_totoalScore!= 0)
                {
                    float _scale = firstQueue.score / _totoalScore;
                    if (_scale== 1)
                    {
                        _scale-=0.03f;
                    }
                    Debug.Log("比例因子是" + _scale);
                    wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("Slider").FindChild("sliderFgRed").GetComponent<UISprite>().fillAmount = _scale;
                }
                else
                {
                    wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("Slider").FindChild("sliderFgRed").GetComponent<UISprite>().fillAmount
                        = 0;
                }

                // Lane i uses camp ids 3i+3 down to 3i+1 and then -(3i+1) down to -(3i+3). For
                // lane 1 that is 6, 5, 4, -4, -5, -6.
                int[] red = new int[]{};
                if (i == 0)
                {
                    red = new int[] { 3,2,1,-1,-2,-3 };
                }
                else if (i == 1)
                {
                    red = new int[] { 6, 5, 4, -4, -5, -6 };
                }
                else if (i == 2)
                {
                    red = new int[] { 9, 8, 7, -7, -8, -9 };
                }
                // The scan runs from the highest id down and stops at the first position red
                // holds. If red holds none, it stays on the last id, for example -3 in lane 0.
                BattleYingDi _BYdd = new BattleYingDi();
                //这是修改到点位的地方
                for (int j = 0; j < 6; j++)
                {
                    int x = red[j];
                    _BYdd = _ydDic[x];
                    if(_BYdd.masterid == _redMaster)
                    {
                        break;
                    }
                    
                }
                

                // Nodes of the current lane in the effect layer: the red and blue cavalry, and
                // red's "other" and "kill" children, which are moved below.
                Transform YinDiGroup = effectObj.transform.FindChild("YinDiGroup");
                Transform QBTran = effectObj.transform.FindChild("ThreeWay").FindChild((i+1).ToString()).FindChild("RedQiBing");
                Transform QBTran2 = effectObj.transform.FindChild("ThreeWay").FindChild((i + 1).ToString()).FindChild("BlueQiBing");
                Transform QBTranOther = QBTran.transform.FindChild("other");
                Transform QBTranKill = QBTran.transform.FindChild("kill");

                //表现层距离修改的地方
                QBTran.position = YinDiGroup.FindChild(_BYdd.X + "x" + _BYdd.Y).position;
                // The red cavalry sits on the found position and is then lifted 30 units in local
                // space.
                QBTran.localPosition = new Vector3(QBTran.localPosition.x, QBTran.localPosition.y+30,QBTran.localPosition.z);

                if (isShowOne)
                {
                    QBTranOther.localPosition = new Vector3(QBTranOther.localPosition.x,QBTranOther.localPosition.y-20,QBTranOther.localPosition.z);
                    QBTranKill.localPosition = new Vector3(QBTranKill.localPosition.x, QBTranKill.localPosition.y-15, QBTranKill.localPosition.z);
                }
                
                Vector3 vec3 = QBTran.FindChild("kill").localPosition;


                // Blue is placed on the next position up in X on the same row, and position 0 is
                // skipped. For example, X=2 puts blue on "3xY", and X=-1 puts it on "1xY".
                QBTran2.position = YinDiGroup.FindChild((_BYdd.X + (_BYdd.X == - 1 ? 2 : 1)) + "x" + _BYdd.Y).position;
                QBTran2.localPosition = new Vector3(QBTran2.localPosition.x, QBTran2.localPosition.y+30, QBTran2.localPosition.z);


                //修改世婴塔动画效果的地方

                Transform SYTransRight = effectObj.transform.FindChild("ThreeWay").FindChild((i + 1).ToString()).FindChild("RedQiBing").FindChild("QinBao").FindChild("Right").transform;
                // The right info panel is placed relative to the kill effect: 310 units to the
                // right when red is at X=-1, where the gap over the missing 0 column is wider, and
                // 200 units otherwise. It keeps the left panel's y and z.
                Transform SYTransleft = effectObj.transform.FindChild("ThreeWay").FindChild((i + 1).ToString()).FindChild("RedQiBing").FindChild("QinBao").FindChild("Left").transform;
                Transform killTran = effectObj.transform.FindChild("ThreeWay").FindChild((i + 1).ToString()).FindChild("RedQiBing").FindChild("kill").transform;
                if (_BYdd.X == -1 )
                {
                    SYTransRight.localPosition = new Vector3(killTran.transform.localPosition.x + 310, SYTransleft.localPosition.y, SYTransleft.localPosition.z);
                }
                else
                {
                    SYTransRight.localPosition = new Vector3(killTran.transform.localPosition.x + 200, SYTransleft.localPosition.y, SYTransleft.localPosition.z);

                }
                
                //修改两个骑兵之间的距离
                float qqbLenth = (QBTran2.localPosition.x - QBTran.localPosition.x)/2;
                // qqbLenth is half the local x gap between the two cavalry nodes. For example, red
                // at x=100 and blue at x=300 give 100.
                Debug.Log("两个骑兵之间的距离:" + qqbLenth);
                Vector3 vec31 = QBTran.FindChild("kill").localPosition;
                // The kill effect and the lane's "other" node are moved to that x, which centers
                // them between the two cavalry nodes.
                QBTran.FindChild("kill").localPosition = new Vector3(qqbLenth, vec31.y, vec31.z);

                Vector3 vec311 = wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").localPosition;
                wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").localPosition = new Vector3(qqbLenth, vec311.y, vec311.z);

            }
            isShowOne = false;
        }
        
    }

    /// <summary>
    /// After a successful server switch, the lane start request is sent again for the lane stored
    /// in HuizhanSE.me.addBtnNum (1 to 3). A value of 0 or anything else sends nothing.
    /// </summary>
    private void onSwitchBattleServerRpt(ReviceEvent evt)
    {
        Debug.Log("收到跳转服务器包");
        SwitchBattleServerRpt body = evt.GetMsg<SwitchBattleServerRpt>();
        if (ErrorCode(body.err_no))
        {
            Debug.Log("跳转到会战服务器，重发请求加入会战");
            if(HuizhanSE.me.addBtnNum!= 0)
            {
                switch (HuizhanSE.me.addBtnNum)
                {
                    case 1: onJiaRu(1); break;
                    case 2: onJiaRu(2); break;
                    case 3: onJiaRu(3); break;
                }
            }
        }

    }

    /// <summary>
    /// Sets the side flag from _myMasterId == _redMaster, then sends JoinBattleWarStartReq for
    /// queues_pair[way-1].
    /// </summary>
    private void onJiaRu(int way)
    {
        Debug.Log("我的军团id"+_myMasterId+"红色的master"+_redMaster);
        if (_myMasterId == _redMaster)
        {
            _isRed = true;
            HuizhanSE.me._isRed = true;
            Debug.Log("这里置为红色");
        }
        else
        {
            _isRed = false;
            HuizhanSE.me._isRed = false;
            Debug.Log("这里置为蓝色");
        }
        
        // For every lane the choice between queue1 and queue2 comes from whether
        // queues_pair[0].queue1 belongs to the player, and the id sent is read from
        // HuizhanSE.me.battlePanelData.
        switch (way)
        {
            case 1:
                if (_gbpa.queues_pair[0].queue1.masterid == _myMasterId)
                {
                    Debug.Log("对1" + _gbpa.queues_pair[0].queue1.masterid);
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[0].queue1.id);
                }
                else
                {
                    Debug.Log("对2" + _gbpa.queues_pair[0].queue2.id);
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[0].queue2.id);
                }
                break;
            case 2:
                if (_gbpa.queues_pair[0].queue1.masterid == _myMasterId)
                {
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[1].queue1.id);
                }
                else
                {
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[1].queue2.id);
                }
                break;
            case 3:
                if (_gbpa.queues_pair[0].queue1.masterid == _myMasterId)
                {
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[2].queue1.id);
                }
                else
                {
                    sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[2].queue2.id);
                }
               
                break;
        }
      
    }

    //显示编队阵营路径
    private void printfMyJunTuan(int queueid){
        // Stores the queue id and sets lane visibility by battle_state. State 0 hides the lanes,
        // state 1 shows the stop panel and hides the effect layer, and in other states a non-zero
        // id leaves only that queue's lane visible with its add button hidden. Ids outside ±1..9
        // leave the lanes unchanged.
        _myJunTuan = queueid;
        for(int i = 0; i < wayGroup.Length; i ++){
            GameObject wg = wayGroup[i];
            if (_gbpa.battle_state == 0)
            {
                wg.gameObject.SetActive(false);
            }
            else if(_gbpa.battle_state == 1)
            {
                stopBattle.SetActive(true);
                effectObj.SetActive(false);
                Debug.Log("停止状态,应显示打ZZZ动画");
            }
            else
            {
                Debug.Log("_myJuanTuan:" + _myJunTuan);
                // The ranges come in ± pairs, so either side's queue with the same absolute id
                // maps to the same lane.
                if (_myJunTuan != 0)
                {
                    if(_myJunTuan == -1 || _myJunTuan== -2 || _myJunTuan == -3 ||_myJunTuan == 1 || _myJunTuan == 2 || _myJunTuan==3)
                    {
                        wayGroup[0].gameObject.SetActive(true);
                        wayGroup[0].transform.FindChild("RedQiBing").FindChild("other").FindChild("btnAdd").gameObject.SetActive(false);
                        wayGroup[1].gameObject.SetActive(false);
                        wayGroup[2].gameObject.SetActive(false);
                    }
                    else if (_myJunTuan == -4 || _myJunTuan == -5 || _myJunTuan == -6 || _myJunTuan == 4 || _myJunTuan == 5 || _myJunTuan == 6)
                    {
                        wayGroup[0].SetActive(false);
                        wayGroup[1].SetActive(true);
                        wayGroup[1].transform.FindChild("RedQiBing").FindChild("other").FindChild("btnAdd").gameObject.SetActive(false);
                        wayGroup[2].SetActive(false);
                    }
                    else if (_myJunTuan == -7 || _myJunTuan == -8 || _myJunTuan == -9 || _myJunTuan == 7 || _myJunTuan == 8 || _myJunTuan == 9)
                    {
                        wayGroup[0].SetActive(false);
                        wayGroup[1].SetActive(false);
                        wayGroup[2].SetActive(true);
                        wayGroup[2].transform.FindChild("RedQiBing").FindChild("other").FindChild("btnAdd").gameObject.SetActive(false);
                    }
                }
                else{
                    // With no queue, each visible lane offers its add button and its zhengZhanT
                    // label is cleared, so the player can pick a lane.
                    Debug.Log("我的军团等于零");
                    for(int j = 0; j < wayGroup.Length;j++){
                        wayGroup[i].SetActive(true);
                        wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("btnAdd").gameObject.SetActive(true);
                        wayGroup[i].transform.FindChild("RedQiBing").FindChild("other").FindChild("zhengZhanT").GetComponent<UILabel>().text
                            = string.Empty;
                    }
                    
                }
            }
            

        }
    }

    /// <summary>
    /// Card name to sign-up portrait sprite. Names not in the table fall back to "MaTeng3".
    /// </summary>
    private string converNamtToSpriteName(string name)
    {
        switch (name)
        {
            case "张角":
                return "ZhuanJiao1";

            case "吕布":
                return "NuBu4";

            case "公孙瓒":
                return "gongSuenZan5";

            case "董卓":
                return "DongZhu2";

            case "袁绍":
                return "YuanShao6";

            case "马腾":
                return "MaTeng3";

            case "曹操":
                return "CaoCaoMn";

            case "刘备":
                return "LuBeiMn";

            case "刘表":
                return "LuBiaoMn";

            case "刘焉":
                return "LuYanMn";

            case "孙坚":
                return "SunJianMn";

            default:
                return "MaTeng3";
        }
    }

    /// <summary>
    /// Card name to top banner name sprite. Names not in the table fall back to "HZCaoCao".
    /// </summary>
    private string converNameToSpriteName2(string name)
    {
        switch (name)
        {
            case "曹操":
                return "HZCaoCao";

            case "董卓":
                return "HZDongZhuo";

            case "公孙瓒":
                return "HZGongSunZan";

            case "刘备":
                return "HZLuBei";

            case "刘表":
                return "HZLuBiao";

            case "吕布":
                return "HZLuBu";

            case "马腾":
                return "HZMaTen";

            case "袁绍":
                return "HZYuanShao";

            case "刘焉":
                return "JZLuYan";

            case "孙坚":
                return "HZSuJian";

            default:
                return "HZCaoCao";
        }
    }

    /// <summary>
    /// Battle name to title sprite "HZT1" to "HZT24". An unknown name gives a single space, which
    /// names no sprite.
    /// </summary>
    private string converNameToSpritesName3(string name)
    {
        switch (name)
        {
            case "泰山之战":
                return "HZT1";
            case "界桥之战":
                return "HZT2";
            case "蓬莱之战":
                return "HZT3";
            case "易京之战":
                return "HZT4";
            case "官渡之战":
                return "HZT5";
            case "济南之战":
                return "HZT6";
            case "濮阳之战":
                return "HZT7";
            case "彭城之战":
                return "HZT8";
            case "辽东之战":
                return "HZT9";
            case "邺城之战":
                return "HZT10";
            case "徐州之战":
                return "HZT11";
            case "谯郡之战":
                return "HZT12";
            case "琅琊之战":
                return "HZT13";
            case "京口之战":
                return "HZT14";
            case "广陵之战":
                return "HZT15";
            case "江夏之战":
                return "HZT16";
            case "柴桑之战":
                return "HZT17";
            case "江关之战":
                return "HZT18";
            case "夷陵之战":
                return "HZT19";
            case "汉中之战":
                return "HZT20";
            case "街亭之战":
                return "HZT21";
            case "散关之战":
                return "HZT22";
            case "子午谷之战":
                return "HZT23";
            case "阴平道之战":
                return "HZT24";
            default:
                return " ";
        }
    }

    //加入红色
    private void onJoinRed()
    {
        // Both join buttons send JoinBattleReq with the chosen camp's masterid. The reply arrives
        // in onJoinBattleAck.
        if(_redCamp != null)
        {
            Debug.Log("发送红方的id"+_redCamp.masterid);
            sendJoinBattleReq(_redCamp.masterid);
        }
    }

    //加入蓝色
    private void onJoinBlue()
    {
        if(_blueCamp != null)
        {
            Debug.Log("发送蓝方的id"+_blueCamp.masterid);
            sendJoinBattleReq(_blueCamp.masterid);
        }
    }

    private void sendJoinBattleReq(int _masterid)
    {
        JoinBattleReq req = new JoinBattleReq();
        req.masterid = _masterid;
        Send(ProtocType.JoinBattleReq, req);
    }

    /// <summary>
    /// _myMasterId and the side flag are set from the ack before the error check, so they change
    /// even when the join fails. The sign-up panel is hidden and the effect layer shown only on the
    /// success path of ErrorCode.
    /// </summary>
    private void onJoinBattleAck(ReviceEvent evt)
    {
        JoinBattleAck body = evt.GetMsg<JoinBattleAck>();
        _myMasterId = body.masterid;

        if (_myMasterId == _redMaster)
        {
            HuizhanSE.me._isRed = true;
        }
        else
        {
            HuizhanSE.me._isRed = false;
        }

        if (ErrorCode(body.err_no))
        {
            Debug.Log("加入会战成功");
            BattleReady.SetActive(false);
            if (effectObj != null)
            {
                effectObj.SetActive(true);
            }
        }
        
    }

    /// <summary>
    /// Codes -128, -406, -426, -672, -32, -654, -658, -671 and -676 get their own message below.
    /// Any other non-zero code goes to ErrorCode.
    /// </summary>
    private void onJoinBattleWarStartAck(ReviceEvent evt)
    {
        Debug.Log("收到发起征战返回的数据包");
        JoinBattleWarStartAck body = evt.GetMsg<JoinBattleWarStartAck>();
        Debug.Log("错误码"+body.err_no);
        if(body.err_no!=-128&& body.err_no !=-406&& body.err_no !=-426 
            &&body.err_no != -672&&body.err_no != 0 && body.err_no != -32
            && body.err_no !=-654 && body.err_no != -658 && body.err_no != -671 
            && body.err_no !=-676)
        {
            ErrorCode(body.err_no);
        }
        if (body.err_no == -128)
        {
            this.Warn("编队中存在负伤武将，可在医馆中为他疗伤");
        }
        if(body.err_no == -406)
        {   
            this.Warn("不能找到目标军团");
        }
        // Cooldown: a TimeItem added to topObj counts down remainder_time on the shared "stat"
        // label, and ondTimeToLabel2 puts the ready text back when it runs out.
        if(body.err_no == -426)
        {
            this.Warn("正处於征战冷却中，剩余时间："+StrHelper.SecondTohms(body.remainder_time)+"秒。");
            //设置时间
            TimeItem titem = topObj.AddComponent<TimeItem>();
            titem.label = titem.transform.FindChild("stat").GetComponent<UILabel>();
            titem.leftTimes = body.remainder_time;
            titem.dTimeToString += ondTimeToLabel2;//数值类型转化成字符串
            titem.Start();
        }
        if (body.err_no == -672)
        {
            this.Warn("达到每日会战次数上限");
        }

        // Success stores the new queue id in the cached person and in _myJunTuan, and narrows the
        // lanes to that queue before the state text changes.
        if (body.err_no == 0)
        {
            _gbpa.person.cur_in_queueid = body.queueid;
            _myJunTuan = body.queueid;
            printfMyJunTuan(body.queueid);
            battleState.text = "征战中";
        }
        if (body.err_no == -32)
        {
            YesOrNo2("提示", "你的粮草不足，请速去补充.", onExit, null, onExit, null);
        }
        // Both -654 and -658 show the same troop-shortage prompt, which exits the screen either
        // way.
        if (body.err_no == -654 || body.err_no == -658)
        {
            YesOrNo2("提示", "你的兵力不足，请速去补充.", onExit, null, onExit, null);
        }
        if (body.err_no == -671)
        {
            this.Warn("双方实力悬殊,请选择战斗力低的阵营加入");
        }

        if (body.err_no == -676)
        {
            this.Warn("编队里有兵力值为零的武将,请等待恢复");
        }
        
    }


    private void sendJoinBattleWarStartReq(int _queueid)
    {
        JoinBattleWarStartReq req = new JoinBattleWarStartReq();
        req.queueid = _queueid;
        Send(ProtocType.JoinBattleWarStartReq, req);
    }

    /// <summary>
    /// Fills the right-hand stat labels and sets _myMasterId. Food and troops come from PlayerSE.me
    /// and pass through StrHelper.ToNumber, and the scores and win/loss counts come from the cached
    /// person. A null person changes nothing.
    /// </summary>
    private void initPersonInfo()
    {
            if (_gbpa.person != null)
            {
                _myMasterId = _gbpa.person.masterid;
                UseRightGroup.transform.FindChild("LiangCao").GetComponent<UILabel>().text = StrHelper.ToNumber(PlayerSE.me.Data.food);
                UseRightGroup.transform.FindChild("BingLi").GetComponent<UILabel>().text = StrHelper.ToNumber(PlayerSE.me.binglizhi);
                UseRightGroup.transform.FindChild("JiFen").GetComponent<UILabel>().text = _gbpa.person.total_score.ToString();
                UseRightGroup.transform.FindChild("ShengWan").GetComponent<UILabel>().text = _gbpa.person.total_exp.ToString();
                UseRightGroup.transform.FindChild("curLianSheng").GetComponent<UILabel>().text = _gbpa.person.cur_liansheng.ToString();
                UseRightGroup.transform.FindChild("ShiSheng").GetComponent<UILabel>().text = _gbpa.person.shi_liansheng_count.ToString();
                UseRightGroup.transform.FindChild("Shen").GetComponent<UILabel>().text = _gbpa.person.win_count.ToString();
                UseRightGroup.transform.FindChild("bai").GetComponent<UILabel>().text = _gbpa.person.fail_count.ToString();
            }
    }

    /// <summary>
    /// The event Data is an int code, passed straight to ErrorCode.
    /// </summary>
    private void onWarNotContinueNtf(CEvent evt)
    {
        int ret = (int)(evt.toEvent<HuizhanEvent>().Data);
        Debug.Log("结束不能再打的条件" + ret);
        ErrorCode(ret);
        
    }
    /// <summary>
    /// A failed entry with rivalid 0 is turned into a log entry with opt 1 in which the player is
    /// the one defeated. Its attacker master is set to the side opposite the player, so ShowLogs
    /// colors it as the enemy. Other entries are ignored here.
    /// </summary>
    private void onJunQingLogNtf(CEvent evt)
    {
        JunQingLogNtf body = (JunQingLogNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            if (body.log.success_fail < 0 && body.log.rivalid == 0)
            {
                AddBattleWarLogNtf _roleLog = new AddBattleWarLogNtf();
                _roleLog.attacker_name      = body.log.rivalname;
                _roleLog.attack_masterid    = _redMaster == _myMasterId ? _blueMaster : _redMaster;
                _roleLog.opt                = 1;
                _roleLog.unattacker_name    = PlayerSE.me.playername;
                HuizhanSE.me.logs.Add(_roleLog);
                ShowLogs();
            }
        }
        
        
    }

    /// <summary>
    /// Replaces the cached person, then redraws the lanes from its current queue and refreshes the
    /// stat labels.
    /// </summary>
    private void onBattleMemberInfoNtf(CEvent evt)
    { 
        BattleMemberInfoNtf body = (BattleMemberInfoNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            _gbpa.person = body.member;
            printfMyJunTuan(body.member.cur_in_queueid);
            initPersonInfo();
            Debug.Log("撤退CD"+ body.member.chetui_cd);
        }
    }

    /// <summary>
    /// Copies state and winner into the cache, then redraws in order: pairs, stats, state.
    /// showState can redraw the pairs again in state 2.
    /// </summary>
    private void onBattleStateChangeNtf(CEvent evt)
    {
        BattleStateChangeNtf body = (BattleStateChangeNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            _gbpa.battle_state = body.battle_state;
            _gbpa.win_master_id = body.win_master_id;  
            if (_gbpa.battle_state == 1)
            {
                Debug.Log("进入停战状态");
                

            }
            
            Debug.Log("我那个去，呵呵");
            showqueuesPair(_gbpa.queues_pair);
            initPersonInfo();
            showState(_gbpa);
        }
    }

    /// <summary>
    /// A master other than red is treated as blue. Buffer id 1 updates the first timer of the side
    /// and any other id updates the second.
    /// </summary>
    private void onBattleBufferChangeNtf(CEvent evt)
    { 
        BattleBufferChangeNtf body = (BattleBufferChangeNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            if (body.master_id == _redMaster )
            {
                if (body.bufferid == 1)
                {
                    _redBufferTime1 = body.remainder_time;
                    Debug.Log("伤害加成: "+body.effect_vale*body.addcount+"%");
                }
                else
                {
                    _redBufferTime2 = body.remainder_time;
                    Debug.Log("积分加成:" + body.effect_vale * body.addcount + "%");
                }
            }
            else 
            {
                if (body.bufferid == 1)
                {
                    _buleBufferTime1 = body.remainder_time;
                    Debug.Log("伤害加成: " + body.effect_vale * body.addcount + "%");
                }
                else
                {
                    _buleBufferTime2 = body.remainder_time;
                    Debug.Log("积分加成:" + body.effect_vale * body.addcount + "%");
                }
            }

            // Copies the new values into the matching camp's buffer list. The inner loop breaks
            // after its first pass, so only buffers[0] changes, and a camp with no buffers is left
            // as it is.
            for(int i = 0; i < _gbpa.camps.Count; i++){
                CampData camp = _gbpa.camps[i];
                if(camp.masterid == body.master_id){
                    for(int j = 0 ; j < camp.buffers.Count; j++){
                        BattleBuffer bubuffer = camp.buffers[j];
                        bubuffer.addcount = body.addcount;
                        bubuffer.remainder_time = body.remainder_time;
                        bubuffer.effect_vale = body.effect_vale;
                        break;
                    }
                }
            }
            
        }
    }

    /// <summary>
    /// Updates the member count and position of the queue with queue_id, whichever side of a pair
    /// it is on.
    /// </summary>
    private void onBattleQueueMemberNumberChangeNtf(CEvent evt)
    { 
        BattleQueueMemberNumberChangeNtf body = (BattleQueueMemberNumberChangeNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            for (int i = 0; i < _gbpa.queues_pair.Count; i++)
            {
                if (_gbpa.queues_pair[i].queue1.id == body.queue_id)
                {
                    _gbpa.queues_pair[i].queue1.member_number = body.number;
                    _gbpa.queues_pair[i].queue1.yingdiid = body.yingdiid;
                }
                 
                if(_gbpa.queues_pair[i].queue2.id == body.queue_id)
                {
                    _gbpa.queues_pair[i].queue2.member_number = body.number;
                    _gbpa.queues_pair[i].queue2.yingdiid = body.yingdiid;
                }
                // The redraw is inside the pair loop, so with three pairs the lanes and stats are
                // redrawn three times per notification.
                Debug.Log("似乎是进入了这里。。。啦啦++++++++++++++++++++++");
                showqueuesPair(_gbpa.queues_pair);
                initPersonInfo();
            }
        }
    }

    /// <summary>
    /// Only the cached join_number of the matching camp is updated. No label is redrawn here.
    /// </summary>
    private void onBattleJoinMemberNumberChangeNtf(CEvent evt)
    { 
        BattleJoinMemberNumberChangeNtf body = (BattleJoinMemberNumberChangeNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            if(body.master_id == _redMaster){
                Debug.Log(body.number+"人");
            }else{
                Debug.Log(body.number+"人");
            }

            for(int i = 0; i < _gbpa.camps.Count; i++){
                CampData camp = _gbpa.camps[i];
                if(camp.masterid == body.master_id){
                    camp.join_number = body.number;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Adds the entry unless the list already contains it, then may add derived entries: a ten-win
    /// streak (opt 3) and an ended streak (opt 4). An opt 2 entry plays the leader effects.
    /// ShowLogs runs at the end even when body is null.
    /// </summary>
    private void onAddBattleWarLogNtf(CEvent evt)
    { 
        AddBattleWarLogNtf body = (AddBattleWarLogNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {  
            if(!HuizhanSE.me.logs.Contains(body))
            {
                HuizhanSE.me.logs.Add(body);
            }
            Debug.Log("等于这里..00");
            //10胜
            if(body.liansheng == 10)
            {
                Debug.Log("等于这里..11");
                // A streak of exactly 10 adds a separate opt 3 entry and plays the loss pose on
                // the NPC of the side that did not score, which returns to idle after 2 seconds.
                AddBattleWarLogNtf _liansheng = new AddBattleWarLogNtf();
                _liansheng.attacker_name = body.attacker_name;
                _liansheng.attack_id = body.attack_id;
                _liansheng.attack_masterid = body.attack_masterid;
                _liansheng.opt = 3;
                HuizhanSE.me.logs.Add(_liansheng);
                if (body.attack_masterid == _redMaster)
                {
                    Debug.Log("绿色npc播放失败效果");
                    blueNpc.transform.FindChild("idle").gameObject.SetActive(false);
                    blueNpc.transform.FindChild("attack").gameObject.SetActive(false);
                    blueNpc.transform.FindChild("lost").gameObject.SetActive(true);
                    StartCoroutine(yiedShowBlueIdle());

                }
                else
                {
                    Debug.Log("红色npc播放失败效果");
                    redNpc.transform.FindChild("idle").gameObject.SetActive(false);
                    redNpc.transform.FindChild("attack").gameObject.SetActive(false);
                    redNpc.transform.FindChild("lost").gameObject.SetActive(true);
                    StartCoroutine(yiedShowRedIdle());
                }
                
            }
            if (body.failure_bei_zhong_jie_liansheng > 0)
            {
                Debug.Log("被终节.....");
                // _exit is a separate entry that copies the names, ids and streak from body, so
                // the entry added above keeps its own opt.
                AddBattleWarLogNtf _exit = new AddBattleWarLogNtf();
                _exit.attacker_name = body.attacker_name;
                _exit.attack_id = body.attack_id;
                _exit.attack_masterid = body.attack_masterid;
                _exit.unattacker_name = body.unattacker_name;
                _exit.unattacker_id = body.unattacker_id;
                _exit.failure_bei_zhong_jie_liansheng = body.failure_bei_zhong_jie_liansheng;
                _exit.opt = 4;
                HuizhanSE.me.logs.Add(_exit);
            }


            #region 激励
            // opt 2 creates an extra effect camera, moves it to x=-100000 so it does not overlap
            // this UI, and destroys it after 1 second.
            if (body.opt == 2)
            {
                Debug.Log("等于这里..22");
                GameObject cam = ObjPool.TransformOne(effectObj.transform,UI.HZUIRoot2);
                cam.transform.localPosition = new Vector3(-100000,0,0);
                StartCoroutine(yiedCloseEffectCam2(cam));
                // The effects play only when the leader belongs to the player's side. buffer_id 1
                // plays the lightning clip under the extra camera, and any other id plays the bone
                // clip on the effect layer.
                if (body.attack_masterid == _myMasterId)
                {
                    if (body.buffer_id.GetHashCode() == 1)
                    {
                        Debug.Log("播放雷电效果");
                        GameObject _effect = ObjPool.TransformOne(cam.transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").transform,UI.HZLightClip);
                        
                    }
                    else
                    {
                        Debug.Log("播放骨头效果,暂时用闪电代替");
                        GameObject _effect = ObjPool.TransformOne(effectObj.transform, UI.HZGuTouClip);
                    }

                    // The leader's NPC switches to its attack pose and goes back to idle after 2
                    // seconds.
                    if (body.attack_masterid == _redMaster)
                    {
                        Debug.Log("红色npc播放战斗效果");
                        redNpc.transform.FindChild("idle").gameObject.SetActive(false);
                        redNpc.transform.FindChild("attack").gameObject.SetActive(true);
                        redNpc.transform.FindChild("lost").gameObject.SetActive(false);
                        StartCoroutine(yiedShowRedIdle());
                    }
                    else
                    {
                        Debug.Log("蓝色npc播放战斗效果");
                        blueNpc.transform.FindChild("idle").gameObject.SetActive(false);
                        blueNpc.transform.FindChild("attack").gameObject.SetActive(true);
                        blueNpc.transform.FindChild("lost").gameObject.SetActive(false);
                        StartCoroutine(yiedShowBlueIdle());

                    }
                }
               
            }
            #endregion
        }
        ShowLogs();
    }

    /// <summary>
    /// Removes the extra effect camera 1 second after it is created.
    /// </summary>
    IEnumerator yiedCloseEffectCam2(GameObject _effCam)
    {
        yield return new WaitForSeconds(1f);
        Destroy(_effCam);
    }

    /// <summary>
    /// Puts the red NPC back in its idle pose 2 seconds after an attack or loss pose.
    /// yiedShowBlueIdle does the same for blue.
    /// </summary>
    IEnumerator yiedShowRedIdle()
    {
        yield return new WaitForSeconds(2f);
        redNpc.transform.FindChild("idle").gameObject.SetActive(true);
        redNpc.transform.FindChild("attack").gameObject.SetActive(false);
        redNpc.transform.FindChild("lost").gameObject.SetActive(false);
    }

    IEnumerator yiedShowBlueIdle()
    {
        yield return new WaitForSeconds(2f);
        blueNpc.transform.FindChild("idle").gameObject.SetActive(true);
        blueNpc.transform.FindChild("attack").gameObject.SetActive(false);
        blueNpc.transform.FindChild("lost").gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the whole log panel from HuizhanSE.me.logs on each call, one line per entry. Names
    /// are wrapped in NGUI color tags [RRGGBB]...[-], with red for the red side, blue for the other
    /// side and green for a zero id. An opt value other than 1 to 4 adds an empty line.
    /// </summary>
    private void ShowLogs()
    {
        Debug.Log("会战日志的个数"+ HuizhanSE.me.logs.Count);
        // The list is cleared only when its label has text, so an empty panel is not cleared
        // again.
        if (GongGaoTextList.textLabel.text != string.Empty)
        {
            GongGaoTextList.Clear();
        }
        if (HuizhanSE.me.logs.Count>0)
        {
            for (int i = 0; i < HuizhanSE.me.logs.Count; i++)
            {
                AddBattleWarLogNtf log = HuizhanSE.me.logs[i];
                string _log = string.Empty;
                // opt 1 is a defeat. For example, a red attacker A beating B gives "[FF0000]A[-]",
                // the defeat text, "[3888E9]B[-]" and the advance text. When the player is the one
                // defeated, the name is left out and a personal line is used instead.
                if (log.opt == 1)
                { 
                    if (log.attack_id == 0)
                    {
                        _log+= "[008000]" + log.attacker_name +"[-]";
                    }
                    else if (log.attack_masterid == _redMaster)
                    {
                        //FF0000
                        _log += "[FF0000]" + log.attacker_name + "[-]";
                    }
                    else
                    {
                        //3888E9
                        _log += "[3888E9]" + log.attacker_name + "[-]";
                    }
                    _log += "击败了";
                    if (log.unattacker_name != PlayerSE.me.playername)
                    {
                        if (log.unattacker_id == 0)
                        {
                            //008000
                            _log += "[008000]" + log.unattacker_name + "[-]";
                        }
                        else if (log.attack_masterid == _redMaster)
                        {
                            // The defeated name gets the color opposite to the attacker's side.
                            _log += "[3888E9]" + log.unattacker_name + "[-]";
                        }
                        else
                        {
                            _log += "[FF0000]" + log.unattacker_name + "[-]";
                        }
                    }
                    
                    if (log.unattacker_name == PlayerSE.me.playername)
                    {
                        _log += "你，前进的脚步停止了下来!";
                    }
                    else
                    {
                        _log += ",攻城大业又往前挺进一步!";
                    }
                }
                else if (log.opt == 2)
                {
                    if (log.attack_masterid == _redMaster)
                    {
                        _log += "[FF0000]" + log.attacker_name + "[-]";
                    }
                    else
                    {
                        _log += "[3888E9]" + log.attacker_name + "[-]";
                    }
                    _log += "成为了战场领袖，全体友军";
                    // A hurt buffer shows its value as a percentage of damage, and any other
                    // buffer shows it as extra points per fight.
                    if (log.buffer_id == E_BATTLE_BUFFER.BATTLE_HURT_BUFFER)
                    {
                        _log += "征讨队伍伤害 +" + log.buffer_value + "%";
                    }
                    else
                    {
                        _log += "每场战斗奖励积分+" + log.buffer_value;
                    }
                }
                else if (log.opt == 3)
                {
                    if (log.attack_masterid == _redMaster)
                    {
                        _log += "[FF0000]" + log.attacker_name + "[-]";
                    }
                    else
                    {
                        _log += "[3888E9]" + log.attacker_name + "[-]";
                    }
                    // The colored name is wrapped inside the congratulation text, so the line
                    // starts with the prefix.
                    _log = "恭喜" + _log + "征战达成[FF00FF]10连胜[-],成为战场瞩目的明星!";
                }
                else if (log.opt == 4)
                {
                    Debug.Log("解析被终节的情况");
                    string _white_name = string.Empty;
                    // The colors are chosen by comparing unattacker_id with _redMaster. A match
                    // colors the defeated name red and the name that ended the streak blue, and
                    // anything else does the reverse.
                    if (log.unattacker_id == _redMaster)
                    {
                        _log += "([FF0000]" + log.unattacker_name + "[-])";
                        _white_name = "([3888E9]" + log.attacker_name +"[-])";
                    }
                    else
                    {
                        _log += "([3888E9]" + log.unattacker_name + "[-])";
                        _white_name = "([FF0000]" + log.attacker_name + "[-])";
                    }
                    //终结
                    if (log.failure_bei_zhong_jie_liansheng> 0
                        && _white_name != string.Empty)
                    {
                        _log += "的(" + log.failure_bei_zhong_jie_liansheng + "连胜)一不小心被"
                            + _white_name + "终结了,实在是可恨!";
                    }

                }
                // Each entry becomes one line, and the list adds them in the order of
                // HuizhanSE.me.logs.
                GongGaoTextList.Add(_log);
            }
        }
    }
 
    /// <summary>
    /// Asks for a fresh panel, which onGetBattlePanelAck redraws, then resets the state text and
    /// explains why the run ended for codes -408 to -412. Code 0 is only logged.
    /// </summary>
    private void onEndCurZhengZhanNtf(CEvent evt)
    {
        EndCurZhengZhanNtf body = (EndCurZhengZhanNtf)(evt.toEvent<HuizhanEvent>().Data);
        GetBattlePanelReq req = new GetBattlePanelReq();
        Send(ProtocType.GetBattlePanelReq, req);

        Debug.Log("征战结束错误码" + body.err_no);
        battleState.text = "可出战";
        if (body!= null)
        {
            if (body.err_no == -409)
            {
                this.Yes("提醒", "十连胜退出会战.");
            }
            else if (body.err_no == -408)
            {
                this.Yes("提醒", "下线中断,退出会战.");
            }
            else if (body.err_no == -410)
            {
                this.Yes("提醒", "战败,退出会战.");
            }
            else if (body.err_no == -411)
            {
                this.Yes("提醒", "时间到了,退出会战.");
            }
            else if (body.err_no == -412)
            {
                this.Yes("提醒", "会战系统遇到问题，导致你退出会战.");
            }
            if (body.err_no == 0)
            {
                Debug.Log("当前征战结束通知成功");
            }
        }
        
        
    }

    /// <summary>
    /// The step notification carries the battle's state. It is only logged and does not change
    /// the cached state.
    /// </summary>
    private void onBattleStepNtf(CEvent evt)
    { 
        BattleStepNtf body = (BattleStepNtf)(evt.toEvent<HuizhanEvent>().Data);
        if(body!= null)
        {
            Debug.Log("会战阶段改变第"+ body.battle_state+"阶段");
        }
    }

    /// <summary>
    /// Replaces the cache and redraws in the same order as init. A player with playerid 0 gets the
    /// sign-up panel, and otherwise the stats are refreshed. The lanes are narrowed to the player's
    /// queue at the end. _camps and _person keep the values from init.
    /// </summary>
    private void onGetBattlePanelAck(ReviceEvent evt)
    {
        GetBattlePanelAck body = evt.GetMsg<GetBattlePanelAck>();
        Debug.Log("刷新会战界面");
        _gbpa = body;
        // tingzhantime is kept in _timer, and showCamps starts the title countdown from the same
        // value.
        _timer = body.tingzhantime;

        showCamps(_gbpa.camps);
        showYindi(_gbpa.yingdis);
        showqueuesPair(_gbpa.queues_pair);

        if (_gbpa.person.playerid  == 0)
        {
            BattleReady.SetActive(true);
        }
        else
        {
            initPersonInfo();
            if(!personState)
            {
                personState = true;
            }
        }
        showState(_gbpa);
        if (_gbpa.person != null)
        {
            _ctCD = _gbpa.person.chetui_cd;
        }
        
        Debug.Log("打印我的军团啦啦啦");
        printfMyJunTuan(_gbpa.person.cur_in_queueid);
    }

    /// <summary>
    /// Lane confirmation: btnAdd under lane node "1" to "3" stores the lane in
    /// HuizhanSE.me.addBtnNum and opens this panel. btnSure sends the start request through
    /// onJiaRu, and btnNo or btnQuitBattleSure close the panel.
    /// </summary>
    private void showBattleSure()
    {
        BattleSureGroup.SetActive(true);
    }

    /// <summary>
    /// Closing the panel also shows ThreeWay and YinDiGroup in the effect layer again.
    /// </summary>
    private void closeBattleSure()
    {
        BattleSureGroup.SetActive(false);
        if (effectObj != null)
        {
            effectObj.transform.FindChild("ThreeWay").gameObject.SetActive(true);
            effectObj.transform.FindChild("YinDiGroup").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sends the start request for the stored lane (1 to 3), then closes the panel in the same way
    /// as closeBattleSure.
    /// </summary>
    private void sureBattleSure()
    {
        Debug.Log("这里"+HuizhanSE.me._isRed);
        if (HuizhanSE.me.addBtnNum  != 0)
        {
            switch (HuizhanSE.me.addBtnNum)
            {
                case 1: onJiaRu(1); break;
                case 2: onJiaRu(2); break;
                case 3: onJiaRu(3); break;
            }
        }
        BattleSureGroup.SetActive(false);
        if (effectObj != null)
        {
            effectObj.transform.FindChild("ThreeWay").gameObject.SetActive(true);
            effectObj.transform.FindChild("YinDiGroup").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The effect layer is hidden while the skill panel is open, and closeSkill or sureUseSkill
    /// show it again.
    /// </summary>
    private void showSkill()
    {
        if (effectObj != null)
        {
            effectObj.SetActive(false);
        }
        SkillGroup.SetActive(true);
    }

    private void closeSkill()
    {
        if (effectObj != null)
        {
            effectObj.SetActive(true);
        }
        SkillGroup.SetActive(false);
    }

    /// <summary>
    /// "skill1" sends buffer kind 1 and "skill2" sends kind 2. An empty or other name sends
    /// nothing, but the panel still closes.
    /// </summary>
    private void sureUseSkill()
    {
        if(skillName != string.Empty)
        {
            switch (skillName)
            {
                case "skill1":
                    sendAddBattleBufferReq(1);
                    break;
                case "skill2":
                    sendAddBattleBufferReq(2);
                    break;
            }
        }
        effectObj.SetActive(true);
        SkillGroup.SetActive(false);
    }

    /// <summary>
    /// The result is only logged. Kind 1 and any other kind give different log lines.
    /// </summary>
    private void onAddBattleBufferAck(ReviceEvent evt)
    {
        Debug.Log("收到使用buffer回包数据");
        AddBattleBufferAck body = evt.GetMsg<AddBattleBufferAck>();
        if (ErrorCode(body.err_no))
        {
            if (body.buffer_kind == 1)
            {
                Debug.Log("使用闪电buffer成功");
            }
            else
            {
                Debug.Log("使用骨头buffer成功");
            }
        }
    }


    private void sendAddBattleBufferReq(int _buffer_kind)
    {
        AddBattleBufferReq req = new AddBattleBufferReq();
        req.buffer_kind = _buffer_kind;
        Send(ProtocType.AddBattleBufferReq, req);
    }


    //获取战报
    private void onGetJunQingLogAck(ReviceEvent evt)
    {
        // Closes the loading indicator opened by btnZhanBao and stores the logs in
        // HuizhanSE.me.junQingLogs before opening the report view, which then fires Loaded and is
        // captured in zhanbaoObj.
        GetJunQingLogAck body = evt.GetMsg<GetJunQingLogAck>();
        AppContext.me.CloseXiaoJuHua();
        HuizhanSE.me.junQingLogs = body.logs;
        UIShow(UI.HZZhanBao).MiniLoader().SetParent(UILayer.top).dEvent();
    }

    #region 获取排名
    /// <summary>
    /// Sends four rank requests and shows a loading indicator. Each ack stores its part in
    /// HuizhanSE.me.
    /// </summary>
    private void sendPaiMinReq()
    {
        GetWuHuRankReq req = new GetWuHuRankReq();
        Send(ProtocType.GetWuHuRankReq, req);
        GetBaLongRankReq req2 = new GetBaLongRankReq();
        Send(ProtocType.GetBaLongRankReq, req2);
        GetBaiLianRankReq req3 = new GetBaiLianRankReq();
        Send(ProtocType.GetBaiLianRankReq, req3);
        GetMyBattleRankReq req4 = new GetMyBattleRankReq();
        Send(ProtocType.GetMyBattleRankReq, req4);

        AppContext.me.ShowXiaoJuHua("载入排名榜信息...");
    }

    private void onGetWuHuRankAck(ReviceEvent evt)
    {
        GetWuHuRankAck body = evt.GetMsg<GetWuHuRankAck>();
        HuizhanSE.me.wuHuRank = body.camprank;
    }

    private void onGetBaLongRankAck(ReviceEvent evt)
    {
        GetBaLongRankAck body = evt.GetMsg<GetBaLongRankAck>();
        HuizhanSE.me.bailongRank = body.camprank;
    }

    private void onGetBaiLianRankAck(ReviceEvent evt)
    {
        GetBaiLianRankAck body = evt.GetMsg<GetBaiLianRankAck>();
        HuizhanSE.me.baiLianRank = body.camprank;
    }

    /// <summary>
    /// This ack closes the indicator and opens the rank view, whether or not the other three rank
    /// acks have arrived yet.
    /// </summary>
    private void onGetMyBattleRankAck(ReviceEvent evt)
    {
        GetMyBattleRankAck body = evt.GetMsg<GetMyBattleRankAck>();
        HuizhanSE.me.myBattleAck = body;
        AppContext.me.CloseXiaoJuHua();
        UIShow(UI.HZPaiMin).MiniLoader().SetParent(UILayer.top).dEvent();
    }
    #endregion

    /// <summary>
    /// Scrolls the log panel when the label is taller than 150. For example, a height of 230
    /// springs the parent panel to y=80 with strength 8.
    /// </summary>
    private void autoScrollPos()
    {
        float height = GongGaoLabel.height;
        Debug.Log("高度"+height);
        if (height > 150)
        {
            height -= 150;
            Debug.Log("高度2" + height);
            SpringPanel.Begin(GongGaoTextList.transform.parent.gameObject, new Vector3(0, height), 8f);
        }
        
    }
    /// <summary>
    /// Clicks are dispatched by the name of the clicked object, so renaming a node in the prefab
    /// disconnects its action.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        #region
        switch (evt.Targert.name)
        {
            // btnReturn and btnQuit both destroy the effect layer, end ChuXianEff and close the
            // view. btnQuit also calls AppContext.me.PopObj.
            case "btnReturn":
                if (effectObj != null)
                {
                    Destroy(effectObj);
                }
                dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd, null, null));
                HuizhanSE.me.isOpenHZ = false;
                Close();
                break;
            case "btnPaiMin":
                sendPaiMinReq();
                break;
            case "btnSkill":
                showSkill();//这个是开启技能使用界面
                break;
            case "btnBianDu":
                Debug.Log("打开编队窗口");
                UIShow(UI.BianDui).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnZhanBao":
                GetJunQingLogReq req = new GetJunQingLogReq();
                Send(ProtocType.GetJunQingLogReq, req);
                AppContext.me.ShowXiaoJuHua("获取战报数据，请稍等...");
                break;
            case "btnHelp":
                Debug.Log("打开帮助窗口");
                UIShow(UI.HelpUI).Params("winname",UI.HZMain).MiniLoader().SetParent(UILayer.top).dEvent();
                break;
            case  "btnChat":
                Debug.Log("打开聊天窗口");
                UIShow(UI.ChatUI).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnQuit"://返回
                if (effectObj != null)
                {
                    Destroy(effectObj);
                }
                dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd, null, null));
                HuizhanSE.me.isOpenHZ = false;
                AppContext.me.PopObj();
                Close();
                break;
            case "btnAddRed":
                onJoinRed();
                break;
            case "btnAddBlue":
                onJoinBlue();
                break;//加入蓝色
            case "btnSure":
                sureBattleSure();
                break;
            case "btnNo":
                closeBattleSure();
                break;
            case "btnQuitBattleSure":
                closeBattleSure();
                break;
            case "btnBossSure":
                sureUseSkill();
                break;
            case "btnQuitBossSkill":
                closeSkill();
                break;
            case "btnAdd":
                // The lane number is the name of the add button's parent node, "1" to "3". Other
                // parent names do nothing.
                string str = evt.Targert.transform.parent.name;
                switch (str)
                {
                    case "1": 
                        HuizhanSE.me.addBtnNum = 1;
                        showBattleSure();
                        break;
                    case "2":
                        HuizhanSE.me.addBtnNum = 2;
                        showBattleSure();
                        break;
                    case "3":
                        HuizhanSE.me.addBtnNum = 3;
                        showBattleSure();
                        break;
                }
                break;
            // Selecting a skill highlights its own background and resets the other skill's
            // background, so only one skill is shown as chosen.
            case "Skill1":
                skillName = "skill1";
                evt.Targert.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "BtnYellowBox";
                evt.Targert.transform.parent.FindChild("Skill2").FindChild("bg").GetComponent<UISprite>().spriteName = "BtnBlackBox";
                break;
            case "Skill2":
                skillName = "skill2";
                evt.Targert.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "BtnYellowBox";
                evt.Targert.transform.parent.FindChild("Skill1").FindChild("bg").GetComponent<UISprite>().spriteName = "BtnBlackBox";
                break;
        }
        
        #endregion
    }
}
