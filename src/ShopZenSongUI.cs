/*
 * Sends a shop goods item to a friend as a gift. InitData reads the goods from a GoodInfo, fixes
 * the label name and shop id, and shows the price and image. The count comes from the number
 * input, and the friend's name from the name input or from a friend picked in a list built from
 * FriendSE. BtZenSong checks both and sends SendGoodsToFriendReq. onSendGoodsToFriendAck closes
 * the view and calls AppContext.me.PopObj when ErrorCode accepts err_no.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using protoc;
using protoc.gameproto;
using protoc.tableconfig;


public class ShopZenSongUI : BaseView
{



    /// <summary>
    /// Unit price kept as text. Every total parses it again with int.Parse, so InitData's info
    /// entry must set it before any total is computed.
    /// </summary>
    string price;

    // 数量
    Transform NumberInput;
    //好友名称
    Transform NameInput2;

    Transform Panel;

    /// <summary>
    /// Gift count; BtZenSong needs at least 1.
    /// </summary>
    int _goodsNumber;


    GoodInfo info;
    TipOption option;

    uint _id ;
    uint _kind;
    string _label ;
    /// <summary>
    /// For a send, it must be non-empty and not the placeholder text that init writes into the name
    /// label.
    /// </summary>
    string _friendName = string.Empty;
    uint _shop_id;





    public override void onRegister()
    {


        NumberInput = base.transform.FindChild("NumberInput");
        NameInput2 = base.transform.FindChild("NameInput2");
        Panel = base.transform.FindChild("Panel");

        this.reciveListener(ProtocType.SendGoodsToFriendAck, onSendGoodsToFriendAck);
        init();
    }

    void init()
    {
         initFriendList();
         Panel.gameObject.SetActive(false);
         NameInput2.FindChild("Label").GetComponent<UILabel>().text = "请输入好友名称";
    }

    /// <summary>
    /// Adds one pooled ShopFriendItem under Panel/table for each entry in FriendSE.me.playerList.
    /// The grid is repositioned even when the list is empty.
    /// </summary>
    void initFriendList()
    {
        Dictionary<ulong, PlayerMessage> dic = FriendSE.me.playerList;
        if (dic.Values.Count > 0)
        {
            foreach (PlayerMessage player in dic.Values)
            {
                GameObject go = ObjPool.TransformOne(Panel.FindChild("table"), UI.ShopFriendItem);
                go.transform.FindChild("Label").GetComponent<UILabel>().text = player.name;
            }
        }

        Panel.FindChild("table").GetComponent<UIGrid>().Reposition();
    }
    void onSendGoodsToFriendAck(ReviceEvent evt)
    {
        SendGoodsToFriendAck ack = evt.GetMsg<SendGoodsToFriendAck>();

        if (ErrorCode(ack.err_no))
        {
            Warn("赠送好友成功");
            Close();
            AppContext.me.PopObj();
        }
        else
        {
            
            Warn( "赠送失败");
        }


    }

    /// <summary>
    /// The request fields are copied from the arguments, which shadow the fields of the same names;
    /// BtZenSong passes those fields.
    /// </summary>
    void sendSendGoodsToFriendReq(uint _id, uint _kind, string _label_name,uint _number, string _player_name, uint _shop_id)
    {
        SendGoodsToFriendReq req = new SendGoodsToFriendReq();
        req.id= _id;
        req.kind =_kind;
        req.label_name = _label_name;
        req.number = _number;
        req.player_name =_player_name;
        req.shop_id =_shop_id;
        this.Send(ProtocType.SendGoodsToFriendReq, req);
    }



    /// <summary>
    /// OnSubmit clears this when the entry is over 99, and the next Update then writes 99 back into
    /// the input and resets the flag.
    /// </summary>
    bool isSure = true;

    //好友赠送数量（键盘响应方法）
    public void OnSubmit()
    {
        // The typing caret "|" is removed before parsing. An entry over 99 is capped: 150 sets the
        // count to 99, and the next frame resets the input text.
        if (int.Parse(NumberInput.FindChild("Label").GetComponent<UILabel>().text.Replace("|", string.Empty)) > 99)
        {
            _goodsNumber = 99;
            isSure = false;
            Warn("一次最大赠送数量为99个,请重新输入");
        }
        else
        {
            _goodsNumber = int.Parse(NumberInput.FindChild("Label").GetComponent<UILabel>().text.Replace("|", string.Empty));
        }
        // Total is count times unit price: 3 at price 20 shows 60.
        transform.FindChild("Labels").FindChild("Label6").GetComponent<UILabel>().text = (_goodsNumber * int.Parse(price)) + "";
    }

    /// <summary>
    /// Carries out the reset OnSubmit schedules, one frame after an over-99 entry.
    /// </summary>
    void Update()
    {
        if (!isSure)
        {
            NumberInput.FindChild("Label").GetComponent<UILabel>().text = "99";
            transform.FindChild("Labels").FindChild("Label6").GetComponent<UILabel>().text = (99 * int.Parse(price)) + "";
            isSure = true;
        }

    }

    //好友名称（键盘响应方法）
    public void OnSubmit2() {

        // The length is checked before the caret is removed, so the caret counts toward the
        // 15-character limit.
        if ((NameInput2.FindChild("Label").GetComponent<UILabel>().text.Length) > 15)
        {
            Warn("不符规范，请重新输入");
            NameInput2.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            _friendName = string.Empty;
        }
        else
        {
            // The caret "|" the label shows while typing is stripped, as in OnSubmit.
            _friendName = NameInput2.FindChild("Label").GetComponent<UILabel>().text.Replace("|", string.Empty);
        }
            
        
    
    }

    public override void InitData(Dictionary<string, object> objects)
    {


        base.InitData(objects);

        if (objects.ContainsKey("info"))
        {
            Debug.Log("获得商品信息");
            info = (GoodInfo)objects["info"];
            _id = info.shangChengGoods.id;

            _kind = info.shangChengGoods.kind;

            // The label name and shop id are fixed here, whichever goods were passed.
            _label = "元宝区";
            _shop_id = 2;



            price = info.shangChengGoods.price + "";
            transform.FindChild("Labels").FindChild("Label").GetComponent<UILabel>().text = info.record.name;
            
        }
        // oldNumber fills in the count and total, and uses the price that the info entry set
        // above.
        if(objects.ContainsKey("oldNumber")){
            _goodsNumber = (int)objects["oldNumber"];
            NumberInput.FindChild("Label").GetComponent<UILabel>().text = _goodsNumber + "";
            transform.FindChild("Labels").FindChild("Label6").GetComponent<UILabel>().text = (_goodsNumber * int.Parse(price)) + "";
        }

        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
        }

        WaitLoadHelper wait = transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        wait.Respath = "mobile/item/";
        wait.url = _id +".jpg";
        // The image loads from mobile/item/ with the goods id as its file name, at 80x80 scale.
        wait.Scale =new Vector3(80f,80f,0f);
        wait.Load();

    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        Debug.Log(evt.Targert.name);
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);

                Close();
                AppContext.me.PopObj();
                break;
            case "BtFriend":
                // BtFriend opens the friend panel and Mask closes it.
                Panel.gameObject.SetActive(true);
                break;

            case "BtZenSong":

                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // A send needs a name that is neither empty nor the placeholder text, and a count
                // of at least 1.
                if (_friendName != string.Empty && _goodsNumber >= 1&&_friendName !="请输入好友名称")
                {
                    Debug.Log("_id"+_id+"_kind"+_kind+ "_label"+_label+"_goodsNumber"+_goodsNumber+"_friendName"+_friendName+"_shop_id"+_shop_id);
                    sendSendGoodsToFriendReq(this._id, this._kind, this._label, (uint)_goodsNumber, this._friendName, (uint)this._shop_id);               
                }
                else
                {
                    Warn("输入格式出错");
                }
                break;

            case "Mask":
                if (Panel != null)
                {
                    Panel.gameObject.SetActive(false);
                }
                break;

            default:
                break;
        }
        //选择好友好友 
        if (evt.Targert.name.StartsWith("FriendItemMM"))
        {
            Debug.Log("你选中了好友名称");

            string friedName = evt.Targert.transform.FindChild("Label").GetComponent<UILabel>().text;
            NameInput2.FindChild("Label").GetComponent<UILabel>().text = friedName;
            this._friendName = friedName;

        }
    }
}
