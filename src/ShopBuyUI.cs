/*
 * A purchase dialog, plus two holder types for shop data. ShopBuyUI receives either a "record"
 * with a "price", or a "GoodInfo"; it then sets biaoShi, which decides how changeNumber works out
 * the total shown. The player adjusts the quantity with the arrow buttons or by typing it. The buy
 * button sends BuyGoodsReq with shop_id 2 from GoodInfo when one was given, otherwise shop_id 1
 * from the record. A BuyGoodsAck that ErrorCode accepts closes the dialog. On register it also
 * sends EnterSocialReq.
 */
using System.Collections.Generic;
using pEntitys.Config;
using pEntitys.xml;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using UnityEngine;

/// <summary>
/// Component that carries one good's shop entries and item record to the buy dialog through the
/// "GoodInfo" parameter.
/// </summary>
public class GoodInfo : MonoBehaviour
{
    public GameShopConfig.gameshopDJDItem item;
    public GameShopConfig.gameshopSCItem item2;
    public GameShopConfig.gameshopHDItem item3;
    public NormalItemRecord record;

    public GoodObj good;

    public ShangChengGoods shangChengGoods;
}

/// <summary>
/// Pairs a good on sale with its item record.
/// </summary>
public class GoodObj
{
    public GoodsOfSell good;
    public NormalItemRecord ov;
}

public class ShopBuyUI : BaseView
{
    GameObject labels;
    GameObject icon;
    GoodInfo info;
    /// <summary>
    /// Starts at 1; the arrow buttons keep it between 1 and buyMax, and OnSubmit sets it from typed
    /// text.
    /// </summary>
    int buyNumber = 1;
    int buyMax = 99;
    /// <summary>
    /// Chooses the total-price formula in changeNumber: 1 uses info.item.price, 4 uses
    /// info.shangChengGoods.price, 5 uses the price parameter. Any other value leaves the total
    /// label as it is.
    /// </summary>
    int biaoShi;
    /// <summary>
    /// Set from "tabType" and sent only by SendBuyGoodReq as label_name.
    /// </summary>
    string labelName;

    NormalItemRecord record;
    int price;

    UILabel numberInput;

    public override void onRegister()
    {
        labels = transform.FindChild("Labels").gameObject;
        numberInput = transform.FindChild("NumberInput").FindChild("Label").GetComponent<UILabel>();
        icon = transform.FindChild("Sprites").FindChild("Icon").gameObject;
        // The ack listener is registered before any request is sent, so the buy reply is never
        // missed.
        reciveListener(ProtocType.BuyGoodsAck, onBuyGoodAck);
        sendEnterSocialReq();
    }

    // 请求进入商城背包
    private void sendEnterSocialReq()
    {
        EnterSocialReq req = new EnterSocialReq();
        Send(ProtocType.EnterSocialReq, req);
    }


    public override void InitData(Dictionary<string, object> objects)
    {
        // The record path runs initUI2 before price is read further down; the "price" step then
        // rewrites Label6 with the unit price.
        if (objects.ContainsKey("record"))
        {
            record = (NormalItemRecord)objects["record"];
            initUI2();
        }

        // When both "record" and "GoodInfo" are given, info is non-null, so the buy button uses
        // the GoodInfo request.
        if (objects.ContainsKey("GoodInfo"))
        {
            this.info = objects["GoodInfo"] as GoodInfo;
            InitUI(info);
        }
        else
        {
            Debug.Log("goodinfo为空");
        }

        if (objects.ContainsKey("price"))
        {
            price = (int)objects["price"];
            labels.transform.FindChild("Label6").GetComponent<UILabel>().text = price.ToString();
        }

        // Only the "yuanBao" tab shows the gift button. Without any tabType the gift button is
        // hidden and the currency icon is set to ic_jinbi.
        if (objects.ContainsKey("tabType"))
        {
            string str = (string)objects["tabType"];
            switch (str)
            {
                case "yuanBao":
                    labelName = "元宝区";
                    Transform sprite = transform.FindChild("Sprites").FindChild("ShopBao");
                    if (sprite != null)
                    {
                        sprite.GetComponent<UISprite>().spriteName = "ic_yuanbao";
                    }
                    break;
                case "LiJuan":
                    labelName = "点券区";
                    Transform sprite2 = transform.FindChild("Sprites").FindChild("ShopBao");
                    if (sprite2 != null)
                    {
                        sprite2.GetComponent<UISprite>().spriteName = "LiJuanIcon";
                    }
                    break;
                case "huodong":
                    labelName = "活动商品";
                    break;
                default:
                    break;
            }

            if (str == "yuanBao")
            {
                transform.FindChild("Buttons").FindChild("BtZenSong").gameObject.SetActive(true);
            }
            else
            {
                transform.FindChild("Buttons").FindChild("BtZenSong").gameObject.SetActive(false);
            }
        }
        else
        {
            transform.FindChild("Buttons").FindChild("BtZenSong").gameObject.SetActive(false);
            Transform sprite = transform.FindChild("Sprites").FindChild("ShopBao");
            if (sprite != null)
            {
                sprite.GetComponent<UISprite>().spriteName = "ic_jinbi";
            }
        }

        WaitLoadHelper helper = transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        helper.Respath = "mobile/item/";

        // A "record" parameter wins over info.record for the picture; it loads id + ".jpg" from
        // "mobile/item/" at 80x80.
        if (record == null)
        {
            if (info != null)
                helper.url = info.record.id.ToString() + ".jpg";
        }
        else
        {
            helper.url = record.id.ToString() + ".jpg";
        }
        helper.Scale = new Vector3(80, 80, 0);
        helper.Load();
    }

    private void InitUI(GoodInfo info)
    {
        // With no GoodInfo, placeholder text and zeros are shown and biaoShi is not set.
        if (info == null)
        {
            labels.transform.FindChild("Label").GetComponent<UILabel>().text = "无";
            labels.transform.FindChild("Label2").GetComponent<UILabel>().text = "无";
            numberInput.text = "0";
            labels.transform.FindChild("Label6").GetComponent<UILabel>().text = "0";
        }
        else
        {
            if (info.shangChengGoods == null)
            {
                labels.transform.FindChild("Label").GetComponent<UILabel>().text = info.record.name;
                labels.transform.FindChild("Label2").GetComponent<UILabel>().text = info.record.desc;
                numberInput.text = buyNumber.ToString();
                // biaoShi becomes 1 only when a DJD shop entry is present; otherwise the total
                // stays at the value set here.
                if (info.item != null)
                {
                    labels.transform.FindChild("Label6").GetComponent<UILabel>().text = info.item.price.ToString();
                    biaoShi = 1;
                }
            }
            else
            {
                labels.transform.FindChild("Label").GetComponent<UILabel>().text = info.record.name;
                labels.transform.FindChild("Label2").GetComponent<UILabel>().text = info.record.desc;
                numberInput.text = buyNumber.ToString();
                labels.transform.FindChild("Label6").GetComponent<UILabel>().text = info.shangChengGoods.price.ToString();
                biaoShi = 4;
            }
            changeNumber();
        }
    }

    #region
    private void initUI2()
    {
        // Fills the dialog from a bare item record; a non-empty shuxing adds an attribute line
        // under the description.
        labels.transform.FindChild("Label").GetComponent<UILabel>().text = record.name;

        labels.transform.FindChild("Label2").GetComponent<UILabel>().text = record.desc;
        if (record.shuxing != string.Empty)
            labels.transform.FindChild("Label2").GetComponent<UILabel>().text += "\n属性:" + record.shuxing;
        numberInput.text = buyNumber.ToString();
        labels.transform.FindChild("Label6").GetComponent<UILabel>().text = price.ToString();
        biaoShi = 5;
        changeNumber();
    }
    #endregion
    private void SendBuyGoodReq2()
    {
        // shop_id 1 with the record's id and kind; used when no GoodInfo was passed, so record
        // must be set.
        BuyGoodsReq req = new BuyGoodsReq();
        req.shop_id = 1;
        req.id = (uint)record.id;
        req.kind = (uint)record.kind;
        req.number = (uint)buyNumber;
        Send(ProtocType.BuyGoodsReq, req);
    }
    private void SendBuyGoodReq()
    {
        BuyGoodsReq req = new BuyGoodsReq();
        // shop_id 2 reads info.shangChengGoods, so this needs a GoodInfo built from mall goods.
        req.shop_id = 2;
        req.id = info.shangChengGoods.id;
        req.kind = info.shangChengGoods.kind;
        req.number = (uint)buyNumber;
        req.label_name = labelName;
        Send(ProtocType.BuyGoodsReq, req);
    }

    /// <summary>
    ///商场购买成功处理
    /// </summary>
    /// <param name="evt"></param>
    private void onBuyGoodAck(ReviceEvent evt)
    {
        // When ErrorCode accepts the error number, a message is shown, the dialog closes and the
        // top object is popped from AppContext's stack; otherwise nothing else happens here.
        BuyGoodsAck ack = evt.GetMsg<BuyGoodsAck>();
        if (ErrorCode(ack.error_no))
        {
            Warn("购买商品成功");
            Close();
            AppContext.me.PopObj();

        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Refreshes the quantity and the total. Example: biaoShi 5, price 30, buyNumber 3 shows "90".
    /// </summary>
    private void changeNumber()
    {
        numberInput.text = buyNumber.ToString();
        switch (biaoShi)
        {
            case 1:
                labels.transform.FindChild("Label6").GetComponent<UILabel>().text = (info.item.price * buyNumber).ToString();
                break;
            case 4:
                labels.transform.FindChild("Label6").GetComponent<UILabel>().text = (info.shangChengGoods.price * buyNumber).ToString();
                break;
            case 5:
                labels.transform.FindChild("Label6").GetComponent<UILabel>().text = (price * buyNumber).ToString();
                break;
            default:
                break;
        }
    }

    public void OnSubmit()
    {
        try
        {
            // "|" characters are removed from the label text before parsing. If parsing fails,
            // buyNumber keeps its previous value and changeNumber shows that value again.
            buyNumber = int.Parse(numberInput.text.Replace("|", string.Empty));
        }
        catch (System.Exception)
        {
            Warn("请输入正确的数量");
        }
        changeNumber();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                AppContext.me.PopObj();
                break;

            case "BtBuy":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (info != null)
                {
                    SendBuyGoodReq();
                }
                else
                {
                    SendBuyGoodReq2();
                }
                break;
            case "LeftBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Going below 1 wraps round to 99, so 1 → 99.
                buyNumber--;
                if (buyNumber < 1)
                {
                    buyNumber = 99;
                }
                changeNumber();
                break;
            case "RightBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                buyNumber++;
                // Going up stops at buyMax (99) instead of wrapping.
                if (buyNumber >= buyMax)
                {
                    buyNumber = buyMax;
                }
                changeNumber();
                break;
            case "BtZenSong":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Opens the gift dialog with the current quantity and GoodInfo, and pushes this
                // dialog onto AppContext's stack.
                UIShow(UI.ShopZenSongUI).SetParent(UILayer.top0).Params("oldNumber", buyNumber).Params("info", info).MiniLoader().dEvent();
                AppContext.me.PushObj(gameObject);
                break;
            default:
                break;
        }
    }

    void SelectTypeCallBack(List<object> Params)
    {
        // Reactivates the dialog only when the key is "close".
        string key = (string)Params[0];
        if (key == "close")
        {
            Debug.Log("进入回调");
            gameObject.SetActive(true);
        }
    }
}
