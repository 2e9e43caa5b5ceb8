/*
 * Runs a three-tab shop. init shows the currency totals, sends the goods-list request and shows a
 * loading indicator. ListAck sorts the reply's labels into three goods lists by label name, closes
 * the indicator and selects tab 0 on menuHelper, whose TabChanged event is handled by
 * onTabChanged. Tabs 0 and 1 page their list through pageHepler and onFillItem, and tab 2 pages
 * its list through pageHelper2 and onFillItem2. currentPageHelper points at the active helper, and
 * ChangeIndex and onCenterChange act on it. Clicks on goods open ShopBuyUI with the item's
 * GoodInfo and the current tabType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;

public class ShopUI3 : BaseView
{

    //当前页序大坐标锚点
    Transform pageNumber;

    /// <summary>
    /// Page arrows; ChangeIndex hides the left one on the first page and the right one on the last.
    /// </summary>
    GameObject left;
    GameObject right;
    //当前页辅助类
    PageHepler pageHepler;

    GameObject[] tabObjects;

    int _index = 0;
    /// <summary>
    /// Selected tab index. onRegister sets it to -1, so the first TabChanged to index 0 is not
    /// dropped as a repeat.
    /// </summary>
    int tabIndex;
    TabHelper menuHelper;
    GameObject panel1;
    GameObject itemTabel;
    UIGrid grid;

    /// <summary>
    /// Taken from each ListAck reply.
    /// </summary>
    uint shop_id;

    /// <summary>
    /// Null until ListAck assigns them. A label name missing from a reply leaves that list
    /// unchanged.
    /// </summary>
    List<ShangChengGoods> yuanBaoGoodsList;
    List<ShangChengGoods> lijuanGoodsList;
    List<ShangChengGoods> huoDongGoodsList;

    PageHepler pageHelper2;

    UILabel liJuanNumber;
    UILabel yuanBaoNumber;

    /// <summary>
    /// Passed to ShopBuyUI as tabType; onTabChanged sets it for each tab.
    /// </summary>
    string tabType = "yuanBao";

    /// <summary>
    /// Item records keyed by goods id. Both fill methods index it with info.id, so every listed
    /// goods id needs a record here. As a field initializer it is loaded when the view object is
    /// constructed.
    /// </summary>
    Dictionary<uint, NormalItemRecord> dic = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords;

    /// <summary>
    /// Either pageHepler or pageHelper2, chosen in onTabChanged. It stays null until the first tab
    /// change, and ChangeIndex and onCenterChange both dereference it.
    /// </summary>
    PageHepler currentPageHelper;

    bool isfirstLoad;

    public ShopUI3()
    {
       
    }

    public override void onRegister()
    {
        base.onRegister();
        tabIndex = -1;
        // Page-centering events land in onCenterChange, which turns them into ChangeIndex calls.
        this.addEventListener(HelpEvent.Center, this.onCenterChange);
        left = transform.FindChild("Sprites").FindChild("LeftArrow").gameObject;
        right = transform.FindChild("Sprites").FindChild("RightArrow").gameObject;
        // Paging starts on page 0, where there is nothing to the left.
        NGUITools.SetActive(left, false);
        this.pageHepler = this.CreateHelper<PageHepler>(gameObject);
        this.pageHepler.pagePanel = this.transform.FindChild("Panel1").GetComponent<UIPanel>();
        this.pageHepler.rootGrid = this.transform.FindChild("Panel1").FindChild("Tabel").gameObject.GetComponent<UIGrid>();
        this.pageHepler.itemName = UI.ShopGoodsItem;
        this.pageHepler.CacheLength = 2;
        this.pageHepler.onFillItem += this.onFillItem;
        this.pageHepler.AniLocal = new Vector3(-50.35f, 0.0f, -10.0f);
        this.pageHepler.CellWidth = 120;//840/7= 120
        this.pageHepler.CellHeigth = 140;
        // Regular goods go 5 to a row and 10 to a page, so each 840-wide page holds two rows of
        // 120x140 cells.
        this.pageHepler.MaxPerLine = 5;
        this.pageHepler.PageSize = 10;
        this.pageHepler.PageWidth = 840;
        this.pageHepler.BoxSize = new Vector3(630f, 310f, 1);
        this.pageHepler.BoxCenter = new Vector3(-70f, -7f, -3);
        this.pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;

        // Dragging Panel1 is allowed outside guide mode. In guide mode it is allowed only once
        // task 661 is in EndTasks.
        if (AppContext.me.isGuid == false)
        {
            this.transform.FindChild("Panel1").GetComponent<NBDraggablePanel>().enabled = true;
        }
        else
        {
            if (AppContext.me.EndTasks.Contains(661U))
            {
                this.transform.FindChild("Panel1").GetComponent<NBDraggablePanel>().enabled = true;
            }
            else
            {
                this.transform.FindChild("Panel1").GetComponent<NBDraggablePanel>().enabled = false;
            }
        }

        #region 活动商品

        // The second helper pages the activity cards. MaxPerLine and PageSize are both 2, so each
        // page is one row of two cards, filled by onFillItem2.
        this.pageHelper2 = this.CreateHelper<PageHepler>(gameObject);
        this.pageHelper2.pagePanel = this.transform.FindChild("Panel2").GetComponent<UIPanel>();
        this.pageHelper2.rootGrid = this.transform.FindChild("Panel2").FindChild("Tabel").gameObject.GetComponent<UIGrid>();
        this.pageHelper2.itemName = UI.ShopHuoDongCard;
        this.pageHelper2.CacheLength = 1;
        this.pageHelper2.onFillItem += this.onFillItem2;
        this.pageHelper2.CellWidth = 310;
        this.pageHelper2.CellHeigth = 190;
        this.pageHelper2.MaxPerLine = 2;
        this.pageHelper2.PageSize = 2;
        this.pageHelper2.PageWidth = 750;
        this.pageHelper2.BoxSize = new Vector3(700f, 400f, 1);
        this.pageHelper2.BoxCenter = new Vector3(0f, -0f, -5);
        this.pageHelper2.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHelper2;
        #endregion


        // The reply listener is registered here, before init sends the request that the reply
        // answers.
        this.reciveListener(ProtocType.GetShangChengGoodsListAck, ListAck);

        // Tab order sets the index: 0 and 1 use the regular grid, and 2 uses the activity cards.
        tabObjects = new GameObject[3];
        tabObjects[0] = transform.FindChild("ItemTabel").FindChild("DaoJuTabel").gameObject;
        tabObjects[1] = transform.FindChild("ItemTabel").FindChild("ShopTabel").gameObject;
        tabObjects[2] = transform.FindChild("ItemTabel").FindChild("HuoDongTabel").gameObject;
       
        pageNumber = this.transform.FindChild("pageNumber");
        menuHelper = this.CreateHelper<TabHelper>(gameObject);
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabObjects;

        panel1 = transform.FindChild("Panel1").gameObject;
        itemTabel = transform.FindChild("ItemTabel").gameObject;
        grid = panel1.transform.FindChild("Tabel").GetComponent<UIGrid>();

        liJuanNumber = transform.FindChild("LiJuanAndYuanBaoItem").FindChild("LiJuan").FindChild("number").GetComponent<UILabel>();
        yuanBaoNumber = transform.FindChild("LiJuanAndYuanBaoItem").FindChild("YuanBao").FindChild("number").GetComponent<UILabel>();


        // liJuanNumber shows Data.yuan_bao and yuanBaoNumber shows qYuanBao, the same pairing init
        // uses.
        addEventListener(DataChangeEvent.QYuanBaoChange, onQYuanBaoChange);
        addEventListener(DataChangeEvent.PlayerChange, onPlayerChange);

        // init comes last because it writes to the currency labels found above and sends the
        // request ListAck answers.
        init();
    }

    void onQYuanBaoChange(CEvent evt)
    {
        yuanBaoNumber.text = StrHelper.ToNumber(PlayerSE.me.qYuanBao);
    }
    void onPlayerChange(CEvent evt){
      PlayerBaseData data=  PlayerSE.me.Data;
      liJuanNumber.text = StrHelper.ToNumber(data.yuan_bao);
    }
    

    void init()
    {
        liJuanNumber.text = StrHelper.ToNumber(PlayerSE.me.Data.yuan_bao);
        yuanBaoNumber.text = StrHelper.ToNumber(PlayerSE.me.qYuanBao);

        // The goods arrive later in ListAck, which also closes the loading indicator shown below.
        GetShangChengGoodsListReq req = new GetShangChengGoodsListReq();
        this.Send(ProtocType.GetShangChengGoodsListReq,req);

        AppContext.me.ShowXiaoJuHua("数据加载中，请稍后...");
    }

    void onTabChanged(CEvent evt)
    {
        // Choosing the tab that is already selected does nothing, so its list is not rebuilt.
        if (evt.toEvent<HelpEvent>().TabIndex == tabIndex)
            return;
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        // The selected tab gets the highlight sprite and loses its collider so it can't be clicked
        // again; every other tab is made clickable with the dark sprite.
        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }
        if (tabIndex == 0)
        {
            tabType = "yuanBao";
            // Both helpers are cleared on every switch before the chosen one is filled.
            pageHepler.Clear();
            pageHelper2.Clear();
            currentPageHelper = pageHepler;
            currentPageHelper.InitList<ShangChengGoods>(yuanBaoGoodsList);
        }
        else if (tabIndex == 1)
        {
            tabType = "LiJuan";
            pageHepler.Clear();
            pageHelper2.Clear();
            currentPageHelper = pageHepler;
            currentPageHelper.InitList<ShangChengGoods>(lijuanGoodsList);
        }
        else if (tabIndex == 2)
        {
            pageHepler.Clear();
            pageHelper2.Clear();
            tabType = "huodong";
            currentPageHelper = pageHelper2;
            currentPageHelper.InitList<ShangChengGoods>(huoDongGoodsList);
        }
        // Each tab change goes back to the first page, which also refreshes the page label and
        // arrows for the new list.
        ChangeIndex(0);
    }

    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {

            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }

    /// <summary>
    /// Labels are matched by exact name, and a label with any other name is ignored. Debug.Log
    /// prints each label name as it is read.
    /// </summary>
    void ListAck(ReviceEvent evt)
    {
        GetShangChengGoodsListAck ack = evt.GetMsg<GetShangChengGoodsListAck>();
        this.shop_id = ack.shop_id;
        List<LabelShangChengGoods> labels = ack.labels;
  

        for (int i = 0; i < labels.Count; i++)
        {
            Debug.Log(labels[i].label_name);

            if (labels[i].label_name == "元宝区")
            {
                this.yuanBaoGoodsList = labels[i].sellgoodslist;
               
            }
            else if (labels[i].label_name == "点券区")
            {
                this.lijuanGoodsList = labels[i].sellgoodslist;
            }

            else if (labels[i].label_name == "活动商品")
            {
                this.huoDongGoodsList = labels[i].sellgoodslist;


                Debug.Log("活动商品数量" + huoDongGoodsList.Count);
            }
           
        }

        AppContext.me.CloseXiaoJuHua();

        // Selecting tab 0 is what first fills a page after the data arrives.
        menuHelper.SelectIndex = 0;
    }

    //填充页面元素
    void onFillItem(object item, GameObject pageitem)
    {
        // pageHepler calls this for each goods shown. The item's GoodInfo is reused or added, and
        // UI_OnClick later hands it to ShopBuyUI.
        ShangChengGoods info = (ShangChengGoods)item;
        if (!pageitem.GetComponent<GoodInfo>())
        {
            pageitem.AddComponent<GoodInfo>();
        }
        pageitem.GetComponent<GoodInfo>().record = dic[info.id];
        // item and item3 are cleared so the object holds only this goods' record and
        // ShangChengGoods.
        pageitem.GetComponent<GoodInfo>().item = null;
        pageitem.GetComponent<GoodInfo>().item3 = null;

        pageitem.GetComponent<GoodInfo>().shangChengGoods = info;


        // The picture path is built from the goods id; id 1005 loads mobile/item/1005.jpg.
        WaitLoadHelper wait = pageitem.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        wait.Respath = "mobile/item/";
        wait.url = info.id + ".jpg";
        wait.Load();

        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = dic[info.id].name;
        pageitem.transform.FindChild("Number").GetComponent<UILabel>().text = info.price + "";
        // The currency icon follows the tab: tab 0 shows ic_yuanbao and tab 1 shows LiJuanIcon.
        // Any other tab leaves the sprite as it was.
        if (tabIndex == 0)
        {
            pageitem.transform.FindChild("gold").GetComponent<UISprite>().spriteName = "ic_yuanbao";
        }
        else if (tabIndex == 1)
        {
            pageitem.transform.FindChild("gold").GetComponent<UISprite>().spriteName = "LiJuanIcon";
        }
    }



    //填充页面元素
    void onFillItem2(object item, GameObject pageitem)
    {
        // Cards are set to 0.8 scale on every fill.
        pageitem.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        ShangChengGoods info = (ShangChengGoods)item;
        if (!pageitem.GetComponent<GoodInfo>())
        {
            pageitem.AddComponent<GoodInfo>();
        }
        pageitem.GetComponent<GoodInfo>().record = dic[info.id];
        pageitem.GetComponent<GoodInfo>().item = null;
        pageitem.GetComponent<GoodInfo>().item3 = null;

        pageitem.GetComponent<GoodInfo>().shangChengGoods = info;


        WaitLoadHelper wait = pageitem.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        wait.Respath = "mobile/item/";
        wait.url = info.id + ".jpg";
        wait.Load();

        pageitem.transform.FindChild("Labels").FindChild("Label").GetComponent<UILabel>().text = dic[info.id].name;
        // Label2 shows price_1 and Label3 shows price.
        pageitem.transform.FindChild("Labels").FindChild("Label2").GetComponent<UILabel>().text = info.price_1 + "";

        pageitem.transform.FindChild("Labels").FindChild("Label3").GetComponent<UILabel>().text = info.price + "";
        Debug.Log("活动商品时间是" + info.end_time);
        UILabel label = pageitem.transform.FindChild("Labels").FindChild("Labe7").GetComponent<UILabel>();

        // A pooled card may still carry timers from its previous goods; stop and remove them.
        foreach (TimeItem oldTimer in pageitem.GetComponents<TimeItem>())
        {
            oldTimer.Stop();
            UnityEngine.Object.Destroy(oldTimer);
        }

        //默认这里是0
        int goodsNumber = 0;

        // With a null shopLimitDic or no entry for this id, the count stays 0.
        if (ShopSE.me.shopLimitDic != null && ShopSE.me.shopLimitDic.ContainsKey(info.id))
            goodsNumber = ShopSE.me.shopLimitDic[info.id];

        // The status text is chosen in this order. An end_time above 8640000 gets fixed text that
        // depends on limit_number, and returns early. An end_time of -1 gets the ended text.
        // Otherwise a countdown starts: a plain one when limit_number is 0, and one that also
        // shows goodsNumber when that is positive. Any other case gets the bought-today text.
        // Example: end_time 3600, limit_number 2 and goodsNumber 1 start a countdown rendered by
        // ondTimeToLabel2 with Data 1.
        if (info.end_time > 8640000L)
        {
            if (info.limit_number == 0)
            {
                label.text = "不限时间";
                return;
            }
            else if (info.limit_number > 0)
            {
                // The number shown is the stored count from shopLimitDic, not limit_number.
                label.text = "限购" + goodsNumber + "个";
                return;
            }
            else
            {
                label.text = "今日已购";
                return;
            }

        }
        else if (info.end_time == -1L)
        {
            //活动结束
            label.text = "活动结束";
        }
        else if (info.limit_number == 0)
        {
            // A component is added on each fill; any earlier TimeItem on this card was removed above.
            TimeItem timeItem = pageitem.AddComponent<TimeItem>();
            // The TimeItem calls ondTimeToLabel with the time left so it can rewrite this label.
            timeItem.label = pageitem.transform.FindChild("Labels").FindChild("Labe7").GetComponent<UILabel>();
            timeItem.leftTimes = info.end_time;
            timeItem.dTimeToString += ondTimeToLabel;
            timeItem.Start();
        }
        else if (goodsNumber > 0)
        {
            TimeItem item2 = pageitem.AddComponent<TimeItem>();
            item2.label = pageitem.transform.FindChild("Labels").FindChild("Labe7").GetComponent<UILabel>();
            // Data carries the count into the text built by ondTimeToLabel2.
            item2.Data =  goodsNumber ;
            item2.leftTimes = info.end_time;
            item2.dTimeToString += ondTimeToLabel2;
            item2.Start();
        }
        else
        {
            label.text = "今日已购";
        }
    }

    /// <summary>
    /// With 90 left and Data 3, the label shows the SecondTohms text for 90 followed by 限购[3]. At
    /// zero or below it shows the expired text instead.
    /// </summary>
    void ondTimeToLabel2(UILabel label, double lefttime, TimeItem titem)
    {
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime) + "限购[" + titem.Data + "]";
        }
        else
        {
            label.text = "活动到期";
        }
    }

 
    /// <summary>
    /// Same as ondTimeToLabel2 but without the count, for goods with no purchase limit.
    /// </summary>
    void ondTimeToLabel(UILabel label, double lefttime, TimeItem titem)
    {
        if (lefttime > 0)
        {
            label.text = StrHelper.SecondTohms(lefttime);
        }
        else
        {
            label.text = "活动到期";
        }
    }

    void onCenterChange(CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        // The page index is read from the centered child's name, so page objects must be named by
        // number. The check reads the helper of the active tab.
        if (currentPageHelper.PageIndex == int.Parse(go.name))
            return;
        // int.Parse throws if a centered child's name is not a number.
        ChangeIndex(int.Parse(go.name));

    }
    /// <summary>
    /// Pages are counted from zero but shown from one: index 1 of 3 pages shows &lt;2/3&gt; with
    /// both arrows visible. With a single page, index 0 is both the first and the last page, so
    /// both arrows hide.
    /// </summary>
    void ChangeIndex(int index)
    {
        currentPageHelper.PageIndex = index;
        currentPageHelper.ChangePage();
        pageNumber.GetComponent<UILabel>().text = "<" + (currentPageHelper.PageIndex + 1) + "/" + currentPageHelper.PageCount + ">";
        if (currentPageHelper.PageIndex == 0)
        {
            NGUITools.SetActive(left, false);
        }
        else
        {
            NGUITools.SetActive(left, true);
        }
        if (currentPageHelper.PageIndex == currentPageHelper.PageCount - 1)
        {
            NGUITools.SetActive(right, false);
        }
        else
        {
            NGUITools.SetActive(right, true);
        }
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);

        // currentobj is optional. When present, it is the object that btnQuit re-activates before
        // closing.
        if (objects.ContainsKey("currentobj")){
            mRongHunUI = (GameObject)objects["currentobj"];
        }

        // This label is read from pageHepler rather than currentPageHelper.
        pageNumber.GetComponent<UILabel>().text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }
    private GameObject mRongHunUI;

    public override void UI_OnClick(NGUIEvent evt)
    {
        Debug.Log(evt.Targert.name);

        // Button names are handled first. The name-substring checks below then run on every click,
        // including clicks the switch has already handled.
        switch (evt.Targert.name)
        {
            case "btnQuit":            
                PlaySoundEff(MusicManagerUI.me.MusicButton);

                // The view stored from InitData's currentobj is shown again before this one
                // closes.
                if (mRongHunUI != null)
                {
                    mRongHunUI.SetActive(true);
                    this.Close();
                }
                else {
                    this.Close();
                }

                break;
            case "BeiBao":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.BeiBaoUI).Params("ViewPackage", string.Empty).MiniLoader().dEvent();
                // Each view opened from here comes with AppContext.me.PushObj(gameObject).
                AppContext.me.PushObj(gameObject);
                break;
            case "YuanBao":
                AppContext.me.PushObj(gameObject);
                UIShow(UI.ChongZhiUI).MiniLoader().OnlyOne().dEvent();
                break;
            default:
                break;
        }
        // A regular goods item carries its GoodInfo on the clicked object itself.
        if (evt.Targert.name.Contains("GoodsItemShop"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            UIShow(UI.ShopBuyUI).SetParent(UILayer.top).MiniLoader().Params("GoodInfo", evt.Targert.GetComponent<GoodInfo>()).Params("tabType", tabType).dEvent();
            AppContext.me.PushObj(gameObject);
        } else if (evt.Targert.name.Contains("HuoDongCard"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // A card whose status label holds the ended text set by onFillItem2 for end_time -1
            // only shows a warning.
            if (evt.Targert.transform.FindChild("Labels").FindChild("Labe7").GetComponent<UILabel>().text != "活动结束")
            {
                UIShow(UI.ShopBuyUI).SetParent(UILayer.top).MiniLoader().Params("GoodInfo", evt.Targert.GetComponent<GoodInfo>()).Params("tabType", tabType).dEvent();
                AppContext.me.PushObj(gameObject);
            }
            else
            {
                Warn("活动已结束");
            }
        }
        else if (evt.Targert.name.Contains("Texture"))
        {
            //活动商品单独处理
            PlaySoundEff(MusicManagerUI.me.MusicButton);

            // The Texture child sits two levels below its card, so GoodInfo is read from the
            // grandparent.
            UIShow(UI.ShopBuyUI).SetParent(UILayer.top).MiniLoader().Params("GoodInfo", evt.Targert.transform.parent.parent.GetComponent<GoodInfo>()).Params("tabType", tabType).dEvent();
            AppContext.me.PushObj(gameObject);
        }
    }
}
