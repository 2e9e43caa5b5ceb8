/*
 * Drives the finished-trades tab. It shows a paged history of completed trades, a list of award
 * entries for sold cards that can be claimed, and the player's two currency totals. A FinishShow
 * event requests history page mCurPage + 1 and the award list; the acks fill two PageHepler
 * instances and close the loading indicator. When a different history page is centred, that page
 * is requested. Clicking an award item and then btnGet sends a claim, after which the award list
 * is requested again. The server counts pages from 1, while mCurPage counts from 0.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;

public class FinishPanel : BaseView
{
    /// <summary>
    /// Zero-based; set from the server's curpage minus one.
    /// </summary>
    int mCurPage;                                                   //当前页码
    int mTotalPage;                                                 //总页码
    /// <summary>
    /// Holds only the pages the server sent around the current one, not all trades; AddPageData
    /// slices it by page offset.
    /// </summary>
    List<FinishTradeData> AllFinishData;                            //总页数据
    private List<AwardData> NoGetDataList = new List<AwardData>();
    /// <summary>
    /// Internal so DealUI can tear it down on tab switches.
    /// </summary>
    internal PageHepler pageHepler;
    PageHepler pageNoGetHelper;
    Transform pageText;
    UILabel mLabMoney;
    UILabel mLabJiangHun;

    /// <summary>
    /// Must match the PageSize given to pageHepler, since AddPageData slices AllFinishData in steps
    /// of this size.
    /// </summary>
    private int pageSize = 3;
    /// <summary>
    /// Goods id of the selected award item; 0 means nothing is selected, and btnGet then refuses to
    /// send.
    /// </summary>
    ulong mCurrentWJID;
    string mCurrentCost;
    /// <summary>
    /// False while a claim request is in flight, so btnGet cannot send a second one before the
    /// reply arrives.
    /// </summary>
    bool flag = true;

    public override void onRegister()
    {
        base.onRegister();
        pageText = transform.FindChild("Page");
        pageText.GetComponent<UILabel>().text = string.Empty;

        mLabJiangHun = transform.FindChild("Info").FindChild("Jianghun").FindChild("Number").GetComponent<UILabel>();
        mLabMoney = transform.FindChild("Info").FindChild("Yuanbao").FindChild("Number").GetComponent<UILabel>();

        addEventListener(DataChangeEvent.PlayerChange, onPlayerChange);
        addEventListener(HelpEvent.Center, onCenterChange);
        addEventListener(DealEvent._FinishShow, onFinishShow);
        reciveListener(ProtocType.GetFinishTradeGoodsAck, onGetFinishTradeGoodsAck);
        reciveListener(ProtocType.GetTradeGoodsAwardAck, onGetTradeGoodsAwardAck);
        reciveListener(ProtocType.GetSellGoodsAwardAck, onGetSellGoodsAwardAck);

        // Two helpers share this object: this one pages the trade history through onFillItem, and
        // the second pages award entries through onFillNoGetItem, each with three rows per page.
        pageHepler = this.CreateHelper<PageHepler>(gameObject);
        pageHepler.pagePanel = transform.FindChild("Finish").FindChild("WujiangList").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("Finish").FindChild("WujiangList").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.JYFinishJLItem;
        pageHepler.CacheLength = 1;
        pageHepler.onFillItem += onFillItem;
        pageHepler.AniLocal = new Vector3(-101f, 22f, -2f);
        pageHepler.CellWidth = 0;
        pageHepler.CellHeigth = 110;
        pageHepler.MaxPerLine = 1;
        pageHepler.PageSize = 3;
        pageHepler.PageHeight = -330;
        pageHepler.BoxSize = new Vector3(291, 334, 1);
        pageHepler.BoxCenter = new Vector3(-54.46967f, 0.776413f, -1f);
        pageHepler.onRegister();

        pageNoGetHelper = this.CreateHelper<PageHepler>(gameObject);
        pageNoGetHelper.pagePanel = transform.FindChild("Finish").FindChild("FinishWJList").GetComponent<UIPanel>();
        pageNoGetHelper.rootGrid = transform.FindChild("Finish").FindChild("FinishWJList").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageNoGetHelper.itemName = UI.JYFinishItem;
        pageNoGetHelper.CacheLength = 1;
        pageNoGetHelper.onFillItem += onFillNoGetItem;
        pageNoGetHelper.AniLocal = new Vector3(-56f, 22f, -2f);
        pageNoGetHelper.CellWidth = 0;
        pageNoGetHelper.CellHeigth = 110;
        pageNoGetHelper.MaxPerLine = 1;
        pageNoGetHelper.PageSize = 3;
        pageNoGetHelper.PageHeight = -330;
        pageNoGetHelper.BoxSize = new Vector3(401.4f, 334f, 1f);
        pageNoGetHelper.BoxCenter = new Vector3(0.7823486f, 0.7754211f, -1f);
        pageNoGetHelper.onRegister();
    }
    #region 事件
    //交易所完成面板显示时间
    void onFinishShow(CEvent evt)
    {
        GetFinishTradeGoodsReq req = new GetFinishTradeGoodsReq();
        req.pagenumber = (uint)(mCurPage + 1);
        this.Send(ProtocType.GetFinishTradeGoodsReq, req);
        // Both acks below close the same loading indicator, so it closes when the first reply
        // arrives.
        this.Send(ProtocType.GetSellGoodsAwardReq,null);
        AppContext.me.ShowXiaoJuHua("交易数据加载中...");
    }
    void onGetSellGoodsAwardAck(ReviceEvent evt)
    {
        GetSellGoodsAwardAck proto = evt.GetMsg<GetSellGoodsAwardAck>();
        NoGetDataList.Clear();
        // The list is rebuilt from the reply's data, so the display mirrors the set the server
        // just sent.
        NoGetDataList = new List<AwardData>(proto.data);
        pageNoGetHelper.InitList(NoGetDataList);
        pageNoGetHelper.ChangePage();
        AppContext.me.CloseXiaoJuHua();
    }
    void onGetFinishTradeGoodsAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();
        GetFinishTradeGoodsAck proto = evt.GetMsg<GetFinishTradeGoodsAck>();
        AllFinishData = proto.tradedata;
        // Example: curpage 3 and pagesum 5 give mCurPage 2 and mTotalPage 5.
        mCurPage = (int)proto.curpage - 1;
        mTotalPage = (int)proto.pagesum;          
        showGoods();
    }
    void onGetTradeGoodsAwardAck(ReviceEvent evt)
    {
        GetTradeGoodsAwardAck proto = evt.GetMsg<GetTradeGoodsAwardAck>();
        AppContext.me.CloseXiaoJuHua();
        // Any reply, success or error, lets btnGet send the next claim.
        flag = true;
        // Only on success is the selection cleared and the award list requested again, which
        // refreshes the rows after the claim.
        if (ErrorCode(proto.err_no))
        {
            Warn("领取成功");
            mCurrentWJID = 0;
            Send(ProtocType.GetSellGoodsAwardReq,null);            
        }
    }
    void onCenterChange(CEvent evt)
    {
        // All three panels live on one object and DealUI toggles their enabled flags, so this
        // limits page requests to the visible tab.
        if (enabled)
        {
            GameObject go = evt.toEvent<HelpEvent>().go;
            // The centred page object's name is its zero-based page index; a non-numeric name
            // throws here.
            int page = int.Parse(go.name);
            if (page < 0) return;
            // Reselecting the current page sends nothing.
            if (page == mCurPage) return;
            GetFinishTradeGoodsReq req = new GetFinishTradeGoodsReq();
            req.pagenumber = (uint)(page + 1);
            this.Send(ProtocType.GetFinishTradeGoodsReq, req);
            AppContext.me.ShowXiaoJuHua("交易数据加载中...");
        }
    }
    /// <summary>
    /// 玩家数据改变
    /// </summary>
    /// <param name="evt"></param>
    void onPlayerChange(CEvent evt)
    {
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        ShowPlayerData();
    }
    /// <summary>
    /// 玩家数据显示
    /// </summary>
    void ShowPlayerData()
    {        
        mLabMoney.text = PlayerSE.me.qYuanBao.ToString();
        mLabJiangHun.text = PlayerSE.me.np.ToString();
    }
    #endregion
    void showGoods()
    {
        // A total of 0 clears the list and shows a no-data message instead of a page counter.
        if (mTotalPage == 0)
        {
            pageHepler.Clear();
            pageText.GetComponent<UILabel>().text = "当前条件无数据";
            return;
        }
        // With several pages, only the current page and its neighbours are loaded. The third
        // argument is the page held at the start of AllFinishData: 0 on the first page, otherwise
        // mCurPage - 1.
        if (mTotalPage == 1) pageHepler.AddPage(0, AllFinishData);
        else if (mCurPage == 0)
        {
            AddPageData(mCurPage, AllFinishData, 0);
            AddPageData(mCurPage + 1, AllFinishData, 0);
        }
        else if (mCurPage == (mTotalPage - 1))
        {
            AddPageData(mCurPage - 1, AllFinishData, mCurPage - 1);
            AddPageData(mCurPage, AllFinishData, mCurPage - 1);
        }
        else
        {
            AddPageData(mCurPage - 1, AllFinishData, mCurPage - 1);
            AddPageData(mCurPage, AllFinishData, mCurPage - 1);
            AddPageData(mCurPage + 1, AllFinishData, mCurPage - 1);
        }
        pageHepler.PageCount = mTotalPage;
        pageHepler.PageSize = pageSize;
        pageHepler.PageIndex = mCurPage;
        pageHepler.ChangePage();
        // The counter is one-based; for example, mCurPage 2 of 5 shows <3/5>.
        pageText.GetComponent<UILabel>().text = "<" + (mCurPage + 1) + "/" + mTotalPage + ">";
    }
    /// <summary>
    /// Copies one page's slice of list into pageHepler at index curtPage, where startPage is the
    /// page that list begins with.
    /// </summary>
    void AddPageData(int curtPage, List<FinishTradeData> list, int startPage)
    {
        List<FinishTradeData> pageList = new List<FinishTradeData>();
        int start = 0;
        // Example with pageSize 3 and startPage 1: curtPage 3 gives start (3 - 1) * 3 = 6 and end
        // 9, while curtPage 1 gives start 0 and end 3.
        if (curtPage > startPage)
            start = (curtPage - startPage) * pageSize;
        int end = start + pageSize;
        // A short final page is clamped to list.Count; if start is already past the end of the
        // list, the page is added empty.
        if (list.Count < end)
            end = list.Count;
        Debug.Log(curtPage + " start=" + start + ", end=" + end);
        for (int i = start; i < end; i++)
            pageList.Add(list[i]);
        pageHepler.AddPage(curtPage, pageList);
    }
    private void onFillItem(object item, GameObject pageitem)
    {
        FinishTradeData t = (FinishTradeData)item;
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Name").GetComponent<UILabel>().text = MyCardConfig.me.Cards[t.card_id].name;
        // currency_kind 0 shows the jianghun icon and 1 shows the yuanbao icon; any other value
        // leaves the sprite unchanged.
        if (t.currency_kind == 0u)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jianghun";
        }
        else if (t.currency_kind == 1u)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_yuanbao";
        }
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text = t.sell_price.ToString();
        // trade_state 0 labels the row as a purchase and 1 as a sale; other values leave the label
        // as it was.
        if (t.trade_state == 0u)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Model").GetComponent<UILabel>().text = "购买";
        }
        else if (t.trade_state == 1u)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Model").GetComponent<UILabel>().text = "出售";
        }
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Time").FindChild("Number").GetComponent<UILabel>().text = TimeStr(t.lasttime);
    }
    /// <summary>
    /// 时间格式化处理
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public string TimeStr(long time)
    {
        // Epoch midnight is converted to local time first, so the displayed date follows the
        // device's time zone.
        System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
        // Appending seven zeros multiplies the seconds by 10,000,000, turning them into
        // 100-nanosecond ticks; for example, 86400 adds exactly one day to the epoch.
        long lTime = long.Parse(time + "0000000");
        System.TimeSpan toNow = new System.TimeSpan(lTime);
        //dateTime只有转化为本地时间
        return startTime.Add(toNow).ToString("yyyy-MM-dd");
    }
    private void onFillNoGetItem(object item, GameObject pageitem)
    {
        AwardData t = (AwardData)item;
        WaitLoadHelper waitLoad = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        waitLoad.url = IDSE.me.GetIDString((int)t.card_id) + ".jpg";
        waitLoad.Load();
        // The Tips component is added only if absent, then its wujiangId is set to this award's
        // goodsid, which the item click later reads back as the claim id.
        if (pageitem.GetComponent<Tips>() == null)
        {
            pageitem.AddComponent<Tips>();
        }
        pageitem.GetComponent<Tips>().wujiangId = t.goodsid;
        pageitem.transform.FindChild("fix").FindChild("BuyInfo").FindChild("Name").GetComponent<UILabel>().text = "出售" + MyCardConfig.me.Cards[t.card_id].name + "成功";
        pageitem.transform.FindChild("fix").FindChild("SellInfo").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text = t.sell_price.ToString();
        if (t.currency_kind == 0u)
        {
            pageitem.transform.FindChild("fix").FindChild("SellInfo").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jianghun";
        }
        else if (t.currency_kind == 1u)
        {
            pageitem.transform.FindChild("fix").FindChild("SellInfo").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_yuanbao";
        }
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnGet":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (flag)
                {
                    if (mCurrentWJID != 0)
                    {
                        GetTradeGoodsAwardReq req = new GetTradeGoodsAwardReq();
                        req.goodsid = mCurrentWJID;
                        this.Send(ProtocType.GetTradeGoodsAwardReq, req);
                        AppContext.me.ShowXiaoJuHua("请求服务器中...");
                        flag = false;
                    }
                    else
                    {
                        Warn("请选择一条记录再领取");
                    }
                }
                break;
        }
        // Items are recognised by name suffix. The click clears every highlight among pageHepler's
        // items, then stores the clicked item's Tips id and price text and highlights that item.
        if (evt.Targert.name.EndsWith("WjJiLuFinishItem"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            foreach (GameObject obj in pageHepler.Items())
            {
                obj.transform.FindChild("fix").FindChild("Liangkuang").gameObject.SetActive(false);
            }
            mCurrentWJID = evt.Targert.GetComponent<Tips>().wujiangId;
            mCurrentCost = evt.Targert.transform.FindChild("fix").FindChild("SellInfo").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text;
            evt.Targert.transform.FindChild("fix").FindChild("Liangkuang").gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Called by DealUI when the finished tab is selected; it only blanks the page counter, leaving
    /// data and selection in place.
    /// </summary>
    public void ReSetWindows()
    {
        pageText.GetComponent<UILabel>().text = string.Empty;
    }
}
