/*
 * Shows a dialog for discarding or selling part of one stack of items. InitData receives the item
 * under the key "daojuitem" and chooses a mode. It picks sell mode when the item id is in the
 * warehouse WuPins list and discard mode when it is in Daojus, and offers a count from 1 to the
 * stack size. The add and minus buttons move that count with wrap-around, and CalcDelCount
 * refreshes the count label and, in sell mode, the half-price total. The commit button sends the
 * request for the current mode, server events that remove the item close the dialog, and a
 * goods-number change resets the range.
 */
using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using pEntitys.xml;

public class DelDaoJuManager : BaseView
{
    /// <summary>
    /// Item the dialog acts on; its itemId chooses the mode and its Id goes into the request.
    /// </summary>
    NormalItemObj mDaoJuObj;
    /// <summary>
    /// Upper bound of the chosen count, taken from the stack number; mCurCount is kept between 1
    /// and this bound by the buttons.
    /// </summary>
    int mMaxCount;
    int mCurCount;

    UILabel mLabWillSale;
    UILabel mLabInfoTitle;
    GameObject mSaleWuPinOjb;

    /// <summary>
    /// 0 sends AbandonGoodsReq and hides the price, 1 sends SellGoodsReq and shows it; it stays 0
    /// when the item is in neither list.
    /// </summary>
    int mSaleMode;
    public DelDaoJuManager()
    {
    }

    public override void onRegister()
    {
        base.onRegister();
        mLabWillSale = transform.FindChild ("CountGroup").FindChild ("Input").FindChild ("Label").GetComponent<UILabel> ();
        mLabInfoTitle = transform.FindChild ("TipsLab").GetComponent<UILabel> ();
        mSaleWuPinOjb = transform.FindChild ("CountGroup").FindChild ("WuPinTips").gameObject;

        addEventListener(DataChangeEvent.RemoveDaoJu, onRefDaoJu);
        addEventListener (DataChangeEvent.ChangeGoodsNumber, onChangeGoodsNumber);
        addEventListener (DataChangeEvent.RemoveGoods, onRefDaoJu);
    }

    /// <summary>
    /// Takes the new stack size from the event as the bound and restarts the count at 1, so the
    /// count can't sit above the new size.
    /// </summary>
    void onChangeGoodsNumber(CEvent e){
        DataChangeEvent changeEven = e.toEvent<DataChangeEvent> ();
        uint number = (uint)changeEven.ChangeObj;
        mMaxCount = (int)number;
        mCurCount = 1;
        CalcDelCount (mCurCount);
    }

    void onRefDaoJu(CEvent e)
    {
        Close();
    }

    public override void InitData(System.Collections.Generic.Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("daojuitem"))
        {
            mDaoJuObj = (NormalItemObj)objects["daojuitem"];
            mMaxCount = (int)mDaoJuObj.number;
            mCurCount = 1;

            // The Daojus loop runs after this one, so an item found in both lists ends in discard
            // mode with the discard title.
            foreach (NormalItemObj obj in CangKuSE.me.WuPins) {
                if (obj.itemId == mDaoJuObj.itemId) {
                    mLabInfoTitle.text = "是否出售该装备,装备出售只返回半价?";
					int preprice = ConfigController.me.LoadConfig<GameShopConfig> ().gameshopDJDDict [(int)mDaoJuObj.itemId].price;
					this.preprice = preprice;
                    mSaleMode = 1;
                    break;
                }
            }
            foreach (NormalItemObj obj in CangKuSE.me.Daojus) {
                if (obj.itemId == mDaoJuObj.itemId) {
                    mLabInfoTitle.text = "是否丢弃该道具?";
                    mSaleMode = 0;
                    break;
                }
            }
            CalcDelCount(mCurCount);
        }
    }

    /// <summary>
    /// Full shop price of the item, set only in sell mode; the shown total uses half of it per
    /// item.
    /// </summary>
    int preprice;
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "BtnAdd":
                PlaySoundEff (MusicManagerUI.me.MusicButton);
                // Add and minus wrap around: with a bound of 5, add at 5 goes to 1 and minus at 1
                // goes to 5.
                if (mCurCount < mMaxCount){
                    mCurCount++;
                    CalcDelCount(mCurCount);
                }else if(mCurCount == mMaxCount){
                    mCurCount = 1;
                    CalcDelCount(mCurCount);
                }else{
                    return;
                }
                break;
            case "BtnMinus":
                PlaySoundEff (MusicManagerUI.me.MusicButton);
                if (mCurCount > 1){
                    mCurCount--;
                    CalcDelCount(mCurCount);
                }else if(mCurCount == 1){
                    mCurCount = mMaxCount;
                    CalcDelCount(mCurCount);
                }else{
                    return;
                }
                break;
            case "Quit":
                PlaySoundEff (MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "BtnCancel":
                PlaySoundEff (MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "BtnCommit":
                PlaySoundEff (MusicManagerUI.me.MusicButton);
                // Both branches send the item Id with the current count and show the wait
                // indicator; the dialog is not closed here.
                if (mSaleMode == 0){
                    AbandonGoodsReq req = new AbandonGoodsReq();
                    req.id = mDaoJuObj.Id;
                    req.number = (uint)mCurCount;
                    Send(ProtocType.AbandonGoodsReq, req);
                    AppContext.me.ShowXiaoJuHua("请求服务器中...");
                }else if (mSaleMode == 1){
                    SellGoodsReq req = new SellGoodsReq();
                    req.id = mDaoJuObj.Id;
                    req.number = (uint)mCurCount;
                    Send(ProtocType.SellGoodsReq, req);
                    AppContext.me.ShowXiaoJuHua("请求服务器中...");
                }
                break;
        }
    }

    void CalcDelCount(int cardcount)
    {
        mLabWillSale.text = cardcount.ToString();
        if (mSaleMode == 1) {
            mSaleWuPinOjb.SetActive (true);
            // Float division keeps half units: price 100 and count 3 give 50 each and a total of
            // 150, while price 75 gives 37.5 each.
            float baseprice = (float)preprice/2;
            float showprice = baseprice * cardcount;
            mSaleWuPinOjb.transform.FindChild ("Money").GetComponent<UILabel> ().text = showprice.ToString();
        }else{
            mSaleWuPinOjb.SetActive (false);
        }
    }
}
