/*
 * Drives the stage-selection window of one city: it lays out the city's stages, greys out the ones
 * that are still locked, and opens new stages as fights are won. InitData reads the map name and
 * id. For ordinary cities it splits the config steps into three tab lists, fills the level prefab,
 * then matches the player's cached EveryStep records (TueiTuSE.me.cachSteps) to choose the
 * starting tab. Cities 17 and 18 load an event prefab into _huoDongLevels instead and fill it from
 * one list. Clicking a city stores _mstep_id and opens the info window. The fight result then
 * updates the cache and calls unLockLevelItem, which sends ReadOneStepReq for the next stage.
 * onReadOneStepAck stores the reply in the caches and may open the second or third tab. tabIndex
 * decides which Levels container the handlers touch.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using pEntitys.xml;
using pEntitys;
using protoc;
using protoc.gameproto;

public class TueiTuLevelControl : BaseView
{
    /// <summary>
    /// Starts at -1 so the first TabChanged event always passes the equality test in onTabChanged.
    /// Values 0, 1 and 2 choose _puLevels, _jinLevels or _yinLevels in onsaveMaxCount,
    /// unLockLevelItem and showLevelName.
    /// </summary>
    private int tabIndex = -1;      //Tab页索引，用来避免点击模式按钮的时候刷新关卡选择界面
    /// <summary>
    /// Config steps of _mCity_id, split by readTuituConfig: dareType 0 goes to puTongList, any
    /// other dareType with minXin 0 goes to jinYinList, and the rest to yinCangList. The two
    /// huoDong lists hold every step of cities 17 and 18.
    /// </summary>
    public List<TuituConfig.StepItem> jinYinList = new List<TuituConfig.StepItem>();
    public List<TuituConfig.StepItem> puTongList = new List<TuituConfig.StepItem>();
    public List<TuituConfig.StepItem> yinCangList = new List<TuituConfig.StepItem>();
    public List<TuituConfig.StepItem> huoDongShengDanList = new List<TuituConfig.StepItem>();
    public List<TuituConfig.StepItem> huoDongChenJieList = new List<TuituConfig.StepItem>();

    /// <summary>
    /// Server EveryStep records matched to the lists above by step_id. They are filled by the
    /// readCachSteps methods and by onReadOneStepAck. A non-empty jinyinCache or yinCangCache is
    /// what lets the second or third tab open.
    /// </summary>
    public List<EveryStep> jinyinCache = new List<EveryStep>();
    public List<EveryStep> puTongCache = new List<EveryStep>();
    public List<EveryStep> yinCangCache = new List<EveryStep>();

    public List<EveryStep> shengDanCache = new List<EveryStep>();
    public List<EveryStep> chenJieCache = new List<EveryStep>();

    private Transform _mCommon;
    private Transform _mLevelGroup;
    private GameObject[] _mLevelGroupList;      
    /// <summary>
    /// The three tab buttons in the order btnPuTong, btnJinYin, btnYinCang; their indices are the
    /// same values used by tabIndex and menuHelper.SelectIndex.
    /// </summary>
    private GameObject[] _mBtnTable;
    private TabHelper menuHelper;

    private UILabel _mTitle;
    /// <summary>
    /// Picks both the level prefab in onFillItem and the threshold in getMapMinXin, so the same
    /// string must match the case labels of both switches.
    /// </summary>
    private string _mMapName;
    private int _mCity_id;
    /// <summary>
    /// Only passed on to the TueiTuTongGuanPP window in onViewClosed.
    /// </summary>
    private string _mNextCityName;

    private int _mlastLevelID;              //最后一个关卡ID
    /// <summary>
    /// Read by tabChangeState to keep the btnJinYin button grey and disabled until openJinYen or
    /// opnYinCang sets it.
    /// </summary>
    private bool openJinYinMode = false;    //标记当前精英模式是否显示
    private bool openYinCan = false;           //标记隐藏模式是否显示
    /// <summary>
    /// One-shot latches: once openJinYen (isCheck2) or opnYinCang (isCheck) has run its body, the
    /// flag turns false, so the buttons are not re-enabled and onFillItem is not redone on later
    /// results.
    /// </summary>
    private bool isCheck2 = true;
    private bool isCheck = true;

    /// <summary>
    /// Levels nodes under the pu, jin and yin children of the current level prefab, bound by
    /// onFillItem; they stay null for cities 17 and 18.
    /// </summary>
    private Transform _puLevels;
    private Transform _jinLevels;
    private Transform _yinLevels;
    /// <summary>
    /// Step id of the last clicked city. Both the fight result handler and onReadOneStepAck read it
    /// later to find the played stage and the stage after it.
    /// </summary>
    private int _mstep_id;

    private GameObject _mOther;
    /// <summary>
    /// Levels node of the event prefab, used instead of the three tab containers when the city is
    /// 17 or 18.
    /// </summary>
    private Transform _huoDongLevels;

    public TueiTuLevelControl() : base()
    {
    }

    /// <summary>
    /// ReadOneStepAck is a protocol reply routed through reciveListener; the other three are
    /// in-game events.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(DataChangeEvent.ZhenZhanChange, this.onDareAwardResultNtf);
        reciveListener(ProtocType.ReadOneStepAck, this.onReadOneStepAck);
        addEventListener(ViewEvent.Closed, this.onViewClosed);
        addEventListener(TueiTuEvent.saveMaxCount, this.onsaveMaxCount);
    }


    private void onsaveMaxCount(CEvent evt)
    {
        Debug.Log("刷新最大数自定义关卡");
        // Data holds the new max count and ChangeObj the step id, and both are cast straight to
        // int, so the event must carry boxed ints.
        var _num = (int)evt.toEvent<TueiTuEvent>().Data;
        var stepId = (int)evt.toEvent<TueiTuEvent>().ChangeObj;
        Transform _curTra = null;
        // Ordinary cities use the container of the active tab. Cities 17 and 18 use the event
        // container, because they have no tabs.
        if (PlayerSE.me.curcity != 17 && PlayerSE.me.curcity != 18)
        {
            switch (tabIndex)
            {
                case 0:
                    _curTra = _puLevels;
                    break;
                case 1:
                    _curTra = _jinLevels;
                    break;
                case 2:
                    _curTra = _yinLevels;
                    break;
                default:
                    break;
            }
        }
        else
        {
            _curTra = _huoDongLevels;
        }
        // Only the node whose LevelObj is bound to stepId gets the new maxCount, which the info
        // window receives on the next click; children without a LevelObj are skipped.
        for (int i = 0; i < _curTra.childCount; i++)
        {
            LevelObj _LevelObj = _curTra.GetChild(i).GetComponent<LevelObj>();
            if (_LevelObj != null)
            {
                if (_LevelObj.stepItem.id == stepId)
                {
                    _LevelObj.maxCount = _num;
                }
            }
        }

    }
    //消灭完妖怪，获得奖励通知
    private void onDareAwardResultNtf(CEvent evt)
    {
        // ZhenZhanChange carries several kinds of change; only one whose ChangeObj text is
        // DareAwardResultNtf is handled, and the result is read from PlayerSE.me.dareAwardResult
        // rather than from the event.
        Debug.Log("收到挑战奖励回包");
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        if (e.ChangeObj.ToString() == "DareAwardResultNtf")
        {
            //j记录最好的成绩;
            DareAwardResultNtf _dareAwardResultNtf = PlayerSE.me.dareAwardResult;
            // A better score is written onto the cached step for the stage that was last clicked
            // (_mstep_id, set in UI_OnClick); a lost fight (score 0) keeps the stage's best.
            // Results that arrive after a different stage was clicked go to that other stage.
            for (int i = 0; i < TueiTuSE.me.cachSteps.Count; i++)
            {
                if (TueiTuSE.me.cachSteps[i].step_id == this._mstep_id)
                {
                    var temp = TueiTuSE.me.cachSteps[i];
                    if (_dareAwardResultNtf.score > temp.score) temp.score = _dareAwardResultNtf.score;
                }
            }
            // Both branches make the same call, so is_new_score does not alter the outcome;
            // unLockLevelItem decides on the score alone.
            if (_dareAwardResultNtf.is_new_score)
            {
                //是否要解锁下一关界面,根据score是否大于0判断
                unLockLevelItem(this._mstep_id, _dareAwardResultNtf.score);
            }
            else
            {
                unLockLevelItem(this._mstep_id, _dareAwardResultNtf.score);
            }
        }
    }
    //解锁Item的显示状态
    private void unLockLevelItem(int levelId, int score)
    {
        // Marks the played stage, bumps its dare count, and opens its successor's node when score
        // is above 0.
        Debug.Log("解锁关卡:" + levelId);
        int cityId = (int)PlayerSE.me.curcity;
        // stepIndex and stepList are read with the same index, so they must list the city's steps
        // in the same order.
        List<int> list = ConfigController.me.LoadConfig<TuituConfig>().tuituDict[cityId].stepIndex; ;
        // Example: with stepIndex [101,102,103], levelId 102 gives index 1 and successor
        // stepList[2], while 103 gives index 2, equal to Count-1, so there is no successor. An id
        // missing from the list gives -1, which picks stepList[0].
        int index = list.IndexOf(levelId);
        TuituConfig.StepItem nextStepItem = null;
        Debug.Log("尝试进入进里哦");
        if (index != list.Count - 1)
        {
            nextStepItem = ConfigController.me.LoadConfig<TuituConfig>().tuituDict[cityId].stepList[index + 1];
        }
        // The successor's record is only requested after a positive score; the reply is cached by
        // onReadOneStepAck.
        if (nextStepItem != null && score > 0)
        {
            Debug.Log("下一个关卡的id是:" + nextStepItem.id);
            sendReadOneStepReq(nextStepItem.id);
        }
        // Ordinary cities re-check whether the second or third tab may open now; both helpers do
        // nothing after their first success.
        if (_mCity_id != 17 && _mCity_id != 18)
        {
            if (jinyinCache.Count > 0) openJinYen();
            if (yinCangCache.Count > 0) opnYinCang();

        }
        Transform curTra = null;
        if (_mCity_id != 17 && _mCity_id != 18)
        {
            switch (tabIndex)
            {
                case 0:
                    curTra = _puLevels;
                    break;
                case 1:
                    curTra = _jinLevels;
                    break;
                case 2:
                    curTra = _yinLevels;
                    break;
            }
        }
        else
        {
            curTra = _huoDongLevels;
        }
        Debug.Log("当前curTra" + curTra.parent.name);
        // Every child of the container is expected to have city and bishi children, since
        // FindChild is dereferenced without a check.
        foreach (Transform item in curTra)
        {
            var _cityObj = item.FindChild("city").gameObject;
            var _BishiSp = item.FindChild("bishi").gameObject;
            var _LevelObj = item.GetComponent<LevelObj>();

            if (_LevelObj != null)
            {
                // For the played stage, bishi is shown on a positive score. For dareType 1 or 2,
                // today's dare count is also raised in the shared cache.
                if (_LevelObj.stepItem.id == levelId)
                {
                    Debug.Log("查找到指定关卡，开始解锁");
                    if (score > 0) _BishiSp.SetActive(true);
                    if (_LevelObj.stepItem.dareType == 1 || _LevelObj.stepItem.dareType == 2)
                    {
                        // Both branches update the cache the same way; the ordinary-city branch
                        // only adds logging.
                        if (_mCity_id != 17 && _mCity_id != 18)
                        {
                            //增加当前的次数与上限
                            for (int i = 0; i < TueiTuSE.me.cachSteps.Count; i++)
                            {
                                if (TueiTuSE.me.cachSteps[i].step_id == _LevelObj.stepItem.id)
                                {
                                    Debug.Log("找到了，改变缓存");
                                    // Example: a cached today_dare_count of 2 becomes 3, and
                                    // LevelObj.curCount follows, so the info window opened on the
                                    // next click shows 3.
                                    TueiTuSE.me.cachSteps[i].today_dare_count++;
                                    Debug.Log("修改后的次数"+TueiTuSE.me.cachSteps[i].today_dare_count);
                                    _LevelObj.curCount = TueiTuSE.me.cachSteps[i].today_dare_count;
                                    if (nextStepItem == null)
                                    {
                                        Debug.Log("为空做特殊处理");
                                        // isLast is only set here, for the last step of the city,
                                        // and is passed to the info window in UI_OnClick.
                                        _LevelObj.isLast = true;
                                    }
                                    break;
                                }
                            }
                        }
                        else//当前章节为活动章节
                        {
                            for (int i = 0; i < TueiTuSE.me.cachSteps.Count; i++)
                            {
                                if (TueiTuSE.me.cachSteps[i].step_id == _LevelObj.stepItem.id)
                                {
                                    TueiTuSE.me.cachSteps[i].today_dare_count++;
                                    _LevelObj.curCount = TueiTuSE.me.cachSteps[i].today_dare_count;
                                    if (nextStepItem == null)
                                    {
                                        Debug.Log("为空特殊处理");
                                        _LevelObj.isLast = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }

                }
                else if (nextStepItem != null && score > 0 && _LevelObj.stepItem.id == nextStepItem.id)
                {
                    // A successor that already has a cachSteps record was opened earlier by
                    // FillData through UnlockItem, so only an uncached successor is switched on
                    // here.
                    Debug.Log("查找到下一个关卡，解锁");
                    bool unlock=true;//判断是否要解锁
                    for (int i = 0; i < TueiTuSE.me.cachSteps.Count; i++)
                    {
                        if (TueiTuSE.me.cachSteps[i].step_id == nextStepItem.id)
                        {
                            Debug.Log("下一关卡已经解锁，所以不需要再解锁了");
                            unlock = false;
                            break;
                        }
                    }
                    if (unlock)
                    {
                        Debug.Log("下一关卡没解锁，现在解锁");
                        UISprite _uiSp = _cityObj.GetComponent<UISprite>();
                        _cityObj.GetComponent<BoxCollider>().enabled = true;

                        //设置成可选状态
                        _cityObj.GetComponent<UISprite>().color = Color.white;
                        // The newly opened stage has no score yet, so its bishi starts hidden.
                        _BishiSp.SetActive(false);
                        string tempStr = _uiSp.spriteName;
                        // Turns the greyed Hui sprite set by FillData back into its normal form; a
                        // sprite name outside these four is left unchanged.
                        switch (tempStr)
                        {
                            case "TueiTuBlueCityYmHui":
                                _uiSp.spriteName = "TueiTuBlueCityYm";
                                break;
                            case "TueiTuMainCityYmHui":
                                _uiSp.spriteName = "TueiTuMainCityYm";
                                break;
                            case "TueiTuWaterCityYmHui":
                                _uiSp.spriteName = "TueiTuWaterCityYm";
                                break;
                            case "TueiTuYellowCityYmHui":
                                _uiSp.spriteName = "TueiTuYellowCityYm";
                                break;
                        }
                    }
                }
            }
        }
    }
    //发送一个关卡解锁请求
    private void sendReadOneStepReq(int _levelId)
    {
        // Requests the record of one step in the current city; the reply is handled by
        // onReadOneStepAck.
        ReadOneStepReq readOneStepReq = new ReadOneStepReq();
        readOneStepReq.city_id = (int)PlayerSE.me.curcity;
        readOneStepReq.step_id = _levelId;
        Send(ProtocType.ReadOneStepReq, readOneStepReq);
    }
    private void onReadOneStepAck(ReviceEvent evt)
    {
        // The successor is recomputed from _mstep_id the same way as in unLockLevelItem, so the
        // reply is filed under the successor of whichever stage was clicked last. When _mstep_id
        // is the city's last step, nothing is cached.
        Debug.Log("返回下一关的数据");
        ReadOneStepAck stepAck = evt.GetMsg<ReadOneStepAck>();
        EveryStep stepTemp = stepAck.step;
        int cityId = (int)PlayerSE.me.curcity;
        List<int> list = ConfigController.me.LoadConfig<TuituConfig>().tuituDict[cityId].stepIndex;
        int index = list.IndexOf(_mstep_id);
        TuituConfig.StepItem nextStepItem = null;
        if (index != list.Count - 1)
        {
            nextStepItem = ConfigController.me.LoadConfig<TuituConfig>().tuituDict[cityId].stepList[index + 1];
            stepTemp.step_id = nextStepItem.id; //确保step_id是相等的

            // Each mode list is checked in turn, and the step is added to every cache whose list
            // holds its id.
            foreach (TuituConfig.StepItem item in puTongList)
            {
                if (stepTemp.step_id == item.id)
                {
                    puTongCache.Add(stepTemp);
                    break;
                }
            }
            foreach (TuituConfig.StepItem item in jinYinList)
            {
                if (stepTemp.step_id == item.id)
                {
                    jinyinCache.Add(stepTemp);
                    break;
                }
            }
            foreach (TuituConfig.StepItem item in yinCangList)
            {
                if (stepTemp.step_id == item.id)
                {
                    yinCangCache.Add(stepTemp);

                    break;
                }
            }
            foreach (TuituConfig.StepItem item in huoDongShengDanList)
            {
                if (stepTemp.step_id == item.id)
                {
                    shengDanCache.Add(stepTemp);
                    break;
                }
            }
            foreach (TuituConfig.StepItem item in huoDongChenJieList)
            {
                if (stepTemp.step_id == item.id)
                {
                    chenJieCache.Add(stepTemp);
                    break;
                }
            }
            // Appended without checking for an existing record with the same step_id; UnlockItem
            // and the dare-count loops then find it by id.
            TueiTuSE.me.cachSteps.Add(stepTemp); //只缓存下一关就行了
            if (_mCity_id != 17 && _mCity_id != 18)
            {
                if (jinyinCache.Count > 0) openJinYen();
                if (yinCangCache.Count > 0) opnYinCang();

            }
        }
    }
    private void openJinYen()
    {
        if (isCheck2)
        {
            Debug.Log("精英按钮开启");
            openJinYinMode = true;
            _mBtnTable[1].GetComponent<BoxCollider>().enabled = true;
            _mBtnTable[1].transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            onFillItem();
            dEvent(new TueiTuEvent(TueiTuEvent.cityOpen));//精英元素模式被激活了，刷新大地图,

            isCheck2 = false;
        }
    }
    private int getMapMinXin()
    {
        switch (_mMapName)
        {
            case "黄巾之乱":
                return 500;
            case "董卓的威胁":
                return 500;
            case "马腾的反击":
                return 500;
            case "吕布的野心":
                return 600;
            case "白马公孙":
                return 500;
            case "袁绍的没落":
                return 600;
            case "西蜀刘焉":
                return 600;
            case "荆楚刘表":
                return 600;
            case "孙坚的崛起":
                return 600;
            default:
                return 600;
        }
    }
    private void opnYinCang()
    {
        // Example: on a map with threshold 500, a minXin of 480 keeps the third tab shut even when
        // yinCangCache has entries. On success, isCheck2 is also cleared, so openJinYen does
        // nothing afterwards.
        if (PlayerSE.me.minXins[(int)PlayerSE.me.curcity] >= getMapMinXin() && isCheck)
        {
            Debug.Log("隐藏模式按钮");
            openYinCan = true;
            openJinYinMode = true;
            _mBtnTable[1].GetComponent<BoxCollider>().enabled = true;
            _mBtnTable[1].transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            _mBtnTable[2].GetComponent<BoxCollider>().enabled = true;
            _mBtnTable[2].transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            isCheck = false;
            isCheck2 = false;
            // onFillItem rebuilds all three containers from config and the current cachSteps, so
            // newly cached steps show as open.
            onFillItem();

        }
    }
    private void onViewClosed(CEvent evt)
    {
        ViewEvent e = evt.toEvent<ViewEvent>();
        // Reacts only to the FightRoot window closing while the second tab has cached steps, and
        // only once per openTongGuanPanel flag. readCachSteps sets that flag when elite steps were
        // already cached at open, so the panel appears only after the first one is gained in this
        // window.
        if (e.UI == "FightRoot" && jinyinCache.Count > 0 && !TueiTuSE.me.openTongGuanPanel)
        {
            TueiTuSE.me.openTongGuanPanel = true;
            string curCityName = _mMapName;
            string nextCityName = _mNextCityName;
            // The panel is skipped while a guide is running, but openTongGuanPanel has already
            // been set, so this handler will not show it later.
            if (!AppContext.me.GuidUI.isRunging) UIShow(UI.TueiTuTongGuanPP).MiniLoader().SetParent(UILayer.top0).Params("cityID", curCityName).Params("nextMapID", nextCityName).dEvent();
            dEvent(new TueiTuEvent(TueiTuEvent.cityOpen));//精英元素模式被激活了，刷新大地图,

        }

    }
    private void readCachSteps2()
    {
        // For city 17: collects the cached record of each event step in config order. Steps
        // without a record are left out, and only the first match per id is taken.
        List<EveryStep> stepList = TueiTuSE.me.cachSteps;
        for (int i = 0; i < huoDongShengDanList.Count; i++)
        {
            TuituConfig.StepItem stepItem = huoDongShengDanList[i];
            foreach (EveryStep everyStep in stepList)
            {
                if (everyStep.step_id == stepItem.id)
                {
                    shengDanCache.Add(everyStep);
                    break;
                }
            }
        }
    }
    private void readCachSteps3()
    {
        // Same as readCachSteps2, but for city 18's list and chenJieCache.
        List<EveryStep> stepList = TueiTuSE.me.cachSteps;
        for (int i = 0; i < huoDongChenJieList.Count; i++)
        {
            TuituConfig.StepItem stepItem = huoDongChenJieList[i];
            foreach (EveryStep everyStep in stepList)
            {
                if (everyStep.step_id == stepItem.id)
                {
                    chenJieCache.Add(everyStep);
                    break;
                }
            }
        }
    }
    private void readCachSteps()
    {
        // Fills the three mode caches from cachSteps, then opens and shows the highest tab that
        // has a cached step. It uses _puLevels and the other containers, so readTuituConfig must
        // run first.
        List<EveryStep> stepList = TueiTuSE.me.cachSteps;
        for (int i = 0; i < yinCangList.Count; i++)
        {
            TuituConfig.StepItem stepItem = yinCangList[i];
            foreach (EveryStep everyStep in stepList)
            {
                if (everyStep.step_id == stepItem.id)
                {
                    yinCangCache.Add(everyStep);
                    break;
                }
            }
        }
        for (int i = 0; i < jinYinList.Count; i++)
        {
            TuituConfig.StepItem stepItem = jinYinList[i];
            foreach (EveryStep everyStep in stepList)
            {
                if (everyStep.step_id == stepItem.id)
                {
                    jinyinCache.Add(everyStep);
                    break;
                }
            }
        }
        for (int i = 0; i < puTongList.Count; i++)
        {
            TuituConfig.StepItem stepItem = puTongList[i];
            foreach (EveryStep everyStep in stepList)
            {
                if (everyStep.step_id == stepItem.id)
                {
                    puTongCache.Add(everyStep);
                    break;
                }
            }
        }
        // The third tab is selected and shown whenever yinCangCache is non-empty, whether or not
        // opnYinCang passed its minXin check.
        if (yinCangCache.Count > 0)
        {
            //隐藏模式已经开启，自动切换到隐藏模式
            opnYinCang();
            menuHelper.SelectIndex = 2;
            tabChangeState(_mBtnTable[2], true);
            _puLevels.parent.gameObject.SetActive(false);
            _jinLevels.parent.gameObject.SetActive(false);
            _yinLevels.parent.gameObject.SetActive(true);
        }
        else if (jinyinCache.Count > 0)
        {
            //切换到精英模式
            openJinYen();
            menuHelper.SelectIndex = 1;
            tabChangeState(_mBtnTable[1], true);
            _puLevels.parent.gameObject.SetActive(false);
            _jinLevels.parent.gameObject.SetActive(true);
            _yinLevels.parent.gameObject.SetActive(false);
        }
        else
        {
            menuHelper.SelectIndex = 0;
            tabChangeState(_mBtnTable[0], true);
            _puLevels.parent.gameObject.SetActive(true);
            _jinLevels.parent.gameObject.SetActive(false);
            _yinLevels.parent.gameObject.SetActive(false);

        }
        // A true value makes onViewClosed skip the clear panel for steps that were already cached
        // when the window opened.
        if (jinyinCache.Count > 0)
        {
            TueiTuSE.me.openTongGuanPanel = true;
        }
        else
        {
            TueiTuSE.me.openTongGuanPanel = false;
        }
    }
    private void onTabChanged(CEvent evt)
    {
        // Re-selecting the current tab returns at once, so clicking mode buttons does not redraw.
        if (this.tabIndex == evt.toEvent<HelpEvent>().TabIndex) return;
        this.tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < _mBtnTable.Length; i++)
        {
            tabChangeState(_mBtnTable[i], i == tabIndex);
        }
        switch (tabIndex)
        {
            case 0:
                // The containers are null for cities 17 and 18, where onFillItem never runs, so
                // the show/hide step is skipped there.
                if (_puLevels != null && _jinLevels != null && _yinLevels != null)
                {
                    _puLevels.parent.gameObject.SetActive(true);
                    _jinLevels.parent.gameObject.SetActive(false);
                    _yinLevels.parent.gameObject.SetActive(false);
                }
                break;
            case 1:
                if (_puLevels != null && _jinLevels != null && _yinLevels != null)
                {
                    _puLevels.parent.gameObject.SetActive(false);
                    _jinLevels.parent.gameObject.SetActive(true);
                    _yinLevels.parent.gameObject.SetActive(false);
                }
                break;
            case 2:
                if (_puLevels != null && _jinLevels != null && _yinLevels != null)
                {
                    _puLevels.parent.gameObject.SetActive(false);
                    _jinLevels.parent.gameObject.SetActive(false);
                    _yinLevels.parent.gameObject.SetActive(true);
                }
                break;
        }
    }
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        // A selected button is disabled and yellow. An unselected btnJinYin or btnYinCang whose
        // mode is not open is disabled and grey. Anything else is enabled and white. Buttons are
        // matched by GameObject name.
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Label").GetComponent<UILabel>().color = Color.yellow;

        }
        else if ((obj.name == "btnJinYin" && !openJinYinMode) || (obj.name == "btnYinCang" && !openYinCan))
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Label").GetComponent<UILabel>().color = Color.gray;
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;

        }
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // Dispatches on the clicked object's name; the parent of a city sprite holds the LevelObj
        // bound by FillData.
        switch (evt.Targert.name)
        {
            case "city":
                LevelObj _LevelObj = evt.Targert.transform.parent.GetComponent<LevelObj>();
                // Must be set before the info window opens, because the later fight result and
                // ReadOneStepAck read it to know which stage was played.
                this._mstep_id = _LevelObj.stepItem.id;
                UIShow(UI.TueiTuLevelInfoWino).
                    MiniLoader().
                    SetParent(UILayer.top).
                    Params("StepItem", _LevelObj.stepItem).
                    Params("isLast", _LevelObj.isLast).
                    Params("curCount", _LevelObj.curCount).
                    Params("maxCount", _LevelObj.maxCount).
                    dEvent();
                break;
            case "BtnHelp":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(gameObject);
                    UIShow(UI.HelpUI).
                    Params("winname","TueiTuLevelUIMM").
                    MiniLoader().SetParent(UILayer.top).dEvent();
                    break;
                }
            case "btnQuit":
                this.Close();
                break;
        }
    }

    public override void InitData(Dictionary<string, object> objects)
    {

        // Missing keys keep the field defaults: null names and city 0, which takes the
        // ordinary-city path.
        TueiTuSE.me.levelWinObj = this.gameObject;
        if (objects.ContainsKey("mapName"))
        {
            this._mMapName = (string)objects["mapName"];
        }
        if (objects.ContainsKey("mapId"))
        {
            this._mCity_id = (int)objects["mapId"];
        }
        if (objects.ContainsKey("nextMapID"))
        {
            this._mNextCityName = (string)objects["nextMapID"];
        }
        _mCommon = this.transform.FindChild("Common");
        _mTitle = _mCommon.FindChild("Title").GetComponent<UILabel>();
        _mLevelGroup = this.transform.FindChild("LevelGroup");
        _mOther = this.transform.FindChild("other").gameObject;
        // The order here fixes the tab indices 0, 1 and 2 used throughout.
        _mBtnTable = new GameObject[3];
        _mBtnTable[0] = _mCommon.FindChild("Buttons").FindChild("btnPuTong").gameObject;
        _mBtnTable[1] = _mCommon.FindChild("Buttons").FindChild("btnJinYin").gameObject;
        _mBtnTable[2] = _mCommon.FindChild("Buttons").FindChild("btnYinCang").gameObject;

        this.menuHelper = CreateHelper<TabHelper>(gameObject);
        this.menuHelper.addEventListener(HelpEvent.TabChanged, this.onTabChanged);
        this.menuHelper.Enabled = true;
        this.menuHelper.objects = _mBtnTable;
        // Starts on the first tab; readCachSteps may switch to 1 or 2 right after.
        this.menuHelper.SelectIndex = 0;
        Debug.Log("城池id" + this._mCity_id);

        // readTuituConfig must come before readCachSteps, because the latter matches against the
        // lists and shows the containers that the former fills.
        if (_mCity_id != 17 && _mCity_id != 18)
        {
            _mTitle.text = _mMapName;
            readTuituConfig();
            readCachSteps();
        }
        else if (_mCity_id == 17)
        {
            //显示圣诞关卡的
            Debug.Log("进入这里了不");
            // The event prefab is created once. On a later InitData the existing ShengDan(Clone)
            // child is reused; the == false test relies on Unity's implicit bool, which is false
            // for a missing object.
            if (this.transform.FindChild("ShengDan(Clone)") == false)
            {
                _huoDongLevels = ObjPool.TransformOne(this.transform, UI.TueiTuShengDan).transform.FindChild("Levels");
            }
            else
            {
                _huoDongLevels = this.transform.FindChild("ShengDan(Clone)").FindChild("Levels");
            }

            // Event cities hide the tab header, title and normal level group and show the other
            // node, so no tab handling applies to them.
            _mCommon.gameObject.SetActive(false);
            _mTitle.gameObject.SetActive(false);
            _mLevelGroup.gameObject.SetActive(false);
            _mOther.SetActive(true);
            readTuituConfigHuoDong();
            readCachSteps2();
        }
        else if (_mCity_id == 18)
        {
            //显示春节关卡的
            Debug.Log("进入这里了不18");
            if (this.transform.FindChild("ChunJie(Clone)") == false)
            {
                _huoDongLevels = ObjPool.TransformOne(this.transform, UI.TueiTuChenJie).transform.FindChild("Levels");
            }
            else
            {
                _huoDongLevels = this.transform.FindChild("ChunJie(Clone)").FindChild("Levels");
            }

            _mCommon.gameObject.SetActive(false);
            _mTitle.gameObject.SetActive(false);
            _mLevelGroup.gameObject.SetActive(false);
            _mOther.SetActive(true);
            readTuituConfigHuoDong();
            readCachSteps3();
        }


    }
    private void readTuituConfig()
    {
        // Example: a step with dareType 2 and minXin 300 goes to yinCangList, and one with
        // dareType 2 and minXin 0 goes to jinYinList. The lists are appended to without clearing.
        Dictionary<int, TuituConfig.TuituItem> _tuituDict = ConfigController.me.LoadConfig<TuituConfig>().tuituDict;
        foreach (TuituConfig.TuituItem item in _tuituDict.Values)
        {
            if (item.id == _mCity_id)
            {
                foreach (TuituConfig.StepItem temp in item.stepList)
                {
                    if (temp.dareType == 0)
                    {
                        puTongList.Add(temp);
                    }
                    else if (temp.dareType != 0 && temp.minXin == 0)
                    {
                        jinYinList.Add(temp);
                    }
                    else
                    {
                        yinCangList.Add(temp);
                    }
                }
            }
        }
        onFillItem();
    }
    private void readTuituConfigHuoDong()
    {
        // Loads the steps of both event cities whatever the current city is, but fills only the
        // container for the one matching _mCity_id.
        Dictionary<int, TuituConfig.TuituItem> _tuituDict = ConfigController.me.LoadConfig<TuituConfig>().tuituDict;
        foreach (TuituConfig.TuituItem item in _tuituDict.Values)
        {
            if (item.id == 17)
            {
                foreach (TuituConfig.StepItem temp in item.stepList)
                {
                    huoDongShengDanList.Add(temp);
                }
            }
            if (item.id == 18)
            {
                foreach (TuituConfig.StepItem temp in item.stepList)
                {
                    huoDongChenJieList.Add(temp);
                }
            }
        }
        if (_mCity_id == 17)
        {
            onFillItem2();
        }
        else if (_mCity_id == 18)
        {
            onFillItem3();
        }
    }
    private void onFillItem()
    {
        // Chooses the level prefab from _mMapName. It is created under LevelGroup the first time,
        // the named (Clone) child is reused after that, and unknown names fall back to prefab 1.
        // Every call redraws all three containers from config and the current cachSteps.
        GameObject _curLevelPar = null;
        switch (_mMapName)
        {
            case "黄巾之乱":
                if (_mLevelGroup.FindChild("1(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel1);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("1(Clone)").gameObject;
                }

                break;
            case "董卓的威胁":
                if (_mLevelGroup.FindChild("2(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel2);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("2(Clone)").gameObject;
                }
                break;
            case "马腾的反击":
                if (_mLevelGroup.FindChild("3(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel3);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("3(Clone)").gameObject;
                }
                break;
            case "吕布的野心":
                if (_mLevelGroup.FindChild("4(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel4);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("4(Clone)").gameObject;
                }
                break;
            case "白马公孙":
                if (_mLevelGroup.FindChild("5(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel5);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("5(Clone)").gameObject;
                }
                break;
            case "袁绍的没落":
                if (_mLevelGroup.FindChild("6(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel6);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("6(Clone)").gameObject;
                }
                break;
            case "西蜀刘焉":
                if (_mLevelGroup.FindChild("7(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel7);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("7(Clone)").gameObject;
                }
                break;
            case "荆楚刘表":
                if (_mLevelGroup.FindChild("8(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel8);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("8(Clone)").gameObject;
                }
                break;
            case "孙坚的崛起":
                if (_mLevelGroup.FindChild("9(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel9);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("9(Clone)").gameObject;
                }
                break;
            case "刘备的蛰伏":
                if (_mLevelGroup.FindChild("10(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel10);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("10(Clone)").gameObject;
                }
                break;
            case "曹操的霸权":
                if (_mLevelGroup.FindChild("11(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel11);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("11(Clone)").gameObject;
                }
                break;
            default:
                if (_mLevelGroup.FindChild("1(Clone)") == false)
                {
                    _curLevelPar = ObjPool.TransformOne(_mLevelGroup, UI.TueiTuLevel1);
                }
                else
                {
                    _curLevelPar = _mLevelGroup.FindChild("1(Clone)").gameObject;
                }
                break;
        }

        _curLevelPar.SetActive(true);
        // The prefab must contain pu/Levels, jin/Levels and yin/Levels, since these lookups are
        // dereferenced directly.
        _puLevels = _curLevelPar.transform.FindChild("pu").FindChild("Levels");
        _jinLevels = _curLevelPar.transform.FindChild("jin").FindChild("Levels");
        _yinLevels = _curLevelPar.transform.FindChild("yin").FindChild("Levels");
        FillData(puTongList, _puLevels);
        FillData(jinYinList, _jinLevels);
        FillData(yinCangList, _yinLevels);
        Debug.Log("pu" + puTongList.Count + "pu tra:" + _puLevels.childCount);
        Debug.Log("pu" + jinYinList.Count + "pu tra:" + _jinLevels.childCount);
        Debug.Log("pu" + yinCangList.Count + "pu tra:" + _yinLevels.childCount);
    }
    private void onFillItem2()
    {
        FillData(huoDongShengDanList, _huoDongLevels);
    }
    private void onFillItem3()
    {
        FillData(huoDongChenJieList, _huoDongLevels);
    }
    private void FillData(List<TuituConfig.StepItem> _list, Transform _levels)
    {
        // Binds config step i to the child named i, so children must be named 0, 1, 2 and so on.
        // Example: 12 steps and 10 children leaves steps 10 and 11 without a node; extra children
        // are left untouched.
        for (int i = 0; i < _list.Count; i++)
        {
            TuituConfig.StepItem stepTemp = _list[i];
            string labelStr = stepTemp.name;
            if (i < _levels.childCount)
            {
                Transform item = _levels.FindChild(i + "");
                var _BishiSp = item.FindChild("bishi").gameObject;
                var _LabelSp = item.FindChild("Label").gameObject;
                var _cityObj = item.FindChild("city").GetComponent<UISprite>();

                // LevelObj is added the first time and only rebound on later fills.
                if (item.gameObject.GetComponent<LevelObj>() == false)
                {

                    item.gameObject.AddComponent<LevelObj>().stepItem = stepTemp;

                }
                else
                {
                    item.gameObject.GetComponent<LevelObj>().stepItem = stepTemp;

                }

                var _Label = item.FindChild("Label").GetComponent<UILabel>();
                _Label.text = labelStr;
                _BishiSp.SetActive(false);
                // Every node is first reset to locked: no bishi, label hidden, collider off, Hui
                // sprite. UnlockItem then reopens it if the step is cached; labels are shown only
                // while the background is held in UI_OnPress.
                _LabelSp.SetActive(false);
                _cityObj.GetComponent<BoxCollider>().enabled = false;
                string tempStr = _cityObj.spriteName;
                switch (tempStr)
                {
                    case "TueiTuBlueCityYm":
                        _cityObj.spriteName = "TueiTuBlueCityYmHui";
                        break;
                    case "TueiTuMainCityYm":
                        _cityObj.spriteName = "TueiTuMainCityYmHui";
                        break;
                    case "TueiTuWaterCityYm":
                        _cityObj.spriteName = "TueiTuWaterCityYmHui";
                        break;
                    case "TueiTuYellowCityYm":
                        _cityObj.spriteName = "TueiTuYellowCityYmHui";
                        break;
                }
                UnlockItem(stepTemp, item);
            }
        }
    }
    private void UnlockItem(TuituConfig.StepItem _StepItem,Transform _item)
    {
        // Any cachSteps record with this step's id opens the node and copies today's counts into
        // LevelObj. If several records share the id, each is applied and the last one's counts
        // remain.
        foreach (EveryStep everyStep in TueiTuSE.me.cachSteps)
        {
            if (everyStep.step_id == _StepItem.id)
            {
                var _BishiSp = _item.FindChild("bishi").gameObject;
                var _LabelSp = _item.FindChild("Label").gameObject;
                var _cityObj = _item.FindChild("city").GetComponent<UISprite>();

                _BishiSp.SetActive(true);
                _cityObj.color = Color.white;
                _cityObj.GetComponent<BoxCollider>().enabled = true;
                string tempStr = _cityObj.spriteName;
                switch (tempStr)
                {
                    case "TueiTuBlueCityYmHui":
                        _cityObj.spriteName = "TueiTuBlueCityYm";
                        break;
                    case "TueiTuMainCityYmHui":
                        _cityObj.spriteName = "TueiTuMainCityYm";
                        break;
                    case "TueiTuWaterCityYmHui":
                        _cityObj.spriteName = "TueiTuWaterCityYm";
                        break;
                    case "TueiTuYellowCityYmHui":
                        _cityObj.spriteName = "TueiTuYellowCityYm";
                        break;
                }
                _item.GetComponent<LevelObj>().curCount = everyStep.today_dare_count;
                _item.GetComponent<LevelObj>().maxCount = everyStep.today_max_count;
                //不带星解锁
                if (everyStep.score <= 0)
                {
                    _BishiSp.SetActive(false);
                }
            }
        }
    }
    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        // evt.Data is the press state. Pressing any object whose name starts with bg (bgMap
        // included) shows every stage label of the visible container, and releasing hides them.
        if ((bool)evt.Data)
        {
            if (evt.Targert.name.StartsWith("bgMap") || evt.Targert.name.StartsWith("bg"))
            {
                if (PlayerSE.me.curcity != 17 && PlayerSE.me.curcity != 18)
                    showLevelName(true);
                else showLevelName2(true);
            }
        }
        else
        {
            if (evt.Targert.name.StartsWith("bgMap") || evt.Targert.name.StartsWith("bg"))
            {
                if (PlayerSE.me.curcity != 17 && PlayerSE.me.curcity != 18)
                    showLevelName(false);
                else showLevelName2(false);
            }
        }
    }
    private void showLevelName2(bool show)
    {
        showLabel(_huoDongLevels, show);
    }
    private void showLevelName(bool show)
    {
        // A tabIndex other than 0, 1 or 2, such as the initial -1, leaves the labels as they are.
        switch (tabIndex)
        {
            case 0:
                showLabel(_puLevels, show);
                break;
            case 1:
                showLabel(_jinLevels, show);
                break;
            case 2:
                showLabel(_yinLevels, show);
                break;
        }
    }
    private void showLabel(Transform tras, bool _show)
    {
        // Each child of the container must have a Label child, since it is dereferenced without a
        // check.
        for (int i = 0; i < tras.childCount; i++)
        {
            var _Label = tras.GetChild(i).FindChild("Label").gameObject;
            _Label.SetActive(_show);
        }

    }

}
