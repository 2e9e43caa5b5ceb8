/*
 * Browses the stored items in a paged grid with two tabs: index 0 lists CangKuSE.me.Daojus and
 * index 1 lists CangKuSE.me.WuPins. InitData picks the mode. When a "CurrentArm" parameter is
 * given, the tabs are hidden and only matching WuPins are listed, so clicking an item selects it
 * for the Commit callback instead of opening the DaojuUse view. PageHepler draws the pages and
 * calls onFillItem for every cell. Data-change events only raise a flag, and the next
 * once-per-second tick reloads the current tab's list.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using UnityEngine;
using protoc.gameproto;

public class BeiBaoUI : BaseView
{

    /// <summary>
    /// Handed in through InitData under the "ClickCommit" key; it receives the items the user
    /// selected in selection mode.
    /// </summary>
    public delegate void ClickCommit(List<NormalItemObj> Data);
    public ClickCommit Commit;

    Transform pageNumber;
    GameObject left;
    GameObject right;
    PageHepler pageHepler;
    /// <summary>
    /// 0 means the Daojus tab and 1 means the WuPins tab. It also decides which list a deferred
    /// refresh reloads and what clicking an item does.
    /// </summary>
    int mMenuIndex = 0;
    TabHelper mMenuHelper;
    GameObject[] mBtnObjs;
    GameObject mBtnCommit;
    /// <summary>
    /// waitRef is raised by data-change events. waitRefCount counts the Second ticks still needed;
    /// it is reset to 1 after each reload, so the reload runs on the first tick after the flag is
    /// raised.
    /// </summary>
    bool waitRef = false;
    int waitRefCount = 1;
    /// <summary>
    /// Guards waitRef and waitRefCount, which onRefDaoJu and onSencond both touch.
    /// </summary>
    object waitlock = new object();
    ArmObject mCurrentArm = null;
    /// <summary>
    /// Becomes true once InitData receives a "CurrentArm"; from then on item clicks select items
    /// instead of opening the use view.
    /// </summary>
    bool isChooseZB = false;
    /// <summary>
    /// Holds at most one item, because each selecting click clears the list before adding to it.
    /// </summary>
    List<NormalItemObj> SelectList= new List<NormalItemObj>();
    /// <summary>
    /// These two flags record which lists have been shown, so quitting clears isNew only on those
    /// lists.
    /// </summary>
    private bool isSelectWuPin;
    private bool isSelectDaoJu;

    public override void onRegister()
    {
        base.onRegister();
        addEventListener(HelpEvent.Center, onCenterChange);
        addEventListener(DataChangeEvent.RemoveDaoJu, onRefDaoJu);
        addEventListener(DataChangeEvent.ChangeGoodsNumber, onRefDaoJu);
        addEventListener(DataChangeEvent.RemoveGoods, onRefDaoJu);
        addEventListener(TimeChangeEvt.Second, onSencond);
        reciveListener(ProtocType.AbandonGoodsAck, onAbandonGoodsAck);
        reciveListener(ProtocType.SellGoodsAck, onSellGoodsAck);

        // Children are looked up by fixed names; if FindChild finds no match it returns null, and
        // the chained call then throws.
        pageNumber = transform.FindChild("Top").FindChild("Label2");
        left = transform.FindChild("Arrow").FindChild("left").gameObject;
        right = transform.FindChild("Arrow").FindChild("right").gameObject;
        // The view opens on page 0, where nothing lies to the left.
        NGUITools.SetActive(left, false);

        // Every setting is assigned before pageHepler.onRegister is called. MaxPerLine 4 with
        // PageSize 8 gives two rows of 170×185 cells per page.
        pageHepler = CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("GoodsItems").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("GoodsItems").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.GoodsItem;
        pageHepler.CacheLength = 2;
        pageHepler.onFillItem += onFillItem;
        pageHepler.AniLocal = new Vector3(0f, 0f, 0f);
        pageHepler.CellWidth = 170;
        pageHepler.CellHeigth = 185;
        pageHepler.MaxPerLine = 4;
        pageHepler.PageSize = 8;
        pageHepler.PageWidth = 780;
        pageHepler.BoxSize = new Vector3(800f, 382f, 0f);
        pageHepler.BoxCenter = new Vector3(0f, -20.5f, 0f);
        pageHepler.onRegister();

        // Lets the centering component on the grid drive pageHepler; its page changes arrive here
        // as HelpEvent.Center and are handled by onCenterChange.
        pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;

        // Positions in mBtnObjs match mMenuIndex and the tab index that TabHelper reports.
        mBtnObjs = new GameObject[2];
        mBtnObjs[0] = transform.FindChild("btnDaoju").gameObject;
        mBtnObjs[1] = transform.FindChild("btnZhuangBei").gameObject;
        mBtnCommit = transform.FindChild("btnCommit").gameObject;

        mMenuHelper = CreateHelper<TabHelper>(this.gameObject);
        mMenuHelper.Enabled = true;
        mMenuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        mMenuHelper.objects = mBtnObjs;
    }

    /// <summary>
    /// The success warning appears only when ErrorCode accepts the error number. The loading
    /// indicator is closed in either case.
    /// </summary>
    void onSellGoodsAck(ReviceEvent e)
    {
        var msg = e.GetMsg<AbandonGoodsAck>();
        if (ErrorCode(msg.error_no))
        {
            Warn("出售成功");
        }
        AppContext.me.CloseXiaoJuHua();
    }

    void onAbandonGoodsAck(ReviceEvent e)
    {
        var msg = e.GetMsg<SellGoodsAck>();
        if (ErrorCode(msg.error_no))
        {
            Warn("丢弃成功");
        }
        AppContext.me.CloseXiaoJuHua();
    }


    /// <summary>
    /// Example: a RemoveGoods event sets waitRef. On the next tick the count drops from 1 to 0, the
    /// current tab's list is reloaded, and the flag and count are reset.
    /// </summary>
    void onSencond(CEvent e)
    {
        lock (waitlock)
        {
            if (waitRef && waitRefCount > 0)
            {
                waitRefCount--;
                if (waitRefCount == 0)
                {
                    if (mMenuIndex == 0)
                    {
                        // PageIndex is not reset here, so ChangePage2 redraws the page the user
                        // was already on.
                        pageHepler.InitList(CangKuSE.me.Daojus);
                    }
                    else if (mMenuIndex == 1)
                    {
                        pageHepler.InitList(CangKuSE.me.WuPins);
                    }
                    pageHepler.ChangePage2();
                    mBtnCommit.SetActive(false);
                    // The label shows the 1-based page, so PageIndex 0 of 3 pages reads "<1/3>".
                    pageNumber.GetComponent<UILabel>().text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";

                    waitRef = false;
                    waitRefCount = 1;
                }
            }
        }
    }

    /// <summary>
    /// Several events within one second therefore cause only one reload, in onSencond.
    /// </summary>
    void onRefDaoJu(CEvent e)
    {
        lock (waitlock)
        {
            waitRef = true;
        }
    }

    void onTabChanged(CEvent evt)
    {
        // This sets the index that both the list choice below and the collider loop use.
        mMenuIndex = evt.toEvent<HelpEvent>().TabIndex;
        if (mMenuIndex == 0)
        {
            //道具
            pageHepler.InitList(CangKuSE.me.Daojus);
            pageHepler.PageIndex = 0;
            pageHepler.ChangePage2();
            mBtnCommit.SetActive(false);
            isSelectDaoJu = true;
        }
        else if (mMenuIndex == 1)
        {
            //武器
            isSelectWuPin = true;
            pageHepler.InitList(CangKuSE.me.WuPins);
            pageHepler.PageIndex = 0;
            pageHepler.ChangePage2();
            // The commit button appears on the WuPins tab only in selection mode.
            if (isChooseZB)
            {
                mBtnCommit.SetActive(true);
            }
        }

        // The active tab's collider is turned off so it cannot be clicked again, and the other
        // tabs' colliders are turned on.
        for (int i = 0; i < mBtnObjs.Length; i++)
        {
            tabChangeState(mBtnObjs[i], i == mMenuIndex);
        }
    }

    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
        }
    }

    void onFillItem(object item, GameObject pageitem)
    {
        // The image name comes from Record.id, so id 12 loads "12.jpg". Tip shows when bind equals
        // 1, and Flag shows while isNew is set.
        NormalItemObj me = (NormalItemObj)item;
        WaitLoadHelper waitLoadHelper = pageitem.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        waitLoadHelper.url = me.Record.id + ".jpg";
        waitLoadHelper.Load();

        if (me.bind == 1)
        {
            pageitem.transform.FindChild("Tip").gameObject.SetActive(true);
        }
        else
        {
            pageitem.transform.FindChild("Tip").gameObject.SetActive(false);
        }
        if (me.isNew)
        {
            pageitem.transform.FindChild("Flag").gameObject.SetActive(true);
        }
        else
        {
            pageitem.transform.FindChild("Flag").gameObject.SetActive(false);
        }

        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = me.Record.name;
        pageitem.transform.FindChild("Number").GetComponent<UILabel>().text = me.number.ToString();
    }

    void onCenterChange(CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        // The centred object's name is its page number. Centering the page that is already shown
        // does nothing.
        if (pageHepler.PageIndex == int.Parse(go.name))
        {
            return;
        }
        ChangeIndex(int.Parse(go.name));
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        // Clicks are routed by the name of the clicked object.
        if (evt.Targert.name.Equals("btnQuit"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // isNew is cleared only on lists the user opened, so those items are no longer flagged
            // on the next visit.
            if (isSelectDaoJu)
            {
                foreach (NormalItemObj dao in CangKuSE.me.Daojus)
                {
                    if (dao.isNew)
                    {
                        dao.isNew = false;
                    }
                }
            }
            if (isSelectWuPin)
            {
                foreach (NormalItemObj zhuangbei in CangKuSE.me.WuPins)
                {
                    if (zhuangbei.isNew)
                    {
                        zhuangbei.isNew = false;
                    }
                }
            }
            Close();
            AppContext.me.PopObj();
        }
        else if (evt.Targert.name.EndsWith(pageHepler.itemName))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Cells are named with their index followed by "_" and itemName. Removing that suffix
            // leaves the index, e.g. "5", which GetData uses to find the item.
            int index = int.Parse(evt.Targert.name.Replace("_" + pageHepler.itemName, string.Empty));
            NormalItemObj record = pageHepler.GetData<NormalItemObj>(index);

            
            
            if (mMenuIndex == 0)
            {
                UIShow(UI.DaojuUse).MiniLoader().Params("obj", record).SetParent(UILayer.top).dEvent();
            }
            else if (mMenuIndex == 1)
            {
                if (isChooseZB)
                {
                    // Clears the Select marker on every cell, so only the clicked cell stays
                    // marked.
                    foreach (GameObject a in pageHepler.Items())
                    {
                        a.transform.FindChild("Select").gameObject.SetActive(false);
                    }
                    SelectList.Clear();
                    SelectList.Add(record);
                    evt.Targert.transform.FindChild("Select").gameObject.SetActive(true);
                }
                else
                {
                    UIShow(UI.DaojuUse).MiniLoader().Params("obj", record).SetParent(UILayer.top).dEvent();
                }
            }
        }
        else if (evt.Targert.name.Equals("btnCommit"))
        {
            // Returns before any sound or callback when sf是否可点击(1) is false.
            if (!sf是否可点击(1))
            {
                return;
            }
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (Commit!=null)
            {
                // The callback receives SelectList itself, not a copy, and the list is cleared
                // right after. A callback that needs the items later has to copy them.
                Commit(SelectList);
                SelectList.Clear();
                Close();
                AppContext.me.PopObj();
            }
            
        }
    }

    /// <summary>
    /// Example with 3 pages: index 2 shows the left arrow and hides the right one. With a single
    /// page, index 0 hides both arrows.
    /// </summary>
    void ChangeIndex(int index)
    {
        pageHepler.PageIndex = index;
        if (pageHepler.PageIndex == 0)
        {
            NGUITools.SetActive(left, false);
        }
        else
        {
            NGUITools.SetActive(left, true);
        }
        if (pageHepler.PageIndex == pageHepler.PageCount - 1)
        {
            NGUITools.SetActive(right, false);
        }
        else
        {
            NGUITools.SetActive(right, true);
        }
        pageHepler.ChangePage2();
        pageNumber.GetComponent<UILabel>().text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }

    public void RefData()
    {
        // Uses the same mode split as InitData but rebuilds the list for the current arm or
        // Daojus.
        if (isChooseZB==true)
        {
            mMenuHelper.Enabled = false;
            mMenuIndex = 1;
            List<NormalItemObj> arms = GetListByArm(mCurrentArm);
            pageHepler.InitList(arms);

            // Hides the tab buttons so selection mode cannot switch to the Daojus list.
            foreach (GameObject a in mBtnObjs)
            {
                a.SetActive(false);
            }
            isSelectWuPin = true;
        }
        else
        {
            mMenuIndex = 0;
            pageHepler.InitList(CangKuSE.me.Daojus);
            mMenuHelper.SelectIndex = 0;
            isSelectDaoJu = true;
        }
        pageHepler.PageIndex = 0;
        pageHepler.ChangePage2();
        pageNumber.GetComponent<UILabel>().text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        // Both keys are optional. An empty dictionary leads to the Daojus branch below.
        if (objects.Count > 0)
        {
            if (objects.ContainsKey("CurrentArm"))
            {
                // A value that is not an ArmObject makes this cast throw InvalidCastException.
                mCurrentArm = (ArmObject)objects["CurrentArm"];
                isChooseZB = true;
                List<NormalItemObj> arms = GetListByArm(mCurrentArm);
                pageHepler.InitList(arms);
                pageHepler.PageIndex = 0;
                mMenuHelper.Enabled = false;
                mMenuIndex = 1;
                foreach (GameObject a in mBtnObjs)
                {
                    a.SetActive(false);
                }
                isSelectWuPin = true;
            }

            if (objects.ContainsKey("ClickCommit"))
            {
                Commit = (ClickCommit)objects["ClickCommit"];
                // The commit button is shown only when a callback was supplied.
                mBtnCommit.SetActive(true);
            }
        }
        // This default branch runs when no "CurrentArm" was given.
        if (isChooseZB==false)
        {
            mMenuIndex = 0;
            pageHepler.InitList(CangKuSE.me.Daojus);
            mMenuHelper.SelectIndex = 0;
            isSelectDaoJu = true;
            pageHepler.PageIndex = 0;
        }
        // Redraws in both modes and refreshes the page label.
        pageHepler.ChangePage2();
        pageNumber.GetComponent<UILabel>().text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }

    public List<NormalItemObj> GetListByArm(ArmObject arm)
    {
        string bingzhong = arm.Card.bingZhong.ToString();
        List<NormalItemObj> lis = new List<NormalItemObj>();
        foreach (NormalItemObj normalObj in CangKuSE.me.WuPins)
        {
            // An item is kept when its bing_zhong contains the card's bingZhong as text and it has
            // fewer tmpArms entries than its number. For example, number 2 with one tmpArms entry
            // is kept, and with two entries it is dropped.
            if (normalObj.Record.bing_zhong.Contains(bingzhong) && normalObj.tmpArms.Count < normalObj.number)
            {
                lis.Add(normalObj);
            }
        }

        return lis;
    }
}
