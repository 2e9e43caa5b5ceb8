/*
 * Lets the player choose one equipment item for each unit of one of two formations (index 0 or 1),
 * change those choices locally and then submit them to the server. onRegister binds five fixed
 * unit/item slot pairs and loads formation 0, and initWJandWuPin fills them from ArmSE, seeding
 * each ArmObject.tmpItem from the saved Item (formation 0) or JJItem (formation 1). Pending picks
 * live in two places that must agree, ArmObject.tmpItem and NormalItemObj.tmpArms, and cs重算装备临时计数器
 * rebuilds the latter from the former. btnCommit sends SubBianDuiReq, and only a successful
 * SubBianDuiAck copies the pending picks into the saved fields via SaveToLocal.
 */
using UnityEngine;
using NbLab.U3D.Event;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
public class ZhuangBeiUI : BaseView
{
    TabHelper mMenuHelper;
    /// <summary>
    /// Formation currently shown, 0 or 1; the request and SaveToLocal both read it to choose which
    /// formation and which saved field they target.
    /// </summary>
    int mMenuIndex;
    GameObject[] mBtnObjs;
    GameObject[] mArmObjs;
    GameObject[] mWuPinObjs;
    GameObject mBtnDaoJudian;
    UIGrid mZBListParObj;
    /// <summary>
    /// Formation currently displayed, replaced on every initWJandWuPin call; all pick logic works
    /// on its Arms list.
    /// </summary>
    BianDuiObj bdo;
    /// <summary>
    /// Zero-based slot of the last clicked ZB slot, read back later by the SelectZBDia callback.
    /// </summary>
    int mIndex;
    static Dictionary<string, int> nj;
    static Dictionary<string, int> nk;
    /// <summary>
    /// Slot i pairs ArmList/Arm(i+1) with ZBList/ZB(i+1), and the arrays are indexed in the same
    /// order as bdo.Arms. The ack listener is registered here, before any commit can be sent.
    /// </summary>
    public override void onRegister()
    {
        mBtnObjs = new GameObject[2];
        mBtnObjs[0] = transform.FindChild("BtnZhenTao").gameObject;
        mBtnObjs[1] = transform.FindChild("BtnJingji").gameObject;
        this.mArmObjs = new GameObject[5];
        this.mWuPinObjs = new GameObject[5];
        this.mZBListParObj = transform.FindChild("ZBList").GetComponent<UIGrid>();
        for (int i = 0; i < mArmObjs.Length; i++)
        {
            this.mArmObjs[i] = this.transform.FindChild("ArmList").FindChild("Arm" + (i + 1).ToString()).gameObject;
            this.mWuPinObjs[i] = this.transform.FindChild("ZBList").FindChild("ZB" + (i + 1).ToString()).gameObject;
        }
        this.mBtnDaoJudian = transform.FindChild("BtnDaoJu").gameObject;
        this.mMenuHelper = CreateHelper<TabHelper>(gameObject);
        this.mMenuHelper.Enabled = true;
        this.mMenuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        this.mMenuHelper.objects = this.mBtnObjs;
        reciveListener(ProtocType.SubBianDuiAck, onSubBianDuiAck);
        initWJandWuPin(0);
    }
    /// <summary>
    /// Only restyles the tab buttons; the formation data itself is reloaded by the BtnZhenTao and
    /// BtnJingji cases in UI_OnClick.
    /// </summary>
    void onTabChanged(CEvent evt)
    {
        mMenuIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < mBtnObjs.Length; i++)
        {
            tabChangeState(mBtnObjs[i], i == mMenuIndex);
        }
    }
    /// <summary>
    /// The selected tab gets its collider disabled so it cannot be clicked again, and it gets the
    /// highlight sprite; the others get the dark sprite and become clickable.
    /// </summary>
    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }
    /// <summary>
    /// "menuindex" must hold a boxed int or the cast throws. isFromBianDui stays true unless
    /// "isFromGongNeng" is present, and it decides whether a success message is shown on ack.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("menuindex"))
        {
            this.mMenuIndex = (int)objects["menuindex"];
            this.mMenuHelper.SelectIndex = mMenuIndex;
            initWJandWuPin(this.mMenuIndex);
            this.mZBListParObj.Reposition();
        }
        if (objects.ContainsKey("isFromGongNeng"))
        {
            isFromBianDui = false;
        }
        else
        {
            isFromBianDui = true;
        }
    }
    /// <summary>
    /// Rebuilds the slots for formation bianduiindex and resets each unit's pending pick to its
    /// saved item, so switching tabs discards picks that were never committed.
    /// </summary>
    void initWJandWuPin(int bianduiindex)
    {
        for (int i = 0; i < mWuPinObjs.Length; i++)
        {
            // A slot with more than one child is treated as holding an item card at child 1, which
            // goes back to the pool so the slot is empty before refilling.
            if (mWuPinObjs[i].transform.childCount > 1)
                ObjPool.ReturnObj(UI.ZhuangBeiItem, mWuPinObjs[i].transform.GetChild(1).gameObject);
            mWuPinObjs[i].SetActive(false);

            mArmObjs[i].SetActive(false);
        }

        // Index 0 reads each unit's Item and index 1 reads JJItem further down.
        bdo = ArmSE.me.GetBiandui((uint)bianduiindex);

        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            mArmObjs[i].SetActive(true);
            mWuPinObjs[i].SetActive(true);

            ArmObject tm = bdo.Arms[i];
            mArmObjs[i].transform.FindChild("Name").GetComponent<UILabel>().text = "[fffce7]" + tm.Card.name + "[-]";


            RelpaceBgSprites(tm.Card.pinZhi, mArmObjs[i]);
            // Tips is added once per slot and then reused; it carries the unit so a click on the
            // slot can find it.
            if (!mWuPinObjs[i].GetComponent<Tips>())
            {
                mWuPinObjs[i].AddComponent<Tips>();
            }
            mWuPinObjs[i].GetComponent<Tips>().arm = tm;
            WaitLoadHelper h = mArmObjs[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            h.url = IDSE.me.GetIDString(tm.Card.id) + ".jpg";
            h.Load();

            // The Tongshuai marker shows only on the unit whose id equals the formation's shuaiID.
            if (bdo.shuaiID == bdo.Arms[i].id)
            {
                mArmObjs[i].transform.FindChild("Tongshuai").gameObject.SetActive(true);
            }
            else
            {
                mArmObjs[i].transform.FindChild("Tongshuai").gameObject.SetActive(false);
            }
            //初始化为空
            tm.tmpItem = null;
            //武将携带的物品--身上 武器的物品编号itemid
            if (bianduiindex == 0)
            {
                // The lookup in stock may return null when the saved item no longer exists, which
                // leaves the unit with no pick.
                if (tm.Item != null)
                {
                    tm.tmpItem = CangKuSE.me.FindWuPinByRecordID((uint)tm.Item.id);
                }
            }
            else if (bianduiindex == 1)
            {
                if (tm.JJItem != null)
                {
                    tm.tmpItem = CangKuSE.me.FindWuPinByRecordID((uint)tm.JJItem.id);
                }
            }

        }

        // Recounting before drawing drops saved picks the stock cannot cover. For example, if two
        // units both saved an item whose number is 1, the unit earlier in Arms keeps it and the
        // later one loses it.
        cs重算装备临时计数器();
        //计算临时装备信息
        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            ArmObject tm = bdo.Arms[i];
            if (tm.tmpItem != null)
            {
                Debug.Log(tm.Card.name + " 拥有道具:" + tm.tmpItem.Record.name);
                string wuPinName = tm.tmpItem.Record.name;
                // The count shown here comes from GetWuPinCount, whereas SelectZBDia and
                // AotuZhuangBei show the item's number.
                int cardCount = CangKuSE.me.GetWuPinCount(tm.tmpItem.itemId);
                int itemid = tm.tmpItem.Record.id;
                LoadWuPinCard(i, wuPinName, cardCount, itemid);
            }

        }

    }
    //替换背景颜色
    void RelpaceBgSprites(string _piZhi, GameObject _obj)
    {
        UISprite sprite = _obj.transform.FindChild("Background").GetComponent<UISprite>();
        // A quality string with no matching case leaves the background sprite unchanged.
        switch (_piZhi)
        {
            case "普":
                sprite.spriteName = "ZBBoxWhite"; break;
            case "珍":
                sprite.spriteName = "ZBBoxGreen"; break;
            case "稀":
                sprite.spriteName = "ZBBoxBlue"; break;
            case "极":
                sprite.spriteName = "ZBBoxZi"; break;
            case "无双":
                sprite.spriteName = "ZBBoxRed"; break;
        }



    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        // ZB slot clicks are handled here, then still pass through the switch below, where they
        // hit default.
        if (evt.Targert.name.StartsWith("ZB"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            AppContext.me.PushObj(gameObject);
            // A slot name maps to a zero-based index, for example "ZB3" gives 2.
            mIndex = int.Parse(evt.Targert.name.Replace("ZB", string.Empty)) - 1;
            ArmObject tmpArm = mWuPinObjs[mIndex].GetComponent<Tips>().arm;
            // Opens the item picker; the chosen items come back later through SelectZBDia.
            SelectWuPin(SelectZBDia, tmpArm, bdo);
        }
        switch (evt.Targert.name)
        {
            case "BtnAuto":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AotuZhuangBei();
                break;
            case "BtnClear":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                ClearAllGoods();
                break;
            case "BtnBianDui":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The formation view is opened on the same tab before this view closes.
                UIShow(UI.BianDui).Params("menuindex", mMenuIndex).MiniLoader().dEvent();
                Close();
                break;
            case "BtnZhenTao":
                {
                    // mMenuIndex is set before reloading so that a later commit and SaveToLocal
                    // target this formation.
                    mMenuIndex = 0;
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    initWJandWuPin(0); break;
                }
            case "BtnJingji":
                {
                    mMenuIndex = 1;
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    initWJandWuPin(1); break;
                }
            case "btnCommit":
                {
                    // When sf是否可点击(2) is false, nothing is played or sent.
                    if (!sf是否可点击(2)) return;
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    onSubBianDuiReq();
                    break;

                }
            case "BtnDaoJu":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.DaoJuUI).MiniLoader().Params("pos", BuildSE.me.GetBuildData(BUILDING_KIND.e_building_dao_ju_dian).bd_pos).dEvent();
                Close();
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                // Matches the PushObj done when a slot is clicked.
                AppContext.me.PopObj();
                break;
            default:
                break;
        }
    }
    bool isFromBianDui;
    /// <summary>
    /// The loading indicator shown by onSubBianDuiReq is closed on every branch. A nonzero res
    /// identifies the problem unit when error_no is not accepted.
    /// </summary>
    void onSubBianDuiAck(ReviceEvent evt)
    {
        SubBianDuiAck msg = evt.GetMsg<SubBianDuiAck>();
        if (ErrorCode(msg.error_no))
        {
            if (!isFromBianDui)
            {
                Warn("编队更新成功");
            }
            // Pending picks become saved picks only after the server accepts them.
            SaveToLocal();
        }
        else if (msg.res != 0)
        {
            Warn("武将ID为" + msg.res + "存在问题!");
        }
        else
        {
            Warn("更新异常!");
        }
        AppContext.me.CloseXiaoJuHua();
    }
    /// <summary>
    /// Writes each unit's pending pick into Item for formation 0 or JJItem for formation 1, with 0
    /// meaning no item.
    /// </summary>
    void SaveToLocal()
    {
        for (int i = 0; i < this.bdo.Arms.Count; i++)
        {
            ArmObject item = bdo.Arms[i];
            if (mMenuIndex == 0)
            {
                if (item.tmpItem == null)
                {
                    item.SetItem(0);
                }
                else
                {
                    item.SetItem(item.tmpItem.itemId);
                }
            }
            else if (mMenuIndex == 1)
            {
                if (item.tmpItem == null)
                {
                    item.SetJJItem(0);
                }
                else
                {
                    item.SetJJItem(item.tmpItem.itemId);
                }
            }

        }

    }
    /// <summary>
    /// 编队数据请求
    /// </summary>
    void onSubBianDuiReq()
    {
        // Stays visible until onSubBianDuiAck closes it.
        AppContext.me.ShowXiaoJuHua("数据请求中...");
        SubBianDuiReq msg = new SubBianDuiReq();
        msg.arm.Clear();
        for (int i = 0; i < this.bdo.Arms.Count; i++)
        {
            ArmInBianDui tmpArm = new ArmInBianDui();
            tmpArm.arm_id = this.bdo.Arms[i].id;
            // Each unit's position comes from ArmsIndex keyed by unit id; item_id is left at its
            // default when the unit has no pick.
            tmpArm.idx = bdo.ArmsIndex[this.bdo.Arms[i].id];
            if (bdo.Arms[i].tmpItem != null)
            {
                tmpArm.item_id = bdo.Arms[i].tmpItem.itemId;
            }
            // 填充武将可携带道具信息
            msg.arm.Add(tmpArm);
        }
        msg.zhenxing_id = this.bdo.zxID;
        msg.admin_arm_id = this.bdo.shuaiID;
        // Tells the server which formation the picks belong to.
        msg.index = (uint)mMenuIndex;
        this.Send(ProtocType.SubBianDuiReq, msg);
    }
    /// <summary>
    /// 点击武将装备之后的返回
    /// </summary>
    /// <param name="Data"></param>
    void SelectZBDia(List<NormalItemObj> Data)
    {
        if (Data.Count > 0)
        {
            ArmObject tmpArm = mWuPinObjs[mIndex].GetComponent<Tips>().arm;
            if (tmpArm.tmpItem != null)
            {
                tmpArm.tmpItem.tmpArms.Remove(tmpArm);
                tmpArm.tmpItem = null;
            }

            if (mWuPinObjs[mIndex].transform.childCount > 1)
                ObjPool.ReturnObj(UI.ZhuangBeiItem, mWuPinObjs[mIndex].transform.GetChild(1).gameObject);


            //将武将身上所携带装备信息置空 否则会叠加
            mWuPinObjs[mIndex].GetComponent<Tips>().arm.tmpItem = null;
            mWuPinObjs[mIndex].GetComponent<Tips>().arm.tmpItem = Data[0];
            Data[0].tmpArms.Add(tmpArm);
            tmpArm.tmpItem = Data[0];
            string wuPinName = Data[0].Record.name;
            // The count shown is the item's own number, not the remaining free amount.
            int cardCount = (int)Data[0].number;
            int itemid = (int)Data[0].itemId;

            LoadWuPinCard(mIndex, wuPinName, cardCount, itemid);
        }
    }
    /// <summary>
    /// Parents a pooled card under the slot, records the item id on the slot's Tips, and starts
    /// loading the item picture.
    /// </summary>
    void LoadWuPinCard(int _index, string name, int count, int itemid)
    {
        GameObject si = ObjPool.TransformOne(mWuPinObjs[_index].transform, UI.ZhuangBeiItem);
        mWuPinObjs[_index].GetComponent<Tips>().PnomarItemID = (uint)itemid;
        si.transform.FindChild("CardName").GetComponent<UILabel>().text = "[fffce7]" + name + "[-]";
        si.transform.FindChild("CardCount").GetComponent<UILabel>().text = "[fffce7]" + count.ToString() + "[-]";
        WaitLoadHelper helper = si.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        helper.url = IDSE.me.GetIDString(itemid) + ".jpg";
        helper.Load();
    }

    /// <summary>
    /// Returns stock items whose bing_zhong string contains the given value as a substring and that
    /// still have free copies. For example, an item with number 2 and two linked units is excluded.
    /// </summary>
    public List<NormalItemObj> CanUseByBingZhong(string bingzhong)
    {
        List<NormalItemObj> goodslist = new List<NormalItemObj>();
        foreach (NormalItemObj item in CangKuSE.me.WuPins)
        {
            //这个代表每件子装备的描述中都有武灵装备所需兵种压的坐标
            if (item.Record.bing_zhong.Contains(bingzhong))
            {
                //武灵装备数量足够使用  比如 武灵装备的消耗数量加起来小于武灵装备的实际数量就ok啊
                if (item.tmpArms.Count < item.number)
                {
                    goodslist.Add(item);
                }


            }
        }
        return goodslist;
    }
    /// <summary>
    /// 此方法传入每个武将的可用装备的集合       得到该武将可用装备中品质最好的装备
    /// </summary>
    /// <param name="yxindex"></param>
    /// <param name="goodslist"></param>
    /// <returns></returns>
    public NormalItemObj getMinTypeDaoJu(List<int> yxindex, List<NormalItemObj> goodslist)
    {
        for (int i = 0; i < yxindex.Count; i++)
        {
            for (int j = 0; j < goodslist.Count; j++)
            {
                if (goodslist[j].Record.min_kind == yxindex[i])
                {
                    return goodslist[j];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// zhiYeindex picks the min_kind priority order: 3 and 4 use 1,2,3,6,4,5; 5 uses 4,6,1,2,3,5;
    /// 1, 2 and 6 use 5,6,1,2,3,4. Any other value returns null.
    /// </summary>
    public NormalItemObj FingArmCanZhuangBei(ArmObject arm)
    {
        //武将可用装备编号
        List<NormalItemObj> goodslist;
        int tmpBingzhong = arm.Card.bingZhong;
        goodslist = CanUseByBingZhong(tmpBingzhong.ToString());

        switch (arm.Card.zhiYeindex)
        {//武将装备数量不够用的情况下 尽可能的用拥有某一种好的装备
            case 3:
                List<int> yxindex = new List<int>();
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(6);
                yxindex.Add(4);
                yxindex.Add(5);
                return getMinTypeDaoJu(yxindex, goodslist);
            case 4:
                yxindex = new List<int>();
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(6);
                yxindex.Add(4);
                yxindex.Add(5);
                return getMinTypeDaoJu(yxindex, goodslist);
            case 5:
                yxindex = new List<int>();
                yxindex.Add(4);
                yxindex.Add(6);
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(5);
                return getMinTypeDaoJu(yxindex, goodslist);
            case 2:
                yxindex = new List<int>();
                yxindex.Add(5);
                yxindex.Add(6);
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(4);
                return getMinTypeDaoJu(yxindex, goodslist);
            case 1:
                yxindex = new List<int>();
                yxindex.Add(5);
                yxindex.Add(6);
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(4);
                return getMinTypeDaoJu(yxindex, goodslist);
            case 6:
                yxindex = new List<int>();
                yxindex.Add(5);
                yxindex.Add(6);
                yxindex.Add(1);
                yxindex.Add(2);
                yxindex.Add(3);
                yxindex.Add(4);
                return getMinTypeDaoJu(yxindex, goodslist);
            default:
                return null;
        }

    }
    /// <summary>
    /// Clears tmpArms on every stock item, not just this formation's, then relinks units in Arms
    /// order while the item's number exceeds its linked count. Units beyond that limit, or whose
    /// item is no longer found, lose their pick.
    /// </summary>
    public void cs重算装备临时计数器()
    {
        //每个武将身上的装备信息
        foreach (NormalItemObj item in CangKuSE.me.WuPins)
        {
            item.tmpArms.Clear();
        }
        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            ArmObject tmpArm = bdo.Arms[i];
            //如果tmpArm.tmpItem存在 则进行计算 如果不存在则会将该武将身上的道具是否标记为null
            if (tmpArm.tmpItem != null)
            {
                //查询武将身上的该道具是否在仓库中存在 比如昨天找到该武将身上羽毛扇有三个  但今天却发现仓库中该道具没了 那么就要恢复武将身上道具为空
                NormalItemObj normalItemObj = CangKuSE.me.FindWuPinByRecordID(tmpArm.tmpItem.itemId);
                if (normalItemObj != null)
                {
                    if (normalItemObj.number > normalItemObj.tmpArms.Count)
                    {
                        normalItemObj.tmpArms.Add(tmpArm);
                    }
                    else
                    {
                        //比如仓库中已经没有该道具了 那么武将身上道具将为null
                        tmpArm.tmpItem = null;
                    }
                }
                else
                {
                    tmpArm.tmpItem = null;
                }
            }
        }
    }
    /// <summary>
    /// Keeps existing picks and fills only units without one. Each assignment is linked right away,
    /// so later units see the reduced availability.
    /// </summary>
    public void AotuZhuangBei()
    {
        cs重算装备临时计数器();
        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            ArmObject tmpArm = bdo.Arms[i];
            if (tmpArm.tmpItem == null)
            {
                NormalItemObj nob = FingArmCanZhuangBei(tmpArm);
                if (nob != null)
                {
                    nob.tmpArms.Add(bdo.Arms[i]);
                    tmpArm.tmpItem = nob;
                }
            }
        }
        for (int i = 0; i < bdo.Arms.Count; i++)
        {
            // Only empty slots get a card drawn; slots that already show a card are left as they
            // are.
            if (mWuPinObjs[i].transform.childCount == 1)
            {
                ArmObject item = bdo.Arms[i];
                if (item.tmpItem != null)
                {

                    string wuPinName = item.tmpItem.Record.name;
                    int cardCount = (int)(item.tmpItem.number);
                    int itemid = (int)item.tmpItem.itemId;
                    LoadWuPinCard(i, wuPinName, cardCount, itemid);
                }
            }
        }



    }
    /// <summary>
    /// 清除所有装备
    /// </summary>
    void ClearAllGoods()
    {
        // Clears picks locally only; the server keeps the old items until the next commit.
        for (int i = 0; i < mWuPinObjs.Length; i++)
        {
            if (mWuPinObjs[i].transform.childCount > 1)
                ObjPool.ReturnObj(UI.ZhuangBeiItem, mWuPinObjs[i].transform.GetChild(1).gameObject);
        }
        //移除武将所装备的装备
        foreach (ArmObject item in this.bdo.Arms)
        {
            item.tmpItem = null;
        }
        //移除道具和武将的关联
        foreach (NormalItemObj item in CangKuSE.me.WuPins)
        {
            // Resets links on the whole stock, matching how cs重算装备临时计数器 starts.
            item.tmpArms.Clear();
        }
    }



}
