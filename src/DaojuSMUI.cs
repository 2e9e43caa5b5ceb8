/*
 * Shows the details of one NormalItemObj passed as "obj": its name, its description and its image.
 * The use button appears only when its itemId is in the comma-separated ConfigController.me.uesed
 * list. The second button is labelled by whether the item is found in WuPins or in Daojus. Using
 * the item either opens UseDaoJuUI for some ids, is refused by a local check, or sends
 * UseGoodsReq. A successful ack sets waitClose, and Update then closes the view on the next frame.
 */
using System;
using NbLab.U3D.Event;
using protoc;
using UnityEngine;
using System.Collections.Generic;
using protoc.gameproto;

public class DaojuSMUI : BaseView
{

    GameObject daojuName;
    GameObject daojuDesc;
    GameObject btn;
    string use;
    WaitLoadHelper waitLoadHelper;
    /// <summary>
    /// Example: "12,,34" splits into "12" and "34" because empty entries are dropped. Each entry is
    /// later parsed with int.Parse, so a non-numeric entry throws in InitData.
    /// </summary>
    string[] useStr;
    UILabel mLabTip;
    bool waitRef = false;
    bool waitClose = false;
    object waitlock = new object();
    /// <summary>
    /// Two Second ticks must pass after a data-change event before the countdown finishes.
    /// </summary>
    int waitRefCount = 2;
    NormalItemObj obj;
    static Dictionary<string, int> nl;
    /// <summary>
    /// Keeps the item name for the success message.
    /// </summary>
    private string name=string.Empty;

    public override void onRegister()
    {
        base.onRegister();

        // Read once at registration, so later config changes are not seen by this view.
        use = ConfigController.me.uesed;
        useStr = use.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        addEventListener(DataChangeEvent.RemoveDaoJu, onRefDaoJu);
        addEventListener(DataChangeEvent.ChangeGoodsNumber, onRefDaoJu);
        addEventListener(DataChangeEvent.RemoveGoods, onRefDaoJu);
        addEventListener(TimeChangeEvt.Second, onSencond);
        reciveListener(ProtocType.UseGoodsAck, onUseGoodsAck);
        daojuName = transform.FindChild("Info").FindChild("Name").gameObject;
        daojuDesc = transform.FindChild("Info").FindChild("Desc").gameObject;
        btn = transform.FindChild("btnUse").gameObject;
        waitLoadHelper = transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        mLabTip = transform.FindChild("btnDel").FindChild("Label").GetComponent<UILabel>();
        // Stays hidden unless InitData finds the item's id in useStr.
        NGUITools.SetActive(btn, false);
    }

    void onRefDaoJu(CEvent e)
    {
        DataChangeEvent evt = e.toEvent<DataChangeEvent>();
        lock (waitlock)
        {
            waitRef = true;
        }
        // Relies on InitData having set obj already. When the item's number reaches 0, the view
        // closes.
        if (obj.number==0)
        {
            AppContext.me.CloseXiaoJuHua();
            Close();
        }
    }

    void onSencond(CEvent e)
    {
        lock (waitlock)
        {
            // Example: after the flag is set, tick one brings the count to 1 and tick two brings
            // it to 0. That tick only logs and resets the count to 2.
            if (waitRef && waitRefCount > 0)
            {
                waitRefCount--;
                if (waitRefCount == 0)
                {
                    Debug.Log("开始刷新:" + Time.time);
                    waitRef = false;
                    waitRefCount = 2;
                }
            }
        }
    }

    public override void Update()
    {
        base.Update();
        // The close is deferred from the ack handler to the next frame.
        if (waitClose)
        {
            waitClose = false;
            Close();
        }
    }

    void onUseGoodsAck(ReviceEvent e)
    {
        UseGoodsAck evt = e.GetMsg<UseGoodsAck>();
        Debug.LogWarning("关闭小菊花");
        // The loading indicator is closed before the result is checked, so it also closes on
        // failure.
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(evt.error_no))
        {
            Log("使用道具:" + evt.id);
            Warn("使用"+name+"x1成功");
            waitClose = true;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }


    public override void InitData(Dictionary<string, object> objects)
    {
        // "obj" is required. A missing key throws KeyNotFoundException.
        obj = (NormalItemObj)objects["obj"];

        daojuName.transform.GetComponent<UILabel>().text = obj.Record.name;
        // Turns the literal backslash-n sequences in the description into line breaks.
        string temp = obj.Record.desc.Replace("\\n", "\n");
        name = obj.Record.name;
        for (int i = 0; i < useStr.Length; i++)
        {
            if (obj.itemId == int.Parse(useStr[i]))
            {
                NGUITools.SetActive(btn, true);
                break;
            }
        }
        waitLoadHelper.url = obj.Record.id + ".jpg";
        waitLoadHelper.Load();
        // WuPins is checked first and Daojus second, so an id found in both ends with the Daojus
        // label and text.
        foreach (NormalItemObj wupinObj in CangKuSE.me.WuPins)
        {
            if (wupinObj.itemId == obj.itemId)
            {
                mLabTip.text = "[fffce7]出售[-]";
                daojuDesc.transform.GetComponent<UILabel>().text = temp + "\n属性:" + obj.Record.shuxing;
                break;
            }
        }
        foreach (NormalItemObj daojuObj in CangKuSE.me.Daojus)
        {
            if (daojuObj.itemId == obj.itemId)
            {
                mLabTip.text = "[fffce7]丢弃[-]";
                daojuDesc.transform.GetComponent<UILabel>().text = temp; 
                break;
            }
        }

    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "Quit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "btnUse":
                // Returns before any sound or request when sf是否可点击(1) is false.
                if (!sf是否可点击(1))
                {
                    return;
                }
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Ids 268–270, 389, and 271–276 open UseDaoJuUI with "daojuid" and push this view
                // onto AppContext. No request is sent from here for them.
                if (obj.itemId == 268 || obj.itemId == 269 || obj.itemId == 270)
                {
                    UIShow(UI.UseDaoJuUI).Params("daojuid", obj.itemId).SetParent(UILayer.top).MiniLoader().dEvent();
                    AppContext.me.PushObj(this.gameObject);
                    break;
                }
                if (obj.itemId == 389)
                {
                    UIShow(UI.UseDaoJuUI).Params("daojuid", obj.itemId).SetParent(UILayer.top).MiniLoader().dEvent();
                    AppContext.me.PushObj(this.gameObject);
                    break;
                }
                if (obj.itemId == 390)
                {
                    // Id 390 is refused when exp is 5000 or more. At 4999 it opens UseDaoJuUI.
                    if (PlayerSE.me.exp >= 5000)
                    {
                        Warn("声望低于5000才可以使用");
                        break;
                    }
                    UIShow(UI.UseDaoJuUI).Params("daojuid", obj.itemId).SetParent(UILayer.top).MiniLoader().dEvent();
                    AppContext.me.PushObj(this.gameObject);
                    break;
                }
                if (obj.itemId >= 271 && obj.itemId <= 276)
                {
                    UIShow(UI.UseDaoJuUI).Params("daojuid", obj.itemId).SetParent(UILayer.top).MiniLoader().dEvent();
                    AppContext.me.PushObj(this.gameObject);
                    break;
                }
                if (obj.itemId == 79 || obj.itemId == 96 || obj.itemId == 97)
                {
                    float mList;
                    float mBinglizhi;
                    float mmBinglizhi;
                    mList = PlayerSE.me.maxbinglizhi;
                    mBinglizhi = PlayerSE.me.binglizhi;
                    mmBinglizhi = mBinglizhi;
                    // Ids 79, 96 and 97 stop here when binglizhi has reached maxbinglizhi;
                    // otherwise they fall through to the request.
                    if (mmBinglizhi >= mList)
                    {
                        Warn("兵力值已达上限");
                        break;
                    }
                }
                if (obj.itemId >= 240 && obj.itemId <= 242)
                {
                    // Example: with bagAddCarCount 3 and bagAddCarMax 3, ids 240–242 are refused.
                    if (CangKuSE.me.bagAddCarCount >= CangKuSE.me.bagAddCarMax)
                    {
                        Warn("已达到今日使用次数上限");
                        break;
                    }
                }
                // Every id that reaches this point sends UseGoodsReq with the item's Id and Kind.
                // The loading indicator stays open until onUseGoodsAck closes it.
                var body = new UseGoodsReq();
                body.id = obj.Id;
                body.kind = (uint)obj.Kind;
                AppContext.me.ShowXiaoJuHua("使用物品");
                Send(ProtocType.UseGoodsReq, body);
                break;
            case "btnDel":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Opens SaleDaoJu with the item and closes this view at once.
                UIShow(UI.SaleDaoJu).Params("daojuitem", obj).MiniLoader().SetParent(UILayer.top).dEvent();
                Close();
                break;
        }
    }
}
