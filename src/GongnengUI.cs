/*
 * A function menu that shows a badge with the number of claimable achievement rewards, answers
 * button clicks, and handles server acknowledgements. On registration it hides both page arrows,
 * subscribes to the unlock ack, the boss-battle acks and ChengJiuEvent.AwardDec, and fills in the
 * badge. Most clicks check the feature with AppContext.me.CheckFunc, play the button sound, then
 * send a request or open another UI and pass this GameObject to AppContext.me.PushObj. Boss-battle
 * acks are stored on BossWarSE.me, and only the NPC ack opens the boss-war UI and closes this
 * menu.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;


public class GongnengUI : BaseView
{
    /// <summary>
    /// Page arrows. onRegister hides both, and onCenterChange shows only the one that points to the
    /// other page.
    /// </summary>
    GameObject mRight;
    GameObject mLeft;
    MyCenterOnChild myCenterOnChild;
    GameObject mChengJiuTips;
    BoxCollider p1box;
    BoxCollider p2box;
    bool sf是否设置过z;
    /// <summary>
    /// Reset to false by onUnLock. While it is true, the mail button only plays its sound.
    /// </summary>
    bool lockMail = false;
    static Dictionary<string, int> jd;
    public  override void onRegister()
    {
        base.onRegister();
        mLeft = transform.FindChild("LeftArrow").gameObject;
        mRight = transform.FindChild("RightArrow").gameObject;
        // Badge over the achievement button on Page1. Its child "Label" shows the reward count.
        mChengJiuTips = transform.FindChild("Panel").FindChild("Tabel").FindChild("Page1").FindChild("BtFuncChenJou").FindChild("Tips").gameObject;

        mLeft.SetActive(false);
        mRight.SetActive(false);

      

        // onUnLock clears lockMail and calls AppContext.me.CloseXiaoJuHua.
        reciveListener(ProtocType.GetAllSysMsgAck, onUnLock);

        // PageIndex 0 matches the index that onCenterChange gives to Page1.
        myCenterOnChild = transform.FindChild("Panel").FindChild("Tabel").GetComponent<MyCenterOnChild>();
        myCenterOnChild.Way = 1;
        myCenterOnChild.PageIndex = 0;

        // The badge is shown only when ky领奖id列表 has entries, and counts above 99 are capped as
        // text, e.g. 120 shows "99+" and 7 shows "7". onAwardDec runs the same check again each
        // time ChengJiuEvent.AwardDec fires.
        if (ChengjiuSE.me.ky领奖id列表.Count > 0)
        {
            mChengJiuTips.SetActive(true);
            if (ChengjiuSE.me.ky领奖id列表.Count > 99)
            {
                mChengJiuTips.transform.FindChild("Label").GetComponent<UILabel>().text = "99+";
            }
            else
            {
                mChengJiuTips.transform.FindChild("Label").GetComponent<UILabel>().text = ChengjiuSE.me.ky领奖id列表.Count.ToString();
            }
        }
        else
        {
            mChengJiuTips.SetActive(false);
        }

        addEventListener(ChengJiuEvent.AwardDec, onAwardDec);


        // Of these boss acks, all but JoinInBossBattleAck and GetYaoHunAck store their message on
        // BossWarSE.me.
        reciveListener(ProtocType.JoinInBossBattleAck, onJoinInBossBattleAck);
        reciveListener(ProtocType.BossBattleMapInfoAck, onBossBattleMapInfoAck);
        reciveListener(ProtocType.GetBossBattleNPCACK, onGetBossBattleNPCACK);
        reciveListener(ProtocType.GetYaoHunAck, onGetYaoHunAck);
        reciveListener(ProtocType.GetCurBossBattleCDAck, onGetCurBossBattleCDAck);
        reciveListener(ProtocType.GetPlayerMsgAck, onGetPlayerMsgAck);
        reciveListener(ProtocType.GetBossBattleLeftTimeAck, onGetBossBattleLeftTimeAck);
    }
    /// <summary>
    /// Registered from UI_OnClick only when AppContext.me.LianPoData is null. It opens the LianPo
    /// UI and then unsubscribes itself, so a later HuangJinPanleDataAck does not open the UI again.
    /// </summary>
    private void onHuangJinPanle1(ReviceEvent e)
    {
        LianPoEvent.UIShow().dEvent();
        removeRecive(ProtocType.HuangJinPanleDataAck, onHuangJinPanle1);
    }
    public override void Update()
    {
        base.Update();
    }
    /// <summary>
    /// Recomputes the achievement badge from ChengjiuSE.me.ky领奖id列表, with the same 99+ cap that
    /// onRegister uses.
    /// </summary>
    private void onAwardDec(CEvent e)
    {
        var evt = e.toEvent<ChengJiuEvent>();
        if (ChengjiuSE.me.ky领奖id列表.Count > 0)
        {
            mChengJiuTips.SetActive(true);
            if (ChengjiuSE.me.ky领奖id列表.Count > 99)
            {
                mChengJiuTips.transform.FindChild("Label").GetComponent<UILabel>().text = "99+";
            }
            else
            {
                mChengJiuTips.transform.FindChild("Label").GetComponent<UILabel>().text = ChengjiuSE.me.ky领奖id列表.Count.ToString();
            }
        }
        else
        {
            mChengJiuTips.SetActive(false);
        }
    }
    /// <summary>
    /// Maps the centred page's name to arrow visibility and PageIndex. Page1 gives index 0 with
    /// only the right arrow, and Page2 gives index 1 with only the left arrow. Any other name
    /// leaves all three unchanged.
    /// </summary>
    void onCenterChange(CEvent evt)
    {
        var go = evt.toEvent<HelpEvent>().go;
        if(go.name == "Page1")
        {
            mRight.SetActive(true);
            mLeft.SetActive(false);
            myCenterOnChild.PageIndex = 0;
        }
        if (go.name == "Page2")
        {
            mRight.SetActive(false);
            mLeft.SetActive(true);
            myCenterOnChild.PageIndex = 1;
        }

    }
    /// <summary>
    /// 功能按钮解锁数据请求返回
    /// </summary>
    /// <param name="e"></param>
    void onUnLock(ReviceEvent e)
    {
        lockMail = false;
        AppContext.me.CloseXiaoJuHua();
    }
    /// <summary>
    /// The HuiZhan click that calls this shows the wait message and closes this view itself.
    /// </summary>
    void sendGetBattlePanelReq()
    {
        var bodyBuf = new GetBattlePanelReq();
        Send(ProtocType.GetBattlePanelReq, bodyBuf);
    }
    //1.竞技场（试炼）
    void sendGetExerciseRankReq()
    {
        var bodyBuf = new GetExerciseRankReq();
        Send(ProtocType.GetExerciseRankReq, bodyBuf);
        AppContext.me.ShowXiaoJuHua("数据加载中，请稍等...");
    }
    /// <summary>
    /// The reply is handled by onJoinInBossBattleAck, which registers nothing and opens no UI.
    /// </summary>
    void sendJoinInBossBattleReq()
    {
        var bodyBuf = new JoinInBossBattleReq();
        Send(ProtocType.JoinInBossBattleReq, bodyBuf);
        Debug.Log("发送了bosswar协议");
    }
    private void onJoinInBossBattleAck(ReviceEvent evt)
    {
        Debug.Log("收到boss战数据包");
        var msg = evt.GetMsg<JoinInBossBattleAck>();
        // The success line is logged only when ErrorCode returns true. Nothing else happens in
        // this handler.
        if (ErrorCode(msg.errorCode))
        {
            Debug.Log("加入BOSS战成功");
        }
    }
    private void onBossBattleMapInfoAck(ReviceEvent evt)
    {
        Debug.Log("收到地图中每个城池的boss战信息,缓存...");
        BossBattleMapInfoAck msg = evt.GetMsg<BossBattleMapInfoAck>();
        BossWarSE.me.mapInfoAck = msg;
    }
    private void onGetBossBattleNPCACK(ReviceEvent evt)
    {
        Debug.Log("收到boss信息数据包,缓存。。。。");
        GetBossBattleNPCACK msg = evt.GetMsg<GetBossBattleNPCACK>();
        BossWarSE.me.NPCACK = msg;
        // After storing its message, this opens BSBossWarUI as a single instance under
        // NoFightLayerBg and then closes this menu.
        UIShow(UI.BSBossWarUI).SetParent(UILayer.NoFightLayerBg).OnlyOne().MiniLoader().dEvent();
        this.Close();
    }
    private void onGetYaoHunAck(ReviceEvent evt)
    {
        GetYaoHunAck msg = evt.GetMsg<GetYaoHunAck>();
        Debug.Log("收到妖魂数量，缓存之" + msg.cur_yaohun);
    }
    private void onGetCurBossBattleCDAck(ReviceEvent evt)
    {
        GetCurBossBattleCDAck msg = evt.GetMsg<GetCurBossBattleCDAck>();
        BossWarSE.me.BattleCDAck = msg;
        Debug.Log("收到bossbattleCDACK信息,缓存");
    }
    private void onGetPlayerMsgAck(ReviceEvent evt)
    {
        GetPlayerMsgAck msg = evt.GetMsg<GetPlayerMsgAck>();
        BossWarSE.me.PlayerMsgAck = msg;
        Debug.Log("收到玩家信息,缓存之");
    }
    private void onGetBossBattleLeftTimeAck(ReviceEvent evt)
    {
        GetBossBattleLeftTimeAck msg = evt.GetMsg<GetBossBattleLeftTimeAck>();
        BossWarSE.me.BattleLeftTimeAck = msg;
        Debug.Log("收到bossLeftTimeACK信息,缓存");
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        // Branches guarded by CheckFunc skip their action when it returns false. ChenJou, PaiMing,
        // Vip and TuJian first open their target. They push this view when
        // AppContext.me.GuidUI.isRunging is false and close it when it is true.
        switch (evt.Targert.name)
        {
            case "BtFuncShiLian"://【试炼】按钮
                if (AppContext.me.CheckFunc(FunctionType.sl试炼))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    sendGetExerciseRankReq();
                    AppContext.me.PushObj(this.gameObject);
                }
                break;
            case "BtFuncWeiTuo"://【委托】按钮
                if (AppContext.me.CheckFunc(FunctionType.wt委托))
                {
                    // With qiyueCity at 0 the error is shown and the method returns, so no sound
                    // plays and nothing is pushed.
                    if (PlayerSE.me.qiyueCity == 0)
                    {
                        Error("请先打开地图，接受城池委托");
                        return;
                    }
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    TaskSE.me.OpenWeiTuo();
                    AppContext.me.PushObj(this.gameObject);
                }
                break;
            case "BtFuncHuiZhan"://【会战】按钮
                if (AppContext.me.CheckFunc(FunctionType.hz会战))
                {
                    // Unlike the other branches, this one closes the view at once instead of
                    // pushing it.
                    Debug.Log("会战声望足够" + PlayerSE.me.exp);
                    sendGetBattlePanelReq();
                    AppContext.me.ShowXiaoJuHua("初始化会战数据,请稍等...");
                    Close();
                }
                break;
            case "BtFuncLianPo":
                if (AppContext.me.CheckFunc(FunctionType.hj黄巾连破))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // With no cached LianPoData, the UI opens only from onHuangJinPanle1 once the
                    // panel ack arrives. Otherwise it opens straight away.
                    if (AppContext.me.LianPoData == null)
                    {
                        reciveListener(ProtocType.HuangJinPanleDataAck, onHuangJinPanle1);
                        Send(ProtocType.HuangJinPanleDataReq, new HuangJinPanleDataReq());
                    }
                    else
                    {
                        LianPoEvent.UIShow().dEvent();
                    }
                    AppContext.me.PushObj(this.gameObject);
                }
                break;
            case "BtFuncYouJian":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (!lockMail)
                {
                    // Clears TipSE.me.YouJian before opening the mail UI in the middle layer.
                    TipSE.me.YouJian = false;
                    UIShow(UI.YouJian).MiniLoader().SetParent(UILayer.middle).dEvent();
                    AppContext.me.PushObj(this.gameObject);
                }
                break;
            case "BtFuncChenJou":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.ChengJiuDiaUI).MiniLoader().SetParent(UILayer.middle).dEvent();
                if (!AppContext.me.GuidUI.isRunging)
                {
                    AppContext.me.PushObj(this.gameObject);
                }
                else
                {
                    Close();
                }
                break;
            case "BtFuncPaiMing":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Dispatches a PaiHangEvent.GetExp rather than opening a UI here.
                dEvent(new PaiHangEvent(PaiHangEvent.GetExp));
                if (!AppContext.me.GuidUI.isRunging)
                {
                    AppContext.me.PushObj(this.gameObject);
                }
                else
                {
                   Close();
                }
                break;
            case "BtFuncJiaoYi":
                if (AppContext.me.CheckFunc(FunctionType.jy交易))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(this.gameObject);
                    UIShow(UI.JiaoYiUI).MiniLoader().SetParent(UILayer.middle).dEvent();
                }
              
                break;
            case "BtFuncMap":
                // The map uses the same wt委托 unlock check as the WeiTuo button.
                if (AppContext.me.CheckFunc(FunctionType.wt委托))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PushObj(this.gameObject);
                    UIShow(UI.wordMaps).MiniLoader().dEvent();
                }
                break;
            case "BtFuncVip":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.VipUI).MiniLoader().dEvent();
                if (!AppContext.me.GuidUI.isRunging)
                {
                    AppContext.me.PushObj(this.gameObject);
                }
                else
                {
                    Close();
                }
                break;
            case "BtFuncTuJian":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.TuJianUI).MiniLoader().dEvent();
                if (!AppContext.me.GuidUI.isRunging)
                {
                    AppContext.me.PushObj(this.gameObject);
                }
                else
                {
                    Close();
                }
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "BtFuncBossWar":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Only the join request is sent. This view is neither pushed nor closed here, and
                // onGetBossBattleNPCACK closes it when that ack arrives.
                if (AppContext.me.CheckFunc(FunctionType.bw功能))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    sendJoinInBossBattleReq();
                }
                break;
        }
    }
}
