/*
 * Runs a paged market list of trade goods that can be filtered and bought. onRegister wires the
 * events, finds the UI nodes and sets up the PageHepler pager. A show event or a button calls
 * SearchReq, which builds a SearchTradeGoodsReq from searchData, currencyKind and curtPage, clears
 * the pager and sends it. onSearchTradeGoodsAck stores the goods and page counts, then showGoods
 * slices goodsList into pages through AddPageData. Filter picks come back through onSelected into
 * searchData, and clicking an item records its id and price for btnBuy. A successful buy resets to
 * the first page and searches again.
 */
using UnityEngine;
using protoc;
using pEntitys;
using pEntitys.Config;
using System.Collections.Generic;

using protoc.gameproto;
using NbLab.U3D.Event;
using protoc.tableconfig;

public class MarketPanel : BaseView {

    /// <summary>
    /// True goes with currencyKind 0 and false with 1. UI_OnClick and ReSetWindow change both
    /// together, so they stay in step.
    /// </summary>
    private bool huobiFlag = true;

    private Transform pageText;
    private GameObject leftArrow;
    private GameObject rightArrow;

    /// <summary>
    /// Set up in onRegister and refilled by showGoods. Each row it shows is filled by onFillItem.
    /// </summary>
    internal PageHepler pageHepler;

    /// <summary>
    /// Id of the selected item, taken from its Tips.wujiangId. A value of 0 means nothing is
    /// selected, and btnBuy checks for that. It is reset after a successful buy and in ReSetWindow.
    /// </summary>
    private ulong mCurrentWJID = 0;

    /// <summary>
    /// Text copied from the selected row's price label, which onFillItem set from sell_price.
    /// btnBuy parses it as a uint.
    /// </summary>
    private string mCurrentCost;

    private UILabel mLabMoney;
    private UILabel mLabJiangHun;

    /// <summary>
    /// Indexed by a skill's pinzhi minus 1, so pinzhi 1 to 5 maps to near-white, green, blue,
    /// purple and orange. A pinzhi outside 1..5 would index out of range.
    /// </summary>
    private Color[] mSkillColor = new Color[] {new Color(254f / 255, 254f / 255, 254f / 255, 1)
                                                        ,new Color(85f / 255, 245f / 255, 81f / 255, 1)
                                                        , new Color(100f / 255, 172f / 255, 254f / 255, 1)
                                                        , new Color(200f / 255, 66f / 255, 245f / 255, 1)
                                                        , new Color(254f / 255, 129f / 255, 55f / 255, 1)};


    /// <summary>
    /// 当前页
    /// </summary>
    private int curtPage = 0;
    /// <summary>
    /// 总页数
    /// </summary>
    private int totalPage = 0;

    /// <summary>
    /// 0 将魂 1元宝 
    /// </summary>
    private int currencyKind = 0;
    /// <summary>
    /// 品质 职业 兵种 Cost
    /// </summary>
    private Transform[] button;

    /// <summary>
    /// Its Icon and Label children are swapped when the currency toggles and restored by
    /// ReSetWindow.
    /// </summary>
    private Transform btnHuobi;

    /// <summary>
    /// Skill config keyed by skill id, loaded once in onRegister. onFillItem reads each skill's
    /// name and pinzhi from it.
    /// </summary>
    private Dictionary<int, pEntitys.xml.SkillConfig.skillItem> skillDict;

    /// <summary>
    /// 搜索请求
    /// </summary>
    private SearchTradeGoodsReq Sreq;

    /// <summary>
    /// 搜索数据
    /// </summary>
    private Dictionary<int, string> searchData = new Dictionary<int, string>();

    /// <summary>
    /// Display tables indexed by the value chosen in onSelected, where index 0 is "全". For example,
    /// zhiye[3] is "将".
    /// </summary>
    private string[] pinzhi = { "全", "极", "稀", "珍", "普","无双" };
    private string[] zhiye = { "全", "帝", "君", "将", "勇", "谋","姬" };
    private string[] bingzhong = { "全", "骑", "枪", "弓"};


    /// <summary>
    /// Order matters here: the searchData defaults and the pager must exist before any event can
    /// call SearchReq or showGoods.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(DealEvent._MarketShow, initShow);
        addEventListener(DealEvent._SelectSX, onSelected);
        addEventListener(DataChangeEvent.PlayerChange, onPlayerChange);
        addEventListener(HelpEvent.Center, onCenterChange);
        reciveListener(ProtocType.BuyArmInExchangeAck, onBuyArmInExchangeAck);
        reciveListener(ProtocType.SearchTradeGoodsAck, onSearchTradeGoodsAck);


        pageText = transform.FindChild("Page");
        btnHuobi = transform.FindChild("Market").FindChild("btnJiaoyiKind");
        leftArrow = transform.FindChild("Market").FindChild("Arrow").FindChild("left").gameObject;
        rightArrow = transform.FindChild("Market").FindChild("Arrow").FindChild("right").gameObject;




        button = new Transform[4];
        button[0] = transform.FindChild("Market").FindChild("btnPinzhi").FindChild("Label");
        button[1] = transform.FindChild("Market").FindChild("btnZhiye").FindChild("Label");
        button[2] = transform.FindChild("Market").FindChild("btnBingzhong").FindChild("Label");
        button[3] = transform.FindChild("Market").FindChild("btnCost").FindChild("Label");

        mLabJiangHun = transform.FindChild("Info").FindChild("Jianghun").FindChild("Number").GetComponent<UILabel>();
        mLabMoney = transform.FindChild("Info").FindChild("Yuanbao").FindChild("Number").GetComponent<UILabel>();
       
        // Loaded once, so a row fill does not reload the skill config.
        skillDict = ConfigController.me.LoadConfig<pEntitys.xml.SkillConfig>().skillDict;

        

        // Keys 1 to 4 match the filter kinds in onSelected and in the "kind" parameter given to
        // JiaoYiSMUI. "0" is the unfiltered default that SearchReq parses.
        for (int i = 1; i < 5; i++)
        {
            searchData.Add(i, "0");
        }

        // The layout is one item per line, 110 units tall and 3 per page, so PageHeight is 3 ×
        // -110 = -330. PageSize 3 must agree with the pageSize field that AddPageData uses.
        pageHepler = this.CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("Market").FindChild("WujiangList").GetComponent<UIPanel>();
       
        pageHepler.rootGrid = transform.FindChild("Market").FindChild("WujiangList").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.JYMarketItem;
        pageHepler.CacheLength = 1;
        pageHepler.onFillItem += onFillItem;
        pageHepler.AniLocal = new Vector3(-69.98f, -35.5f, 0);
        pageHepler.MaxPerLine = 1;
        pageHepler.CellWidth = 0;
        pageHepler.CellHeigth = 110;
        pageHepler.PageSize = 3;
        pageHepler.PageHeight = -330;
        pageHepler.BoxSize = new Vector3(547, 326, 1);
        pageHepler.BoxCenter = new Vector3(0, 0, -1);
        // Called last, after every pager field has been set.
        pageHepler.onRegister();
        this.ShowPlayerData();
    }
    /// <summary>
    /// 玩家的数据发生变化
    /// </summary>
    /// <param name="evt"></param>
    private void onPlayerChange(CEvent evt)
    {
        DataChangeEvent devt = evt.toEvent<DataChangeEvent>();
        // Refreshes both balance labels whenever the player data changes.
        ShowPlayerData();   
    }
    /// <summary>
    /// 展示玩家的数据
    /// </summary>
    private void ShowPlayerData()
    {
        // qYuanBao feeds the money label and np feeds the Jianghun label. These are the same two
        // balances that btnBuy checks.
        mLabMoney.text = PlayerSE.me.qYuanBao.ToString();
        mLabJiangHun.text = PlayerSE.me.np.ToString();
    }

    /// <summary>
    /// Fills one pager row from a TradeData. The row object can be reused, so components are added
    /// only when missing and state is reset before use.
    /// </summary>
    private void onFillItem(object item, GameObject pageitem)
    {
        TradeData data = (TradeData)item;

        WaitLoadHelper load = pageitem.transform.FindChild("Info").FindChild("WaitPic").GetComponent<WaitLoadHelper>();


        // The picture file name is the id string of cardid plus ".jpg".
        load.url = IDSE.me.GetIDString((int)data.cardid) + ".jpg";
        load.Load();

        // Tips carries the item id that UI_OnClick reads when this row is clicked.
        if (pageitem.GetComponent<Tips>() == null)
        {
            pageitem.AddComponent<Tips>();
        }

        pageitem.GetComponent<Tips>().wujiangId = data.id;


        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Wu").GetComponent<UILabel>().text = data.wu.ToString();
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Fang").GetComponent<UILabel>().text = data.fang.ToString();
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Min").GetComponent<UILabel>().text = data.minjie.ToString();
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Zhi").GetComponent<UILabel>().text = data.zhi.ToString();
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Ren").GetComponent<UILabel>().text = data.ren.ToString();
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Gongxun").GetComponent<UILabel>().text = data.exploit.ToString();
        // The name is looked up by cardid in MyCardConfig, and zhi_ye indexes ZhiyeRecords for the
        // Bingzhong label.
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Name").GetComponent<UILabel>().text = MyCardConfig.me.Cards[data.cardid].name;
        pageitem.transform.FindChild("Info").FindChild("Shuxing").FindChild("Bingzhong").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<CardConfig>().ZhiyeRecords[(int)data.zhi_ye].name;
        pageitem.transform.FindChild("Info").FindChild("Cost").FindChild("Number").GetComponent<UILabel>().text = data.fcost+"";
        // The icon follows the panel's current currencyKind, not anything in the item. Any other
        // value leaves whatever icon the row already had.
        if (currencyKind == 0)
        {
            pageitem.transform.FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jianghun";
        }
        else if (currencyKind == 1)
        {
            pageitem.transform.FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_yuanbao";
        }
        pageitem.transform.FindChild("Info").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text = data.sell_price+"";
        // Shows the starting lasttime until the TimeItem below takes over the label.
        pageitem.transform.FindChild("Info").FindChild("Time").FindChild("Number").GetComponent<UILabel>().text =data.lasttime+"";


        // A reused row may still have a running countdown, so it is stopped before being restarted
        // with this item's lasttime.
        TimeItem titem = pageitem.GetComponent<TimeItem>();
        if (titem == null)
        {
            titem = pageitem.AddComponent<TimeItem>();
        }
        else
        {
            titem.Stop();
        }
        titem.label = pageitem.transform.FindChild("Info").FindChild("Time").FindChild("Number").GetComponent<UILabel>();
        titem.leftTimes = data.lasttime;
        titem.Start();

        // A skill id of 0 means an empty slot with an empty name. A nonzero id must exist in
        // skillDict or the lookup throws.
        string skill_1 = data.skill_1 != 0 ? skillDict[(int)data.skill_1].name : string.Empty;
        string skill_2 = data.skill_2 != 0 ? skillDict[(int)data.skill_2].name : string.Empty;
        string skill_3 = data.skill_3 != 0 ? skillDict[(int)data.skill_3].name : string.Empty;

        // Default Color is (0,0,0,0), fully transparent, and empty slots keep it. A skill with
        // pinzhi 3 gets mSkillColor[2], which is blue.
        Color color1 = new Color();
        Color color2 = new Color();
        Color color3 = new Color();
        if (skill_1 != string.Empty)
        {
            color1 = mSkillColor[skillDict[(int)data.skill_1].pinzhi - 1];
        }
        if (skill_2 != string.Empty)
        {
            color2 = mSkillColor[skillDict[(int)data.skill_2].pinzhi - 1];
        }
        if (skill_3 != string.Empty)
        {
            color3 = mSkillColor[skillDict[(int)data.skill_3].pinzhi - 1];
        }

        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng1").GetComponent<UILabel>().color = color1;
        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng2").GetComponent<UILabel>().color = color2;
        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng3").GetComponent<UILabel>().color = color3;

        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng1").GetComponent<UILabel>().text = skill_1;
        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng2").GetComponent<UILabel>().text = skill_2;
        pageitem.transform.FindChild("Info").FindChild("Jineng").FindChild("Jineng3").GetComponent<UILabel>().text = skill_3;
    }

    private void initShow(CEvent evt)
    {
       
        DealEvent dEvent = evt.toEvent<DealEvent>();

        // Searches with whatever filters, currency and page are currently held.
        SearchReq();
    }


    /// <summary>
    /// 搜索武将
    /// </summary>
    private void SearchReq()
    {
        // The loading indicator is closed in onSearchTradeGoodsAck.
        AppContext.me.ShowXiaoJuHua("数据加载中...");
        Sreq = new SearchTradeGoodsReq();
        // searchData holds strings from onSelected, so each filter is parsed here. The COST filter
        // is parsed as a float.
        Sreq.pingzhi = int.Parse(searchData[1]);
        Sreq.zhiye = int.Parse(searchData[2]);
        Sreq.bingzhong = int.Parse(searchData[3]);
        Sreq.cost = float.Parse(searchData[4]);
        Sreq.currency_kind = (uint)currencyKind;
        // The server page is 1-based while curtPage is 0-based, so curtPage 0 sends curpage 1.
        Sreq.curpage = (uint)(curtPage + 1);
        // The exploit range is always sent as 0 to 100000.
        Sreq.exploit_min = 0;
        Sreq.exploit_max = 100000;
        // Old rows and data are dropped before sending, so stale goods are not shown while waiting
        // for the reply.
        pageHepler.Clear();
        pageHepler.DataClear();
        Send(ProtocType.SearchTradeGoodsReq, Sreq);
    }

    /// <summary>
    /// Items per page. It must equal pageHepler.PageSize; showGoods writes it back there.
    /// </summary>
    private int pageSize = 3;


    /// <summary>
    /// 搜索反馈
    /// </summary>
    /// <param name="evt"></param>
    private void onSearchTradeGoodsAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();

        // Response handler: turns the reply into panel state, then redraws.
        SearchTradeGoodsAck req = evt.GetMsg<SearchTradeGoodsAck>();

        goodsList = new List<TradeData>(req.tradegoods);
        // Converts the 1-based server page back to the 0-based curtPage.
        curtPage = (int)req.curpage - 1;
        totalPage = (int)req.pagesum;

        showGoods();
    }

    /// <summary>
    /// Goods from the last search reply. showGoods slices it into consecutive pages starting at a
    /// base page.
    /// </summary>
    private List<TradeData> goodsList = new List<TradeData>();

    /// <summary>
    /// 购买武将
    /// </summary>
    /// <param name="evt"></param>
    private void onBuyArmInExchangeAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();

        BuyArmInExchangeAck req = evt.GetMsg<BuyArmInExchangeAck>();

        // Only when ErrorCode accepts err_no does the panel warn of success, clear the selection
        // and reload from page 0.
        if (ErrorCode(req.err_no))
        {
            Warn("购买成功!");
            curtPage = 0;
            mCurrentWJID = 0;
            SearchReq();
        }
    }
    /// <summary>
    /// 搜索条件返回
    /// </summary>
    /// <param name="evt"></param>
    private void onSelected(CEvent evt)
    {

        // The event string has the form "kind,value". For example, "2,3" sets the 职业 label to
        // 职业(将) and searchData[2] to "3". A kind other than 1 to 4 is ignored. This only stores
        // the choice; searching happens later through btnFind.
        string search = evt.toEvent<DealEvent>().search;

        string[] strs = search.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);

        switch (strs[0])
        {
            case ("1"):
                // The [fffce7]…[-] markup colours the label text in NGUI. A value past the end of
                // the table throws.
                button[0].GetComponent<UILabel>().text = "[fffce7]品质(" + pinzhi[int.Parse(strs[1])] + ")[-]";
                searchData[1] = strs[1];
                break;
            case ("2"):
                button[1].GetComponent<UILabel>().text = "[fffce7]职业(" + zhiye[int.Parse(strs[1])] + ")[-]";
                searchData[2] = strs[1];
                break;
            case ("3"):
                button[2].GetComponent<UILabel>().text = "[fffce7]兵种(" + bingzhong[int.Parse(strs[1])] + ")[-]";
                searchData[3] = strs[1];
                break;
            case ("4"):
                // COST has no table, so "0" shows as 全 and any other value is shown as it is.
                button[3].GetComponent<UILabel>().text = "[fffce7]COST(" + (strs[1].Equals("0") ? "全" : strs[1]) + ")[-]";
                searchData[4] = strs[1];
                break;
        }
    }
    /// <summary>
    /// 展示商品数据
    /// </summary>
    private void showGoods()
    {
        // With no pages, the list is cleared and a message is shown. The method returns before the
        // pager counts are touched.
        if (totalPage == 0)
        {
            pageHepler.Clear();
            pageText.GetComponent<UILabel>().text = "当前条件无数据";
            return;
        }
        // A single page takes goodsList as it is, with no slicing.
        if (totalPage == 1)
        {
            pageHepler.AddPage<TradeData>(0, goodsList);
        }
        else
        {

            // Otherwise goodsList is read as up to three consecutive pages starting at a base
            // page. At page 0 the base is 0 and pages 0 and 1 are added. On the last page the base
            // is curtPage-1, with curtPage-1 and curtPage added. In the middle, curtPage-1 through
            // curtPage+1 are added. For example, with curtPage 2 and totalPage 5, pages 1, 2 and 3
            // take items [0,3), [3,6) and [6,9).
            if (curtPage == 0)
            {
                AddPageData(curtPage, goodsList, 0);
                AddPageData(curtPage + 1, goodsList, 0);
            }
            else if (curtPage == totalPage - 1)
            {
                AddPageData(curtPage - 1, goodsList, curtPage - 1);
                AddPageData(curtPage, goodsList, curtPage - 1);
            }
            else
            {
                AddPageData(curtPage - 1, goodsList, curtPage - 1);
                AddPageData(curtPage, goodsList, curtPage - 1);
                AddPageData(curtPage + 1, goodsList, curtPage - 1);
            }
        }

        // The pager is told the count, size and index before ChangePage. For example, curtPage 2
        // of 5 shows "<3/5>".
        pageHepler.PageCount = totalPage;
        pageHepler.PageSize = pageSize;
        pageHepler.PageIndex = curtPage;
        pageHepler.ChangePage();
        pageText.GetComponent<UILabel>().text = "<" + (curtPage + 1) + "/" + totalPage + ">";
    }
    /// <summary>
    /// 添加洗一页的数据
    /// </summary>
    /// <param name="curtPage"></param>
    /// <param name="list"></param>
    private void AddPageData(int curtPage, List<TradeData> list, int startPage)
    {
        // The parameter curtPage shadows the field and names the page being built, while startPage
        // is the page held at index 0 of list.
        List<TradeData> _list = new List<TradeData>();
        int start = 0;
        if (curtPage > startPage)
        {
            // A page at or before startPage starts at 0. Otherwise it starts (page - startPage) ×
            // pageSize items in.
            start = (curtPage - startPage) * pageSize;
        }

        int end = start + pageSize;

        // The end is clamped to the list length. With 7 items, page 3 and base 1, start is 6 and
        // end goes from 9 to 7, giving one item. If start is past the end, the loop adds nothing
        // and an empty page is added.
        if (list.Count < end)
        {
            end = list.Count;
        }

        Debug.Log(curtPage + " start=" + start + ", end=" + end);
        for (int i = start; i < end; i++)
        {
            _list.Add(list[i]);
        }
        pageHepler.AddPage<TradeData>(curtPage, _list);
    }

    private void onCenterChange(CEvent evt)
    {
        // Acts only while this panel is enabled. The centred page object's name is parsed as a
        // 0-based page index.
        if (enabled)
        {
            GameObject go = evt.toEvent<HelpEvent>().go;
            int page = int.Parse(go.name);
            if (page == curtPage)
            {
                return;
            }
            // Reuses Sreq's filters and changes only the currency, page and exploit range, so Sreq
            // must already have been built by SearchReq.
            Sreq.currency_kind = (uint)currencyKind;
            AppContext.me.ShowXiaoJuHua("数据加载中...");
            Sreq.curpage = (uint)(page + 1);

            Sreq.exploit_min = 0;

            Sreq.exploit_max = 100000;
            Send(ProtocType.SearchTradeGoodsReq, Sreq);
            // The arrows use the pager state from before the reply arrives. The left arrow needs
            // an index above 0 and more than one page. The right arrow needs an index below the
            // last page.
            leftArrow.SetActive(pageHepler.PageIndex > 0 && pageHepler.PageCount > 1);
            rightArrow.SetActive(pageHepler.PageIndex < pageHepler.PageCount - 1);
        }
    }


    public override void UI_OnClick(NGUIEvent evt)
    {
        // Dispatches on the clicked object's name. Item clicks are handled after the switch.
        switch (evt.Targert.name)
        {
            case "btnJiaoyiKind":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // If sf是否可点击(1) returns false, the method returns and the currency stays as it
                // was.
                if (!sf是否可点击(1))
                {
                    return;
                }
                // Flipping the flag switches currencyKind between 0 and 1. ClearSearch then resets
                // the filters, page and Sreq, and SearchReq rebuilds the request.
                huobiFlag = !huobiFlag;
                currencyKind = huobiFlag ? 0 : 1;
                btnHuobi.FindChild("Icon").GetComponent<UISprite>().spriteName = huobiFlag ? "ic_jianghun" : "ic_yuanbao";
                btnHuobi.FindChild("Label").GetComponent<UILabel>().text = huobiFlag ? "[fffce7]将魂[-]" : "[fffce7]元宝[-]";
                ClearSearch();
                print("当前货币格式是:" + currencyKind);
                SearchReq();
                break;
            case "btnPinzhi":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The "kind" parameter values 1 to 4 come back as the first field in onSelected.
                UIShow(UI.JiaoYiSMUI).Params("kind", 1).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnZhiye":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.JiaoYiSMUI).Params("kind", 2).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnBingzhong":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.JiaoYiSMUI).Params("kind", 3).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnCost":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.JiaoYiSMUI).Params("kind", 4).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnFind":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // curtPage is not reset here, so the search asks for the page currently shown.
                SearchReq();

                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                Close();
                break;
            case "btnBuy":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // An item must be clicked first. mCurrentCost is only meaningful once an id has
                // been set.
                if (mCurrentWJID == 0)
                {
                    Warn("请选择要购买的武将");
                    return;
                }
                print("即将购买的武将的ID;" + mCurrentWJID + "将要消耗.." + mCurrentCost);
                BuyArmInExchangeReq req = new BuyArmInExchangeReq();
                req.arm_id = mCurrentWJID;

                if (currencyKind == 0)
                {
                    // The balance must be strictly greater than the price. With a price of 100, an
                    // np of 100 is refused with a warning. The price is parsed from label text, so
                    // non-numeric text would throw.
                    if (PlayerSE.me.np > uint.Parse(mCurrentCost))
                    {
                        AppContext.me.ShowXiaoJuHua("数据加载中...");
                        Send(ProtocType.BuyArmInExchangeReq, req);
                    }
                    else
                    {
                        Warn("将魂不足");
                    }
                }
                else if (currencyKind == 1)
                {
                    if (PlayerSE.me.qYuanBao > uint.Parse(mCurrentCost))
                    {
                        AppContext.me.ShowXiaoJuHua("数据加载中...");
                        Send(ProtocType.BuyArmInExchangeReq, req);
                    }
                    else
                    {
                        Warn("元宝不足");
                    }
                }
                break;
            default:
                break;
        }
        // Runs for every click after the switch. Row names ending in "_WjMarketItem" are market
        // items: all highlights are cleared, then the clicked row's id and shown price are stored
        // and its highlight is turned on.
        if (evt.Targert.name.EndsWith("_WjMarketItem"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            foreach (var r in pageHepler.Items())
            {
                r.transform.FindChild("Liangkuang").gameObject.SetActive(false);
            }
            mCurrentWJID = evt.Targert.GetComponent<Tips>().wujiangId;
            mCurrentCost = evt.Targert.transform.FindChild("Info").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text;
            evt.Targert.transform.FindChild("Liangkuang").gameObject.SetActive(true);
            
        }
        
    }

    /// <summary>
    /// 清理搜索条件
    /// </summary>
    private void ClearSearch()
    {
        // Sreq is nulled, so a new search must be built through SearchReq before onCenterChange
        // can reuse it.
        Sreq = null;
        curtPage = 0;
     
        // These plain texts drop the colour markup that onSelected adds.
        button[0].GetComponent<UILabel>().text = "品质";
        button[1].GetComponent<UILabel>().text = "职业";
        button[2].GetComponent<UILabel>().text = "兵种";
        button[3].GetComponent<UILabel>().text = "COST";
        // The dictionary is cleared before the keys are re-added, because Add throws on a key that
        // already exists.
        searchData.Clear();
        for (int i = 1; i < 5; i++)
        {
            searchData.Add(i,"0");
        }
    }

    public void ReSetWindow()
    {
        // Returns the panel to currency kind 0 with no selection, no pages and no filters, and
        // sends no search. currencyKind and huobiFlag are reset together so the toggle stays in
        // step.
        this.currencyKind = 0;
        this.huobiFlag = true;
        this.mCurrentWJID = 0;
        this.curtPage = 0;
        this.totalPage = 0;
        btnHuobi.FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jianghun";
        btnHuobi.FindChild("Label").GetComponent<UILabel>().text = "将魂";
        // Both the shown rows and the pager's data are dropped.
        pageHepler.Clear();
        pageHepler.DataClear();
        ClearSearch();
    }


}
