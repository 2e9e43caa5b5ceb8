/*
 * Shows a confirmation dialog for selling either one ArmObject or a chosen quantity of a
 * CardItemObj. InitData stores the payload, and ShowCardInfo fills the labels that onRegister
 * looked up, so onRegister must run first. The add and minus buttons step the count between 1 and
 * mMaxCount, wrapping at both ends, and show a reward of 25 per unit. Commit sends the matching
 * sell request and shows a loading indicator. Each acknowledgement closes the indicator and, on
 * success, pops three AppContext entries and closes the dialog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;


public class SaleWJCardUI : BaseView
{

    private object mObj;
    private CardItemObj mCard;
    private ArmObject mArm;
    /// <summary>
    /// Upper bound for mCurCount: 1 for an arm, or the card's number for a card.
    /// </summary>
    private int mMaxCount = 0;
    private int mCurCount = 0;
    private UILabel mLabWillSale;
    private UILabel mLabInfoTitle;
    private UILabel mLabJiangHun;
    private GameObject mParTran;
    public SaleWJCardUI() { }

    static Dictionary<string, int> mk = new Dictionary<string, int>();
    
    public override void onRegister()
    {
        base.onRegister();
        // These lookups must finish before ShowCardInfo or CalcJiangHun use the labels.
        mLabWillSale = transform.FindChild("CountGroup").FindChild("Input").FindChild("Label").GetComponent<UILabel>();
        mLabInfoTitle = transform.FindChild("TipsLab").GetComponent<UILabel>();
        this.mLabJiangHun = this.transform.FindChild("CountGroup").FindChild("JiangHunCount").GetComponent<UILabel>();
        reciveListener(ProtocType.SellArmAck, onSellArmAck);
        reciveListener(ProtocType.SellGoodsAck, onSellGoodsAck);
    }

    void onSellGoodsAck(ReviceEvent evt)
    {
        SellGoodsAck sell_goods_ack = evt.GetMsg<SellGoodsAck>();
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(sell_goods_ack.error_no))
        {
            // The reward is computed from mCurCount when the reply arrives, so selling 3 units
            // reports 75.
            Warn("出售武将成功,获得将魂"+(mCurCount*25));
            // Three entries are popped here, while Quit and Cancel pop only one.
            AppContext.me.PopObj();
            AppContext.me.PopObj();
            AppContext.me.PopObj();
            Close();
        }
    }
    void onSellArmAck(ReviceEvent evt)
    {
        SellArmAck sell_arm_ack = evt.GetMsg<SellArmAck>();
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(sell_arm_ack.error_no))
        {
            Warn("出售武将成功,获得将魂" + (mCurCount * 25));
            AppContext.me.PopObj();
            AppContext.me.PopObj();
            AppContext.me.PopObj();
            Close();
        }
    }


    //发送请求
    void onSellArmReq(ArmObject arm)
    {
        SellArmReq sell_arm_req = new SellArmReq();
        // Only the id is sent, so an arm always sells as a single unit.
        sell_arm_req.id = arm.id;
        Send(ProtocType.SellArmReq, sell_arm_req);
    }

    void onSellGoodsReq(CardItemObj card, int count)
    {
        SellGoodsReq sell_goods_req = new SellGoodsReq();
        sell_goods_req.id = card.Id;
        // The button logic keeps the count at 1 or more unless mMaxCount is 0.
        sell_goods_req.number = (uint)count;
        Send(ProtocType.SellGoodsReq, sell_goods_req);
    }


    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        // The indexer throws if "data" or "parent" is missing, and the cast throws if "parent" is
        // not a GameObject.
        mObj = objects["data"];
        mParTran = (GameObject)objects["parent"];
        if(mObj!=null)
        {
            // Any other payload type leaves both fields null, so ShowCardInfo only sets the reward
            // label.
            if (mObj is ArmObject)
                mArm = (ArmObject)mObj;
            if (mObj is CardItemObj)
                mCard = (CardItemObj)mObj;
            ShowCardInfo();
        }

    
    }

    void ShowCardInfo()
    {
        if(mArm!=null)
        {
            mLabInfoTitle.text = "[fffce7]是否解除武将"+mArm.Card.name+"?[-]";
            mMaxCount = 1;
            mLabWillSale.text = "1";
            // The count is parsed back from the label that was just set, so it starts at 1.
            mCurCount = int.Parse(mLabWillSale.text);        }
        if(mCard!=null)
        {
            mLabWillSale.text = "1";
            mLabInfoTitle.text = "[fffce7]是否解除武将" + mCard.Record.name + "?[-]";
            mMaxCount = (int)mCard.number;
            mCurCount = int.Parse(mLabWillSale.text);
        }
        // The initial value of 25 matches one unit; later updates from CalcJiangHun wrap the
        // number in colour markup.
        this.mLabJiangHun.text = "25";
    }

    void CalcJiangHun(int cardcount)
    {
        // For example, a count of 4 gives 100.
        int jh= cardcount * 25;
        this.mLabJiangHun.text = "[fffce7]"+jh.ToString()+"[-]";
        // The count label mirrors mCurCount so that it stays in step with the shown reward.
        mLabWillSale.text = cardcount.ToString();
    }





    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "BtnAdd":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The count wraps around: with a maximum of 3, pressing add at 3 returns it to 1.
                // With a maximum of 0 and a count of 1, the else branch returns without any
                // update.
                if (mCurCount < mMaxCount)
                {
                    mCurCount++;
                    CalcJiangHun(mCurCount);
                }
                else if (mCurCount == mMaxCount)
                {
                    mCurCount = 1;
                    CalcJiangHun(mCurCount);
                }
                else
                {
                    return;
                }
                break;
            case "BtnMinus":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The count wraps from 1 back to mMaxCount; when that maximum is 0, the count and
                // the labels become 0.
                if (mCurCount > 1)
                {
                    mCurCount--;
                    CalcJiangHun(mCurCount);
                }
                else if (mCurCount == 1)
                {
                    mCurCount = mMaxCount;
                    CalcJiangHun(mCurCount);
                }
                else
                {
                    return;
                }
                break;
            case "Quit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                Close();
                break;
            case "BtnCancel":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                Close();
                break;
            case "BtnCommit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // If this check fails, the click does nothing further.
                if (!sf是否可点击(1))
                    return;
                if (mArm != null)
                {
                    // The checks run in order, and the first one that fails shows its warning and
                    // stops the sale.
                    if(mArm.Record.is_in_hurt==1)
                    {
                        Warn("受伤武将不能出售");
                        return;
                    }
                    if(mArm.Record.position==protoc.gameproto.ARM_POSITION.e_arm_in_sell)
                    {
                        Warn("武将在交易中");
                        return;
                    }
                    if(mArm.BufferList.Count>0)
                    {
                        Warn("修炼武将不能出售");
                        return;
                    }
                    if(ArmSE.me.IsInHospetal(mArm))
                    {
                        Warn("武将在治疗中");
                        return;
                    }
                    onSellArmReq(mArm);
                    // The indicator stays up until onSellArmAck or onSellGoodsAck closes it.
                    AppContext.me.ShowXiaoJuHua("加载数据中...");
                }
                if (mCard != null)
                {
                    onSellGoodsReq(mCard, mCurCount);
                    AppContext.me.ShowXiaoJuHua("加载数据中...");
                }
                break;
            default:
                break;
        }
    }
}
