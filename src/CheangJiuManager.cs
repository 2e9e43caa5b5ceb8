/*
 * Runs the achievement window. The top tabs pick a category, and the chosen tab sends a GetData
 * event. When a SetData event arrives for the matching category, the left-hand list of achievement
 * kinds is rebuilt from ChengjiuSE.me. Picking a kind fills the right-hand grid with one pooled
 * entry per achievement, showing progress, reward text and up to eight stars. The menu and kind
 * indices kept in fields are read by every loader, so they must be set before the loaders run. A
 * badge counts claimable rewards; ChengJiuAwardItemStr turns one type:id:count reward triple into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.Config;
using NbLab.U3D.Event;

public class CheangJiuManager : BaseView
{
    //Buttonmenu
    private TabHelper mMenuHelp;
    /// <summary>
    /// Index of the selected top tab; 0 and 1 are the only values that the loaders and GetKindObj
    /// map to a kind dictionary.
    /// </summary>
    private int mMenuIndex;
    /// <summary>
    /// The array order is the tab index order handed to mMenuHelp, so index 0 is the first tab
    /// found under "Tabs".
    /// </summary>
    private GameObject[] mTabButtons = new GameObject[5];

    //ChengJiuItem
    private GameObject mCJitemParent;
    private GameObject mCJcontextParent;
    /// <summary>
    /// Rows of the left-hand kind list; each row is named by its kind key so onItemTabChanged can
    /// parse the key back out.
    /// </summary>
    private GameObject[] mChengJiuItemObjs;
    private TabHelper mCJItemHelper;
    /// <summary>
    /// Row index inside mChengJiuItemObjs; InitObj also reads it together with mMenuIndex to pick a
    /// special count display.
    /// </summary>
    private int mCJItemIndex;
    private GameObject[] mChengJiuContextObjs;

    private UILabel mLabCurrentTitle;
    private UILabel mLabToatlCJ;

    /// <summary>
    /// Key into kindWJ or kindJS, parsed from the selected row's name and used by GetKindObj.
    /// </summary>
    private int currentKind = 0;

    /// <summary>
    /// Written by GetKindObj and read right after by InitObj when the content grid is built.
    /// </summary>
    private ChengjiuKindObj kindobj;

    private GameObject mTipObj;
    private UILabel mLabTipCount;

    /// <summary>
    /// Scratch list that each SpiltAwardStr call clears and refills; InitObj reads it straight
    /// after the call for the same achievement.
    /// </summary>
    private List<string> tipStr = new List<string>();
    
    public override void onRegister()
    {
        // Listeners are registered and UI nodes found before SelectIndex is set, so the tab
        // handler has its fields in place.
        base.onRegister();
        //事件
        addEventListener(ChengJiuEvent.SetData, onSetData);
        addEventListener(ChengJiuEvent.TotalChange, onTotalChanged);

        //寻找UI

        mTabButtons[0] = transform.FindChild("Tabs").FindChild("001BtnWuJiang").gameObject;
        mTabButtons[1] = transform.FindChild("Tabs").FindChild("002BtnJunShi").gameObject;
        mTabButtons[2] = transform.FindChild("Tabs").FindChild("003BtnNeiZhen").gameObject;
        mTabButtons[3] = transform.FindChild("Tabs").FindChild("004BtnOther").gameObject;
        mTabButtons[4] = transform.FindChild("Tabs").FindChild("005BtnCity").gameObject;

        // Label for the total achievement points; onRegister fills it from PlayerSE, while
        // onTotalChanged later fills it from ChengjiuSE.
        mLabToatlCJ = transform.FindChild("ChengJiuDianTip").FindChild("Label").GetComponent<UILabel>();

        mCJitemParent = transform.FindChild("ChengJiuGroup").FindChild("Grid").gameObject;
        mCJcontextParent = transform.FindChild("ChengJiuContextGroup").FindChild("Grid").gameObject;

        mLabCurrentTitle = transform.FindChild("ChengJiuName").FindChild("Label").GetComponent<UILabel>();

        mTipObj = transform.FindChild("Tips").gameObject;
        mLabTipCount = mTipObj.transform.FindChild("Label").GetComponent<UILabel>();
        
        //按钮事件绑定

        mMenuHelp = CreateHelper<TabHelper>(gameObject);
        mMenuHelp.Enabled = true;
        mMenuHelp.addEventListener(HelpEvent.TabChanged, onTabChanged);
        mMenuHelp.objects = mTabButtons;
        // SelectIndex is set last, after the listener and the tab objects are attached to the
        // helper.
        mMenuHelp.SelectIndex = 0;

        //事件

        addEventListener(ChengJiuEvent.AwardDec, onAwardDec);

        //显示信息

        mLabToatlCJ.text = PlayerSE.me.chenjiudiansum.ToString();

        // The badge is only switched on here, never off. A count above 99 shows as "99+": for
        // example, 120 claimable ids give "99+" and 42 give "42".
        if (ChengjiuSE.me.ky领奖id列表.Count > 0)
        {
            mTipObj.SetActive(true);

            if (ChengjiuSE.me.ky领奖id列表.Count > 99)
            {
                mLabTipCount.text = "99+";
            }
            else
            {
                mLabTipCount.text = ChengjiuSE.me.ky领奖id列表.Count.ToString();
            }
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="e"></param>
    private void onAwardDec(CEvent e)
    {
        ChengJiuEvent evt = e.toEvent<ChengJiuEvent>();

        // Re-checks the badge after a reward is claimed, using the same 99+ rule as onRegister,
        // but also hides the badge when no claimable id is left.
        if (ChengjiuSE.me.ky领奖id列表.Count > 0)
        {
            mTipObj.SetActive(true);

            if (ChengjiuSE.me.ky领奖id列表.Count > 99)
            {
                mLabTipCount.text = "99+";
            }
            else
            {
                mLabTipCount.text = ChengjiuSE.me.ky领奖id列表.Count.ToString();
            }
        }
        else
        {
            mTipObj.SetActive(false);
        }
        
    }

    /// <summary>
    /// 成就点改变 - 仅
    /// </summary>
    /// <param name="e"></param>
    private void onTotalChanged(CEvent e)
    {
        ChengJiuEvent evt = e.toEvent<ChengJiuEvent>();
        // Only the points label changes; the lists are not rebuilt.
        mLabToatlCJ.text = ChengjiuSE.me.TotalChengJiu.ToString();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="e"></param>
    private void onSetData(CEvent e)
    {
        ChengJiuEvent evt = e.toEvent<ChengJiuEvent>();
        
        // Closes the loading indicator opened by onTabChanged, whatever category the reply
        // carries.
        AppContext.me.CloseXiaoJuHua();
        // Rebuilds only when the reply matches the current tab: tab 0 with e_armchijiu, tab 1 with
        // e_warchijiu. A reply for the other category, after a quick tab switch, is dropped.
        if (mMenuIndex == 0)//武将
        {
            if (evt.ChengJiuType == E_CHENJIU_TYPE.e_armchijiu)
            {
                LoadChengJiuItem();
            }
        }
        if (mMenuIndex == 1)//军师
        {
            if (evt.ChengJiuType == E_CHENJIU_TYPE.e_warchijiu)
            {
                LoadChengJiuItem();
            }
        }
    }

    /// <summary>
    /// 左侧菜单切换
    /// </summary>
    /// <param name="evt"></param>
    private void onTabChanged(CEvent evt)
    {
        //获取当前选择项
        mMenuIndex = evt.toEvent<HelpEvent>().TabIndex;
        
        //切换背景
        for (int i = 0; i < mTabButtons.Length; i++)
        {
            // Exactly one tab is shown as selected; every other tab is put back to the unselected
            // state.
            if (i == mMenuIndex)
            {
                tabChangeState(mTabButtons[i], true);
            }
            else
            {
                tabChangeState(mTabButtons[i], false);
            }
        }

        //重置相对位置
        ReSetContextPos();
        // Both scroll panels return to their fixed start positions before the new data arrives.
        ReSetItemPos();

        //获取数据
        AppContext.me.ShowXiaoJuHua("载入数据");
        // The request goes out as an event; the data comes back through ChengJiuEvent.SetData,
        // handled by onSetData.
        ChengJiuEvent ev = new ChengJiuEvent(ChengJiuEvent.GetData);

        // Only tabs 0 and 1 set ChengJiuType; for the other tabs the event is sent without setting
        // it.
        if (mMenuIndex == 0)//武将
        {
            ev.ChengJiuType = E_CHENJIU_TYPE.e_armchijiu;
        }
        else if (mMenuIndex == 1)//军师
        {
            ev.ChengJiuType = E_CHENJIU_TYPE.e_warchijiu;
        }
        dEvent(ev);
    }

    /// <summary>
    /// 设置Tab状态
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="flag"></param>
    private void tabChangeState(GameObject obj, bool flag)
    {
        // The selected tab's collider is disabled, so clicking it again fires nothing. Unselected
        // tabs get their collider back.
        if (flag)//选择
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else//不选择
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }

    #region 重置整体Top系列位置

    //Item
    private void ReSetItemPos()
    {
        // Restores the panel's position and clip range to fixed values, so the list scrolls from
        // its start.
        mCJItemIndex = 0;
        mCJitemParent.transform.parent.localPosition = new Vector3(-273.628f,-41.2f,0);
        mCJitemParent.transform.parent.GetComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 276f, 380.6f); 
    }
    //Context
    private void ReSetContextPos()
    {
        // Also sets mCJItemIndex to 0. onItemTabChanged calls this after LoadChengJiuContextItem,
        // so InitObj has already read the clicked index.
        mCJItemIndex = 0;
        mCJcontextParent.transform.parent.localPosition = new Vector3(132.4583f, -61.4f, 0);
        mCJcontextParent.transform.parent.GetComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 557f, 329.2f);
    }
    #endregion

    #region 创建成就Item系列

    // 载入item
    private void LoadChengJiuItem()
    {
        // Earlier rows go back to the pool before new ones are taken; on the first load the array
        // is still null and this is skipped.
        if (mChengJiuItemObjs != null)//从子物体中删除多余
        {
            ObjPool.ReturnCollect(UI.ChengJiuItemUI, mCJitemParent.transform);
        }

        string name = string.Empty;

        Dictionary<int, ChengjiuKindObj> ChengjiuKinds = null;

        // Only tabs 0 and 1 pick a dictionary of kinds.
        if (mMenuIndex == 0)//武将
        {
            ChengjiuKinds = ChengjiuSE.me.kindWJ;
        }
        else if (mMenuIndex == 1)//军师
        {
            ChengjiuKinds = ChengjiuSE.me.kindJS;
        }

        List<GameObject> objITems = new List<GameObject>();
        // One row per kind, in dictionary enumeration order. Each row is named by its key: key 3
        // gives a row named "3", which onItemTabChanged parses back into currentKind.
        foreach (KeyValuePair<int, ChengjiuKindObj> kind in ChengjiuKinds)
        {
            GameObject tempObj = ObjPool.TransformOne(mCJitemParent.transform, UI.ChengJiuItemUI);
            objITems.Add(tempObj);
            
            //数据设置
            name = kind.Value.name;
            tempObj.transform.FindChild("Label").GetComponent<UILabel>().text = name;
            tempObj.name = kind.Key.ToString();
        }
        mChengJiuItemObjs = objITems.ToArray();
        
        UIGrid grid = mCJitemParent.GetComponent<UIGrid>();
        // Reposition runs once, after all rows exist, so the grid lays them out together.
        grid.Reposition();
    
        // The helper is made once; setting objects and SelectIndex afterwards needs it.
        if (mCJItemHelper == null)
        {
            // Created once on the first load and reused; later loads only swap its objects.
            mCJItemHelper = CreateHelper<TabHelper>(mCJitemParent);
            mCJItemHelper.Enabled = true;
            mCJItemHelper.addEventListener(HelpEvent.TabChanged, onItemTabChanged);
        }
        // Objects are replaced on every load, and SelectIndex goes back to 0 so the selection
        // points at the first row of the new list.
        mCJItemHelper.objects = mChengJiuItemObjs;
        mCJItemHelper.SelectIndex = 0;
    }

    /// <summary>
    /// 点击itemHelp
    /// </summary>
    /// <param name="e"></param>
    private void onItemTabChanged(CEvent e)
    {
        mCJItemIndex = e.toEvent<HelpEvent>().TabIndex;
        Debug.Log("index:" + mCJItemIndex + "当前item" + mChengJiuItemObjs[mCJItemIndex].name);
        // The row name holds the kind key, so int.Parse turns it back into the dictionary key for
        // GetKindObj.
        currentKind = int.Parse(mChengJiuItemObjs[mCJItemIndex].name);
        for (int i = 0; i < mChengJiuItemObjs.Length; i++)
        {
            if (i == mCJItemIndex)
            {
                itemTabChangeState(mChengJiuItemObjs[i], true);
            }
            else
            {
                itemTabChangeState(mChengJiuItemObjs[i], false);
            }
        }
        // Content is built before the panel reset, because ReSetContextPos zeroes mCJItemIndex,
        // which InitObj reads.
        LoadChengJiuContextItem();
        ReSetContextPos();
    }

    /// <summary>
    /// 设置itemTab状态
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="flag"></param>
    private void itemTabChangeState(GameObject obj, bool flag)
    {
        if (flag)//选择
        {
            // Unlike the top tabs, item rows keep their collider enabled in both states, so the
            // selected row stays clickable; only the sprite changes.
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_liang";
        }
        else//不选择
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_hui";
        }
    }

    #endregion

    #region 创建成就item内容系列

    // 载入item内容
    private void LoadChengJiuContextItem()
    {
        // Order matters: old entries go back to the pool, kindobj is looked up, and only then does
        // InitObj read it.
        ObjPool.ReturnCollect(UI.ChengJiuContextItemUI, mCJcontextParent.transform);
        GetKindObj();
        InitObj(kindobj);
        UIGrid grid = mCJcontextParent.GetComponent<UIGrid>();
        grid.Reposition();
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    /// <param name="kindobj"></param>
    private void InitObj(ChengjiuKindObj kindobj)
    {
        // One entry per achievement of the kind, stored so each can be filled in place.
        mChengJiuContextObjs = new GameObject[kindobj.ChengJiuList.Count];
        for (int i = 0; i < kindobj.ChengJiuList.Count; i++)
        {
            mChengJiuContextObjs[i] = ObjPool.TransformOne(mCJcontextParent.transform, UI.ChengJiuContextItemUI);
            // The name uses id minus one: an achievement with id 7 becomes "6_ChengJiuContext".
            mChengJiuContextObjs[i].name = (kindobj.ChengJiuList[i].id - 1).ToString() + "_ChengJiuContext";

            string tempAchName = kindobj.ChengJiuList[i].name;//名字
            string tempAchDesc = kindobj.ChengJiuList[i].desc;//描述
            int curTempNum = kindobj.ChengJiuList[i].value;//当前次数
            string maxTempNum = kindobj.ChengJiuList[i].fenmu.ToString();//次数上限
            int tempNum = kindobj.ChengJiuList[i].chengjiucount;

            // A completed achievement shows its count as the maximum. With value 3 and fenmu 5 it
            // shows "5/5" when completed and "3/5" when not.
            if (kindobj.ChengJiuList[i].sf是否达成)
            {
                curTempNum = int.Parse( maxTempNum);
                mChengJiuContextObjs[i].transform.FindChild("Flag").GetComponent<UISprite>().spriteName = "FinishActive";
            }
            else
            {
                mChengJiuContextObjs[i].transform.FindChild("Flag").GetComponent<UISprite>().spriteName = "FinishDark";
            }

            mChengJiuContextObjs[i].transform.FindChild("AchItemName").GetComponent<UILabel>().text = "[fffce7]" + tempAchName + "[-]";
            mChengJiuContextObjs[i].transform.FindChild("AchItemDesc").GetComponent<UILabel>().text = "[fffce7]" + tempAchDesc + "[-]";
            mChengJiuContextObjs[i].transform.FindChild("AchItemCount").GetComponent<UILabel>().text = "[fffce7]" + curTempNum.ToString() + "/" + maxTempNum + "[-]";

            // For the first kind row under tab 0, the count is replaced by "0/1" or "1/1", based
            // only on completion.
            if(mMenuIndex == 0 && mCJItemIndex == 0)//武将军衔
            {
                if (!kindobj.ChengJiuList[i].sf是否达成)
                {
                    mChengJiuContextObjs[i].transform.FindChild("AchItemCount").GetComponent<UILabel>().text =
                    "[fffce7]0/1[-]";
                }
                else
                {
                    mChengJiuContextObjs[i].transform.FindChild("AchItemCount").GetComponent<UILabel>().text =
                    "[fffce7]1/1[-]";
                }
            }

            // All reward strings of this achievement are joined with no separator into the tips
            // label.
            SpiltAwardStr(kindobj.ChengJiuList[i].awardstr);
            string tipsListtr = string.Empty;
            for (int j = 0; j < tipStr.Count; j++)
            {
                tipsListtr = tipsListtr + tipStr[j] + string.Empty;
            }
            mChengJiuContextObjs[i].transform.FindChild("TipsGroup").FindChild("Label").GetComponent<UILabel>().text = tipsListtr;

            // All eight stars are reset to grey first, since pooled entries may keep sprites from
            // earlier use. Then the first chengjiucount stars are lit: a count of 3 lights stars
            // 0, 1 and 2.
            for (int star = 0; star < 8; star++) 
            {
                mChengJiuContextObjs[i].transform.FindChild("XingGroup").FindChild(star.ToString()).GetComponent<UISprite>().spriteName = "XinXinHui";
            }
            
            if (tempNum > 0)
            {
                for(int star = 0;star < tempNum;star++)
                {
                    mChengJiuContextObjs[i].transform.FindChild("XingGroup").FindChild(star.ToString()).GetComponent<UISprite>().spriteName = "XinXin";
                }
            }           
        }

        // The title label shows the name of the kind being displayed.
        mLabCurrentTitle.text = "[fffce7]" + kindobj.name + "[-]";
    }

    /// <summary>
    /// 获取当前类型key
    /// </summary>
    private void GetKindObj()
    {
        // Looks kindobj up by currentKind in the current tab's dictionary; the Dictionary indexer
        // throws KeyNotFoundException if the key is absent.
        if(mMenuIndex == 0)//武将
        {
            kindobj= ChengjiuSE.me.kindWJ[currentKind];
        }
        else if (mMenuIndex == 1)//军师
        {
            kindobj= ChengjiuSE.me.kindJS[currentKind];
        }
    }
    #endregion

    /// <summary>
    /// Dispatches on the clicked object's name.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        { 
            case "btnShowAward":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                
                // With nothing claimable, it warns and keeps this window open instead of opening
                // the award window.
                if (ChengjiuSE.me.ky领奖id列表.Count == 0)
                {
                    Warn("当前没有可领取成就奖励");
                    break;
                }

                // This window's GameObject is passed as "objParent" so the award window can
                // reactivate it when it quits; this window is then hidden.
                UIShow(UI.ChengJiuAwardUI)
                .Params("objParent", this.gameObject)
                .MiniLoader()
                .dEvent();

                this.gameObject.SetActive(false);
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Closes the view and then pops it from the AppContext stack.
                Close();
                AppContext.me.PopObj();
                break;
        }
    }

    /// <summary>
    /// 分割字符串
    /// </summary>
    /// <param name="awardstr"></param>
    private void SpiltAwardStr(string awardstr)
    {
        // Entries are comma separated and each is type:id:count, parsed as integers. For example,
        // "1:2:3,4:5:6" gives two strings. An empty string leaves tipStr empty, and int.Parse
        // throws on a non-numeric field.
        tipStr.Clear();
        if (awardstr != string.Empty)
        {
            if (awardstr.Contains(","))
            {
                string[] Datas = awardstr.Split(new char[] { ',' });
                string[] arr;

                foreach (string da in Datas)
                {
                    arr = da.Split(new char[] { ':' });

                    string sttt = new ChengJiuAwardItemStr(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2])).toString();
                    tipStr.Add(sttt);
                }
          
            }
            else
            {
                // A single entry without a comma is split on ':' directly.
                string[] Datas = awardstr.Split(new char[] { ':' });
                string sttt = new ChengJiuAwardItemStr(int.Parse(Datas[0]), int.Parse(Datas[1]), int.Parse(Datas[2])).toString();
                       tipStr.Add(sttt);
            }
        }
    }
}

/// <summary>
/// Turns one reward triple into display text. Items and cards are looked up in config tables by id;
/// other types build _str from a fixed label plus the count.
/// </summary>
public class ChengJiuAwardItemStr
{
    public int type;
    public int id;
    public int count;

    public NormalItemRecord item;
    public CardRecordObject card;

    public string _str;
    public string desc;

    public ChengJiuAwardItemStr(int type, int id, int count)
    {
        this.count = count;
        this.id = id;
        this.type = type;
        // type is compared with each enum member through GetHashCode, which for an enum gives its
        // underlying value.
        if (type == TeXiaoItem.ITEM_TYPE.e_arm_card.GetHashCode())
        {
            // Card and item ids are cast to uint to index the config dictionaries.
            card = MyCardConfig.me.Cards[(uint)id];
            desc = card.desc;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_item.GetHashCode())
        {

            item = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[(uint)id];
            desc = item.desc;
        }


        // The e_award_zhangong check is a separate if; the checks after it form one else-if chain.
        if (type == TeXiaoItem.ITEM_TYPE.e_award_zhangong.GetHashCode())
        {
            _str = " 战功x" + count;
        }
        if (type == TeXiaoItem.ITEM_TYPE.e_exp.GetHashCode())
        {
            _str = " 声望x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_np.GetHashCode())
        {
            _str = " 将魂x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_food.GetHashCode())
        {
            _str = " 兵粮x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_min_xin.GetHashCode())
        {
            _str = " 民心x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_gold.GetHashCode())
        {
            _str = " 金币x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_yuanbao.GetHashCode())
        {
            _str = " 礼券x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_bingli.GetHashCode())
        {
            _str = " 兵力x" + count;
        }
        else if(type == TeXiaoItem.ITEM_TYPE.e_award_jingpo.GetHashCode())
        {
            _str = "精魄x"+count;
        }
    }

    /// <summary>
    /// Items and cards use their config name plus "x" and the count; every other type returns the
    /// _str built in the constructor.
    /// </summary>
    public string toString()
    {
        if (type == TeXiaoItem.ITEM_TYPE.e_item.GetHashCode())
        {
            return item.name + "x" + count;
        }
        else if (type == TeXiaoItem.ITEM_TYPE.e_arm_card.GetHashCode())
        {

            return card.name + "(卡)x" + count;
        }
        else
        {
            return _str;
        }

    }
}
