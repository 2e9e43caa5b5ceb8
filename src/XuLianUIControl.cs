/*
 * Runs a building panel that either trains one attribute of a chosen general or treats a wounded
 * general, depending on the building's kind. InitData finds the building from the "pos" entry and
 * takes the general already inside it. refreshUI then clears the labels, loads the card art, and
 * fills either the training or the treatment labels from the BuildConfig tables. Button clicks
 * check the player's resources and send start, stop or clear-CD requests. Server acks and local
 * buffer events come back through the listeners registered in onRegister, and they redraw from the
 * same shared fields: build, curArmObject, the cached costs and the button captions. A button's
 * caption doubles as state, because UI_OnClick compares it with the start text to decide whether
 * to start or stop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.xml;
using LEARN_KIND = protoc.gameproto.LEARN_KIND;

public class XuLianUIControl : BaseView
{
    /// <summary>
    /// These nodes are cached in onRegister. InitData toggles the two groups so that only the
    /// training panel or only the treatment panel is visible, and UI_OnClick reads the two button
    /// labels' text back to choose between start and stop.
    /// </summary>
    private GameObject XiuLianGroup;
    private Transform XiuLianLabels;
    private UILabel xiuLianBt;
    private GameObject YiGuanGroup;
    private Transform YiGuanLabels;
    private UILabel YiGuanBt;
    /// <summary>
    /// This is the container of the countdown label. onBufferCDChange shows it while the building
    /// still has time left, and clearUIData hides it.
    /// </summary>
    private GameObject topLastTimeModel;

    /// <summary>
    /// 选择修炼的建筑
    /// </summary>
    private BuildingObj build;

    /// <summary>
    /// 消耗时间
    /// </summary>
    private string costtime;

    /// <summary>
    /// 消耗金钱
    /// </summary>
    private int gold;


    /// <summary>
    /// 等级
    /// </summary>
    private int levelM;

    /// <summary>
    /// 需要精魄
    /// </summary>
    private int reqJinPo;

    /// <summary>
    /// 时间显示
    /// </summary>
    private UILabel timeLabel;

    /// <summary>
    /// 当前正在修炼的武将
    /// </summary>
    private ArmObject curArmObject;

    /// <summary>
    /// 是否在修炼
    /// </summary>
    private bool isXuLian;


    /// <summary>
    /// 体身
    /// </summary>
    private uint tiShen;

    /// <summary>
    /// 修炼类型
    /// </summary>
    private int lulupKind;

    /// <summary>
    /// 体身加成
    /// </summary>
    private int learnAdd;

    /// <summary>
    /// 卡牌UI
    /// </summary>
    private ZMwjCardUI zmUI;

    /// <summary>
    /// 卡牌UI图片
    /// </summary>
    private GameObject mWJCrad;

    /// <summary>
    /// 修炼
    /// </summary>
    private Dictionary<int, BaseLearn> dic;

    /// <summary>
    /// 选择武将文字
    /// </summary>
    private GameObject selWJLabel;

    public Color[] Colors;
    /// <summary>
    /// 进度条特俗效果
    /// </summary>
    private GameObject effectObj;

    /// <summary>
    /// ChangeTitle indexes this array by the building kind's integer value minus one, so a kind
    /// with value 5 picks index 4, "WuGuangTitleNew". A null entry assigns a null sprite name.
    /// </summary>
    private string[] TitleName = {
                                     null, null, null, null, "WuGuangTitleNew", "BdFanTitle", "BdMinTitle", "BdZhiTitle", "RenGuangTitleNew", "YiGuangTitleNew", null, "BuildBinYen",
                                 };

    /// <summary>
    /// 选择的数据集
    /// </summary>
    private List<object> _data = new List<object>();

    #region---------------注册---------------

    /// <summary>
    /// This must run before InitData and every handler, because it caches all the nodes they touch
    /// and creates effectObj. The effect is instantiated through ObjPool under a panel found by an
    /// absolute path in the "UI Root (2D)" hierarchy, not under this view. It is placed 140 units
    /// left of that panel's origin.
    /// </summary>
    public override void onRegister()
    {
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));

        effectObj = ObjPool.TransformOne(UnityEngine.GameObject.Find("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").transform,
                                         UI.XiuLianEffect);
        effectObj.transform.localPosition = new Vector3(-140, 0, 0);

        XiuLianGroup = transform.FindChild("InfoGroup").FindChild("XiuLianGroup").gameObject;
        XiuLianLabels = XiuLianGroup.transform.FindChild("Labels");
        xiuLianBt = XiuLianGroup.transform.FindChild("BtnXiuLian").FindChild("Label").GetComponent<UILabel>();
        YiGuanGroup = transform.FindChild("InfoGroup").FindChild("YiGuanGroup").gameObject;
        YiGuanLabels = YiGuanGroup.transform.FindChild("Labels");
        YiGuanBt = YiGuanGroup.transform.FindChild("BtnZhiLiao").FindChild("Label").GetComponent<UILabel>();
        timeLabel = transform.FindChild("InfoGroup").FindChild("TotalTime").FindChild("Time").GetComponent<UILabel>();
        topLastTimeModel = transform.FindChild("InfoGroup").FindChild("TotalTime").gameObject;
        mWJCrad = transform.FindChild("CardZMUI").gameObject;
        selWJLabel = transform.FindChild("SelectWJBtn").FindChild("SelWJLabel").gameObject;

        zmUI = transform.FindChild("CardZMUI").GetComponent<ZMwjCardUI>();
        dic = ConfigController.me.LoadConfig<pEntitys.Config.BaseLearnConfig>().BaseLearnDict;

        // These are server replies to the start requests built by the send methods further down.
        reciveListener(ProtocType.LearnAck, onLearnAck);
        reciveListener(ProtocType.TreatArmAck, onTreatArmAck);

        // These are local data events. BufferCDChange drives the countdown and the start/stop
        // state, while BufferChange and ClearBuffer redraw the panel.
        addEventListener(DataChangeEvent.BufferCDChange, onBufferCDChange);
        addEventListener(DataChangeEvent.BufferChange, onBufferChange);
        addEventListener(DataChangeEvent.ClearBuffer, onClearBuffer);

        reciveListener(ProtocType.UseYuanBaoClearLearngCD, onUseYuanBaoClearLearngCD);
        reciveListener(ProtocType.UseYuanBaoClearTreatCD, onUseYuanBaoClearTreatCD);
        reciveListener(ProtocType.StopLearnAck, onStopLearnAck);
        reciveListener(ProtocType.StopTreatArmAck, onStopTreatArmAck);

        // The effect stays hidden until InitData, onLearnAck or a running countdown activates it.
        effectObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Redraws the panel from the current fields and resets the countdown text and both button
    /// backgrounds. Unlike onBufferCDChange, it does not check which building changed.
    /// </summary>
    private void onBufferChange(CEvent evt)
    {
        Debug.Log("Buffer change");
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        List<prgChangeData> prg_data = (List<prgChangeData>)e.Data;

        refreshUI();
        timeLabel.text = "00:00:00";

        YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
        xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
    }

    /// <summary>
    /// Only entries whose Data is the same BuildingObj instance as build (reference equality) are
    /// handled. Time above zero puts the panel into running mode: the countdown is shown, the
    /// button says stop, the effect plays, and the selector's collider is disabled so the general
    /// cannot be swapped mid-job. Zero or less restores the start caption, re-enables selection and
    /// hides the countdown. The captions written here are what UI_OnClick compares against.
    /// </summary>
    private void onBufferCDChange(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        List<prgChangeData> prg_data = (List<prgChangeData>)e.Data;

        for (int i = 0; i < prg_data.Count; i++)
        {
            prgChangeData p = prg_data[i];
            BuildingObj bobj = (BuildingObj)p.Data;
            if (bobj == build)
            {
                if (bobj.remaining_time > 0)
                {
                    isXuLian = true;

                    ArmObject aObj = build.InBuildArm;
                    
                    timeLabel.text = StrHelper.SecondTohms(bobj.remaining_time);
                    topLastTimeModel.SetActive(true);

                    if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
                    {
                        YiGuanBt.text = "停止治疗";
                        YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
                    }
                    else
                    {
                        xiuLianBt.text = "停止修炼";
                        xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
                    }
                    ParticleSystem effect = effectObj.GetComponent<ParticleSystem>();
                    effect.Play();
                    effectObj.SetActive(true);

                    transform.FindChild("SelectWJBtn").GetComponent<BoxCollider>().enabled = false;
                    
                }
                else
                {
                    isXuLian = false;
                    transform.FindChild("SelectWJBtn").GetComponent<BoxCollider>().enabled = true;

                    if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
                    {
                        YiGuanBt.text = "开始治疗";
                        YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
                    }
                    else
                    {
                        xiuLianBt.text = "开始修炼";
                        xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
                    }

                    effectObj.SetActive(false);
                    timeLabel.text = "00:00:00";
                    topLastTimeModel.SetActive(false);

                }

            }
        }
    }

    /// <summary>
    /// The event object and the current arm's id are compared by their string forms, so a boxed
    /// number matches when it prints the same as the id. With no current arm, nothing happens.
    /// </summary>
    private void onClearBuffer(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();

        if (curArmObject != null)
        {
            if (e.ChangeObj.ToString() == curArmObject.id.ToString())
            {
                transform.FindChild("SelectWJBtn").GetComponent<BoxCollider>().enabled = true;
                refreshUI();

                YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
                xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
            }
        }
    }

    /// <summary>
    /// The success message and the redraw happen only when ErrorCode accepts msg.error_no.
    /// </summary>
    private void onUseYuanBaoClearLearngCD(ReviceEvent evt)
    {
        UseYuanBaoClearLearngCD msg = evt.GetMsg<UseYuanBaoClearLearngCD>();
        if (this.ErrorCode(msg.error_no))
        {
            this.Warn("清除修炼CD成功");
            refreshUI();
        }
    }

    private void onUseYuanBaoClearTreatCD(ReviceEvent evt)
    {
        UseYuanBaoClearTreatCD msg = evt.GetMsg<UseYuanBaoClearTreatCD>();
        if (this.ErrorCode(msg.error_no))
        {
            this.Warn("清除治疗CD成功");
            refreshUI();
        }
    }

    #endregion

    /// <summary>
    /// 读取修炼属性加成变化
    /// </summary>
    private void calLearnAddZhi()
    {
        // This reads lulupKind, which GetWuJianLevel sets as a side effect, so it must run after
        // GetWuJianLevel, as StartXuLianUpdate does. The char conversion only feeds the log line.
        char c = Convert.ToChar(lulupKind);
        Debug.Log("武将该属性评级" + c);

        // lulupKind is the key into BaseLearnDict. If the key is missing, learnAdd keeps whatever
        // value it had before.
        if (ConfigController.me.LoadConfig<pEntitys.Config.BaseLearnConfig>().BaseLearnDict.ContainsKey(lulupKind))
        {
            List<int> vals = ConfigController.me.LoadConfig<pEntitys.Config.BaseLearnConfig>().BaseLearnDict[lulupKind].level_val;
            int level = (int)GetWuJianLevel();
            // level_val is indexed by the current attribute level. With level 3 and five entries,
            // learnAdd becomes vals[3]; at level 5 or above it drops to 0, so the preview shows no
            // gain.
            if (level < vals.Count)
            {
                learnAdd = vals[level];
            }
            else
            {
                learnAdd = 0;
            }
        }
        
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    private void refreshUI()
    {
        // The order of steps matters. clearUIData blanks the labels and hides the countdown and
        // effect, initBuildCard shows either the card or the selector, and then the start caption
        // is written and the labels are filled. Within this class only onBufferCDChange writes the
        // stop caption, so a running job shows stop again only after that event.
        clearUIData();

        #region-----------------贴图-----------------

        initBuildCard();


        #endregion

        #region-----------------UI-----------------
        // With no general selected, nothing is filled and the labels stay as clearUIData left
        // them.
        if (curArmObject != null)
        {
            if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
            {
                YiGuanBt.text = "开始治疗";
                StartTreatUpdate();
            }
            else
            {
                xiuLianBt.text = "开始修炼";
                StartXuLianUpdate();
            }
        }
        

        #endregion
    }

    #region---------------初始化---------------

    /// <summary>
    /// 清空UI数据
    /// </summary>
    private void clearUIData()
    {
        // Training labels are emptied, while treatment labels get a single space. Both loops
        // expect every child under Labels to carry a UILabel.
        for (int i = 0; i < XiuLianLabels.childCount; i++)
        {
            XiuLianLabels.transform.GetChild(i).GetComponent<UILabel>().text = string.Empty;
        }
        for (int i = 0; i < YiGuanLabels.childCount; i++)
        {
            YiGuanLabels.transform.GetChild(i).GetComponent<UILabel>().text = " ";
        }
        topLastTimeModel.SetActive(false);
        selWJLabel.SetActive(true);
        effectObj.gameObject.SetActive(false);
    }
    /// <summary>
    /// 建筑界面修改
    /// </summary>
    private void initBuildCard()
    {
        // The art comes from two WaitLoadHelper nodes. The portrait url is IDSE's string for the
        // card id plus ".jpg", and the background url is the quality id plus "_1.jpg", so quality
        // 3 loads "3_1.jpg".
        if (curArmObject != null)
        {
            selWJLabel.SetActive(false);

            WaitLoadHelper wl1 = mWJCrad.transform.FindChild("WaitPicArm").GetComponent<WaitLoadHelper>();
            wl1.url = IDSE.me.GetIDString(curArmObject.Card.id) + ".jpg";
            wl1.Load();

            WaitLoadHelper wl2 = mWJCrad.transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
            wl2.url = curArmObject.Card.PinZhiID + "_1.jpg";
            wl2.Load();
            zmUI.Arm = curArmObject;

            mWJCrad.SetActive(true);
        }
        else
        {
            selWJLabel.SetActive(true);
            mWJCrad.SetActive(false);
            // This branch captions only xiuLianBt, using the treat or train text chosen by
            // building kind.
            if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
            {
                xiuLianBt.text = "开始治疗";
            }
            else
            {
                xiuLianBt.text = "开始修炼";
            }
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        // objects must contain "pos". Every later step reads build, so if no building is found at
        // that position the method returns before any UI changes.
        ParticleSystem effect = effectObj.GetComponent<ParticleSystem>();
        if (objects.ContainsKey("pos"))
        {

            Debug.Log("mpos" + (int)objects["pos"]);

            // The position is the boxed value's hash code cast to uint. For a boxed int the hash
            // code is the int itself, so a pos of 7 looks up position 7.
            build = BuildSE.me.FindBuildByPos((uint)objects["pos"].GetHashCode());

            if (build == null)
            {
                Error(new Exception("not found pos=" + (uint)objects["pos"] + " buildingobj"));
                return;
            }

        }
        else
        {
            Error(new Exception("need pos"));
        }

        // Exactly one group is shown: yi_guan shows treatment, and every other kind shows
        // training.
        if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
        {
            XiuLianGroup.SetActive(false);
            YiGuanGroup.SetActive(true);
        }
        else
        {
            XiuLianGroup.SetActive(true);
            YiGuanGroup.SetActive(false);
        }

        // A general already inside the building becomes the current one, so reopening the panel
        // shows that general's job.
        if (build.InBuildArm != null)
        {
            curArmObject = build.InBuildArm;
        }
        else
        {
            curArmObject = null;
        }

        refreshUI();

        // The effect starts only for the hospital and the five training kinds listed. Any other
        // kind leaves it hidden, as refreshUI left it.
        if (curArmObject != null)
        {
            if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
            {
                effectObj.SetActive(true);
                effect.Play();
            }
            else
            {
                switch (build.bd_kind)
                {
                    case BUILDING_KIND.e_building_xiuliansuo_wu:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_fang:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_min:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_zhi:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_ren:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    default:
                        break;
                }
            }
        }
        // This runs last and relies on build having been set above.
        ChangeTitle();
    }

    /// <summary>
    /// The title sprite is chosen from TitleName at the building kind's integer value minus one, so
    /// kind values 1 to 12 map onto its twelve entries.
    /// </summary>
    private void ChangeTitle()
    {
        transform.FindChild("InfoGroup").FindChild("Title").FindChild("TitleSprite").GetComponent<UISprite>().spriteName = TitleName[build.bd_kind.GetHashCode() - 1];

    }

    #endregion

    #region---------------发送协议---------------

    /// <summary>
    /// This needs both curArmObject and build. The learn kind comes from the building, so a fang
    /// training building sends e_fang. The reply arrives in onLearnAck.
    /// </summary>
    private void sendXuLianReq()
    {
        LearnReq msg = new LearnReq();
        msg.kind = GetBuildingKind();
        msg.arm_id = curArmObject.id;
        msg.position = build.bd_pos;
        Send(ProtocType.LearnReq, msg);
    }

    /// <summary>
    /// The treatment request carries no kind; the building is identified only by its position.
    /// </summary>
    private void sendTreatReq()
    {
        TreatArmReq msg = new TreatArmReq();
        msg.arm_id = curArmObject.id;
        msg.position = build.bd_pos;
        Send(ProtocType.TreatArmReq, msg);
    }

    /// <summary>
    /// The stop-training request carries the kind but no position, unlike the start request.
    /// </summary>
    private void sendStopLearnReq()
    {
        var msg = new StopLearnReq();
        msg.arm_id = curArmObject.id;
        msg.kind = GetBuildingKind();
        Send(ProtocType.StopLearnReq, msg);
    }

    private void sendStopTreatReq()
    {

        var msg = new StopTreatArmReq();
        msg.arm_id = curArmObject.id;
        Send(ProtocType.StopTreatArmReq, msg);
    }

    /// <summary>
    /// On success the panel is rebuilt first, which hides the effect through clearUIData, and only
    /// then is the effect restarted. Reversing these steps would hide the effect straight after
    /// playing it.
    /// </summary>
    private void onLearnAck(ReviceEvent evt)
    {
        LearnAck msg = evt.GetMsg<LearnAck>();
        if (this.ErrorCode(msg.error_no))
        {
            refreshUI();
            ParticleSystem effect = effectObj.GetComponent<ParticleSystem>();
            if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
            {
                effectObj.SetActive(true);
                effect.Play();
            }
            else
            {
                switch (build.bd_kind)
                {
                    case BUILDING_KIND.e_building_xiuliansuo_wu:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_fang:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_min:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_zhi:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    case BUILDING_KIND.e_building_xiuliansuo_ren:
                        effectObj.SetActive(true);
                        effect.Play();
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// No redraw or effect happens here; the result goes only to ErrorCode.
    /// </summary>
    private void onTreatArmAck(ReviceEvent evt)
    {
        TreatArmAck msg = evt.GetMsg<TreatArmAck>();
        this.ErrorCode(msg.error_no);
    }

    /// <summary>
    /// Success resets only the two button backgrounds and leaves the captions as they are.
    /// </summary>
    private void onStopLearnAck(ReviceEvent evt)
    {
        StopLearnAck msg = evt.GetMsg<StopLearnAck>();
        if (this.ErrorCode(msg.error_no))
        {
            YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
            xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
        }
    }
    private void onStopTreatArmAck(ReviceEvent evt)
    {
        StopTreatArmAck msg = evt.GetMsg<StopTreatArmAck>();
        if (this.ErrorCode(msg.error_no))
        {
            YiGuanBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
            xiuLianBt.transform.parent.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_blue";
        }
    }
    #endregion



    /// <summary>
    /// 修炼UI线
    /// </summary>
    private void StartXuLianUpdate()
    {
        // GetWuJianLevel is called first so that tiShen and lulupKind are set before
        // calLearnAddZhi and the TiSheng label use them. Costs come from learnDict at the next
        // level, so at level 4 the entry for 5 supplies gold, jingpo and costtime.
        uint wuJianLevel = GetWuJianLevel();
        ReadLearnConfig((int)wuJianLevel + 1);
        calLearnAddZhi();
        // A missing next-level entry means the general is at the top level. The level text then
        // shows no change, in red, and the costs are read from the current level's entry, which
        // must exist.
        if (ConfigController.me.LoadConfig<BuildConfig>().learnDict.ContainsKey((int)wuJianLevel + 1))
        {
            XiuLianLabels.FindChild("Level").GetComponent<UILabel>().text = "Lv" + wuJianLevel + " -> Lv" + (wuJianLevel + 1);
        }
        else
        {
            XiuLianLabels.FindChild("Level").GetComponent<UILabel>().text = "Lv" + wuJianLevel + " -> Lv" + wuJianLevel;
            XiuLianLabels.FindChild("Level").GetComponent<UILabel>().color = Color.red;
        }
        // This previews the attribute as the current value plus learnAdd; for example, tiShen 120
        // with learnAdd 15 shows "120 -> 135".
        XiuLianLabels.FindChild("TiSheng").GetComponent<UILabel>().text = tiShen + " -> " + (tiShen + learnAdd);
        XiuLianLabels.FindChild("TeJi").transform.localScale = new Vector3(1, 1, 1);
        XiuLianLabels.FindChild("TeJi").GetComponent<UILabel>().text = FindSkill();
        if (ConfigController.me.LoadConfig<BuildConfig>().learnDict.ContainsKey((int)wuJianLevel + 1))
        {
            XiuLianLabels.FindChild("Gold").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel + 1].gold.ToString();
            XiuLianLabels.FindChild("RequreJinPo").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel + 1].jingpo.ToString();
            XiuLianLabels.FindChild("Time").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel + 1].costtime;
        }
        else
        {
            XiuLianLabels.FindChild("Gold").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel].gold.ToString();
            XiuLianLabels.FindChild("RequreJinPo").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel].jingpo.ToString();
            XiuLianLabels.FindChild("Time").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().learnDict[(int)wuJianLevel].costtime;
        }

        // Shows the player's current jingpo next to the required amount.
        XiuLianLabels.FindChild("JinPo").GetComponent<UILabel>().text = PlayerSE.me.Data.jingPo.ToString();
    }
    /// <summary>
    /// 读取修炼等级配置表
    /// </summary>
    /// <param name="level">当前武将等级+1</param>
    private void ReadLearnConfig(int level)
    {
        // Caches the next level's costs in the fields that UI_OnClick checks. When the level is
        // missing, the previous values remain and Warn is called with the max-level message.
        if (ConfigController.me.LoadConfig<BuildConfig>().learnDict.ContainsKey(level))
        {
            costtime = ConfigController.me.LoadConfig<BuildConfig>().learnDict[level].costtime;
            gold = ConfigController.me.LoadConfig<BuildConfig>().learnDict[level].gold;
            levelM = ConfigController.me.LoadConfig<BuildConfig>().learnDict[level].level;
            reqJinPo = ConfigController.me.LoadConfig<BuildConfig>().learnDict[level].jingpo;
        }
        else
        {
            Warn("武将属性达到满级");
        }
    }
    /// <summary>
    /// 判断修炼建筑种类
    /// </summary>
    private LEARN_KIND GetBuildingKind()
    {
        // Maps the five training buildings to their learn kind. Any other kind, including the
        // hospital, falls back to e_wu.
        switch (build.bd_kind)
        {
            case BUILDING_KIND.e_building_xiuliansuo_wu:
                return LEARN_KIND.e_wu;
            case BUILDING_KIND.e_building_xiuliansuo_zhi:
                return LEARN_KIND.e_zhi;
            case BUILDING_KIND.e_building_xiuliansuo_min:
                return LEARN_KIND.e_min;
            case BUILDING_KIND.e_building_xiuliansuo_fang:
                return LEARN_KIND.e_fang;
            case BUILDING_KIND.e_building_xiuliansuo_ren:
                return LEARN_KIND.e_ren;
            default:
                return LEARN_KIND.e_wu;
        }
    }
    /// <summary>
    /// 查找修炼训练对于的技能
    /// </summary>
    private string FindSkill()
    {
        // Among the card's skills whose kind matches the building's learn kind, this picks the one
        // with the lowest level that is above the current level and below 1000. For example,
        // current level 3 with matching skills at 5 and 8 yields 5. A matching skill at the
        // current level or below is skipped. curArmObject must not be null.
        uint careWujian = 1000;
        uint curWujian = GetWuJianLevel();
        ArmSkillObj obj=null;
        foreach (var item in curArmObject.Card.Skills)
        {
            Debug.Log("kind" + item.Kind + "level" + item.Level + "name" + item.SkillItemConfig.name);
            if ((int)GetBuildingKind() == (int)item.Kind)
            {
                Debug.Log(GetBuildingKind().GetHashCode() + item.Kind.GetHashCode());
                if (item.Level < careWujian && item.Level > curWujian)
                {
                    obj = item;
                    careWujian = item.Level;
                }
            }
        }
        if (obj != null)
        {
            return "Lv" + obj.Level + "可习得技能" + obj.SkillItemConfig.name;
        }
        return "没有可以习得的技能";
    }
    /// <summary>
    /// 武将修炼种类和等级
    /// </summary>
    private uint GetWuJianLevel()
    {
        // Besides returning the level of the building's attribute, this sets tiShen to that
        // attribute's value and lulupKind to the card's upgrade kind for it, and the training
        // panel depends on both. For the hospital or any other kind it returns 100 and leaves both
        // fields untouched.
        ArmRecord record = curArmObject.Record;
        switch (build.bd_kind)
        {
            case BUILDING_KIND.e_building_xiuliansuo_wu:
                tiShen = curArmObject.Record.wu;
                lulupKind = curArmObject.Card.wuLvlupKind;
                return record.wu_level;
            case BUILDING_KIND.e_building_xiuliansuo_fang:
                tiShen = curArmObject.Record.fang;
                lulupKind = curArmObject.Card.fangLvlupKind;
                return record.fang_level;
            case BUILDING_KIND.e_building_xiuliansuo_min:
                tiShen = curArmObject.Record.minjie;
                lulupKind = curArmObject.Card.minLvlupKind;
                return record.minjie_level;
            case BUILDING_KIND.e_building_xiuliansuo_zhi:
                tiShen = curArmObject.Record.zhi;
                lulupKind = curArmObject.Card.zhiLvlupKind;
                return record.zhi_level;
            case BUILDING_KIND.e_building_xiuliansuo_ren:
                tiShen = curArmObject.Record.ren;
                lulupKind = curArmObject.Card.renLvlupKind;
                return record.ren_level;
            default:
                return 100;
        }
    }
    /// <summary>
    /// 读取治疗等级配置表
    /// </summary>
    private void ReadTreatConfig(int level)
    {
        // Treatment costs are keyed by the building's own level, not the general's. treatDict must
        // contain that level, or the dictionary indexer throws.
        costtime = ConfigController.me.LoadConfig<BuildConfig>().treatDict[level].costtime;
        gold = ConfigController.me.LoadConfig<BuildConfig>().treatDict[level].gold;
        levelM = ConfigController.me.LoadConfig<BuildConfig>().treatDict[level].level;
    }

    /// <summary>
    /// 治疗UI线
    /// </summary>
    private void StartTreatUpdate()
    {
        // The labels show the gold and costtime just cached for build.bd_level, so a level 2
        // building shows treatDict[2].
        ReadTreatConfig(build.bd_level);

        YiGuanLabels.FindChild("Name").GetComponent<UILabel>().text = curArmObject.Card.name;
        YiGuanLabels.FindChild("Effect").GetComponent<UILabel>().text = "恢复受伤的武将";
        YiGuanLabels.FindChild("Money").GetComponent<UILabel>().text = gold.ToString();
        YiGuanLabels.FindChild("Time").GetComponent<UILabel>().text = costtime;
    }

    #region---------------界面交互---------------
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            // The effect lives outside this view's hierarchy, so it is destroyed explicitly before
            // closing, and the current general is cleared.
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (effectObj != null)
                {
                    GameObject.Destroy(effectObj);
                }
                curArmObject = null;
                Close();
                break;
            case "BtnXiuLian":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (curArmObject != null)
                {
                    // The caption is the state: the start text means this panel has no running
                    // job.
                    if (xiuLianBt.text == "开始修炼")
                    {
                        // At attribute level 10 or higher, the check is jingpo against reqJinPo,
                        // and equal is enough. Below 10, the player's gold must strictly exceed
                        // the config gold, so 500 gold against a 500 cost is refused.
                        if (GetWuJianLevel() >= 10)
                        {
                            if (PlayerSE.me.Data.jingPo >= reqJinPo)
                            {
                                sendXuLianReq();
                            }
                            else
                            {
                                Error("精魄值不足");
                            }
                        }
                        else
                        {
                            if ((ulong)PlayerSE.me.gold > (ulong)gold)
                            {
                                sendXuLianReq();
                            }
                            else
                            {
                                Error("金币不足，不能修炼");
                            }
                        }
                    }
                    else
                    {
                        // Any other caption asks for confirmation, and onYes4 then sends the stop
                        // request.
                        YesOrNo("停止", "确定停止修炼吗？停止修炼会返还之前扣除的资源?", onYes4);
                    }
                }
                
                    break;
            case "BtnZhiLiao":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (curArmObject != null)
                {
                    if (YiGuanBt.text == "开始治疗")
                    {
                        // Treatment can start only when is_in_hurt is above zero.
                        if (curArmObject.Record.is_in_hurt > 0)
                        {
                            sendTreatReq();
                        }
                        else
                        {
                            Error("武将没有负伤，不能接受治疗");
                        }
                    }
                    else
                    {
                        YesOrNo("停止", "确定停止治疗吗？停止修炼会返还之前扣除的资源?", onYes3);
                    }
                }
                break;
            case "SelectWJBtn":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // One general is picked. Training mode also passes an empty id list, a new
                // BianDuiObj and the building. The choice comes back through SelectArmsResult.
                if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
                {
                    SelectWuJiang(SelectArmsResult, 1, WuJiangUIMode.YiLiao);
                }
                else
                {
                    SelectWuJiang(SelectArmsResult, 1, WuJiangUIMode.XiuLian, null, null, new List<ulong>(), new BianDuiObj(), build, null);
                }
                break;
            case "BtnClearTime":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The price comes from calTreatCD2 or calXuLianCD2, which ignore the remaining
                // time and return a fixed 10 or 40. onClearCD then decides which confirmation
                // dialog to show.
                if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
                {
                    onClearCD((uint)calTreatCD2((int)build.remaining_time));
                }
                else
                {
                    onClearCD((uint)calXuLianCD2((int)build.remaining_time));
                }

                break;

            default:

                break;
        }
    }

    /// <summary>
    /// These are confirmation callbacks: onYes3 stops treatment and onYes4 stops training.
    /// </summary>
    private void onYes3(List<object> Params)
    {
        sendStopTreatReq();
    }
    private void onYes4(List<object> Params)
    {
        sendStopLearnReq();
    }
    /// <summary>
    /// Sends the clear-CD request with currency_kind 1. onClearCD chooses this when yuanbao alone
    /// is short of the price but qYuanBao covers it. cost is fixed at 10 whatever price the dialog
    /// showed.
    /// </summary>
    private void onYes(List<object> Params)
    {
        if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
        {
            Debug.Log("使用元宝清除治疗CD");
            var msg = new UseYuanBaoClearTreatCD();
            msg.arm_id = curArmObject.id;
            msg.cost = 10;
            msg.currency_kind = 1;
            Send(ProtocType.UseYuanBaoClearTreatCD, msg);
        }
        else
        {
            Debug.Log("使用元宝清除修炼CD");
            var msg = new UseYuanBaoClearLearngCD();
            msg.arm_id = curArmObject.id;
            msg.bd = GetBuildingKind();
            msg.cost = 10;
            msg.currency_kind = 1;
            Send(ProtocType.UseYuanBaoClearLearngCD, msg);
        }


    }

    /// <summary>
    /// Sends the same request with currency_kind 2. onClearCD chooses this when yuanbao covers the
    /// price.
    /// </summary>
    private void onYes2(List<object> Params)
    {
        if (build.bd_kind == BUILDING_KIND.e_building_yi_guan)
        {
            var msg = new UseYuanBaoClearTreatCD();
            msg.arm_id = curArmObject.id;
            msg.cost = 10;
            msg.currency_kind = 2;

            Send(ProtocType.UseYuanBaoClearTreatCD, msg);
        }
        else
        {
            var msg = new UseYuanBaoClearLearngCD();
            msg.arm_id = curArmObject.id;
            msg.bd = GetBuildingKind();
            msg.cost = 10;
            msg.currency_kind = 2;

            Send(ProtocType.UseYuanBaoClearLearngCD, msg);
        }

    }

    /// <summary>
    /// 计算修炼消耗清除CD
    /// </summary>
    private int calXuLianCD2(int time)
    {
        // The time argument is ignored, and every training CD clear is priced at 40.
        return 40;
    }
    /// <summary>
    /// 计算修炼消耗清除CD
    /// </summary>
    private int calXuLianCD(int time)
    {
        // The price is tiered by remaining seconds: under 60 costs 5, under 300 costs 10, under
        // 900 costs 20, under 1800 costs 40, and under 3600 costs 60. After that each hour block
        // adds 20, so 5000 seconds falls in [3600, 7200) and costs 80. From 39600 the price caps
        // at 280, and negative time returns 0.
        if (time >= 0 && time < 60)
        {
            return 5;
        }
        if (time >= 60 && time < 300)
        {
            return 10;
        }
        if (time >= 300 && time < 900)
        {
            return 20;
        }
        if (time >= 900 && time < 1800)
        {
            return 40;
        }
        if (time >= 1800 && time < 3600)
        {
            return 60;
        }
        if (time >= 3600 && time < 7200)
        {
            return 80;
        }
        if (time >= 7200 && time < 10800)
        {
            return 100;
        }
        if (time >= 10800 && time < 14400)
        {
            return 120;
        }
        if (time >= 14400 && time < 18000)
        {
            return 140;
        }
        if (time >= 18000 && time < 21600)
        {
            return 160;
        }
        if (time >= 21600 && time < 25200)
        {
            return 180;
        }
        if (time >= 25200 && time < 28800)
        {
            return 200;
        }
        if (time >= 28800 && time < 32400)
        {
            return 220;
        }
        if (time >= 32400 && time < 36000)
        {
            return 240;
        }
        if (time >= 36000 && time < 39600)
        {
            return 260;
        }
        if (time >= 39600)
        {
            return 280;
        }

        return 0;
    }

    /// <summary>
    /// 计算治疗清除消耗2
    /// </summary>
    private int calTreatCD2(int time)
    {
        // The time argument is ignored, and every treatment clear is priced at 10.
        return 10;
    }


    /// <summary>
    /// 计算治疗清除消耗
    /// </summary>
    private int calTreatCD(int time)
    {
        // Under 1800 seconds costs 20, 1800 to 3600 costs 25, and each later hour block adds 5.
        // For example, 8000 seconds lies in [7200, 10800) and costs 35. From 39600 the price caps
        // at 80, and negative time returns 0.
        if (time >= 0 && time < 1800)
        {
            return 20;
        }
        if (time >= 1800 && time < 3600)
        {
            return 25;
        }
        if (time >= 3600 && time < 7200)
        {
            return 30;
        }
        if (time >= 7200 && time < 10800)
        {
            return 35;
        }
        if (time >= 10800 && time < 14400)
        {
            return 40;
        }
        if (time >= 14400 && time < 18000)
        {
            return 45;
        }
        if (time >= 18000 && time < 21600)
        {
            return 50;
        }
        if (time >= 21600 && time < 25200)
        {
            return 55;
        }
        if (time >= 25200 && time < 28800)
        {
            return 60;
        }
        if (time >= 28800 && time < 32400)
        {
            return 65;
        }
        if (time >= 32400 && time < 36000)
        {
            return 70;
        }
        if (time >= 36000 && time < 39600)
        {
            return 75;
        }
        if (time >= 39600)
        {
            return 80;
        }
        return 0;
    }

    /// <summary>
    /// Each ArmObject in the result replaces curArmObject and redraws the panel, so if there are
    /// several the last one wins. CardItemObj entries are only logged. A copy of the whole list is
    /// kept in _data.
    /// </summary>
    private void SelectArmsResult(List<object> Data)
    {
        foreach (var item in Data)
        {
            if (item is ArmObject)
            {
                curArmObject = (ArmObject)item;
                refreshUI();
                Debug.Log("选择了武将:" + curArmObject.Card.name + "(" + curArmObject.id + ")");
                Debug.Log("以前的武等级" + curArmObject.Card.wuLvlupKind);

            }
            if (item is CardItemObj)
            {
                CardItemObj c = (CardItemObj)item;
                Debug.Log("选择了卡:" + c.Record.name);
            }
        }
        _data = new List<object>(Data);
    }
    #endregion
    /// <summary>
    /// Three independent checks pick the dialog. Yuanbao at or above the price uses onYes2; yuanbao
    /// short but qYuanBao enough uses onYes; both short shows a dialog with no callback. For
    /// example, price 40 with yuanbao 30 and qYuanBao 50 takes the second case. Both balances are
    /// cast to uint before comparing.
    /// </summary>
    private void onClearCD(uint _price)
    {
        uint price = _price;
        uint yuanBao = (uint)PlayerSE.me.yuanbao;
        uint yuanBaoGift = (uint)PlayerSE.me.qYuanBao;
        if (yuanBao >= price)
        {
            YesOrNo("清除CD", "使用" + price + "礼券或元宝清除CD(优先使用礼券)", onYes2);
        }
        if (yuanBao < price && yuanBaoGift >= price)
        {
            YesOrNo("清除CD", "使用" + price + "礼券或元宝清除CD(优先使用礼券)", onYes);
        }
        if (yuanBao < price && yuanBaoGift < price)
        {
            YesOrNo("清除CD", "礼券和元宝不足,请充值");
        }

    }
}
