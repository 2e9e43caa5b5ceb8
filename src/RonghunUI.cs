/*
 * Runs a card-draw screen where the player spends one of three resources on a single or ten-card
 * draw, plus a gift button on a countdown. onRegister looks up labels and buttons, fills counts
 * and prices, registers data-change and server-reply listeners, and asks for the gift timer.
 * Clicks go through UI_OnClick to SendPackageReq, which checks the storage cap and the chosen
 * resource against the costs ShowPrice last stored, then sends PyChouKaReq. onPyChouKaAck either
 * opens the result window for one card or builds ten card items after a one-second effect.
 * mCurrentModle (1 or 10) sets both the price multiplier and the request kind, and wait10lianchou
 * mutes resource refreshes while a ten-draw reply is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;

/// <summary>
/// Every array, label and object reference below is resolved in onRegister, so each handler assumes
/// onRegister has already run.
/// </summary>
public class RonghunUI : BaseView
{
    #region 初始化视图变量
    /// <summary>
    /// 将魂，天眼石，心眼石对应的价格
    /// </summary>
    private UILabel[] mLabPrices;
    /// <summary>
    /// Resource counts cached by onShowPlayerSEInof; the click handlers and SendPackageReq compare
    /// these cached values, not live data, against the current costs.
    /// </summary>
    private int mCurrentJiangHun;
    private int mCurrentTianYan;
    private int mCurrentXinYna;

    /// <summary>
    /// 是否锁定选项按钮(魂玉，将魂，天眼等等)
    /// </summary>
    private bool mIsLockBtns;
    /// <summary>
    /// 10张牌对象
    /// </summary>
    private GameObject[] mCardItems;
    /// <summary>
    /// 获得卡牌列表父级对象
    /// </summary>
    public Transform mTenCardParent;
    /// <summary>
    /// Resource kind of the last draw, 1, 2 or 3 as set in UI_OnClick; it is passed on to the
    /// result window.
    /// </summary>
    private int rhKind;


    //三个按钮对象
    private GameObject mBtnXinYan;
    private GameObject mBtnTianYan;
    private GameObject mBtnJianghun;

    /// <summary>
    /// Although public, it is overwritten at the end of onRegister with the choukabao child of
    /// nguiFXTop.
    /// </summary>
    public GameObject mFXObj;
    public Transform mFXTran;

    /// <summary>
    /// BackBG under CardGroup; shown while a draw effect plays and hidden again by RongHunEnd.
    /// </summary>
    private GameObject mFXBg;
    //背景遮盖物

    public Shader mShader;

    #endregion 初始化视图变量

    #region 界面UI相关
    //将魂Label
    private UILabel jianghun;
    //天眼Label
    private UILabel tianyuan;
    //心眼Label
    private UILabel xinyan;
    //魂玉Label
    private UILabel yaoHun;

    //礼包领取相关

    //礼包Obj
    private GameObject mGiftObj;

    //礼包按钮
    private GameObject mGiftBtnObj;

    //剩下的时间
    private UILabel mLabLeftTime;

    //是否可以领取礼包
    private bool isAllowGetGift;

    //闪光按钮动画
    private Animation buttonShak;

    /// <summary>
    /// Effect root taken from ObjPool with the NGUITop-tagged transform as parent; OnDestroy
    /// destroys it explicitly.
    /// </summary>
    private GameObject nguiFXTop;
    #endregion

    /// <summary>
    /// Detaches and stops the gift countdown before base teardown so the TimeItem no longer calls
    /// onTimeEnd, then destroys the effect root created in onRegister.
    /// </summary>
    public override void OnDestroy()
    {
        if(time != null)
        {
            time.removeViewEvent(TimeChangeEvt.End, onTimeEnd);
            time.Stop();
            time = null;
        }
        base.OnDestroy();

        GameObject.DestroyObject(nguiFXTop);
    }

    //单抽的显示窗口
    GameObject DanKaWin;

    //礼包倒计时
    public TimeItem time;
    
    /// <summary>
    /// Order matters: the price array and labels must exist before onShowPlayerSEInof, which ends
    /// by calling ShowPrice, and mFXObj is resolved from nguiFXTop last because both draw effects
    /// need it.
    /// </summary>
    public override void onRegister()
    {
        mCardItems = new GameObject[10];
        mLabPrices = new UILabel[3];
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff, null, null));
        nguiFXTop = ObjPool.TransformOne(GameObject.FindWithTag("NGUITop").transform, UI.ronghunfxui);
        mFXBg = this.transform.FindChild("CardGroup").FindChild("BackBG").gameObject;
        //控件
        mBtnJianghun = this.transform.FindChild("btnZhenyan").gameObject;
        mBtnTianYan = this.transform.FindChild("btnTianyan").gameObject;
        mBtnXinYan = this.transform.FindChild("btnXinyan").gameObject;
        
        jianghun = this.transform.FindChild("infoJianghun").FindChild("Number").GetComponent<UILabel>();
        tianyuan = this.transform.FindChild("infoTianyan").FindChild("Number").GetComponent<UILabel>();
        xinyan = this.transform.FindChild("infoXinyan").FindChild("Number").GetComponent<UILabel>();
        yaoHun = this.transform.FindChild("infoYaoHun").FindChild("Number").GetComponent<UILabel>();

        mTenCardParent = this.transform.FindChild("CardGroup").FindChild("CardParent");

        mLabPrices[0] = this.transform.FindChild("PriceGroup").FindChild("zhenyan").FindChild("Number").GetComponent<UILabel>();
        mLabPrices[1] = this.transform.FindChild("PriceGroup").FindChild("tianyan").FindChild("Number").GetComponent<UILabel>();
        mLabPrices[2] = this.transform.FindChild("PriceGroup").FindChild("xinyan").FindChild("Number").GetComponent<UILabel>();

        mLabLeftTime = this.transform.FindChild("GiftGroup").FindChild("Time").GetComponent<UILabel>();


        mGiftObj = this.transform.FindChild("GiftGroup").gameObject;
        mGiftBtnObj = this.transform.FindChild("GiftGroup").FindChild("BtnGift").gameObject;

        buttonShak = mGiftBtnObj.GetComponent<Animation>();

        // Countdown component added at runtime; its label and length are set only when
        // Py48HourInfoAck or Py48HourGiftAck arrives.
        time = mGiftObj.AddComponent<TimeItem>();

        onShowPlayerSEInof();

        ShowPrice(mCurrentModle);
        //事件
        addEventListener(DataChangeEvent.PlayerChange, onPlayerChange);
        addEventListener(DataChangeEvent.RemoveGoods, onRemoveGoods);
        addEventListener(DataChangeEvent.ChangeGoodsNumber, onChangeGoodsNumber);
        // Asks the server for the gift timer; the answer is handled in onPy48HourInfoAck.
        PySend(PythonMsgType.Py48HourInfoReq, null);
        //消息
        recivePyListener(PythonMsgType.Py48HourGiftAck, onPy48HourGiftAck);
        recivePyListener(PythonMsgType.Py48HourInfoAck, onPy48HourInfoAck);
        recivePyListener(PythonMsgType.PyChouKaAck, onPyChouKaAck);

        //添加time 时间监听
        time.addViewEventListener(TimeChangeEvt.End, onTimeEnd);

        // Lets onViewLoaded catch the result window as soon as it finishes loading.
        addEventListener(ViewEvent.Loaded, onViewLoaded);
        // This child carries the particle system and the two star animations that ShowOneCardFX
        // and ShowFX play.
        mFXObj = nguiFXTop.transform.FindChild("choukabao").gameObject;
    }

    /// <summary>
    /// For a single draw the result window is hidden the moment it loads and kept in DanKaWin;
    /// m_MovieTexture_onFinished shows it one second later, after the effect has played.
    /// </summary>
    void onViewLoaded(CEvent evt)
    {
        ViewEvent e = evt.toEvent<ViewEvent>();

        if (e.UI == UI.RonghunXSUI && mCurrentModle == 1)
        {
            e.GameObject.SetActive(false);
            DanKaWin = e.GameObject;
        }

    }

    /// <summary>
    /// The end event counts as a finished countdown only if the label reads all zeros; then the
    /// gift becomes claimable, the button animation loops if not already playing, and the label
    /// text is replaced.
    /// </summary>
    void onTimeEnd(CEvent evt)
    {
        if (time.label != null && time.label.text == "00:00:00")
        {
            isAllowGetGift = true;
            if (!buttonShak.isPlaying)
            {
                buttonShak.wrapMode = WrapMode.Loop;
                buttonShak.Play();
            }
            mLabLeftTime.text = "[00EE00]可领取[-]";
        }
    }

    #region 开服礼包相关
    /// <summary>
    /// Skipped while a ten-draw reply is pending; onPyChouKaAck refreshes once itself after the
    /// cards arrive.
    /// </summary>
    private void onPlayerChange(CEvent evt)
    {
        if(wait10lianchou)
        {
            return;
        }
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        onShowPlayerSEInof();
    }

    /// <summary>
    /// A positive leftTime restarts the countdown bound to mLabLeftTime; zero or less makes the
    /// gift claimable at once, matching what onTimeEnd does.
    /// </summary>
    private void onPy48HourInfoAck(PyEvent evt)
    {
        Py48HourInfoAck e = evt.GetMsg<Py48HourInfoAck>();

        if (e.leftTime > 0)
        {
            isAllowGetGift = false;
            time.Stop();
            time.label = mLabLeftTime;
            time.leftTimes = e.leftTime;
            time.Start();

        }
        else
        {
            isAllowGetGift = true;
            //闪烁
            if (!buttonShak.isPlaying)
            {
                buttonShak.wrapMode = WrapMode.Loop;
                buttonShak.Play();
            }
            mLabLeftTime.text = "[00EE00]可领取[-]";
        }
    }

    /// <summary>
    /// 领取礼包
    /// </summary>
    /// <param name="evt"></param>
    private void onPy48HourGiftAck(PyEvent evt)
    {
        Py48HourGiftAck e = evt.GetMsg<Py48HourGiftAck>();
        AppContext.me.CloseXiaoJuHua();
        // On success the server sends the next wait, so the countdown restarts, counts are re-read
        // because a stone was added, and the gift is locked again.
        if (ErrorCode(e.errorCode))
        {
            time.Stop();
            time.label = mLabLeftTime;
            time.leftTimes = e.leftTime;
            time.Start();
            Warn("获得天眼石x1");
            onShowPlayerSEInof();
            isAllowGetGift = false;

            ShowPrice(mCurrentModle);
        }
    }
    #endregion 开服礼包相关

    #region 抽将魂
    /// <summary>
    /// True from sending a ten-draw request until its reply; the three data-change handlers return
    /// early while it is set.
    /// </summary>
    private bool wait10lianchou;
    private void onRemoveGoods(CEvent evt)
    {
        if (wait10lianchou)
        {
            return;
        }
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        onShowPlayerSEInof();
    }

    private void onChangeGoodsNumber(CEvent evt)
    {
        if (wait10lianchou)
        {
            return;
        }
        DataChangeEvent e = evt.toEvent<DataChangeEvent>();
        onShowPlayerSEInof();
    }

    /// <summary>
    /// Re-reads np from PlayerSE and the two stone counts from CangKuSE by their item IDs, writes
    /// all four labels, then calls ShowPrice so price colours and costs follow the new counts.
    /// </summary>
    private void onShowPlayerSEInof()
    {
        string _jianghun = string.Empty;
        string _tianyuan = string.Empty;
        string _xinyan = string.Empty;

        mCurrentJiangHun = (int)PlayerSE.me.Data.np;
        mCurrentTianYan = CangKuSE.me.GetDaojuCount((ulong)mTianYanID);
        mCurrentXinYna = CangKuSE.me.GetDaojuCount((ulong)mXinYanID);

        _jianghun = "[FFFFFF]" + mCurrentJiangHun.ToString() + "[-]";
        _tianyuan = "[FFFFFF]" + mCurrentTianYan.ToString() + "[-]";
        _xinyan = "[FFFFFF]" + mCurrentXinYna.ToString() + "[-]";

            jianghun.text = _jianghun;
            tianyuan.text = _tianyuan;
            xinyan.text = _xinyan;
        yaoHun.text = "[FFFFFF]" + PlayerSE.me.Data.yaoHun.ToString() + "[-]";

        ShowPrice(mCurrentModle);
    }

    #region 1,10连抽的卡牌操作
    /// <summary>
    /// Card IDs of the latest draw, handed to the result window; cleared and refilled on every
    /// successful reply.
    /// </summary>
    private List<uint> mWJIDlist = new List<uint>();
    /// <summary>
    /// Extra info per card; it can be shorter than mWJIDlist when the reply carries fewer others
    /// entries than goods_ids.
    /// </summary>
    private List<PyChouKaCardOtherInfo> mWJOtherInfo = new List<PyChouKaCardOtherInfo>();
    //无VIP时的保管武将上限
    private int mNormalMax = 60;

    /// <summary>
    /// 1次连抽，10次连抽的协议返回
    /// </summary>
    /// <param name="evt"></param>
    private void onPyChouKaAck(PyEvent evt)
    {
        PyChouKaAck e = evt.GetMsg<PyChouKaAck>();
        // The branch is picked by mCurrentModle at reply time, not by what the request carried.
        if (ErrorCode(e.error_no))
        {
            // Single draw: only goods_ids[0] and the first others entry are kept, and the result
            // window gets ShowGetWJList as its callback so it can ask for another draw.
            if (mCurrentModle == 1)
            {
                mWJIDlist.Clear();
                mWJIDlist.Add((uint)e.goods_ids[0]);
                mWJOtherInfo.Clear();
                if (e.others!=null&&e.others.Count>0)
                {
                    mWJOtherInfo.Add(e.others[0]);
                }
                
                TipOption option = new TipOption("showwjlist", ShowGetWJList);
                UIShow(UI.RonghunXSUI)
                    .Params("getwjidcallback", option)
                    .Params("wjidlist", mWJIDlist)
                    .Params("other", mWJOtherInfo)
                    .Params("rhkind", rhKind)
                    .Params("categroy", mCurrentModle)
                    .NoLoader()
                    .SetParent(UILayer.top)
                    .dEvent();

                ShowOneCardFX();
            }
            else
            {
                // Ten-draw: copies every id and matching others entry and returns the previous
                // round's card item at the same index to the pool before ShowFX builds new ones.
                mWJIDlist.Clear();
                mWJOtherInfo.Clear();
                //清掉前面显示的卡牌
                for (int i = 0; i < e.goods_ids.Count; i++)
                {
                    mWJIDlist.Add((uint)e.goods_ids[i]);
                    if (e.others!=null&&e.others.Count>i)
                    {
                        mWJOtherInfo.Add(e.others[i]);
                    }
                    

                    // Pooled items are returned only while the card parent still has children from
                    // an earlier draw.
                    if (mTenCardParent.childCount > 0)
                    {
                        ObjPool.ReturnObj(UI.RonghunWJItem, mCardItems[i]);
                    }
                }

                // This single refresh makes up for the refreshes skipped while wait10lianchou was
                // set.
                onShowPlayerSEInof();
                wait10lianchou = false;

                ShowFX(e);
            }
        }
        // Runs after success and failure alike, so the loading indicator and both flags are
        // cleared after any reply.
        AppContext.me.CloseXiaoJuHua();
        mIsLockBtns = false;
        wait10lianchou = false;
    }
    
    /// <summary>
    /// 单次熔炼得到一个武将的显示方式
    /// </summary>
    private void ShowOneCardFX()
    {
        PlaySoundEff(MusicManagerUI.me.MusicPlayRHFx);
        mFXObj.GetComponent<ParticleSystem>().Play();
        mFXObj.transform.FindChild("feixingxingxing").GetComponent<Animation>().Play();
        mFXObj.transform.FindChild("feixingxingxing_2").GetComponent<Animation>().Play();
        mFXBg.gameObject.SetActive(true);
        StartCoroutine(m_MovieTexture_onFinished());
    }
    /// <summary>
    /// After one second it enables the card parent, then RongHunEnd hides it and the backdrop
    /// again, so only the stored result window is left visible.
    /// </summary>
    private IEnumerator m_MovieTexture_onFinished()
    {
        yield return new WaitForSeconds(1);
        mFXBg.SetActive(true);
        mTenCardParent.collider.enabled = true;
        NGUITools.SetActive(mTenCardParent.gameObject, true);

        RongHunEnd();

        DanKaWin.SetActive(true);
    }

    /// <summary>
    /// True shows every direct child except CardGroup and hides CardGroup; false does the reverse.
    /// </summary>
    private void RHSetActive(bool flag)
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.name != "CardGroup")
            {
                this.transform.GetChild(i).gameObject.SetActive(flag);
            }
            else
            {
                this.transform.GetChild(i).gameObject.SetActive(!flag);
            }
        }
    }
    
    /// <summary>
    /// Reply held for m_MovieTexture_onFinished2, which reads it after its delay and then clears
    /// it.
    /// </summary>
    PyChouKaAck _card = null;
    /// <summary>
    /// 十连的演出
    /// </summary>
    private void ShowFX(PyChouKaAck _card2)
    {
        _card = _card2;
        PlaySoundEff(MusicManagerUI.me.MusicPlayRHFx);
        mFXObj.GetComponent<ParticleSystem>().Play();
        mFXObj.transform.FindChild("feixingxingxing").GetComponent<Animation>().Play();
        mFXObj.transform.FindChild("feixingxingxing_2").GetComponent<Animation>().Play();
        mFXBg.gameObject.SetActive(true);
        StartCoroutine(m_MovieTexture_onFinished2());
    }

    /// <summary>
    /// Leaves the card parent and backdrop on with the collider enabled, so a click on CardParent
    /// reaches UI_OnClick; each item comes from the pool, sits at one fixed local position, is
    /// named by its index and is filled from MyCardConfig by goods id.
    /// </summary>
    private IEnumerator m_MovieTexture_onFinished2()
    {
        yield return new WaitForSeconds(1);
        mFXBg.SetActive(true);
        mTenCardParent.collider.enabled = true;
        NGUITools.SetActive(mTenCardParent.gameObject, true);

        for (int i = 0; i < _card.goods_ids.Count; i++)
        {
            CardRecordObject _tempCard = MyCardConfig.me.Cards[(uint)_card.goods_ids[i]];
            mCardItems[i] = ObjPool.TransformOne(mTenCardParent, UI.RonghunWJItem);
            mCardItems[i].transform.localPosition = new Vector3(362.0f, -176.0f, 0.0f);
            WaitLoadHelper _loadHelper = mCardItems[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            // The picture file name is the IDSE string for the card id followed by .jpg.
            _loadHelper.url = IDSE.me.GetIDString(_tempCard.id) + ".jpg";
            _loadHelper.Load();
            mCardItems[i].name = i.ToString();

            // Sprite name is "b" followed by PinZhiID, e.g. PinZhiID 3 gives b3.
            mCardItems[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + _tempCard.PinZhiID;
           
            mCardItems[i].transform.FindChild("Name").GetComponent<UILabel>().text = _tempCard.name;
            mCardItems[i].transform.FindChild("Zhiye").GetComponent<UILabel>().text = _tempCard.zhiYe;
        }

        // Each item plays the animation clip whose name equals its index, e.g. item 4 plays clip
        // 4.
        for (int i = 0; i < mCardItems.Length; i++)
        {
            StartCoroutine(ShowCard(mCardItems[i].name));
        }

        _card = null;
    }

    /// <summary>
    /// 播放武将卡牌的出现动画
    /// </summary>
    private IEnumerator ShowCard(string indexstr)
    {
        int index = int.Parse(indexstr);
        mCardItems[index].GetComponent<Animation>().Play(indexstr);
        yield return new WaitForSeconds(0.0f);
    }
    #endregion 1,10连抽的卡牌操作

    /// <summary>
    /// 根据VIP等级获取保管武将上限
    /// </summary>
    private int GetBaoGuanWuJiangMaxCount(int viplevel)
    {
        if (viplevel > 10)
        {
            viplevel = 10;
        }
        if (viplevel == 0)
        {
            return mNormalMax;
        }
        if (viplevel > 0 && viplevel <= 10)
        {
            return mNormalMax + 40 + (viplevel - 1) * 10;
        }
        return 0;
    }

    /// <summary>
    /// 抽将魂
    /// </summary>
    /// <param name="tempcardid">1,2,3对应将魂，天眼石，心眼石</param>
    private void SendPackageReq(int tempcardid)
    {
        // The count includes the cards about to be drawn: with 55 stored, VIP 0 and ten-draw mode,
        // 55+10=65 exceeds 60 and the request is refused.
        int curcardcount = CangKuSE.me.Cards.Count + mCurrentModle;
        int maxConunt = GetBaoGuanWuJiangMaxCount((int)(PlayerSE.me.vipLevel));
        if (curcardcount > maxConunt)
        {
            Warn("超出保管武将上限");
            return;
        }

        if (mCurrentJiangHun < mCurCostNP && tempcardid == 1)
        {
            Warn("当前将魂不足");
            return ;
        }
        if (mCurrentTianYan < mCurCostTY && tempcardid == 2)
        {
            YesOrNo("提示", "当前天眼石不足,是否要前往商店购买?", onBuyDaoju);
            return;
        }
        if (mCurrentXinYna < mCurCostXY && tempcardid == 3)
        {
            YesOrNo("提示", "当前心眼石不足,是否要前往商店购买?", onBuyDaoju);
            return;
        }
        PyChouKaReq _req = new PyChouKaReq();
        // The loading indicator stays up until onPyChouKaAck closes it.
        AppContext.me.ShowXiaoJuHua("数据请求中...");
        if (mCurrentModle == 1)
        {
            _req.id = tempcardid;
            _req.is_one = true;
        }
        else
        {
            // Setting wait10lianchou here makes resource refreshes wait for the ten-draw reply.
            wait10lianchou = true;
            _req.id = tempcardid;
            _req.is_one = false;
        }
        PySend(PythonMsgType.PyChouKaReq, _req);
        mIsLockBtns = true;
    }

    /// <summary>
    /// 锁定箱子点击按钮冲突
    /// </summary>
    private void LockBoxCollider(bool flag)
    {
        mBtnJianghun.collider.enabled = !flag;
        mBtnTianYan.collider.enabled = !flag;
        mBtnXinYan.collider.enabled = !flag;
    }
    #endregion 抽将魂
    #region 视图变量
    //当前抽卡为几连抽
    private int mCurrentModle = 1;

    //熔炼价格
    private int mZhenYanPrice = 100;
    //天眼石单价
    private int mTianYanPrice = 1;
    //心眼石单价
    private int mXinYanPrice = 1;

    //天眼石ID
    int mTianYanID = 73;

    //心眼石ID
    int mXinYanID = 74;

    /// <summary>
    /// Three sprite names kept in a fixed order.
    /// </summary>
    private string[] bzName = { "ic_qi", "ic_qiang", "ic_gong" };

    /// <summary>
    /// 1，10连抽对应需要的价格
    /// </summary>
    private int mCurCostNP=0;
    /// <summary>
    /// Stone costs for the current mode; they stay 0 until ShowPrice first runs.
    /// </summary>
    private int mCurCostTY=0;
    private int mCurCostXY=0;
    #endregion 视图变量

    #region 协议
    /// <summary>
    /// Both values are set by ShowGetWJList from the result window's callback arguments.
    /// </summary>
    private int mBackKind = 0;//外部协议用来控制重复发送的
    private bool IsSendAgain = false;//是否重发
    #endregion 协议
    /// <summary>
    /// Dispatches on the clicked object's name; any other name falls through and does nothing.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "BtnGift":
                // The gift request is sent only once the countdown has finished; its reply is
                // handled in onPy48HourGiftAck.
                if (isAllowGetGift)
                {
                    buttonShak.Stop();
                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                    PySend(PythonMsgType.Py48HourGiftReq, null);
                }
                else
                {
                    Warn("未达到领取条件");
                }
                break;
            // 熔魂
            case "btnZhenyan":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                #region 熔魂判断
                // This pre-check mirrors the one in SendPackageReq; rhKind is stored first so the
                // result window can be told which resource was used.
                if (mCurrentJiangHun >= mCurCostNP)
                {
                    rhKind = 1;
                    SendPackageReq(rhKind);
                }
                else
                {
                    Warn("当前将魂不足");
                }
                #endregion 十连需要判断元宝
                break;

            // 帮助
            case "BtnHelp":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PushObj(this.gameObject);
                UIShow(UI.HelpUI).Params("winname", UI.RonghunUI).MiniLoader().SetParent(UILayer.top).dEvent();
                break;

            // 天眼石熔魂
            case "btnTianyan":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                #region 天眼石判断
                if (mCurrentTianYan >= mCurCostTY)
                {
                    rhKind = 2;
                    SendPackageReq(rhKind);
                }
                else
                {
                    YesOrNo("提示", "当前天眼石不足,是否要前往商店购买?", onBuyDaoju);
                }
                #endregion 天眼石判断
                break;

            // 心眼石熔魂
            case "btnXinyan":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                #region 判断是否能捉拿
                if (mCurrentXinYna >= mCurCostXY)
                {
                    rhKind = 3;
                    SendPackageReq(rhKind);
                }
                else
                {
                    YesOrNo("提示", "当前心眼石不足,是否要前往商店购买?", onBuyDaoju);
                }
                #endregion 判断是否能捉拿
                break;

            // 单次
            case "RHOneTime":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Sets single mode directly; the ten-draw toggle is tracked separately in
                // isSelected.
                mCurrentModle = 1;
                ShowPrice(mCurrentModle);
                break;

            // 十次
            case "RHTenTime":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Toggle: the first click switches to ten draws (1000, 9 and 9 at the default
                // prices), shows the checkmark and labels the three btnHou buttons; the next click
                // returns to single draws and clears those labels.
                if (!isSelected)
                {
                    Debug.Log("进入这里");
                    isSelected = true;
                    mCurrentModle = 10;
                    ShowPrice(mCurrentModle);
                    evt.Targert.transform.FindChild("Checkmark").gameObject.SetActive(true);
                    evt.Targert.transform.FindChild("Background").gameObject.SetActive(false);

                    this.transform.FindChild("btnHou1").FindChild("Label").GetComponent<UILabel>().text = "十连抽";
                    this.transform.FindChild("btnHou2").FindChild("Label").GetComponent<UILabel>().text = "十连抽";
                    this.transform.FindChild("btnHou3").FindChild("Label").GetComponent<UILabel>().text = "十连抽";
                }
                else
                {
                    Debug.Log("进入这里2");
                    isSelected = false;
                    mCurrentModle = 1;
                    ShowPrice(mCurrentModle);
                    evt.Targert.transform.FindChild("Checkmark").gameObject.SetActive(false);
                    evt.Targert.transform.FindChild("Background").gameObject.SetActive(true);

                    this.transform.FindChild("btnHou1").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                    this.transform.FindChild("btnHou2").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                    this.transform.FindChild("btnHou3").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
                }
                
                break;

            //10张牌点击显示
            case "CardParent":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                RongHunEnd();
                TipOption _option = new TipOption("showwjlist", ShowGetWJList);
                UIShow(UI.RonghunXSUI)
                    .Params("getwjidcallback", _option)
                    .Params("wjidlist", mWJIDlist)
                    .Params("other", mWJOtherInfo)
                    .Params("categroy", mCurrentModle)
                    .Params("rhkind",rhKind)
                    .MiniLoader()
                    .SetParent(UILayer.top)
                    .dEvent();
                break;

            // 查看魂玉
            case "btnYaoHun":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.YaoHunUI).MiniLoader().dEvent();
                AppContext.me.PushObj(this.gameObject);
                break;

            // 退出
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                AppContext.me.PopObj();
                break;
        }
    }


    /// <summary>
    /// Clears each card's picture url, disables the card parent collider, hides the backdrop and
    /// card parent, dispatches ShowCardEvent.RongHunEnd and asks Unity to unload unused assets; the
    /// null checks let it run before any ten-draw has filled mCardItems.
    /// </summary>
    void RongHunEnd()
    {
        for (int i = 0; i < 10; i++)
        {
            if (mCardItems != null && mCardItems[i] != null && mCardItems[i].transform != null)
            {
                Transform _temp = mCardItems[i].transform.FindChild("WaitPic");
                if (_temp != null)
                {
                    WaitLoadHelper _loadHelper = _temp.GetComponent<WaitLoadHelper>();
                    _loadHelper.url = string.Empty;
                }
            }
        }


        mTenCardParent.collider.enabled = false;
        mTenCardParent.collider.enabled = false;

        mFXBg.SetActive(false);

        NGUITools.SetActive(mTenCardParent.gameObject, false);
        dEvent(new ShowCardEvent(ShowCardEvent.RongHunEnd));
        Resources.UnloadUnusedAssets();

    }

    /// <summary>
    /// 显示价格
    /// </summary>
    private void ShowPrice(int currentmodle)
    {

        //魂珠
        if (mCurrentJiangHun < mZhenYanPrice * currentmodle)
        {
            // The colour tag is red when the cached np is below the cost for the current mode and
            // white otherwise; e.g. 250 np in ten-draw mode shows 1000 in red.
            mLabPrices[0].text = "[FF0000]"+ (mZhenYanPrice * currentmodle).ToString()+"[-]";
        }
        else
        {
            mLabPrices[0].text = "[FFFFFF]" + (mZhenYanPrice * currentmodle).ToString()+"[-]";
        }
        // The stored cost is what UI_OnClick and SendPackageReq check against.
        mCurCostNP = mZhenYanPrice * currentmodle;
        //单抽的天眼石
        if (currentmodle == 1)
        {
            // A single draw costs one unit price of each stone.
            if (mCurrentTianYan < mTianYanPrice * currentmodle)
            {
                mLabPrices[1].text = "[FF0000]" + (mTianYanPrice * currentmodle).ToString()+"[-]";
            }
            else
            {
                mLabPrices[1].text = "[FFFFFF]" + (mTianYanPrice * currentmodle).ToString()+"[-]";
            }
            mCurCostTY = mTianYanPrice * currentmodle;
            //单抽的心眼石
            if (mCurrentXinYna < mXinYanPrice * currentmodle)
            {
                mLabPrices[2].text = "[FF0000]" + (mXinYanPrice * currentmodle).ToString()+"[-]";
            }
            else
            {
                mLabPrices[2].text = "[FFFFFF]" + (mXinYanPrice * currentmodle).ToString()+"[-]";
            }
            mCurCostXY = mXinYanPrice * currentmodle;
        }
        //连抽少扣一次的数量
        else 
        {
            // In multi-draw mode stones cost one fewer than the draw count: mode 10 at unit price
            // 1 needs 9.
            if (mCurrentTianYan < mTianYanPrice * (currentmodle-1))
            {
                mLabPrices[1].text = "[FF0000]" + (mTianYanPrice * (currentmodle - 1)).ToString() + "[-]";
            }
            else
            {
                mLabPrices[1].text = "[FFFFFF]" + (mTianYanPrice * (currentmodle-1)).ToString()+"[-]";
            }
            mCurCostTY = mTianYanPrice * (currentmodle - 1);
            //心眼石，需要用到的数量
            if (mCurrentXinYna < mXinYanPrice * (currentmodle-1))
            {
                mLabPrices[2].text = "[FF0000]" + (mXinYanPrice * (currentmodle - 1)).ToString() + "[-]";
            }
            else
            {
                mLabPrices[2].text = "[FFFFFF]" + (mXinYanPrice * (currentmodle-1)).ToString()+"[-]";
            }
            mCurCostXY = mXinYanPrice * (currentmodle - 1);
        }
    }

    /// <summary>
    /// 前往购买道具
    /// </summary>
    /// <param name="Params"></param>
    private void onBuyDaoju(List<object> Params)
    {
        // Passes this view to the shop as currentobj, then hides it.
        UIShow(UI.ShopUINew).MiniLoader().Params("currentobj",this.gameObject).dEvent();
        this.gameObject.SetActive(false);
    }
    private void ShowGetWJList(List<object> Params)
    {
        // Callback from the result window: Params[0] is the resource kind and Params[1] a flag,
        // and when the flag is true the same kind is drawn again through all the usual checks.
        mBackKind = (int)Params[0];
        IsSendAgain = (bool)Params[1];
        if (IsSendAgain)
        {
            SendPackageReq(mBackKind);
        }
        
    }

    /// <summary>
    /// Ten-draw toggle state for RHTenTime; RHOneTime sets the mode without changing it.
    /// </summary>
    private bool isSelected = false;
}
