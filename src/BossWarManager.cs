/*
 * Runs the boss battle screen. On registration it caches its child widgets and subscribes to
 * network replies and in-game events. It then asks the server for the player's cooldown, cost buff
 * and damage buff, and draws the boss cards, player count and squad from data already held in
 * BossWarSE and ArmSE. The cooldown reply sets the fight button's sprites, and the click handler
 * later reads that sprite name to choose between starting a war and offering a revive. Kill-all
 * reports, time-out events and the exit confirmation reset the shared BossWarSE fields and close
 * the view.
 */
using UnityEngine;
using System.Collections;
using NbLab.U3D.Event;
using protoc.gameproto;
using protoc;
using System.Collections.Generic;

/// <summary>
/// Uses inherited helpers for sending, error checks, warnings, listener registration and closing.
/// All setup happens in onRegister, not in the constructor.
/// </summary>
public class BossWarManager : BaseView {

    //上方面板
    private Transform topObj;
    //中部面板
    private Transform centerObj;
    //下方面板
    private Transform bottomeObj;

    //倒计时
    private UILabel TopLastTimeLabel;
    //等待复活倒计时
    private UILabel TopLastWaitTimeLabel;
    //倒计时滚动条
    private UISprite TopSliderRed;
    //标题的图片
    private UISprite TopTitleSpr;
    //等待标题图片
    private UISprite TopTitleWaitSpr;
    //剩余标题图片
    private UISprite TopTitleLeftSpr;


    //存储boss的数组
    private UnityEngine.GameObject[] MidBossGroup;

    //底部按钮组
    private GameObject bottomBtnGroup;

    //聊天面板
    private UITextList chatTextList;
    //联军数量面板
    private UILabel LianJunNumber;
    //显示玩家列表
    private Transform grid;

    //攻占boss
    private Transform btnFight;


    //自动战斗
    private Transform btnAutoFight;
    //编辑队伍
    private Transform btnBianDu;
    //挂机奖励
    private UILabel isGjLab;
    //自动战斗
    private UILabel isAutoLab;
    //下次战斗时间
    private UILabel nextWarLab;

    //下一次战斗的时间
    private long myNextWarTime;

    private int pageNow = 1;
    //是否开启播放动画
    private bool isPlayAnim = true;
    //复活倒计时
    private TimeItem titem3;
    //主帅的npcid
    private int zhuShuNPCID;

    public BossWarManager()
    {

    }

    /// <summary>
    /// Every frame, the revive label is rewritten from BossWarSE.me.nextwar, which the revive
    /// countdown keeps current. The squad grid is also repositioned, so rows that showFiveWJ adds
    /// or destroys are laid out without an explicit call.
    /// </summary>
    public override void Update()
    {
        base.Update();
        nextWarLab.text = "等待复活:" + BossWarSE.me.nextwar + "s";
        this.grid.GetComponent<UIGrid>().Reposition();
    }

    /*********下发请求********/
    private void sendRemoveCurBossBattleCDReq(int _type)
    {
        // Asks the server to clear the current cooldown. The only shown caller is onYesFuHuo,
        // which passes type 1 after checking the item count.
        RemoveCurBossBattleCDReq msg = new RemoveCurBossBattleCDReq();
        msg.type = _type;
        Send(ProtocType.RemoveCurBossBattleCDReq, msg);
    }
    /*******接收回调*********/
    private void onRemoveCurBossBattleCDAck(ReviceEvent evt)
    {
        // The success toast appears only when ErrorCode accepts the code and the isGJ flag is off.
        // The steps after it run whatever the error code was.
        RemoveCurBossBattleCDAck msg = evt.GetMsg<RemoveCurBossBattleCDAck>();
        if (this.ErrorCode(msg.error_code) && !BossWarSE.me.isGJ)
        {
            Warn("清除CD成功");
        }
        long next_war;
        next_war = msg.next_war;
        Debug.Log("清除CD后下一场战斗的时间:" + next_war);
        // The long next_war is narrowed to int for the shared seconds value. The fight button
        // treats zero there as "may start a war".
        BossWarSE.me.nextwar = (int)msg.next_war;
        nextWarLab.text = "等待复活:" + msg.next_war + "s";
        // A TimeItem on this view's own object is the one created in onGetCurBossBattleCDAck.
        // Overwriting its remaining time makes the running revive countdown continue from the new
        // value.
        if (this.gameObject.GetComponent<TimeItem>())
        {
            this.gameObject.GetComponent<TimeItem>().leftTimes = BossWarSE.me.nextwar;

        }
        // titem3 is restarted with next_war, so ondTimeToLabel3 keeps mirroring the seconds and
        // switches the button back to battle art at zero.
        titem3.leftTimes = next_war;
        titem3.Start();
        // Tells other listeners that the boss timing has changed.
        dEvent(new BossWarEvent(BossWarEvent.BossRefreshTime));
    }



    public override void onRegister()
    {
        base.onRegister();

        // Each lookup below expects the prefab's child names. If a child is missing, the chained
        // FindChild or GetComponent throws before any listener is registered.
        topObj = this.transform.FindChild("Top");
        centerObj = this.transform.FindChild("Center");
        bottomeObj = this.transform.FindChild("Bottom");

        TopLastTimeLabel = topObj.FindChild("LastTimeLabel").GetComponent<UILabel>();
        TopLastWaitTimeLabel = topObj.FindChild("LastTimeLabelO").GetComponent<UILabel>();
        TopSliderRed = topObj.FindChild("SliderRed").GetComponent<UISprite>();
        TopTitleSpr = topObj.FindChild("Sprite").GetComponent<UISprite>();
        TopTitleWaitSpr = topObj.FindChild("LastTimeSpritesO").GetComponent<UISprite>();
        TopTitleLeftSpr = topObj.FindChild("LastTimeSprites").GetComponent<UISprite>();

        // Slot 0 holds the Boss3 object and is drawn with the larger portrait. Slot i receives the
        // server's i-th boss in both initBossList and onBossBattleReport, so reordering this array
        // changes which card shows which boss.
        MidBossGroup = new GameObject[5];
        MidBossGroup[0] = centerObj.FindChild("Boss3").gameObject;
        MidBossGroup[1] = centerObj.FindChild("Boss1").gameObject;
        MidBossGroup[2] = centerObj.FindChild("Boss2").gameObject;
        MidBossGroup[3] = centerObj.FindChild("Boss4").gameObject;
        MidBossGroup[4] = centerObj.FindChild("Boss5").gameObject;

        isGjLab = this.transform.FindChild("isGJ").GetComponent<UILabel>();
        isAutoLab = this.transform.FindChild("isAuto").GetComponent<UILabel>();
        nextWarLab = this.transform.FindChild("nextWarTime").GetComponent<UILabel>();
        // Both buff labels stay hidden until their replies report a nonzero buff.
        isGjLab.gameObject.SetActive(false);
        isAutoLab.gameObject.SetActive(false);
        // All five cards start hidden. initBossList turns on only as many as the cached list
        // holds.
        for (int i = 0; i < MidBossGroup.Length; i++)
        {
            MidBossGroup[i].SetActive(false);
        }

        bottomBtnGroup = bottomeObj.FindChild("BtnGroup").gameObject;
        btnFight = bottomBtnGroup.transform.FindChild("btnFight");
        btnAutoFight = bottomBtnGroup.transform.FindChild("btnAutoFight");
        btnBianDu = bottomBtnGroup.transform.FindChild("btnBianDu");

        chatTextList = bottomeObj.FindChild("ChatGroup").FindChild("Text List").GetComponent<UITextList>();
        LianJunNumber = bottomeObj.FindChild("LianJunNumberGroup").FindChild("Label").GetComponent<UILabel>();
        grid = bottomeObj.FindChild("PlayerGroup").FindChild("grid");


        //---------------------------------
        reciveListener(ProtocType.GetPlayerMsgAck, onGetPlayerMsgAck);
        // Listeners are registered before init() sends any request, so each reply requested there
        // already has a handler.
        reciveListener(ProtocType.GetBuffMsgAck, onGetBuffMsgAck);
        reciveListener(ProtocType.GetBossBattleLeftTimeAck, onGetBossBattleLeftTimeAck);
        reciveListener(ProtocType.GetCurBossBattleCDAck, onGetCurBossBattleCDAck);
        reciveListener(ProtocType.StartAWarAck, onStartAWarAck);
        reciveListener(ProtocType.RemoveCurBossBattleCDAck, onRemoveCurBossBattleCDAck);
        addEventListener(ChatEvent.ChatChange, onChatChange);
        reciveListener(ProtocType.SystemMessage, onSystem);
        addEventListener(DataChangeEvent.ChangeGoodsNumber, onChangeGoodsNumber);
        addEventListener(BossWarEvent.UpdateYaoHun, onUpdateYaoHun);
        addEventListener(BossWarEvent.BossBattleReport, onBossBattleReport);
        addEventListener(BossWarEvent.BossBattleIntoReadyState, onBossBattleIntoReadyState);
        addEventListener(BossWarEvent.BossBattleKillBossReport, onBossBattleKillBossReport);
        addEventListener(BossWarEvent.BSUpdateAddCost, onBSUpdateAddCost);
        addEventListener(BossWarEvent.BossPlayerCDIsClear, onBossPlayerCDIsClear);
        addEventListener(BossWarEvent.BossBattleEndDueToTime, onBossBattleEndDueToTime);
        addEventListener(BossWarEvent.BossBianDuRefresh, onBossBianDuRefresh);
        reciveListener(ProtocType.GetBossBattleAddCostBuffAck, onGetBossBattleAddCostBuffAck);
        addEventListener(BossWarEvent.BossWarGJClose, onBossWarGJClose);

        init();

        
    }
  
    /// <summary>
    /// Rebuilds the chat box from the whole ChatSE cache, but only for the ChatNtf change. When the
    /// cache is empty, the old lines stay on screen.
    /// </summary>
    private void onChatChange(CEvent evt)
    {
        ChatEvent cEvent = evt.toEvent<ChatEvent>();
        Debug.Log("收到聊天信息");
        if (cEvent.ChangeObj == "ChatNtf")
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
    /// Does the same rebuild as onChatChange for every system message, without reading the message
    /// itself.
    /// </summary>
    private void onSystem(ReviceEvent evt)
    {
        Debug.Log("收到系统消息");
        if (ChatSE.me.allCachStr.Count > 0)
        {
            chatTextList.Clear();
            foreach (string str in ChatSE.me.allCachStr)
            {
                chatTextList.Add(str);
            }
        }
    }
    /*******初始化*********/
    private void init()
    {
        // Three requests go to the server, while the boss cards, player count and squad are drawn
        // from values already cached in the shared singletons.
        sendGetCurBossBattleCDReq();
        sendGetBossBattleAddCostBuffReq();
        sendGetBuffMsgReq();
        // Boss cards are drawn 0.8 s later by yiedShowBoss, not in this call.
        StartCoroutine(yiedShowBoss());
        showPlayerList();


        showFiveWJ();
    }

    private IEnumerator yiedShowBoss()
    {
        yield return new WaitForSeconds(0.8f);
        initBossList();
    }

    private IEnumerator yiedCloseAnimation()
    {
        // After 2 s, stops the Animation component on slots 1 to 4. Slot 0 keeps animating.
        // initBossList starts one of these per boss, so several copies run and all do the same
        // thing.
        yield return new WaitForSeconds(2f);
        for (int i = 1; i <= 4; i++)
        {
            MidBossGroup[i].GetComponent<Animation>().enabled = false;
        }
    }

    private void initBossList()
    {
        // If no NPC reply is cached, nothing is drawn and every card stays hidden.
        GetBossBattleNPCACK bossNpc = BossWarSE.me.NPCACK;
        if (bossNpc != null)
        {
            List<BossNPCBaseInfo> temp = bossNpc.bosses;
            int zhenXingId = bossNpc.zhengxingid;
            int zhuShuaiId = bossNpc.zhushuaiid;
            zhuShuNPCID = zhuShuaiId;
            // The leader's card name picks the title art in showTopTitle, which also starts the
            // top timers. The Cards indexer expects the leader id to be in the card table.
            string _zhuShuaiName = MyCardConfig.me.Cards[(uint)zhuShuaiId].name;
            showTopTitle(_zhuShuaiName);
            // Boss i fills card slot i, so the list must not hold more than the five slots.
            for (int i = 0; i < temp.Count; i++)
            {
                CardRecordObject objj = MyCardConfig.me.Cards[(uint)temp[i].npcid];
                string name = objj.name;
                Debug.Log("boos" + name + temp[i].npcid);
                int curBingLiZhi = temp[i].curBingLiZhi;
                int initBlz = temp[i].initalBingLiZhi;
                int daoJuId = getBossDaoJuId(temp[i].npcid);
                // Gives the health fraction for the bar: 3000 of 12000 gives 0.25. Both values are
                // cast to float so the division is not integer. An initial value of 0 gives
                // Infinity, or NaN when the current value is also 0.
                float number = (float)curBingLiZhi / (float)initBlz;
                MidBossGroup[i].SetActive(true);
                // One coroutine is started per boss, so up to five identical ones run.
                StartCoroutine(yiedCloseAnimation());
                Transform midObj = MidBossGroup[i].transform;
                UILabel _midBossName = midObj.FindChild("Name").GetComponent<UILabel>();
                UILabel _midBossNumber = midObj.FindChild("number").GetComponent<UILabel>();
                UISprite _slider = midObj.FindChild("slider").GetComponent<UISprite>();
                WaitLoadHelper _waitPicBossIcon = midObj.FindChild("WaitPicBossIcon").GetComponent<WaitLoadHelper>();
                WaitLoadHelper _waitPicDaoju = midObj.FindChild("WaitPicDaoJu").GetComponent<WaitLoadHelper>();
                _waitPicBossIcon.Respath = "mobile/card/item/";
                _waitPicBossIcon.url = IDSE.me.GetIDString(temp[i].npcid) + ".jpg";

                // Slot 0 gets a 163×228 portrait. The other slots get 123×174.
                if (i != 0)
                {
                    _waitPicBossIcon.Scale = new Vector3(123f, 174f, 1f);
                }
                else
                {
                    _waitPicBossIcon.Scale = new Vector3(163f, 228f, 1f);
                }
                _waitPicBossIcon.Load();

                // The portrait's Texture child is forced visible and sized pixel-perfect. The item
                // icon's Texture child is fetched here so the branch below can show or hide it.
                Transform picTx12 = _waitPicBossIcon.transform.FindChild("Texture");
                Transform picTx23 = _waitPicDaoju.transform.FindChild("Texture");
                ((Component)picTx12).gameObject.SetActive(true);
                ((Component)picTx12).GetComponent<UITexture>().MakePixelPerfect();

                _waitPicDaoju.Respath = "mobile/item/";
                // A zero item id hides the item icon. getBossDaoJuId maps every input to a nonzero
                // id, falling back to 55.
                if (daoJuId != 0)
                {
                    _waitPicDaoju.url = IDSE.me.GetIDString(daoJuId) + ".jpg";
                    _waitPicDaoju.Scale = new Vector3(28f, 26f, 1f);
                    _waitPicDaoju.Postion = new Vector3(7.18f, 1.5f, 0f);
                    _waitPicDaoju.Load();
                    ((Component)picTx23).gameObject.SetActive(true);
                }
                else
                {
                    ((Component)picTx23).gameObject.SetActive(false);
                }
                _midBossName.text = name;
                _midBossNumber.text = curBingLiZhi.ToString();
                _slider.fillAmount = number;
            }
        }

    }

    private int getBossDaoJuId(int _bossId)
    {
        // Maps a boss NPC id to the item id whose icon is drawn on that boss's card. 1476 gives
        // 56, 1477–1480 give 67, and 1571–1575 and any other id give 55.
        switch (_bossId)
        {
            case 1476:
                return 56;
            case 1477:
                return 67;
            case 1478:
                return 67;
            case 1479:
                return 67;
            case 1480:
                return 67;
            case 1571:
                return 55;
            case 1572:
                return 55;
            case 1573:
                return 55;
            case 1574:
                return 55;
            case 1575:
                return 55;

            default:
                return 55;
        }
    }

    private int getBossPic(int _oldId)
    {
        // Maps a boss NPC id to another id. Unlisted ids get 157, the same as 1476 and 1571.
        switch (_oldId)
        {
            case 1476:
                return 157;
            case 1477:
                return 88;
            case 1478:
                return 158;
            case 1479:
                return 85;
            case 1480:
                return 161;
            case 1571:
                return 157;
            case 1572:
                return 63;
            case 1573:
                return 76;
            case 1574:
                return 64;
            case 1575:
                return 77;

            default:
                return 157;
        }
    }

    private void showTopTitle(string _zhuShuaiName)
    {
        // Only two leader names change the title sprite. Any other name keeps the sprite set in
        // the prefab.
        switch (_zhuShuaiName)
        {
            case "于吉":
                TopTitleSpr.spriteName = "BSTitleSprites";
                break;
            case "华佗":
                TopTitleSpr.spriteName = "BSTitleHuaTuoNew";
                break;
            default:
                break;
        }

        // The top timers start only if a left-time reply is cached in BossWarSE. Otherwise the top
        // labels keep their prefab text.
        GetBossBattleLeftTimeAck bossleftTimeAck = BossWarSE.me.BattleLeftTimeAck;
        if (bossleftTimeAck != null)
        {
            int battle_lefttime = bossleftTimeAck.battle_lefttime;
            int ready_lefttime = bossleftTimeAck.ready_lefttime;
            Debug.Log("battle_lefttime" + battle_lefttime + "_ready_lefttime" + ready_lefttime);
            // During the ready phase, the wait countdown and wait title are shown, and the
            // battle-time widgets are hidden until ondTimeToLabel2 reaches zero. The battle
            // countdown below still starts at the same time.
            if (ready_lefttime > 0)
            {
                Warn("Boss战处于等待中...");
                TopLastTimeLabel.gameObject.SetActive(false);
                TopTitleLeftSpr.gameObject.SetActive(false);
                TopLastWaitTimeLabel.gameObject.SetActive(true);
                TopTitleWaitSpr.gameObject.SetActive(true);
                // Each call adds a new TimeItem to topObj instead of reusing one.
                TimeItem titem = topObj.gameObject.AddComponent<TimeItem>();
                titem.label = TopLastWaitTimeLabel.GetComponent<UILabel>();
                titem.leftTimes = ready_lefttime;
                titem.dTimeToString += ondTimeToLabel2;
                titem.Start();
            }

            // The battle countdown drives the main time label and the red bar through
            // ondTimeToLabel.
            TimeItem _titem = topObj.gameObject.AddComponent<TimeItem>();
            _titem.label = TopLastTimeLabel.GetComponent<UILabel>();
            _titem.leftTimes = battle_lefttime;
            _titem.dTimeToString += ondTimeToLabel;
            _titem.Start();
        }
    }

    private void ondTimeToLabel(UILabel label, double lefttime, TimeItem titem)
    {
        // Remaining battle seconds become h:m:s text. The bar is filled against a fixed 7200 s
        // maximum, so 1800 s left gives 0.25 and 7200 s gives a full bar.
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime);
            //计算比例
            float maxTime = 7200; //最大的时间
            float _lefttime = (float)lefttime;
            float result = _lefttime / maxTime;
            TopSliderRed.fillAmount = result;
            // If the ratio rounds to zero, a 0.05 sliver of bar is kept instead.
            if (result == 0)
            {
                TopSliderRed.fillAmount = 0.05f;
            }
        }
        else
        {
            // At or below zero, the label shows zeros and the bar empties.
            label.text = "00:00:00";
            TopSliderRed.fillAmount = 0;
        }
    }

    private void ondTimeToLabel2(UILabel label, double lefttime, TimeItem titem)
    {
        // Counts down the ready phase. At zero, it shows the battle-time label and title and hides
        // the wait widgets, undoing the swap made in showTopTitle.
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime);
        }
        else
        {
            label.text = "00:00:00";
            TopLastTimeLabel.gameObject.SetActive(true);
            TopTitleLeftSpr.gameObject.SetActive(true);
            TopLastWaitTimeLabel.gameObject.SetActive(false);
            TopTitleWaitSpr.gameObject.SetActive(false);
        }

    }

    private void ondTimeToLabel3(UILabel label, double lefttime, TimeItem titem)
    {
        // Each tick stores the truncated seconds in BossWarSE.me.nextwar, so 12.7 s shows as 12s
        // and the fight button's cooldown check follows the timer.
        if (lefttime > 0)
        {
            label.text = "等待复活:" + (int)lefttime + "s";
            BossWarSE.me.nextwar = (int)lefttime;
        }
        else
        {
            // At zero, the button sprites go back to battle art. UI_OnClick reads that art to
            // decide whether sendNew may be called.
            label.text = "等待复活:0s";
            BossWarSE.me.nextwar = 0;
            btnFight.FindChild("bg").GetComponent<UISprite>().spriteName = "BossWarBlueBtnYY";
            btnFight.FindChild("BG").GetComponent<UISprite>().spriteName = "BSBattleTxt";
        }
    }

    private int GetHourTime(double seconds)
    {
        // Finds the hour within the current day. For 93600 s, one day of 86400 s is removed,
        // leaving 7200 s, which returns 2.
        int days = (int)(seconds / (3600 * 24));
        double temp = (seconds - days * 3600 * 24) % (3600 * 24);
        int hours = (int)(temp / 3600);
        return hours;
    }


    /**********查看玩家列表**********/

    private void showPlayerList()
    {
        // Shows the headcount from the cached player list and records this player's next war time.
        // Nothing happens if the list is null.
        GetPlayerMsgAck _playerList = BossWarSE.me.PlayerMsgAck;
        if (_playerList != null)
        {
            int num = _playerList.howmanyplayer;
            List<PlayerInBossBattle> _listPlayer = _playerList.players;
            Debug.Log("多少人" + num);
            LianJunNumber.text = num.ToString();
            canBattle(_listPlayer);
        }
    }

    private void canBattle(List<PlayerInBossBattle> _players)
    {
       

        // Scans every entry. If the player appears more than once, the last match wins. If the
        // player is absent, myNextWarTime keeps its previous value.
        for (int i = 0; i < _players.Count; i++)
        {
            if (_players[i].playerid == PlayerSE.me.PlayerID)
            {
                Debug.Log("查找到我的玩家，是否可以发起挑战" + _players[i].nextWarTime);
                myNextWarTime = _players[i].nextWarTime;
            }
        }
    }

    //刷新编队
    private void onBossBianDuRefresh(CEvent evt)
    {
        // A squad change simply rebuilds the whole row list.
        Debug.Log("客户端收到编队更新事件");
        showFiveWJ();
    }
      
    //显示五个武将
    private void showFiveWJ()
    {
        // Destroy is deferred to the end of the frame, so old rows are still children while new
        // ones are added. Update's per-frame Reposition lays the grid out once the old rows are
        // gone.
        for (int i = 0; i < grid.childCount; i++)
        {
            Destroy(grid.GetChild(i).gameObject);
        }

        // Squad key 0 in ArmSE is the one listed. The dictionary indexer expects that key to
        // exist.
        BianDuiObj _bianDui = ArmSE.me.BianDuiDict[(uint)0];
        List<ArmObject> _arms = _bianDui.Arms;
        Debug.Log("征讨编队" + _arms.Count);
        for (int i = 0; i < _arms.Count; i++)
        {
            // Rows are taken from ObjPool and parented under the grid.
            Transform playerInfoItem = ObjPool.TransformOne(this.grid, UI.BSBossPlayerInfoItem).transform;

            UILabel _daOtixt = playerInfoItem.FindChild("DaoJuName").GetComponent<UILabel>();

            UILabel _dlTxt = playerInfoItem.FindChild("Lv").GetComponent<UILabel>();

            UILabel _numTxt = playerInfoItem.FindChild("Number").GetComponent<UILabel>();

            UILabel _nameTxt = playerInfoItem.FindChild("PlayerName").GetComponent<UILabel>();

            UISprite _fg = playerInfoItem.FindChild("SliderGroup").FindChild("fg").GetComponent<UISprite>();

            UILabel _blValue = playerInfoItem.FindChild("SliderGroup").FindChild("Number").GetComponent<UILabel>();

            WaitLoadHelper _daojuIcon = playerInfoItem.FindChild("WaitPicDaoJuIcon").GetComponent<WaitLoadHelper>();

            WaitLoadHelper _mainIcon = playerInfoItem.FindChild("WaitPicMainIcon").GetComponent<WaitLoadHelper>();

            Transform daojuTx = _daojuIcon.transform.FindChild("Texture");

            _mainIcon.Respath = "mobile/arm/head/";

            _mainIcon.url = IDSE.me.GetIDString(_arms[i].Card.id) + ".jpg";
            _mainIcon.Scale = new Vector3(58, 62, 1);
            _mainIcon.Postion = new Vector3(0, 2.54f, 0);
            _mainIcon.Load();

            if(_arms[i].Item != null)
            {
                string _daoJuStr = _arms[i].Item.name;
                // The level is the last character of the item name, and "Lv" plus that character
                // is stripped from the name. For example, "AxeLv3" shows "Axe" and "Lv:3". Only
                // that single character is read, and an empty name makes Substring throw.
                string _lvStr = _daoJuStr.Substring(_daoJuStr.Length - 1, 1);
                _daOtixt.text = _daoJuStr.Replace("Lv" + _lvStr, string.Empty);
                _dlTxt.text = "Lv:" + _daoJuStr.Substring(_daoJuStr.Length - 1, 1);
                // The count shown is the warehouse stock for the item's id.
                _numTxt.text = "数量" + CangKuSE.me.GetWuPinCount((ulong)_arms[i].Item.id).ToString();
                _daojuIcon.Respath = "mobile/item/";
                _daojuIcon.url = IDSE.me.GetIDString(_arms[i].Item.id) + ".jpg";
                _daojuIcon.Scale = new Vector3(28, 27, 1);
                _daojuIcon.Postion = new Vector3(-9f, 7.54f, 0f);
                _daojuIcon.Load();
            }
            else
            {
                // A row with no item shows zero placeholders and hides the item icon and its
                // texture.
                _dlTxt.text = "Lv:0";
                _daOtixt.text = "无";
                _numTxt.text = "数量0";
                daojuTx.gameObject.SetActive(false);
                _daojuIcon.gameObject.SetActive(false);
            }

            // The value beside the bar is the arm record's binglizhi, and the row title is the
            // card name.
            _blValue.text = _arms[i].Record.binglizhi.ToString();
            _nameTxt.text = _arms[i].Card.name;
        }
    }

    private void onBossWarGJClose(CEvent evt)
    {
        // Resets the listed BossWarSE fields to idle values and closes the view.
        // onBossBattleKillBossReport and onBossBattleEndDueToTime repeat the same reset, so any
        // new field must be added in all three places.
        BossWarSE.me.BossGJPanel = null;
        BossWarSE.me.isGJ = false;
        BossWarSE.me.isAutoFuHo = false;
        BossWarSE.me.isSendOK = false;
        BossWarSE.me.isSendOk2 = false;
        BossWarSE.me.isSendOk3 = false;
        BossWarSE.me.commonCOunt = 0;
        BossWarSE.me.DAMAGEs = 0;
        BossWarSE.me.myCount = 0;
        BossWarSE.me.nextwar = 0;
        BossWarSE.me.ShengWan = 0;

        this.Close();
    }

    /*****发起战斗******/
    private void sendNew()
    {
        // The request has no fields. The server decides whether the war can start.
        StartAWarReq _msg = new StartAWarReq();
        Send(ProtocType.StartAWarReq, _msg);
    }

    private void onStartAWarAck(ReviceEvent evt)
    {
        StartAWarAck _msg = evt.GetMsg<StartAWarAck>();

        // On success, the cooldown is queried again so the button and timer switch to revive
        // state.
        if(_msg.errorCode == 0)
        {
            sendGetCurBossBattleCDReq();
        }

        // Error -446 skips ErrorCode. With the isGJ flag on, any nonzero code raises
        // BossWarGJClose, which this view also handles by resetting state and closing.
        if (_msg.errorCode != 0 && _msg.errorCode != -446)
        {
            ErrorCode(_msg.errorCode);
        }
        if (_msg.errorCode != 0 && BossWarSE.me.isGJ)
        {
            dEvent(new BossWarEvent(BossWarEvent.BossWarGJClose));
            Warn("挂机出现异常");
        }
    }
    //请求boss战玩家列表
   private void onGetPlayerMsgAck(ReviceEvent evt)
   {
       // Updates only the headcount. Unlike showPlayerList, it does not refresh myNextWarTime.
       GetPlayerMsgAck _playerList = evt.GetMsg<GetPlayerMsgAck>();
       int num = _playerList.howmanyplayer;
       LianJunNumber.text = num.ToString();
   }

   private void sendPlayerCloseDialog()
   {
       // Sent from SelectTypeCallBack when the player confirms leaving the battle.
       PlayerCloseDialog _msg = new PlayerCloseDialog();
       Send(ProtocType.PlayerCloseDialog,_msg);
   }

    private void sendGetBuffMsgReq()
   {
       GetBuffMsgReq _msg = new GetBuffMsgReq();
       Send(ProtocType.GetBuffMsgReq,_msg);
   }

   private void onGetBuffMsgAck(ReviceEvent evt)
   {
       // Stores the buff level and type in BossWarSE and labels them. Type 1 shows 20% at level 1
       // and 50% otherwise. Type 2 shows 100% or 200%. Any nonzero type shows the label, so a type
       // other than 1 or 2 shows it with its previous text.
       GetBuffMsgAck _msg = evt.GetMsg<GetBuffMsgAck>();
       int levle = _msg.levle;
       int type = _msg.type;
       Debug.Log("用户当前buff信息levle" + levle + "type" + type);
       BossWarSE.me.mybufferLevel = levle;
       BossWarSE.me.mybufferType = type;
       if (type == 1)
       {
           if (levle == 1)
           {
               isGjLab.text = "伤害提高20%";
           }
           else
           {
               isGjLab.text = "伤害提高50%";
           }
       }
       else if (type == 2)
       {
           if (levle == 1)
           {
               isGjLab.text = "伤害提高100%";
           }
           else
           {
               isGjLab.text = "伤害提高200%";
           }
       }
       if (type != 0)
       {
            isGjLab.gameObject.SetActive(true); 
       }
       else
       {
           isGjLab.gameObject.SetActive(false);
       }
   }

   private void onGetBossBattleLeftTimeAck(ReviceEvent evt)
   {
       // Only logs. The top timers are driven by the cached BossWarSE.me.BattleLeftTimeAck in
       // showTopTitle.
       GetBossBattleLeftTimeAck _msg = evt.GetMsg<GetBossBattleLeftTimeAck>();
       int battle_lefttime = _msg.battle_lefttime;
       int ready_lefttime = _msg.ready_lefttime;
       Debug.Log("收到获取boss战剩余时间");
   }

   private void sendGetBossBattleNPCReq()
   {
       GetBossBattleNPCReq _msg = new GetBossBattleNPCReq();
       Send(ProtocType.GetBossBattleNPCReq, _msg);
   }

   private void sendGetPlayerMsgReq()
   {
       GetPlayerMsgReq _msg = new GetPlayerMsgReq();
       // Always asks for the first page.
       _msg.page = 1;
       Send(ProtocType.GetPlayerMsgReq, _msg);
   }

   private void sendGetCurBossBattleCDReq()
   {
       GetCurBossBattleCDReq _msg = new GetCurBossBattleCDReq();
       Send(ProtocType.GetCurBossBattleCDReq, _msg);
   }

   private void onGetCurBossBattleCDAck(ReviceEvent evt)
   {
        // This reply sets the fight button's mode. It stores next_war, clears the three send
        // flags, and either starts the revive countdown with revive art or shows zero with battle
        // art. BossReplayTime is raised in both cases.
        GetCurBossBattleCDAck _msg = evt.GetMsg<GetCurBossBattleCDAck>();
        long _result = _msg.next_war;
       Debug.Log("下一次战斗的时间：" + _result);
       BossWarSE.me.nextwar = (int)_result;

       BossWarSE.me.isSendOK = false;
       BossWarSE.me.isSendOk2 = false;
       BossWarSE.me.isSendOk3 = false;

       if (_result > 0)
       {
           // Red background with revive text makes UI_OnClick open the revive prompt instead of
           // starting a war.
           btnFight.FindChild("bg").GetComponent<UISprite>().spriteName = "BossWarRedBtnYY";
           btnFight.FindChild("BG").GetComponent<UISprite>().spriteName = "BSFuHuoTxt";
           // Any previous countdown is stopped. The single TimeItem on this object is then reused
           // or created, so one component drives nextWarLab.
           if (titem3 != null)
           {
               titem3.Stop();
           }
           titem3 = null;
           if (!this.gameObject.GetComponent<TimeItem>())
           {
               titem3 = this.gameObject.AddComponent<TimeItem>();

           }
           else
           {
               titem3 = this.gameObject.GetComponent<TimeItem>();
           }
           titem3.TimeScale = 0.7f;
           titem3.label = nextWarLab.GetComponent<UILabel>();
           titem3.leftTimes = _result;
           titem3.dTimeToString += ondTimeToLabel3;
           titem3.Start();
       }
       else
       {
           BossWarSE.me.nextwar = 0;
           nextWarLab.text = "等待复活:0s";
           btnFight.FindChild("bg").GetComponent<UISprite>().spriteName = "BossWarBlueBtnYY";
           btnFight.FindChild("BG").GetComponent<UISprite>().spriteName = "BSBattleTxt";
       }
       dEvent(new BossWarEvent(BossWarEvent.BossReplayTime, null, null));
   }

   private void sendClear_Battle_CD_Req()
   {
       Clear_Battle_CD_Req _msg = new Clear_Battle_CD_Req();
       Send(ProtocType.Clear_Battle_CD_Req, _msg);
   }

   private void onClear_Battle_CD_Ack(ReviceEvent evt)
   {
       // Zeroes the shared cooldown only when ErrorCode accepts the reply.
       Clear_Battle_CD_Ack _msg = evt.GetMsg<Clear_Battle_CD_Ack>();
       if (ErrorCode(_msg.err_code))
       {
           Warn("清除boss战CD");
           BossWarSE.me.nextwar = 0;
       }
   }
    /******接受自己的消息********/
    //刷新道具
    private void onChangeGoodsNumber(CEvent evt)
    {
        // Any change to goods counts rebuilds the squad rows, so item counts stay current.
        Debug.Log("道据数量发生变化+++++");
         showFiveWJ();
    }

    private void onUpdateYaoHun(CEvent evt)
    {
        Debug.Log("更新妖魂");
    }

   private void onBossBattleIntoReadyState(CEvent evt)
   {
       Debug.Log("boss战状态改变");
       // Data must be a BossBattleIntoReadyState, otherwise the cast throws. Only its tip is
       // logged.
       BossBattleIntoReadyState state = (BossBattleIntoReadyState)evt.toEvent<BossWarEvent>().Data;
       Debug.Log("boss战状态:" + state.tip);
        
   }

   private void onBossBattleKillBossReport(CEvent evt)
   {
       Debug.Log("更新boss战杀敌");
       // Data must be a BossBattleKillBossReport. Killed ids and the killer's name are only
       // logged.
       BossBattleKillBossReport _msg = (BossBattleKillBossReport)evt.toEvent<BossWarEvent>().Data;
       int _finish = _msg.finish;
       List<int> _killedNpcId = _msg.npcid;
       int _playerid = _msg.playerid;
       string _playerName = _msg.playername;
       
       for (int i = 0; i < _killedNpcId.Count; i++)
       {
           Debug.Log("boss:" + _killedNpcId[i] + "被击杀");
       }

       Debug.Log("finish:" + _msg.finish);
       //击杀所有主帅则结束boss战
       if (_msg.finish > 0)
       {
           // A positive finish requests the award details, performs the same reset as
           // onBossWarGJClose and closes the view. The log line after the block still runs once
           // Close returns.
           PySend(PythonMsgType.PyBossBattleAwardInfoReq, new PyBossBattleAwardInfoReq());
           BossWarSE.me.BossGJPanel = null;
           BossWarSE.me.isGJ = false;
           BossWarSE.me.isAutoFuHo = false;
           BossWarSE.me.isSendOK = false;
           BossWarSE.me.isSendOk2 = false;
           BossWarSE.me.isSendOk3 = false;
           BossWarSE.me.commonCOunt = 0;
           BossWarSE.me.DAMAGEs = 0;
           BossWarSE.me.myCount = 0;
           BossWarSE.me.nextwar = 0;
           BossWarSE.me.ShengWan = 0;
           this.Close();
       }
       Debug.Log("击杀BOSS的玩家是:" + _playerName);
   }

    private void onExit(List<object> Params)
   {
        Close();
   }

    private void onBSUpdateAddCost(CEvent evt)
    {
        // Data must be a boxed float, as raised by onGetBossBattleAddCostBuffAck. Unboxing any
        // other type throws.
        float _costValue = (float)evt.toEvent<BossWarEvent>().Data;
        Debug.Log("客户端收到cost更新" + _costValue);

    }

   private void onBossBattleReport(CEvent evt)
   {
       Debug.Log("报告战斗状态");
       // Updates the number and bar of each reported boss by index, matching the slot order from
       // initBossList. If more than five bosses arrive, no slot is updated, because the check is
       // on the list length rather than the index.
       BossBattleReport _msg = (BossBattleReport)evt.toEvent<BossWarEvent>().Data;
       List<BossInBossBattle> SBoss = _msg.bosses;
       int state = _msg.injure;
       long unattacker = _msg.unattacker;
       string _unattackerName = _msg.unattackerName;
       Debug.Log("战斗报告:boss受到的伤害:" + state + "被攻击的玩家:" + unattacker + ":" + _unattackerName);
       int len = SBoss.Count;
       for (int i = 0; i < len; i++)
       {
           if (len <= 5)
           {
               // Uses the same float fraction as initBossList: 600 of 2400 fills a quarter of the
               // bar.
               int curHp = SBoss[i].curBingLiZhi;
               int initBlz = SBoss[i].initalBingLiZhi;
               int npcid = SBoss[i].npcid;
               float number = (float)curHp / (float)initBlz;

               Transform midbossTsfm = MidBossGroup[i].transform;
               UILabel _midBossNumber = midbossTsfm.FindChild("number").GetComponent<UILabel>();
               UISprite _slider = midbossTsfm.FindChild("slider").GetComponent<UISprite>();
               _midBossNumber.text = curHp.ToString();
               _slider.fillAmount = number;
           }
       }

       // Whether the attacked player is this player is decided by comparing names, not ids.
       if (_unattackerName == PlayerSE.me.playername)
       {
           Debug.Log("是我在攻击boss，播放攻击动画");
       }
   }

   private void onBossPlayerCDIsClear(CEvent evt)
   {
       // Only logs the player id from the event.
       BossPlayerCDIsClear _msg = (BossPlayerCDIsClear)evt.toEvent<BossWarEvent>().Data;
       long playId = _msg.playerid;
       Debug.Log("客户端收到清除CD" + playId);
   }

   private void onBossBattleEndDueToTime(CEvent evt)
   {
       // When the battle time runs out, award details are requested, the shared state is reset as
       // in onBossWarGJClose, and the view closes.
       BossBattleEndDueToTime _msg = (BossBattleEndDueToTime)evt.toEvent<BossWarEvent>().Data;
       //收到boss战时间终止，请求查询boss战结果详情
       PySend(PythonMsgType.PyBossBattleAwardInfoReq, new PyBossBattleAwardInfoReq());
       BossWarSE.me.BossGJPanel = null;
       BossWarSE.me.isGJ = false;
       BossWarSE.me.isAutoFuHo = false;
       BossWarSE.me.isSendOK = false;
       BossWarSE.me.isSendOk2 = false;
       BossWarSE.me.isSendOk3 = false;
       BossWarSE.me.commonCOunt = 0;
       BossWarSE.me.DAMAGEs = 0;
       BossWarSE.me.myCount = 0;
       BossWarSE.me.nextwar = 0;
       BossWarSE.me.ShengWan = 0;
       this.Close();
   }
    /* UI事件 */
    public override void UI_OnClick(NGUIEvent evt)
   {
       base.UI_OnClick(evt);
       // Dispatches on the clicked object's name. Names that are not listed do nothing.
       switch (evt.Targert.name)
       {
           case "btnReturn":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
               // The exit dialog calls SelectTypeCallBack, which acts only when the choice is
               // "close".
               TipOption _option = new TipOption("CloseBossWar", SelectTypeCallBack);
                UIShow(UI.BSBossWarExit).
                   MiniLoader()
                   .SetParent(UILayer.top)
                   .Params("callback", _option)
                   .dEvent();
               break;
           case "btnAutoFight":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
               // Auto fight needs VIP level 2 or above. With the isGJ flag off, it opens the
               // revive tip. With the flag on, it opens the GJ panel once, or moves an existing
               // panel back to the origin.
               if (PlayerSE.me.vipLevel >= 2)
               {
                   if (!BossWarSE.me.isGJ)
                   {
                       UIShow(UI.BSBossWarFuHuoTip).MiniLoader().SetParent(UILayer.top).dEvent();
                   }
                   else
                   {
                       if (BossWarSE.me.BossGJPanel == null)
                       {
                           UIShow(UI.BSBossGJs).MiniLoader().SetParent(UILayer.top).Params("isAutoFuHuo", BossWarSE.me.isAutoFuHo).dEvent();
                       }
                       else
                       {
                           BossWarSE.me.BossGJPanel.transform.localPosition = Vector3.zero;
                       }
                   }
               }
               else
               {
                   Warn("需要达到VIP2才能开启自动战斗");
               }
               break;
           case "btnFight":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
               if (BossWarSE.me.isGJ)
               {
                   Warn("挂机中，请切换到手动战斗模块");
               }
               else
               {
                   // The button's text sprite decides the mode: BSBattleTxt means battle, and
                   // anything else means revive. Even in battle mode, a nonzero nextwar blocks
                   // sendNew.
                   if (btnFight.FindChild("BG").GetComponent<UISprite>().spriteName == "BSBattleTxt")
                   {
                       if (BossWarSE.me.nextwar == 0)
                       {
                           sendNew();
                       }
                       else
                       {
                           Warn("你正处在战斗CD中");
                       }
                   }
                   else
                   {
                       Debug.Log("这是复活模式");
                       // The prompt shows the current count of item 280, and onYesFuHuo checks
                       // that count again.
                       YesOrNo2("提示", "是否立即复活?\n每次消耗:十字架x1(剩余" + getDaoJuShiZiJia() + ")", onYesFuHuo);
                   }
               }
               break;
           case "btnFuHuo":
               UIShow(UI.BSBossWarFuHuoTip).MiniLoader().SetParent(UILayer.top).dEvent(); 
               break;
           case "btnBianDu":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
               // Clearing isSkillPanel lets the cost-buff reply open the squad editor. This is
               // blocked while the isGJ flag is set.
               if (!BossWarSE.me.isGJ)
               {
                   BossWarSE.me.isSkillPanel = false;
                   sendGetBossBattleAddCostBuffReq();
               }
               else
               {
                   Warn("正在挂机中，请先取消挂机");
               }
               break;
           case "btnPaiMin":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.BSBossWarPaiMin).MiniLoader().SetParent(UILayer.top).dEvent();
               break;
           case "btnChat":
                UIShow(UI.ChatUI).SetParent(UILayer.top).MiniLoader().dEvent();
               break;
           case "btnSkill":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.BSBossWarTip).MiniLoader().SetParent(UILayer.top).dEvent();
               break;
           case "btnHelp":
               PlaySoundEff(MusicManagerUI.me.MusicButton);
               // The view's object is pushed to AppContext before the help window opens.
               AppContext.me.PushObj(this.gameObject);
                UIShow(UI.HelpUI).Params("winname", "BossWarUI").MiniLoader().SetParent(UILayer.top).dEvent();
               break;
           default:
               break;

       }
   }


    private void onYesFuHuo(List<object> Params)
    {
        // The count is checked again at confirm time, since it may have changed while the dialog
        // was open.
        if (getDaoJuShiZiJia() > 0)
        {
            sendRemoveCurBossBattleCDReq(1);
        }
        else {
            Warn("缺少道具十字架，请去商城购买");
        }
    }

   private void sendGetBossBattleAddCostBuffReq()
   {
       GetBossBattleAddCostBuffReq _msg = new GetBossBattleAddCostBuffReq();
       Send(ProtocType.GetBossBattleAddCostBuffReq, _msg);
   }

   private void onGetBossBattleAddCostBuffAck(ReviceEvent evt)
   {
        GetBossBattleAddCostBuffAck _msg = evt.GetMsg<GetBossBattleAddCostBuffAck>();
        Debug.Log("addCostBuff级别" + _msg.level);
        int _level = (int)_msg.level;
        // A nonzero level shows "COST值增加" followed by the level. Zero clears and hides the label.
        if (_level != 0)
        {
            isAutoLab.text = "COST值增加" + _level;
            isAutoLab.gameObject.SetActive(true);
        }
        else
        {
            isAutoLab.text = string.Empty;
            isAutoLab.gameObject.SetActive(false);
        }

       // isSkillPanel gates this step. When it is false, the reply sets MaxCost to 10, broadcasts
       // the level as a boxed float, opens the squad editor and sets the flag, so later replies
       // only update the label. btnBianDu clears the flag before asking.
       if (!BossWarSE.me.isSkillPanel)
       {
           AppContext.me.MaxCost = 10f;
           dEvent(new BossWarEvent(BossWarEvent.BSUpdateAddCost, (float)_level, null));
           UIShow(UI.BianDui).SetParent(UILayer.top).MiniLoader().dEvent();
           BossWarSE.me.isSkillPanel = true;
       }
   }

   private void SelectTypeCallBack(List<object> Params)
   {
       // Params[0] must be a string. Only "close" tells the server, clears the isGJ and
       // auto-revive flags, raises BossWarGJClose, clears BossGJPanel and closes the view.
       string selType = (string)Params[0];
       if (selType == "close")
       {
           Debug.Log("进入回调");
           //发送离开boss战场消息
           sendPlayerCloseDialog();
           BossWarSE.me.isGJ = false;
           BossWarSE.me.isAutoFuHo = false;
           dEvent(new BossWarEvent(BossWarEvent.BossWarGJClose, null, null));
           BossWarSE.me.BossGJPanel = null;
           this.Close();
       }
   }

   private int getDaoJuShiZiJia()
   {
       // Returns the warehouse count of item 280. Both the revive check and the revive prompt use
       // it.
       int num = CangKuSE.me.GetDaojuCount(280);
       return num;
   }
}
