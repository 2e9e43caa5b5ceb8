/*
 * A VIP top-up screen that shows how far the player is from the next VIP level and places payment
 * orders. On register, and again whenever the recharge-total or player-change event fires, it caps
 * the VIP level at 10. It then fills the labels and progress bar either with a fixed top-level
 * state or with the amount still needed, taken from the VIP config entry for the next level. A buy
 * click posts an order form to the web gate's CreateOrder page and keeps the WWW request in a
 * field. Update polls that field every frame and, once the JSON reply arrives, hands the order to
 * the Android activity or to the SDK.
 */
using System;
using NbLab.U3D.Event;
using pEntitys.Config;
using UnityEngine;
using pEntitys.xml;
using protoc.tableconfig;

public class ChongZhiUI : BaseView
{

    /// <summary>
    /// Amount still to pay to reach the next VIP level; empty once level 10 is reached.
    /// </summary>
    UILabel mLabMoney;
    UILabel mLabVipLevel;
    UILabel mLabCurLevel;
    UISprite mSprJindu;
    UILabel mLabCurrFenZi;
    /// <summary>
    /// The three "SurplusTips1".."SurplusTips3" objects; in the level-10 state all are hidden and
    /// only the first is shown again, with the top-level text.
    /// </summary>
    GameObject[] mRightTipojb;

    /// <summary>
    /// VIP level capped at 10; the config lookups always read the entry for currentLevel + 1.
    /// </summary>
    int currentLevel;

    /// <summary>
    /// Pending CreateOrder request. It is non-null only while an order is in flight; Update sets it
    /// back to null, which lets the next buy click send a new order.
    /// </summary>
    WWW www;

    public override void onRegister()
    {
        base.onRegister();
        // Both events rerun the same level/progress refresh, so the screen follows recharges made
        // while it is open.
        addEventListener(DataChangeEvent.QYuanBaoChange, onQYuanBaoChange);
        addEventListener(DataChangeEvent.PlayerChange, onPlayerChanage);
        mLabMoney = transform.FindChild("TopInfo").FindChild("CountTips").GetComponent<UILabel>();
        mLabVipLevel = transform.FindChild("TopInfo").FindChild("btnVip").FindChild("LevelTips").GetComponent<UILabel>();
        mLabCurLevel = transform.FindChild("TopInfo").FindChild("CurTips").GetComponent<UILabel>();
        mSprJindu = transform.FindChild("TopInfo").FindChild("JinDu").GetComponent<UISprite>();
        // Written from the raw vipLevel, before the cap of 10 is applied; the two event handlers
        // rewrite it with the capped level.
        mLabCurLevel.text = "你当前的级别是 VIP " + PlayerSE.me.vipLevel;
        mLabCurrFenZi = transform.FindChild("TopInfo").FindChild("JinLab").GetComponent<UILabel>();
        mRightTipojb = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            mRightTipojb[i] = transform.FindChild("TopInfo").FindChild("SurplusTips" + (i + 1)).gameObject;
        }
        // Levels of 10 and above are treated as 10, so the next-level lookup below never asks for
        // an entry past 11.
        currentLevel = (int)PlayerSE.me.vipLevel;
        if (PlayerSE.me.vipLevel >= 10)
        {
            currentLevel = 10;
        }
        if (currentLevel == 10)
        {
            for (int i = 0; i < 3; i++)
            {
                mRightTipojb[i].SetActive(false);
            }
            mLabMoney.text = string.Empty;
            mRightTipojb[0].SetActive(true);
            mRightTipojb[0].GetComponent<UILabel>().text = "您已达最高等级。";
            mLabVipLevel.text = "VIP10";
            mSprJindu.fillAmount = 1;
            mLabCurrFenZi.text = "500000/500000";
        }
        else
        {
            // Example: if the level-3 entry has chongzhi 1000 and LeiJiChongZhi is 400, the labels
            // show 600 to pay and "VIP4", the bar fill is 0.4 and the counter reads "400/1000".
            // vipdescDict must hold an entry for currentLevel + 1.
            int TotalConsume = (int)PlayerSE.me.LeiJiChongZhi;
            int PayMonry = ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi - TotalConsume;
            mLabMoney.text = PayMonry.ToString();
            mLabVipLevel.text = "VIP" + (currentLevel + 1);
            float cur = (float)PlayerSE.me.LeiJiChongZhi;
            float total = (float)ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi;
            // Both operands are floats, so the fill is a fraction between entries rather than an
            // integer that drops to 0.
            mSprJindu.fillAmount = cur / total;
            mLabCurrFenZi.text = cur + "/" + total;
        }

    }

    /// <summary>
    /// Same refresh as onRegister, run when the player changes; it also rewrites the current-level
    /// label with the capped level.
    /// </summary>
    void onPlayerChanage(CEvent e)
    {
       

        currentLevel = (int)PlayerSE.me.vipLevel;
        if (PlayerSE.me.vipLevel >= 10)
        {
            currentLevel = 10;
        }
        if (currentLevel == 10)
        {
            for (int i = 0; i < 3; i++)
            {
                mRightTipojb[i].SetActive(false);
            }
            mLabMoney.text = string.Empty;
            mRightTipojb[0].SetActive(true);
            mRightTipojb[0].GetComponent<UILabel>().text = "您已达最高等级。";
            mLabVipLevel.text = "VIP10";
            mSprJindu.fillAmount = 1;
            mLabCurrFenZi.text = "500000/500000";
        }
        else
        {
            int TotalConsume = (int)PlayerSE.me.LeiJiChongZhi;
            int PayMonry = ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi - TotalConsume;
            mLabMoney.text = PayMonry.ToString();
            mLabVipLevel.text = "VIP" + (currentLevel + 1);
            float cur = (float)PlayerSE.me.LeiJiChongZhi;
            float total = (float)ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi;
            mSprJindu.fillAmount = cur / total;
            mLabCurrFenZi.text = cur + "/" + total;
        }
        mLabCurLevel.text = "你当前的级别是 VIP " + currentLevel;
    }
    /// <summary>
    /// Same refresh as onPlayerChanage, run when the recharge total changes.
    /// </summary>
    void onQYuanBaoChange(CEvent e)
    {
        currentLevel = (int)PlayerSE.me.vipLevel;
        if (PlayerSE.me.vipLevel >= 10)
        {
            currentLevel = 10;
        }
        if (currentLevel == 10)
        {
            for (int i = 0; i < 3; i++)
            {
                mRightTipojb[i].SetActive(false);
            }
            mLabMoney.text = string.Empty;
            mRightTipojb[0].SetActive(true);
            mRightTipojb[0].GetComponent<UILabel>().text = "您已达最高等级。";
            mLabVipLevel.text = "VIP10";
            mSprJindu.fillAmount = 1;
            mLabCurrFenZi.text = "500000/500000";
        }
        else
        {
            int TotalConsume = (int)PlayerSE.me.LeiJiChongZhi;
            int PayMonry = ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi - TotalConsume;
            mLabMoney.text = PayMonry.ToString();
            mLabVipLevel.text = "VIP" + (currentLevel + 1);
            float cur = (float)PlayerSE.me.LeiJiChongZhi;
            float total = (float)ConfigController.me.LoadConfig<VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi;
            mSprJindu.fillAmount = cur / total;
            mLabCurrFenZi.text = cur + "/" + total;
        }
        mLabCurLevel.text = "你当前的级别是 VIP " + currentLevel;
    }

    /// <summary>
    /// Polls the pending order request once per frame; nothing happens until the request reports
    /// isDone.
    /// </summary>
    override public void Update()
    {
        base.Update();
        if (www != null && www.isDone)
        {
            if (string.IsNullOrEmpty(www.error))
            {
                string json = www.text;
                // Cleared before the reply is parsed, so the same response is not handled again on
                // the next frame and a new order may be placed.
                www = null;
                PayDataObj result = LitJson.JsonMapper.ToObject<PayDataObj>(json);
                Debug.LogWarning("CreateOrder=" + json);
                // errorcode 0 means the order was created. result.result then carries the payment
                // token or the SDK argument; otherwise it holds the text shown by Error.
                if (result.errorcode == 0)
                {
                    // Without an SDK, the Android UnityPlayer's current activity gets a StartPay
                    // call with the ViewPay URL and the token.
                    if (AppContext.me.Sdk == null)
                    {
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                        jo.Call("StartPay", AppContext.me.WebGate + "/ViewPay.aspx?token=" + result.result);
                    }
                    else
                    {
                        // The role is set on the SDK before pay is called. The pp琵琶 SDK type also
                        // receives Title and Sign; every other SDK gets result.result in that
                        // slot.
                        AppContext.me.Sdk.SetRole(PlayerSE.me.PlayerID.ToString(), PlayerSE.me.playername, PlayerSE.me.title_id.ToString());
                        if (AppContext.me.sdkType == SDKType.pp琵琶)
                        {
                            AppContext.me.Sdk.pay((float)result.money, 0, result.yuanbao, result.Title, result.orderid, result.Sign);
                        }
                        else
                        {
                            AppContext.me.Sdk.pay((float)result.money, 0, result.yuanbao, result.result, result.orderid);
                        }
                    }
                }
                else
                {
                    Error(result.result);
                }
            }
            else
            {
                // A connection failure gets a fixed message; any other error text is appended to
                // the prefix. The request is cleared either way.
                if (www.error.Contains("connect failed"))
                {
                    Error("注册失败:无法连接注册服务器");
                }
                else
                {
                    Error("注册失败:" + www.error);
                }
                www = null;
            }
        }
    }


    /// <summary>
    /// The checks are separate ifs, not else-ifs, so each button name is tested on every click.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (evt.Targert.name == "btnQuit")
        {
            AppContext.me.PopObj();
            Close();
        }
        if (evt.Targert.name == "btnVip")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            UIShow(UI.VipUI).OnlyOne().MiniLoader().dEvent();
            Close();
        }
        if (evt.Targert.name == "btnBuy")
        {
            // Returns early when sf是否可点击(3) is false, before any form is built.
            if (!sf是否可点击(3))
            {
                return;
            }

            // Only one order request may be pending; clicks during a request are ignored.
            if (www == null)
            {
                WWWForm wwwForm = new WWWForm();
                wwwForm.AddField("PlayerID", PlayerSE.me.PlayerID.ToString());
                // For kp酷派 the stored account is sent; for other SDKs the SDK uid is sent; with no
                // SDK the stored account is sent.
                if (AppContext.me.sdkType == SDKType.kp酷派)
                {
                    wwwForm.AddField("Account", AppContext.me.account);
                }
                else
                {
                    if (AppContext.me.Sdk != null)
                    {
                        wwwForm.AddField("Account", AppContext.me.Sdk.uid);
                    }
                    else
                    {
                        wwwForm.AddField("Account", AppContext.me.account);
                    }
                }
                wwwForm.AddField("AreaID", PlayerSE.me.Data.quhao);

                // The clicked button's parent name picks the yuanbao amount, e.g. "0100_GoodsItem"
                // adds 100. A name that matches no case adds no YuanBaoCount field.
                switch (evt.Targert.transform.parent.name)
                {
                    case "0005_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 5);
                        break;
                    case "0030_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 30);
                        break;
                    case "2000_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 2000);
                        break;
                    case "0100_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 100);
                        break;
                    case "0200_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 200);
                        break;
                    case "0500_GoodsItem":
                        wwwForm.AddField("YuanBaoCount", 500);
                        break;
                    default:
                        break;
                }

                // Starts the POST; Update picks up the result.
                www = new WWW(AppContext.me.WebGate + "/CreateOrder.aspx", wwwForm);
            }
        }
    }
}
