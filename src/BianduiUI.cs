/*
 * Runs the squad-formation screen. It loads the stored squad (bdo) for the chosen squad type and
 * shows each general as a pooled item under one of five slot anchors. The player can pick a
 * formation tab, drag generals, re-select the squad and choose its commander. The working state
 * lives on the anchors' second children and their Tips components: SaveToLocal,
 * AutoCheckIsChangeArm and onSubBianDuiReq all read the squad back from those slots, not from bdo.
 * Saving sends a SubBianDuiReq. onSubBianDuiAck then writes the chosen equipment into the arms,
 * strips equipment from arms that left the squad, and stores bdo in ArmSE.me.BianDuiDict.
 * Formation ids 7 and 8 are swapped against tab positions in both directions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using System.Text;
using pEntitys.xml;
using pEntitys.Config;
using protoc.gameproto;
using System.Xml.Serialization;
using NbLab.U3D.Event;

/// <summary>
/// switchBianduiKind uses mLabBingLiang, posZx and mTabHelper, which onRegister sets up, so
/// InitData with a "menuindex" key has to come after onRegister.
/// </summary>
public class BianduiUI : BaseView
{
    /// <summary>
    /// Set false when the player presses down on a general's item in UI_OnPress, and true again
    /// when it is released.
    /// </summary>
    public bool isFinish = false;
    //总的Cost值
    private float totalCost = 0;
    //编队类型：0正淘 1竞技(、
    private int bianduiKind = 0;
    //ZhenXing 阵型(1 ..5)
    private int zhenxingKind = 0;

    /// <summary>
    /// Indexed with Card.bingZhong - 1, so bingZhong must be 1, 2 or 3 for a sprite to be found.
    /// </summary>
    private string[] bzName = new string[] { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" };
    public bool isIn = false; //判断是否拖拽到九宫格中
    //阵型信息
    ZhenxingConfig zxc = null;
    /// <summary>
    /// Key for ArmSE.me.GetBiandui and BianDuiDict and the request's index field; it also decides
    /// whether equipment goes to Item (0) or JJItem (otherwise).
    /// </summary>
    private int mBianduiKind; //编队类型:0/正道；1/竞技

    private int mCurrentBtnIndex;

    /// <summary>
    /// Grid of 5 columns by 3 rows of local positions, filled in onRegister; the formation config
    /// picks one cell per slot.
    /// </summary>
    Vector2[,] zxXY = new Vector2[5, 3]; //对应阵型位置

    /// <summary>
    /// Anchors P1..P5. A general's item is the anchor's child at index 1, so childCount &gt; 1 is
    /// the test for an occupied slot throughout the class.
    /// </summary>
    public GameObject[] posZx = new GameObject[5]; //物体位置

    /// <summary>
    /// TAB帮助
    /// </summary>
    private TabHelper mTabHelper;

    /// <summary>
    /// TAB索引值
    /// </summary>
    private int mZhenXinIndex;

    /// <summary>
    /// 阵型列表
    /// </summary>
    private GameObject[] mZhenXinList = null;
    //即将存储的武将列表索引
    private GameObject[] mTempWJObjs = new GameObject[5];
    //临时存储的当前选择的武将列表
    private List<ArmObject> mTempWJListObj = new List<ArmObject>();

    /// <summary>
    /// Pre-selected list handed to the general-selection screen; SelectWJCallResult replaces it
    /// with a copy of the returned selection.
    /// </summary>
    private List<object> _ZTdata = new List<object>();

    private List<object> _JJdata = new List<object>();

    private float[] mCost = new float[5];
    //存放移动的武将
    private List<int> mTempWJIndex;

    /// <summary>
    /// Slot number parsed from the anchor name at drag start, so it is 1-based (P1 gives 1).
    /// </summary>
    public int mStartIndex;

    public int mEndIndex;

    /// <summary>
    /// Commander's arm id. initZhenXing sets it from bdo, and onSubBianDuiReq and GetShuaiID set it
    /// from the slots; SaveToLocal and the ack copy it into bdo.shuaiID.
    /// </summary>
    private ulong _adminid = 0;

    /// <summary>
    /// Provision value for the player's title level, built once in onRegister; the label shows it
    /// for squad type 0 and "0" for type 1.
    /// </summary>
    private string _tempBingLiang = "";

    UILabel mLabBingLiang = null;

    /// <summary>
    /// Arm ids of the squad as loaded by initZhenXing, or as confirmed by the last matching ack;
    /// btnQuit compares the current slots against it.
    /// </summary>
    private List<ulong> oldArmTeamIDList = null;

    /// <summary>
    /// Filled from the slots by AutoCheckIsChangeArm; it is created in onRegister only after the
    /// first initZhenXing has run.
    /// </summary>
    private List<ulong> updateArmIDList = null;

    /// <summary>
    /// Set when the quit prompt is shown, so a successful ack closes the screen after saving.
    /// </summary>
    private bool waitExit = false;
    //是否更换成功
    public bool isChangePos = false;

    //当前编队数据
    internal BianDuiObj bdo;

    private CardRecordObject _currentWJ = null;
    /// <summary>
    /// Loads the squad for mBianduiKind, which is 0 unless it was set earlier. It then caches
    /// configs and scene objects, builds the slot grid and formation tabs, and draws the squad.
    /// </summary>
    public override void onRegister()
    {
        //获取布阵信息
        bdo = ArmSE.me.GetBiandui((uint)mBianduiKind).Clone();
        //读取阵型默认配置数据
        zxc = ConfigController.me.LoadConfig<ZhenxingConfig>();
        // title_id is used directly as the index into PlayerLevelRecords, so it must lie inside
        // that list.
        _tempBingLiang =ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)PlayerSE.me.title_id].cost_lianchao.ToString();
        mLabBingLiang = transform.FindChild("Info").FindChild("BingliangNumber").gameObject.GetComponent<UILabel>();

        mLabBingLiang.text = _tempBingLiang;

        for (int i = 0; i < posZx.Length; i++)
        {
            // Anchor names are 1-based (P1..P5), while posZx is 0-based.
            posZx[i] = gameObject.transform.FindChild("Zhenxing").FindChild("P" + (i + 1)).gameObject;
        }

        // Eight formation tabs, ZhenXingItem1..ZhenXingItem8, become the TabHelper's objects.
        mZhenXinList = new GameObject[8];

        for (int i = 0; i < 8; i++)
        {
            mZhenXinList[i] = transform.FindChild("ZhenXingGroup").FindChild("ZhenXingItem" + (i + 1).ToString()).gameObject;
        }

        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                // Column i gives x = -18 + 98i and row j gives y = 52 - 110j; for example, cell
                // [2,1] is (178, -58).
                zxXY[i, j].x = -18 + 98 * i;
                zxXY[i, j].y = 52 + (-110 * j);
            }
        }

        // Tab selection changes are reported through HelpEvent.TabChanged to onTabChanaged.
        mTabHelper = CreateHelper<TabHelper>(gameObject);
        mTabHelper.Enabled = true;
        mTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanaged);
        mTabHelper.objects = mZhenXinList;
        // Passes 0, so on first load equipment is read from each arm's main-squad Item slot.
        initZhenXing(0);

        // Applies the title-based tab locks after the squad and its tab have been drawn.
        LockZhenxing();

        // The server's answer to a squad update arrives in onSubBianDuiAck.
        reciveListener(ProtocType.SubBianDuiAck, onSubBianDuiAck);

        updateArmIDList = new List<ulong>();
    }

    /// <summary>
    /// Only a "menuindex" entry changes state here; it must be a boxed int, otherwise the cast
    /// throws.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);

        if (objects.ContainsKey("menuindex"))
        {
            mBianduiKind = (int)objects["menuindex"];
            // Reloads and redraws the squad for the requested type.
            switchBianduiKind(); //切换编队类型
        }
    }

    //锁定阵型
    private void LockZhenxing()
    {
        // Maps title to the number of open tabs: title 4 or lower opens 8, 5 opens 7, 6 opens 6, 7
        // or 8 opens 5, and anything above 8 opens 3.
        uint titleid = PlayerSE.me.title_id;

        if (titleid <= 4)
        {
            LockChoose(8);
        }
        else if (titleid <= 5 && titleid > 4)
        {
            LockChoose(7);
        }
        else if (titleid <= 6 && titleid > 5)
        {
            LockChoose(6);
        }
        else if (titleid > 6 && titleid <= 8)
        {
            LockChoose(5);
        }
        else
        {
            LockChoose(3);
        }
    }

    //锁定阵型选择
    private void LockChoose(int index)
    {
        // Tabs below index get their collider enabled. The rest lose the collider and have their
        // icon tinted grey; this method never restores the tint.
        for (int i = 0; i < 8; i++)
        {
            if (i < index)
            {
                mZhenXinList[i].GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                mZhenXinList[i].GetComponent<BoxCollider>().enabled = false;
                mZhenXinList[i].transform.FindChild("Icon").GetComponent<UISprite>().color = new Color(0.39215687f, 0.39215687f, 0.39215687f, 1f);
            }
        }
    }

    //TAB切换后的回调
    private void onTabChanaged(CEvent evt)
    {
        // Walks every tab, so exactly one is highlighted and the others are reset.
        mZhenXinIndex = evt.toEvent<HelpEvent>().TabIndex;

        //改变阵型按钮的状态
        for (int i = 0; i < mZhenXinList.Length; i++)
        {
            if (i == mZhenXinIndex)
            {
                zhenxingKind = i + 1;
                tabChangeState(mZhenXinList[i], true);

                #region 特殊
                // Converts tab position to configured id: tab index 6 gives id 8, and tab index 7
                // gives id 7.
                if (zhenxingKind == 7)
                {
                    zhenxingKind = 8;
                }
                else if (zhenxingKind == 8)
                {
                    zhenxingKind = 7;
                }
                #endregion
                //阵型调整
                for (int j = 0; j < 5; j++)
                {
                    // The config gives each of the five slots a grid column x (0..4) and row y
                    // (0..2). Moving the anchor carries its general item with it; for example, xy
                    // (1,2) puts the anchor at (80, -168).
                    int x = zxc.zhenxingDict[zhenxingKind].xy[j].x;
                    int y = zxc.zhenxingDict[zhenxingKind].xy[j].y;
                    posZx[j].transform.localPosition = zxXY[x, y];
                    
                }
            }
            else
            {
                tabChangeState(mZhenXinList[i], false);
            }
        }
    }

    //转换按钮状态
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        // The selected tab loses its collider and shows its ZXsz highlight at 96x66; other tabs
        // get their collider back and hide the highlight.
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("ZXsz").gameObject.SetActive(true);
            obj.transform.FindChild("ZXsz").localScale = Vector3.one;
            obj.transform.FindChild("ZXsz").GetComponent<UISprite>().width = 96;
            obj.transform.FindChild("ZXsz").GetComponent<UISprite>().height = 66;
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("ZXsz").gameObject.SetActive(false);
        }
        // Runs on every call, so tabs beyond the title limit are disabled again after the state
        // change.
        LockZhenxing();
    }

    //初始化阵型信息
    private void initZhenXing(int bianduiindex)
    {
        // Empties every slot and rebuilds the list of loaded arm ids before placing each arm of
        // bdo under the slot recorded in ArmsIndex.
        ClearItem();
        oldArmTeamIDList = new List<ulong>();

        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            ArmObject a = bdo.Arms[i];
            oldArmTeamIDList.Add(a.id);

            // ArmsIndex values are slot indexes and must be 0..4 to index posZx.
            int index = (int)bdo.ArmsIndex[a.id];
            mTempWJObjs[i] = ObjPool.TransformOne(posZx[index].transform, UI.BJWJItem);
            mTempWJObjs[i].name = "WujiangItem" + a.id.ToString();
            mTempWJObjs[i].AddComponent<Tips>();
            mTempWJObjs[i].GetComponent<Tips>().wujiangId = a.id;
            // PzxIndexID is looked up with Record.qwid as the key; onSubBianDuiReq later sends it
            // as the slot idx.
            mTempWJObjs[i].GetComponent<Tips>().PzxIndexID = bdo.ArmsIndex[a.Record.qwid];
            // Background sprite name is "b" followed by the card's PinZhiID.
            mTempWJObjs[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + a.Card.PinZhiID;
            var posterPicConfigLoader = mTempWJObjs[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            posterPicConfigLoader.url = IDSE.me.GetIDString(a.Card.id) + ".jpg";
            posterPicConfigLoader.Load();
            mTempWJObjs[i].transform.localPosition = new Vector3(0, 0, -5f);
            mTempWJObjs[i].transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            mTempWJObjs[i].transform.FindChild("Name").GetComponent<UILabel>().text = a.Card.name;

            mTempWJObjs[i].transform.FindChild("Zhiye").GetComponent<UILabel>().text = a.Card.zhiYe;

            mTempWJObjs[i].transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[a.Card.bingZhong - 1];

            bool isRi = false;

            // The Flag marker is shown only when is_in_hurt is exactly 1.
            if (a.Record.is_in_hurt == 1)
            {
                isRi = true;
            }
            else
            {
                isRi = false;
            }

            mTempWJObjs[i].transform.FindChild("Flag").gameObject.SetActive(isRi);

            // The commander gets the Tongshuai badge and its Tips carries PzxShuaiID, which
            // onSubBianDuiReq later reads back.
            if (bdo.shuaiID == bdo.Arms[i].id)
            {
                _adminid = bdo.shuaiID;
                mTempWJObjs[i].transform.FindChild("Tongshuai").gameObject.SetActive(true);
                mTempWJObjs[i].GetComponent<Tips>().PzxShuaiID = bdo.shuaiID;
            }
            else
            {
                mTempWJObjs[i].transform.FindChild("Tongshuai").gameObject.SetActive(false);
            }

            //默认不携带装备
            a.tmpItem = null;

            //正淘
            if (bianduiindex == 0)
            {
                // tmpItem is the working equipment for this screen. It is filled from the
                // warehouse using the record id of Item for type 0 or JJItem for type 1, and
                // written back only by the ack.
                if (a.Item != null)
                {
                    a.tmpItem = CangKuSE.me.FindWuPinByRecordID((uint)a.Item.id);
                }
            }
            //竞技
            else if (bianduiindex == 1)
            {
                if (a.JJItem != null)
                {
                    a.tmpItem = CangKuSE.me.FindWuPinByRecordID((uint)a.JJItem.id);
                }
            }
        }

        // Reverses the 7/8 swap to turn the stored formation id into a tab position; id 8 selects
        // tab index 6.
        int zxId = (int)bdo.zxID;
        zhenxingKind = zxId;

        if (zxId == 7)
        {
            zxId = 8;
        }
        else if (zxId == 8)
        {
            zxId = 7;
        }
        mTabHelper.SelectIndex = zxId - 1;
        // 计算总和Cost
        GetTotalCost();

        //重算装备临时计数器
        cs重算装备临时计数器();
    }

    /// <summary>
    /// Rebuilds the per-item tmpArms lists. Every item's list is cleared, then each arm in bdo.Arms
    /// order claims one unit of its tmpItem while tmpArms.Count is below number. For example, an
    /// item with number 1 shared by two arms stays with the first arm, and the second arm's tmpItem
    /// is set to null. An item not found in the warehouse also clears tmpItem.
    /// </summary>
    public void cs重算装备临时计数器()
    {

        foreach (var item in CangKuSE.me.WuPins)
        {
            item.tmpArms.Clear();
        }
        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            ArmObject arm = bdo.Arms[i];


            if (arm.tmpItem != null)
            {
                NormalItemObj normolWuPin = CangKuSE.me.FindWuPinByRecordID(arm.tmpItem.itemId);
                if (normolWuPin != null)
                {
                    if (normolWuPin.number > normolWuPin.tmpArms.Count)
                    {
                        normolWuPin.tmpArms.Add(arm);
                    }
                    else
                    {
                        arm.tmpItem = null;
                    }

                }
                else
                {
                    arm.tmpItem = null;
                }
            }

        }

    }


    //清除阵型信息
    private void ClearItem()
    {
        // Only the child at index 1, the general item, goes back to the pool; the anchor's own
        // first child stays.
        for (int i = 0; i < posZx.Length; i++)
        {
            if (posZx[i].transform.childCount > 1)
            {

                ObjPool.ReturnObj(UI.BJWJItem, posZx[i].transform.GetChild(1).gameObject);
            }
        }
    }

    //切换编队类型
    private void switchBianduiKind()
    {
        // Values of mBianduiKind other than 0 and 1 leave the buttons and label as they were, but
        // still reload the squad.
        totalCost = 0;
        var btnZhengtao = transform.FindChild("Btn_zhengtao").gameObject;
        var btnJingji = transform.FindChild("Btn_jingji").gameObject;

        switch (mBianduiKind)
        {
            case 0:
                {
                    //兵粮显示
                    mLabBingLiang.text = _tempBingLiang;
                    btnZhengtao.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
                    btnJingji.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
                    bianduiKind = 0;
                    break;
                }
            case 1:
                {
                    //兵粮显示 竞技的时候显示兵粮为0
                    mLabBingLiang.text = "0";
                    btnZhengtao.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
                    btnJingji.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
                    bianduiKind = 1;
                    break;
                }
        }

        //获取兵团编队
        bdo = ArmSE.me.GetBiandui((uint)mBianduiKind).Clone();
        //更新布阵信息
        initZhenXing(mBianduiKind);
        //计算COST值
        GetTotalCost();
    }
    //编队更新回调
    private void onSubBianDuiAck(ReviceEvent evt)
    {
        // On success the local state is updated only when the ack's index matches the squad type
        // on screen. Saving, closing the loading indicator and the refresh event happen in either
        // case.
        SubBianDuiAck msg = evt.GetMsg<SubBianDuiAck>();

        if (ErrorCode(msg.error_no))
        {
            Warn("编队更新成功!");

            if (msg.index == mBianduiKind)
            {
                // Sets the loaded-id list to the current slot ids, so a later quit compares
                // against what was just saved.
                if (oldArmTeamIDList.Count > 0)
                {
                    oldArmTeamIDList.Clear();
                }
                if (updateArmIDList.Count > 0)
                {
                    updateArmIDList.Clear();
                }
                AutoCheckIsChangeArm();
                oldArmTeamIDList.AddRange(updateArmIDList);
                updateArmIDList.Clear();
                isChangePos = false;

                // Commits the selected formation and commander to the working squad.
                bdo.zxID = (uint)zhenxingKind;

                bdo.shuaiID = _adminid;

                // Writes each arm's working equipment into Item (type 0) or JJItem (other types);
                // a null tmpItem writes 0.
                foreach (ArmObject arm in bdo.Arms)
                {
                    if (arm.tmpItem == null)
                    {
                        if (mBianduiKind == 0)
                        {
                            arm.SetItem(0);
                        }
                        else
                        {
                            arm.SetJJItem(0);
                        }

                    }
                    else
                    {
                        if (mBianduiKind == 0)
                        {
                            arm.SetItem(arm.tmpItem.itemId);
                        }
                        else
                        {
                            arm.SetJJItem(arm.tmpItem.itemId);
                        }
                    }

                }

                //先判断全部武将位子上的装备有没有   有的话 置空



                BianDuiObj bdoCurr = ArmSE.me.BianDuiDict[(uint)mBianduiKind];
                // Arms that were in the stored squad but are not in the working one lose their
                // equipment for this squad type.
                foreach (ArmObject arm in bdoCurr.Arms)
                {
                    bool isExit = bdo.sf是否包含(arm.id);
                    if (!isExit)
                    {
                        if (mBianduiKind == 0)
                        {
                            arm.SetItem(0);
                        }
                        else
                        {
                            arm.SetJJItem(0);
                        }
                        arm.tmpItem = null;
                    }
                }

                // Installs the working squad as the stored squad for this type.
                ArmSE.me.BianDuiDict[(uint)mBianduiKind] = bdo;
            }
            // Rebuilds bdo from the slots; after the line above, this is the object held in
            // BianDuiDict.
            SaveToLocal();

            AppContext.me.CloseXiaoJuHua();
            //刷新编队按钮上的头像
            dEvent(new BossWarEvent(BossWarEvent.BossBianDuRefresh, null, null));
            // Set only when the save was started from the quit prompt.
            if (waitExit)
            {
                Close();
            }
        }
        else
        {
            // A nonzero res identifies the arm the server rejected.
            if(msg.res!=0)
            {
                Warn("武将ID为" + msg.res + "存在问题!");
            }  

        }
        // Closes the loading indicator on the failure path as well.
        AppContext.me.CloseXiaoJuHua();
    }

    //保存到本地
    internal void SaveToLocal()
    {
        // bdoTmp is the same reference as bdo, so every change below lands in bdo.
        BianDuiObj bdoTmp = bdo;

        //主帅
        bdoTmp.shuaiID = _adminid;
        //阵型
        bdoTmp.zxID = (uint)zhenxingKind;

        #region 此处是解决调换武将时的BUG
        {
            // Arms and ArmsIndex are both emptied before the rebuild, whatever they held.
            if (bdoTmp.ArmsIndex.Count > 0 && bdoTmp.Arms.Count > 0)
            {
                bdoTmp.ArmsIndex.Clear();
                bdoTmp.Arms.Clear();
            }

            bdoTmp.Arms.Clear();
            bdoTmp.ArmsIndex.Clear();
        }
        #endregion
        //先获取真实数据(因为在操作时只是影像)
        for (int i = 0; i < posZx.Length; i++)
        {
            // Rebuilds the squad in slot order P1..P5, mapping each arm id to its slot index 0..4.
            if (posZx[i].transform.childCount > 1)
            {
                ulong uid = posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId;
                if (uid > 0)
                {
                    ArmObject arm = ArmSE.me.armDict[uid];
                    bdoTmp.Arms.Add(arm);
                    // If one id sits in two slots, the arm is added twice but ArmsIndex keeps the
                    // first slot.
                    if (!bdoTmp.ArmsIndex.ContainsKey(uid))
                    {
                        bdoTmp.ArmsIndex.Add(uid, (uint)i);
                    }
                }
            }
        }
    }
    //编队更新请求
    private void onSubBianDuiReq()
    {
        SubBianDuiReq subBianDuiReq = new SubBianDuiReq();

        // The loading indicator is shown before validation. The early return below closes it
        // again.
        AppContext.me.ShowXiaoJuHua("数据请求中...");
        subBianDuiReq.arm.Clear();
        //筛选数据
        for (int i = 0; i < posZx.Length; i++)
        {
            // One entry is built per slot, but it is added to the request only when the slot holds
            // a general with a nonzero id.
            ArmInBianDui armInBianDui = new ArmInBianDui();

            if (posZx[i].transform.childCount > 1)
            {
                // The commander is taken from any slot whose Tips has a nonzero PzxShuaiID; a
                // later slot overrides an earlier one.
                if (posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxShuaiID != 0)
                {
                    _adminid = posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxShuaiID;
                }

                if (posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId != 0)
                {
                    ulong aid = posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId;

                    armInBianDui.arm_id = aid;
                    //判断装备
                    ArmObject arm = ArmSE.me.armDict[aid];
                    // The idx sent is the Tips' PzxIndexID, set by initZhenXing or
                    // SelectWJCallResult.
                    uint index = posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxIndexID;
                    armInBianDui.idx = index;
                    subBianDuiReq.arm.Add(armInBianDui);

                    // The equipment id is set only when the arm has working equipment; otherwise
                    // item_id is left as constructed.
                    if (arm.tmpItem != null)
                    {
                        armInBianDui.item_id = arm.tmpItem.itemId;
                    }
                }
            }
        }
        //判断是否选择武将:根据数量
        if (subBianDuiReq.arm.Count == 0)
        {
            Warn("编队武将数量不能为0!");
            AppContext.me.CloseXiaoJuHua();
            return;
        }
        // Formation id, commander and squad type complete the request sent to the server.
        subBianDuiReq.zhenxing_id = (uint)zhenxingKind;
        subBianDuiReq.admin_arm_id = _adminid;
        subBianDuiReq.index = (uint)mBianduiKind;

        Send(ProtocType.SubBianDuiReq, subBianDuiReq);

    }
    //判断相同类型的武将
    private bool CheckSameName(BianDuiObj obj)
    {
        // Returns true when all card names are distinct. For example, three arms where two share a
        // name give two names against three arms, which warns and returns false.
        List<String> names = new List<String>();
        for (int i = 0; i < obj.Arms.Count; i++)
        {
            if (!names.Contains(obj.Arms[i].Card.name))
            {
                names.Add(obj.Arms[i].Card.name);
            }
        }
        if (names.Count == obj.Arms.Count)
        {
            return true;
        }
        else
        {
            Warn("编队存在同名武将");
            return false;
        }
    }
    //按钮点击统一接口
    public override void UI_OnClick(NGUIEvent evt)
    {
        // Dispatches on the clicked object's name.
        switch (evt.Targert.name)
        {
            case "Btn_zhandouli":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(gameObject);

                    // The help screen is given the tab-numbered kind, so the 7/8 swap is reversed
                    // here.
                    switch (zhenxingKind)
                    {
                        case 7:
                            UIShow(UI.BianDuiSMUI).MiniLoader().Params("kind", 8).SetParent(UILayer.top).dEvent();
                            break;
                        case 8:
                            UIShow(UI.BianDuiSMUI).MiniLoader().Params("kind", 7).SetParent(UILayer.top).dEvent();
                            break;
                        default:
                            UIShow(UI.BianDuiSMUI).MiniLoader().Params("kind", zhenxingKind).SetParent(UILayer.top).dEvent();
                            break;
                    }
                    


                    break;
                }

            case "Btn_selectShuai":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);

                    // A zero cost is treated as an empty squad, so no commander can be picked.
                    if(bdo.cost == 0)
                    {
                        Warn("编队为空");
                        return;
                    }
                    AppContext.me.PushObj(gameObject);
                    //这个参数给XUanshuai界面传用，一个是阵型编号，一个是返回函数。
                    TipOption _oTip = new TipOption("getzhushuai", GetShuaiID);

                    // The commander screen returns its choice through GetShuaiID.
                    UIShow(UI.XuanShuaiUI).
                        Params("zhenxing", zhenxingKind).
                        Params("getzhushuai", _oTip).
                        Params("bianduiKind", mBianduiKind).

                        //比较编队控制器传过来的编队值
                        Params("curbiandui", bdo).


                        MiniLoader().SetParent(UILayer.top).dEvent();
                    break;
                }
            case "Btn_gengxin":
                {
                    // Does nothing when sf是否可点击(2) returns false.
                    if (!sf是否可点击(2))
                    {
                        break;
                    }
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    onSubBianDuiReq();
                    break;
                }

            case "Btn_zhengtao":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    mBianduiKind = 0;
                    switchBianduiKind();
                    break;
                }
            case "Btn_jingji":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    mBianduiKind = 1;
                    switchBianduiKind();
                    break;
                }
            case "Btn_Select":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(gameObject);
                    List<ulong> tempList = new List<ulong>();
                    // Both branches hand the current squad and a limit of 5 to the selection
                    // screen, which reports back to SelectWJCallResult; only the selection mode
                    // differs.
                    if (mBianduiKind == 0)
                    {
                        _ZTdata.Clear();

                        for (int i = 0; i < bdo.Arms.Count; i++)
                        {
                            object item = bdo.Arms[i];
                            _ZTdata.Add(item);
                        }

                        SelectWuJiang(SelectWJCallResult, 5, WuJiangUIMode.SelectZhenTaoBianDui, onShowCount, _ZTdata, tempList, bdo);
                    }
                    else
                    {
                        _ZTdata.Clear();

                        for (int i = 0; i < bdo.Arms.Count; i++)
                        {
                            object item = bdo.Arms[i];
                            _ZTdata.Add(item);
                        }

                        SelectWuJiang(SelectWJCallResult, 5, WuJiangUIMode.SelectJingJiBianDui, onShowCount, _ZTdata, tempList, bdo);
                    }
                    break;
                }
            case "BtnHelp":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(gameObject);
                    UIShow(UI.HelpUI).Params("winname", UI.BianDui).MiniLoader().SetParent(UILayer.top).dEvent();
                    break;
                }
            case "Btn_zhuangbei":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(gameObject);
                    UIShow(UI.ZhuanBeiUI).Params("menuindex", mBianduiKind).MiniLoader().SetParent(UILayer.middle).dEvent();
                    break;
                }
            case "btnQuit":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Closes at once when both id lists are empty.
                    if (oldArmTeamIDList.Count == 0 && updateArmIDList.Count == 0)
                    {
                        Close();
                        AppContext.me.PopObj();
                        return;
                    }
                    AutoCheckIsChangeArm();
                    // compareArr true means the same set of generals. A prompt is then shown only
                    // if isChangePos is set; a different set always prompts.
                    if (compareArr(oldArmTeamIDList, updateArmIDList))
                    {
                        //修改了武将
                        if (isChangePos)
                        {
                            waitExit = true;
                            // waitExit lets the ack close the screen after a successful save.
                            YesOrNo("提示", "系统检测到编队已经更新,是否保存?", onSaveCallBack,null,onCloseCallBack);
                        }
                        else
                        {
                            Close();
                            AppContext.me.PopObj();
                        }

                    }
                    else
                    {
                        waitExit = true;
                        YesOrNo("提示", "系统检测到编队已经更新,是否保存?", onSaveCallBack, null, onCloseCallBack);
                    }
                    break;
                }
        }
    }

    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);

        // evt.Data carries the pressed state as a boxed bool.
        bool isDown = (bool)evt.Data;
        string sName = evt.Targert.name;

        if (isDown)
        {
            if (sName.StartsWith("WujiangItem"))
            {
                isFinish = false;
                // The anchor name "P3" becomes 3.
                mStartIndex = int.Parse(evt.Targert.transform.parent.name.Replace("P", string.Empty));
                // Raises the dragged item by 1000 depth levels; the release below lowers it by the
                // same amount.
                NGUITools.AdjustDepth(evt.Targert.gameObject, 1000);
                Debug.Log("正在拖拽武将..." + mStartIndex);
            }
        }
        else
        {
            if (sName.StartsWith("WujiangItem"))
            {
                NGUITools.AdjustDepth(evt.Targert.gameObject, -1000);
                isFinish = true;

                // On release the item snaps back to its anchor's center.
                evt.Targert.transform.localPosition = Vector3.zero;
            }
        }
    }

    private void onSaveCallBack(List<object> Data)
    {
        // Saves only when cost is nonzero and at most MaxCost; for example, 12 against a maximum
        // of 10 warns.
        if (bdo.cost <= AppContext.me.MaxCost)
        {
            if (bdo.cost == 0)
            {
                Warn("至少选择一个武将保存.");
                return;
            }
            onSubBianDuiReq();
        }
        else
        {
            Warn("Cost总值超过了!");
        }
    }

    private void onCloseCallBack(List<object> Data)
    {
        // Leaves without saving.
        AppContext.me.PopObj();
        Close();
    }

    //自动检测编队顺序
    private void AutoCheckIsChangeArm()
    {
        // Appends the ids in slot order without clearing the list first; callers clear it when
        // they need a fresh snapshot.
        for (int i = 0; i < posZx.Length; i++)
        {
            if (posZx[i].transform.childCount > 1)
            {
                if (posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId != 0)
                {
                    ulong aid = posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId;
                    updateArmIDList.Add(aid);
                }
            }
        }
    }

    //对比两个数组
    private bool compareArr(List<ulong> arr1, List<ulong> arr2)
    {
        // Order-independent check: true when the counts match and every element of arr1 appears
        // somewhere in arr2. For example, [5,9] against [9,5] gives true, and [5,9] against [5,7]
        // gives false.
        bool[] isSame = new bool[arr1.Count];

        if (arr1.Count != arr2.Count)
        {
            return false;
        }

        for (int i = 0; i < arr1.Count; i++)
        {
            for (int j = 0; j < arr2.Count; j++)
            {
                if (arr1[i] == arr2[j])
                {
                    isSame[i] = true;
                }
            }
        }

        foreach (bool bl in isSame)
        {
            if (!bl)
            {
                return false;
            }
        }

        return true;

    }

    //选择武将回调
    private void SelectWJCallResult(List<object> Data)
    {
        // Only ArmObject entries of the returned selection count as chosen generals.
        _currentWJ = null;
        mTempWJListObj.Clear();
        mTempWJIndex = new List<int>();
        bool isShuai = false;
        foreach (object item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject a = (ArmObject)item;
                Debug.Log("已经选择了:~~~~~~~~~~~~~" + a.Card.name);
                mTempWJListObj.Add(a);
            }
        }
        _ZTdata = new List<object>(Data);
        // Starts with every slot free (0..4) and returns every placed item to the pool.
        for (int j2 = 0; j2 < posZx.Length; j2++)
        {
            mTempWJIndex.Add(j2);
            mTempWJObjs[j2] = null;
            if (posZx[j2].transform.childCount > 1)
            {

                posZx[j2].transform.GetChild(1).gameObject.transform.FindChild("Tongshuai").gameObject.SetActive(false);
                ObjPool.ReturnObj(UI.BJWJItem, posZx[j2].transform.GetChild(1).gameObject);
            }
        }
        // Slots of chosen generals that were already in the squad are taken off the free list
        // before any new general is placed.
        foreach (ArmObject sel in mTempWJListObj)
        {
            if (bdo.Arms.Contains(sel))
            {
                mTempWJIndex.Remove((int)bdo.ArmsIndex[sel.id]);
            }
        }
        for (int k = 0; k < mTempWJListObj.Count; k++)
        {

            // A general already in the squad is redrawn at its recorded slot, keeping its
            // position.
            if (bdo.Arms.Contains(mTempWJListObj[k]))
            {
                ulong headID = mTempWJListObj[k].id;
                int index = (int)bdo.ArmsIndex[headID];
                mTempWJIndex.Remove(index);
                mTempWJObjs[index] = ObjPool.TransformOne(posZx[index].transform, UI.BJWJItem);
                mTempWJObjs[index].name = "WujiangItem" + headID;
                mTempWJObjs[index].AddComponent<Tips>();
                mTempWJObjs[index].GetComponent<Tips>().wujiangId = headID;
                mTempWJObjs[index].GetComponent<Tips>().PzxIndexID = (uint)index;
                mTempWJObjs[index].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mTempWJListObj[k].Card.PinZhiID;
                mTempWJObjs[index].transform.localPosition = new Vector3(0, 0, 0);
                mTempWJObjs[index].transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                string _name = mTempWJListObj[k].Card.name;
                string _zhicheng = mTempWJListObj[k].Card.zhiYe;
                mTempWJObjs[index].transform.FindChild("Name").GetComponent<UILabel>().text = _name;
                mTempWJObjs[index].transform.FindChild("Zhiye").GetComponent<UILabel>().text = _zhicheng;
                mTempWJObjs[index].transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mTempWJListObj[k].Card.bingZhong - 1];
                WaitLoadHelper loaderhue = mTempWJObjs[index].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                loaderhue.url = IDSE.me.GetIDString(mTempWJListObj[k].Card.id) + ".jpg";
                loaderhue.Load();
                // The commander keeps the badge if it is still selected.
                if (bdo.shuaiID == headID)
                {
                    isShuai = true;
                    bdo.shuaiID = headID;
                    mTempWJObjs[index].transform.FindChild("Tongshuai").gameObject.SetActive(true);
                    mTempWJObjs[index].GetComponent<Tips>().PzxShuaiID = headID;
                }
            }
            else
            {
                // A new general takes the lowest slot still in mTempWJIndex. The free list starts
                // as 0..4 without the slots recorded for selected squad members, and shrinks as slots are used.
                mTempWJObjs[k] = ObjPool.TransformOne(posZx[mTempWJIndex[0]].transform, UI.BJWJItem);
                mTempWJObjs[k].name = "WujiangItem" + mTempWJListObj[k].id;
                mTempWJObjs[k].AddComponent<Tips>();
                mTempWJObjs[k].GetComponent<Tips>().wujiangId = mTempWJListObj[k].id;
                mTempWJObjs[k].GetComponent<Tips>().PzxIndexID = (uint)mTempWJIndex[0];
                mTempWJIndex.RemoveAt(0);

                mTempWJObjs[k].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mTempWJListObj[k].Card.PinZhiID;
                mTempWJObjs[k].transform.localPosition = new Vector3(0, 0, 0);
                mTempWJObjs[k].transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                string _name = mTempWJListObj[k].Card.name;
                string _zhicheng = mTempWJListObj[k].Card.zhiYe;
                mTempWJObjs[k].transform.FindChild("Name").GetComponent<UILabel>().text = _name;
                mTempWJObjs[k].transform.FindChild("Zhiye").GetComponent<UILabel>().text = _zhicheng;
                mTempWJObjs[k].transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mTempWJListObj[k].Card.bingZhong - 1];
                WaitLoadHelper loader = mTempWJObjs[k].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                loader.url = IDSE.me.GetIDString(mTempWJListObj[k].Card.id) + ".jpg";
                loader.Load();
            }
        }

        //如果用户没有选择主帅 那么弹出武将列表第一个武将为主帅传给服务器
        if (!isShuai)
        {
            // Needs at least one chosen general, since the first one becomes commander.
            isShuai = true;
            bdo.shuaiID = mTempWJListObj[0].id;
            for (int j3 = 0; j3 < posZx.Length; j3++)
            {
                if (posZx[j3].transform.childCount > 1)
                {
                    if (posZx[j3].transform.GetChild(1).GetComponent<Tips>().wujiangId == bdo.shuaiID)
                    {
                        posZx[j3].transform.GetChild(1).gameObject.transform.FindChild("Tongshuai").gameObject.SetActive(true);
                        posZx[j3].transform.GetChild(1).gameObject.GetComponent<Tips>().PzxShuaiID = mTempWJListObj[0].id;
                    }
                    else
                    {
                        posZx[j3].transform.GetChild(1).gameObject.transform.FindChild("Tongshuai").gameObject.SetActive(false);
                        posZx[j3].transform.GetChild(1).gameObject.GetComponent<Tips>().PzxShuaiID = 0;
                    }
                }
            }
        }
        // Rebuilds bdo's arms and slot map from the new layout before the cost is shown.
        SaveToLocal();
        //计算Cost
        GetTotalCost();
    }
    //计算Cost
    private void GetTotalCost()
    {
        // Uses color markup, red when over MaxCost; for example, cost 12 with a maximum of 10
        // shows "[FF0000]12[-]/10".
        float c = (float)bdo.cost;
        string _s = String.Empty;
        if (c > AppContext.me.MaxCost)
        {
            _s = "[FF0000]" + c.ToString() + "[-]";
        }
        else
        {
            _s = "[FFFFFF]" + c.ToString() + "[-]";
        }
        transform.FindChild("Info").FindChild("CostNumber").gameObject.GetComponent<UILabel>().text = _s + "/" + AppContext.me.MaxCost;
        
    }
    
    //显示Cost
    private string onShowCount(List<object> Data,int maxCount)
    {
        // Sums Card.fcost over the chosen arms; for example, 3 and 4.5 give " 当前总Cost:7.5/"
        // followed by MaxCost.
        StringBuilder stb = new StringBuilder();
        float s = 0;
        foreach (object item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject a = (ArmObject)item;
                s += a.Card.fcost;
            }
        }
        stb.Append(" 当前总Cost:" + s + "/" + AppContext.me.MaxCost);

        return stb.ToString();
    }

    private void GetShuaiID(List<object> Params)
    {

        // Params[0] must be a boxed ulong arm id.
        _adminid = (ulong)Params[0];

        print("回调结果:" + _adminid);
        // Gives the badge and PzxShuaiID to the matching slot and clears both on every other
        // occupied slot.
        for (int i = 0; i < posZx.Length; i++)
        {
            if (posZx[i].transform.childCount > 1)
            {
                if (posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId == _adminid)
                {

                    posZx[i].transform.GetChild(1).transform.FindChild("Tongshuai").gameObject.SetActive(true);
                    posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxShuaiID = _adminid;
                }
                else
                {

                    posZx[i].transform.GetChild(1).transform.FindChild("Tongshuai").gameObject.SetActive(false);
                    posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxShuaiID = 0;
                }
            }
        }
    }

}
