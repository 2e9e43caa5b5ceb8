/*
 * Lets the player list an owned arm for sale and withdraw arms already listed. onSellShow requests
 * the current page of listed goods; the ack stores them in goodsDataList and passes them to
 * pageHepler, which calls onFillItem for each row. A sale combines the arm returned to SelectArm,
 * the currency toggled by btnSelectModel, a duration from the VIP-derived mSellTimeList and the
 * price label, then sends PutArmOnSellReq. A withdrawal sends PutArmOffSellReq for the row last
 * clicked. Both acks refetch the list on success and close the loading overlay.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;
using pEntitys.xml;
using System.Collections.Generic;
using NbLab.U3D.Event;
using pEntitys.Config;

public class SellPanel : BaseView
{
    #region 变量定义
    internal PageHepler pageHepler;
    private int pageSize = 3;
    /// <summary>
    /// Page cursor: requests send mCurCount + 1, so 0 asks for page 1.
    /// </summary>
    private int mCurCount;
    /// <summary>
    /// Cleared when a withdraw request is sent and set again when its ack arrives, whether it
    /// succeeded or not.
    /// </summary>
    private bool SendFlag = true;
    /// <summary>
    /// True means currency kind 0 (ic_jianghun) and false means kind 1 (ic_yuanbao); currencyKind
    /// mirrors it for the sell request.
    /// </summary>
    private bool huobiFlag = true;
    private int currencyKind;
    #endregion
    private List<TradingGoodsData> goodsDataList;
    private Transform pageText;
    private Transform mWJTranPar;
    private UILabel mLabSellTime;
    private GameObject mBtnModel;
    private UILabel mLabMoney;
    /// <summary>
    /// Arm chosen for sale through SelectArm; 0 means none, which makes btnSellWJ warn instead of
    /// sending.
    /// </summary>
    private ulong mCurSellWJID;
    /// <summary>
    /// Listed arm picked for withdrawal by clicking its row; 0 means none, and a successful
    /// withdrawal resets it to 0.
    /// </summary>
    private ulong mCurSelectWJID;
    /// <summary>
    /// Durations allowed by the VIP level. index selects the one shown in mLabSellTime and the one
    /// sent with a sale, so both must stay in step.
    /// </summary>
    private List<int> mSellTimeList;
    private int index;
    /// <summary>
    /// Listing limit from the VIP config, compared with mCurrentJiaoYiCount, which is the size of
    /// the last fetched list.
    /// </summary>
    private int mMaxJiaoYiCount;
    private int mCurrentJiaoYiCount;
    private ArmObject mCurArm;
    /// <summary>
    /// Pooled card under mWJTranPar that shows the arm chosen for sale.
    /// </summary>
    private GameObject _TempArmObj;
    public override void onRegister()
    {
        base.onRegister();
        this.addEventListener(DealEvent._SellShow, onSellShow);
        this.addEventListener(HelpEvent.Center, onCenterChange);
        this.reciveListener(ProtocType.GetTradeingGoodsAck, onGetTradeingGoodsAck);
        this.reciveListener(ProtocType.PutArmOffSellAck, onPutArmOffSellAck);
        this.reciveListener(ProtocType.PutArmOnSellAck, onPutArmOnSellAck);
        pageHepler = CreateHelper<PageHepler>(gameObject);
        pageHepler._name = "sellpanel";
        pageHepler.pagePanel = this.transform.FindChild("Sell").FindChild("WujiangList").GetComponent<UIPanel>();
        pageHepler.rootGrid = this.transform.FindChild("Sell").FindChild("WujiangList").FindChild("Grid").gameObject.GetComponent<UIGrid>();

        // mLabSellTime must be found here, because GetSellTimeByVipLevel writes the first duration
        // into it at the end of onRegister.
        mLabSellTime = this.transform.FindChild("Sell").FindChild("TimeTips").FindChild("TimeStr").FindChild("Label").GetComponent<UILabel>();
        mLabMoney = this.transform.FindChild("Sell").FindChild("Input").FindChild("Label").GetComponent<UILabel>();
        mBtnModel = this.transform.FindChild("Sell").FindChild("btnSelectModel").gameObject;
        mWJTranPar = this.transform.FindChild("Sell").FindChild("btnSelectWJ");
        pageText = this.transform.FindChild("Page");
        pageText.GetComponent<UILabel>().text = string.Empty;
        pageHepler.itemName = UI.JYSellItem;
        pageHepler.CacheLength = 1;
        // onFillItem is attached before pageHepler.onRegister() runs below.
        pageHepler.onFillItem += new PageHepler.ChangeItem(this.onFillItem);
        pageHepler.AniLocal = new Vector3(-46.8f, 22, -2f);
        pageHepler.CellWidth = 0;
        pageHepler.CellHeigth = 110;
        pageHepler.MaxPerLine = 1;
        pageHepler.PageSize = 3;
        pageHepler.PageWidth = 330;

        pageHepler.BoxSize = new Vector3(401.2f, 334, 1f);
        pageHepler.BoxCenter = new Vector3(0f, 0f, -1);
        pageHepler.onRegister();
        
          //vip控制交易时间
        GetSellTimeByVipLevel();
    }
    #region 帮助弹出分页指引
    void onCenterChange(CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        // The page number comes from the clicked object's name, which must parse as an integer or
        // int.Parse throws FormatException.
        int page = int.Parse(go.name);
        if (page == mCurCount)
        {
            return;
        }
    }
    #endregion 帮助弹出相关的分页指引 end
    #region 我要出售
    void onSellShow(CEvent evt)
    {
        AppContext.me.ShowXiaoJuHua("数据加载中...");

        GetTradingGoodsReq req = new GetTradingGoodsReq();
        // Page numbers sent to the server are 1-based.
        req.pagenumber = (uint)(mCurCount + 1);
        this.Send(ProtocType.GetTradingGoodsReq, req);
    }
    void onGetTradeingGoodsAck(ReviceEvent evt)
    {
        GetTradeingGoodsAck ack = evt.GetMsg<GetTradeingGoodsAck>();
        // Copies the ack's list; its count becomes the listing count checked against the VIP limit
        // when selling.
        goodsDataList = new List<TradingGoodsData>(ack.tradegoods);
        mCurrentJiaoYiCount = goodsDataList.Count;
        AppContext.me.CloseXiaoJuHua();
        showTradeGoods();
    }
    void onPutArmOffSellAck(ReviceEvent evt)
    {
        PutArmOffSellAck ack = evt.GetMsg<PutArmOffSellAck>();
        // Set before the error check, so a failed withdrawal still allows the next one.
        SendFlag = true;
        if (ErrorCode(ack.err_no))
        {
            // The arm name is looked up in ArmSE.me.armDict by the acked arm_id.
            string n = ArmSE.me.armDict[ack.arm_id].Card.name;
            Warn("成功取消" + n + "出售");
            SendFlag = true;
            // Clears the withdraw selection and refetches the same page so the list no longer
            // shows the withdrawn arm.
            mCurSelectWJID = 0;
            GetTradingGoodsReq req = new GetTradingGoodsReq();
            req.pagenumber = (uint)(mCurCount + 1);
            this.Send(ProtocType.GetTradingGoodsReq, req);
        }
        AppContext.me.CloseXiaoJuHua();
    }
    void onPutArmOnSellAck(ReviceEvent evt)
    {
        PutArmOnSellAck ack = evt.GetMsg<PutArmOnSellAck>();
        if (ErrorCode(ack.err_no))
        {
            SendFlag = true;
            // mCurArm is read for this message before ClearWJInfo sets it to null, so this order
            // must stay.
            Warn("出售" + mCurArm.Card.name + "成功!");
            ClearWJInfo();
            GetTradingGoodsReq req = new GetTradingGoodsReq();
            req.pagenumber = (uint)(mCurCount + 1);
            this.Send(ProtocType.GetTradingGoodsReq, req);
        }
        AppContext.me.CloseXiaoJuHua();
    }
    void showTradeGoods()
    {
        pageHepler.InitList<TradingGoodsData>(goodsDataList);
        // Each newly received list is shown from page index 0.
        pageHepler.PageIndex = 0;
        pageHepler.ChangePage();
    }
    void onFillItem(System.Object item, GameObject pageitem)
    {
        TradingGoodsData goods = item as TradingGoodsData;
        
      WaitLoadHelper waitLoadTool = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
      // goods.id is an arm id; that arm's card id picks the image file IDSE.me.GetIDString(id) +
      // ".jpg".
      int id = ArmSE.me.armDict[goods.id].Card.id;
      waitLoadTool.url = IDSE.me.GetIDString(id)+".jpg";
      waitLoadTool.Load();
      
      if (pageitem.GetComponent<Tips>() == null) 
      {
          pageitem.AddComponent<Tips>();
      }
      // Tips is reused on pooled rows; its wujiangId is the value a row click copies into
      // mCurSelectWJID.
      pageitem.GetComponent<Tips>().wujiangId = goods.id;
      
      pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Name").GetComponent<UILabel>().text = ArmSE.me.armDict[goods.id].Card.name;
      // Kind 0 shows ic_jianghun and kind 1 shows ic_yuanbao; any other kind leaves whatever
      // sprite the reused row already had.
      if (goods.currency_kind == 0)
      {
          pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jianghun";
      }
      else if (goods.currency_kind == 1)
      {
          pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_yuanbao";
      }
      
      pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Price").FindChild("Number").GetComponent<UILabel>().text = goods.price.ToString();
      
      // Filled rows start unlit; the default click branch lights one.
      pageitem.transform.FindChild("fix").FindChild("Liangkuang").gameObject.SetActive(false);
      
        // A reused TimeItem is stopped before it gets a new label and end_time, and is then
        // started again.
        TimeItem item1 = pageitem.GetComponent<TimeItem>();
        if (item1 == null)
        {
            item1 = pageitem.AddComponent<TimeItem>();
        }
        else
            item1.Stop();
        item1.label = pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Time").FindChild("Number").GetComponent<UILabel>(); //生存时间
        item1.leftTimes = goods.end_time;
        item1.Start();
    }
    #endregion
    #region 根据vip来控制交易时间

    private void GetSellTimeByVipLevel()
    {
        // VIP levels above 10 use the level-10 row, so level 12 reads vipDict[10].
        int vipID = (int)PlayerSE.me.vipLevel;
        if (vipID >= 10)
        {
            vipID = 10;
        }
        mSellTimeList = new List<int>();
        Debug.Log("当前VIP等级:" + vipID);
        mMaxJiaoYiCount = ConfigController.me.LoadConfig<VipConfig>().vipDict[vipID].jiaoyiwei;
        int sellTime = ConfigController.me.LoadConfig<VipConfig>().vipDict[vipID].jiaoyishijian;
        // jiaoyishijian picks the offered durations: 1 gives [1], 2 gives [1, 2], 3 gives [1, 2,
        // 3] and 5 gives [1, 2, 3, 5]. Any other value leaves the list empty, and the label line
        // below then throws ArgumentOutOfRangeException.
        if (sellTime == 1)
        {
            mSellTimeList.Add(1);
        }
        else if (sellTime == 2)
        {
            mSellTimeList.Add(1);
            mSellTimeList.Add(2);
        }
        else if (sellTime == 3)
        {
            mSellTimeList.Add(1);
            mSellTimeList.Add(2);
            mSellTimeList.Add(3);
        }
        else if (sellTime == 5)
        {
            mSellTimeList.Add(1);
            mSellTimeList.Add(2);
            mSellTimeList.Add(3);
            mSellTimeList.Add(5);
        }
        // index is 0 on the first call, so the first duration is shown.
        mLabSellTime.text = mSellTimeList[index].ToString();
    }

    #endregion
    #region UI
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnRedo":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                //按钮每一秒最多触发一次，防止不必要的点击
         
                if (sf是否可点击(1))
                {
                    // SendFlag is set to false just below and restored by the withdraw ack, so
                    // extra taps while waiting send nothing.
                    if (SendFlag)
                    {
                        if (mCurSelectWJID == 0)
                        {
                            Warn("请选择任一要撤回的武将");
                            return;
                        }
                        AppContext.me.ShowXiaoJuHua("数据请求中,请稍后...");
                        SendFlag = false;
                        PutArmOffSellReq req = new PutArmOffSellReq();
                        req.arm_id = mCurSelectWJID;
                        Send(ProtocType.PutArmOffSellReq, req);
                    }
                }
                break;
                
            case "btnSelectModel"://选择出售模式
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Each tap flips the currency; from the default, one tap gives currencyKind 1 with
                // the ic_yuanbao sprite and the 元宝 label.
                huobiFlag = !huobiFlag;
                currencyKind = huobiFlag ? 0 : 1;
                mBtnModel.transform.FindChild("BG").GetComponent<UISprite>().spriteName = (huobiFlag == true) ? "ic_jianghun" : "ic_yuanbao";
                mBtnModel.transform.FindChild("Label").GetComponent<UILabel>().text = (huobiFlag == true) ? "将魂" : "元宝";
                break;

            case "btnSelectWJ"://选择出售武将
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The view is pushed before the picker opens, and SelectArm receives the picked
                // items.
                AppContext.me.PushObj(this.gameObject);
                SelectWuJiang(SelectArm, 1, WuJiangUIMode.JiaoYi, null, null);
                break;
            case "BtnLeft"://出售时间左
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (mSellTimeList.Count > 0)
                {
                    // Left wraps around: with [1, 2, 3, 5] and index 0, it moves to index 3 and
                    // shows 5.
                    if (index <= 0)
                    {
                        index = mSellTimeList.Count - 1;
                    }
                    else
                    {
                        index--;
                    }
                    mLabSellTime.text = mSellTimeList[index].ToString();
                }
                break;
            case "BtnRight"://出售时间右
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (mSellTimeList.Count > 0)
                {
                    // Right wraps around: from index 3 of four entries it returns to 0 and shows
                    // 1.
                    if (index >= (mSellTimeList.Count - 1))
                    {
                        index = 0;
                    }
                    else
                    {
                        index++;
                    }
                    mLabSellTime.text = mSellTimeList[index].ToString();
                }
                break;
            case "btnSellWJ"://出售武将
                //按钮每一秒最多触发一次，防止不必要的点击
                if (sf是否可点击(1))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Selling is refused once the last fetched list holds mMaxJiaoYiCount goods or
                    // more.
                    if (mCurrentJiaoYiCount < mMaxJiaoYiCount)
                    {
                        if (mCurSellWJID != 0)
                        {
                            PutArmOnSellReq req = new PutArmOnSellReq();
                            string mm = mLabMoney.text;
                            // The price is the label text. It must pass IsNumber and be at least
                            // 30 (29 is refused), and it is parsed as uint for the request.
                            if (!IsNumber(mm))
                            {
                                Warn("请输出正确的数字");
                                return;
                            }
                            if (int.Parse(mm) < 30)
                            {
                                Warn("最低价格不能少于30,请重新设置");
                                return;
                            }
                            req.arm_id = mCurSellWJID;
                            req.currency_kind = currencyKind;
                            // The duration sent is the one at index, the same value mLabSellTime
                            // shows.
                            req.keep_sell_time = mSellTimeList[index];
                            req.sell_price = uint.Parse(mm);
                            Send(ProtocType.PutArmOnSellReq, req);
                            AppContext.me.ShowXiaoJuHua("数据请求中,请稍后...");
                        }
                        else
                        {
                            Warn("请选择一个没有绑定的武将进行出售");
                        }
                    }
                    else
                    {
                        Warn("当前出售数量已经大于当前Vip等级上限");
                    }
                }
                break;
            default:
                // List rows are recognised by the _WjSellItem name suffix. All rows are unlit
                // first, so only the clicked row is highlighted, and its Tips wujiangId becomes
                // the withdraw target.
                if (evt.Targert.name.EndsWith("_WjSellItem"))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    foreach (GameObject item in pageHepler.Items())
                    {
                        item.transform.FindChild("fix").FindChild("Liangkuang").gameObject.SetActive(false);
                    }
                    mCurSelectWJID = evt.Targert.GetComponent<Tips>().wujiangId;
                    evt.Targert.transform.FindChild("fix").FindChild("Liangkuang").gameObject.SetActive(true);
                }
                break;
        }
    }
    void SelectArm(List<object> Data)
    {
        // When several ArmObject entries arrive, the last one wins. An arm already in
        // goodsDataList aborts with a warning before ShowWJCard, which keeps the earlier choice.
        foreach (var item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject arm = item as ArmObject;
                Debug.Log("选择了武将:" + arm.Card.name + "(" + arm.id + ")");
                foreach (var good in goodsDataList)
                {
                    if (good.id == arm.id)
                    {
                        Warn(arm.Card.name + "已经在出售中,请重新选择");
                        return;
                    }
                }
                mCurArm = arm;
                mCurSellWJID = arm.id;
            }
        }
        ShowWJCard();
    }

    private void ShowWJCard()
    {
        // More than two children is taken to mean a card is already present, and that card is
        // returned to the pool before a new one is taken.
        if (mWJTranPar.childCount > 2)
        {
            ObjPool.ReturnObj(UI.JYSellWJitem, _TempArmObj);
        }
        
        _TempArmObj = ObjPool.TransformOne(mWJTranPar, UI.JYSellWJitem);
        Debug.Log("创建的预知物是:" + _TempArmObj.name);
        _TempArmObj.transform.FindChild("Name").GetComponent<UILabel>().text = mCurArm.Card.name;
       
        int wujiangId = mCurArm.Card.id;
       WaitLoadHelper wjTool = _TempArmObj.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
       wjTool.url = IDSE.me.GetIDString(wujiangId)+".jpg";
       wjTool.Load();
    }

    private void ClearWJInfo()
    {
        // Restores the defaults after a sale: currency kind 0, price 30 (the minimum btnSellWJ
        // accepts), no chosen arm, and the card returned to the pool.
        huobiFlag = true;
        currencyKind = 0;
        mBtnModel.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "ic_jianghun";
        mBtnModel.transform.FindChild("Label").GetComponent<UILabel>().text = "将魂";
        // Resets the label and index to the first duration, so the next send matches the label.
        index = 0;
        mLabSellTime.text = mSellTimeList[0].ToString();
        mLabMoney.text = "30";
        mCurArm = null;
        mCurSellWJID = 0;
        if (mWJTranPar.childCount > 2)
        {
            ObjPool.ReturnObj(UI.JYSellWJitem, _TempArmObj);
        }
    }
    #endregion
    /// <summary>
    /// Only clears the page label text.
    /// </summary>
    public void ReSetWindows()
    {
        pageText.GetComponent<UILabel>().text = string.Empty;
    }
}
