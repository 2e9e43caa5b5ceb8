/*
 * Drives the tax-collection panel. init reads PlayerSE.me.ZhenShouData and sets button states,
 * visible panels and numbers. It runs on register and again on each zhenShouInfoChange event.
 * Clicks send collect, forced-collect and clear-cooldown requests, the last two only after a
 * YesOrNo confirmation. Reply handlers only report results through ErrorCode and messages; none of
 * them calls init, so the screen is redrawn only by the data-change event.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using UnityEngine;

public class ZhenShouUI:BaseView
{
    private protoc.gameproto.UpdateZhenShouInfo info;
    private bool isZhenShou;
    private long last_remaining_time;
    public ZhenShouUI()
        : base()
    {

    }

    public override void onRegister()
    {

        reciveListener(ProtocType.ZhenShouAck, onZhenShouAck);
        reciveListener(ProtocType.QiangZhenAck, onQiangZhenAck);
        reciveListener(ProtocType.UseYuanBaoClearZhenShouCD, onUseYuanBaoClearZhenShouCD);
        addEventListener(DataChangeEvent.zhenShouInfoChange, onzhenShouInfoChange);
        
        // Draws the current data at once; later updates arrive through onzhenShouInfoChange.
        init();


    }
    void onzhenShouInfoChange(CEvent evt)
    {
        init();
    }

    void init()
    {

        // With no data yet, the panel is left as it is.
        if (PlayerSE.me.ZhenShouData != null)
        {

            info = PlayerSE.me.ZhenShouData.GetData<UpdateZhenShouInfo>();
            int curr_qia_jin = info.qiangzhen_yuanbao;
            // A forced-collect cost of 0 disables the forced-collect button and gives it the dark
            // sprite.
            if (curr_qia_jin == 0)
            {

                transform.FindChild("Buttons").FindChild("BtQianZhen").GetComponent<BoxCollider>().enabled = false;
                transform.FindChild("Buttons").FindChild("BtQianZhen").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";


            }
            else
            {
                transform.FindChild("Buttons").FindChild("BtQianZhen").GetComponent<BoxCollider>().enabled = true;
                transform.FindChild("Buttons").FindChild("BtQianZhen").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_blue";
            }
            long curr_remaining_time = (long)PlayerSE.me.ZhenShouData.leftTime;
            int zheng_shou_gold = info.zhenshou_gold;
            int curr_zheng_shou_number = info.zhenshou_max_times;
            int curr_zheng_shou_times = info.zhenshou_times;

            // A positive leftTime means a collection is running: the timer panel replaces the
            // collect panel and the collect button is disabled.
            if (curr_remaining_time > 0)//在征收中  修改征收按钮状态
            {
                
                Debug.Log("正在征收中");
                transform.FindChild("ZhenShouItem1").gameObject.SetActive (false);
                transform.FindChild("ZhenShouItem2").gameObject.SetActive(true);

                transform.FindChild("Buttons").FindChild("BtZhenShou").GetComponent<BoxCollider>().enabled = false;
                transform.FindChild("Buttons").FindChild("BtZhenShou").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
            }
            else
            {
                Debug.Log("不在征收中");
          
                transform.FindChild("Buttons").FindChild("BtZhenShou").GetComponent<BoxCollider>().enabled = true;
                transform.FindChild("Buttons").FindChild("BtZhenShou").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_blue";
                transform.FindChild("ZhenShouItem1").gameObject.SetActive(true);
                transform.FindChild("ZhenShouItem2").gameObject.SetActive(false);
            }

            // Remaining collections: with 5 allowed and 2 used, shows 3.
            transform.FindChild("TitleItem").FindChild("number0").GetComponent<UILabel>().text = (curr_zheng_shou_number - curr_zheng_shou_times).ToString();

            // Reset to "0" here and overwritten only for a VIP player with a non-null vipConf.
            transform.FindChild("TitleItem").FindChild("number").GetComponent<UILabel>().text = "0";

            transform.FindChild("ZhenShouItem1").FindChild("Number").GetComponent<UILabel>().text = zheng_shou_gold.ToString();

            // Forced collection shows five times the normal gold: 200 gives 1000.
            transform.FindChild("QiangZhenItem").FindChild("number").GetComponent<UILabel>().text = (zheng_shou_gold*5).ToString();

            // At VIP 0 the forced-collect button only gets the dark sprite; its collider keeps the
            // state set above.
            if (PlayerSE.me.vipLevel == 0)
            {
                transform.FindChild("QiangZhenItem2").gameObject.SetActive(true);
                transform.FindChild("QiangZhenItem").gameObject.SetActive(false);
                transform.FindChild("Buttons").FindChild("BtQianZhen").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
            }
            else
            {
                transform.FindChild("QiangZhenItem2").gameObject.SetActive(false);
                transform.FindChild("QiangZhenItem").gameObject.SetActive(true);
                if (PlayerSE.me.vipConf==null)
                {
                    transform.FindChild("TitleItem").FindChild("number").GetComponent<UILabel>().text = "0";
                }
                else
                {
                    transform.FindChild("TitleItem").FindChild("number").GetComponent<UILabel>().text = info.qiangzhen_yuanbao.ToString();
                
                }
            }


            // The countdown text is also set at zero; ZhenShouItem2 is hidden in that case anyway.
            if (curr_remaining_time >= 0)
            {
                transform.FindChild("ZhenShouItem2").FindChild("Time").GetComponent<UILabel>().text = StrHelper.SecondTohms(curr_remaining_time);
            }
        }

    }

    void onZhenShouAck(ReviceEvent evt)
    {
        ZhenShouAck zheN = evt.GetMsg<ZhenShouAck>();
        // ErrorCode returns true on success here, and the success text is shown through Error.
        if (ErrorCode(zheN.error_no))
        {
            Error("征收成功");
        }

    }

    void onQiangZhenAck(ReviceEvent evt)
    {
        Debug.Log("强征返回");
        QiangZhenAck qiangZhenAck = evt.GetMsg<QiangZhenAck>();
        if (ErrorCode(qiangZhenAck.error_no)) 
        {
            Error("强征成功");
        }
    }

    void onYes(List<object> Params)
    {
        QiangZhenReq qiangZhenReq = new QiangZhenReq();
        Send(ProtocType.QiangZhenReq, qiangZhenReq); 
    }

    void sendUseYuanBaoClearZhenShouCD(List<object> Params)
    {
        UseYuanBaoClearZhenShouCD useYuanBaoClearZhenShouCD = new UseYuanBaoClearZhenShouCD();
        // Cost is fixed at 10 in both clear requests; the price computed in onClearZhenShouCD only
        // picks the branch and the dialog text. This one sends currency_kind 1,
        // sendUseLiJuanClearZhenShouCD sends 2.
        useYuanBaoClearZhenShouCD.cost = 10;
        useYuanBaoClearZhenShouCD.currency_kind  = 1;
        Send(ProtocType.UseYuanBaoClearZhenShouCD, useYuanBaoClearZhenShouCD);
        
    }

    void sendUseLiJuanClearZhenShouCD(List<object> Params)
    {
        UseYuanBaoClearZhenShouCD useYuanBaoClearZhenShouCD = new UseYuanBaoClearZhenShouCD();
        useYuanBaoClearZhenShouCD.cost = 10;
        useYuanBaoClearZhenShouCD.currency_kind = 2;
        Send(ProtocType.UseYuanBaoClearZhenShouCD, useYuanBaoClearZhenShouCD);
    }
    void onUseYuanBaoClearZhenShouCD(ReviceEvent evt)
    {
        UseYuanBaoClearZhenShouCD useYuanBaoClearZhenShouCD  = evt.GetMsg<UseYuanBaoClearZhenShouCD>();
        if (ErrorCode(useYuanBaoClearZhenShouCD.error_no))
        {
            Warn("清除征收CD成功");
            

        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "BtZhenShou"://征收按钮
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                ZhenShouReq zheN = new ZhenShouReq();
                Send(ProtocType.ZhenShouReq, zheN);
                break;
            case "BtQianZhen"://强征按钮
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                YesOrNo("强征", "是否使用强征令强征？",onYes);
                
                
                break;
            case "BtAddSpeed":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // leftTime is cast to int, priced by calZhengShouCD, then cast to uint for the
                // balance checks.
                onClearZhenShouCD((uint)calZhengShouCD((int)PlayerSE.me.ZhenShouData.leftTime));
                break;

            // Closes first, then pops from the AppContext stack.
            case "btnQuit":  //关闭界面
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                AppContext.me.PopObj();
                break;
            default:
                break;
        }


    }
    
  

    /// <summary>
    /// 3 per whole minute left, using integer division: 150 seconds is 2 minutes, giving 6, and
    /// anything under 60 seconds costs 0.
    /// </summary>
    int calZhengShouCD(int time)
    {
        return time /60*3;
    }
    void onClearZhenShouCD(uint _price)
    {
        //需要的价格
        uint currPrice = _price;
        //拥有的元宝
        uint _yuanbao = PlayerSE.me.yuanbao;
        //拥有的礼券
        uint _liquan = PlayerSE.me.qYuanBao;

        // The three conditions don't overlap, so only one dialog opens. Enough yuanbao confirms
        // with currency_kind 2. Too little yuanbao but enough qYuanBao confirms with currency_kind
        // 1. Too little of both shows a dialog with no callback.
        if (_yuanbao >= currPrice)
        {
            YesOrNo("清除CD", "使用" + currPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseLiJuanClearZhenShouCD);
        }
        if (_yuanbao < currPrice && _liquan >= currPrice)
        {
            YesOrNo("清除CD", "使用" + currPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseYuanBaoClearZhenShouCD);
        }

        if (_yuanbao < currPrice && _liquan < currPrice)
        {
            YesOrNo("清除CD", "礼券和元宝不足,请充值");
        }
    }



}  
