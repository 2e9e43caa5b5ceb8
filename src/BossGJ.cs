/*
 * Runs the auto-battle panel for the boss war, keeping its state on the shared BossWarSE.me object
 * so other views and later panels see the same flags. onRegister stores this panel as BossGJPanel,
 * hooks the boss events and the ranking ack, and init starts a TimeItem countdown seeded from
 * nextwar. Each tick writes the remaining seconds back to nextwar, and Update polls that value:
 * above 10 with isAutoFuHo on, it sends one CD removal request; at 0 it sends one StartAWarReq.
 * isSendOk2 and isSendOK keep each request from repeating. Boss events restart the countdown and
 * ask for the ranking list, whose ack rewrites the stats labels.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class BossGJ:BaseView {
    private UILabel _mTime;
    private UILabel _mShiZiJia;
    private UILabel _mBiaoShi;
    private Transform _mInfoGroup;
    private UILabel _mChangCi;
    private UILabel _mPaiMin;
    private UILabel _mShangHai;
    private UILabel _mShengWan;
    
    private UILabel _btnTxt;
    
    private bool isAutoFight=true;
    private bool isAutoFuHuo=false;
    private bool isCanSendFight=false;

    private TimeItem titem;

    private UISprite autoFightSpr;
    private UISprite autoFuHuoSpr;

    public override void onRegister() {
        base.onRegister();
        // Registering this object lets BossFuHuoTip reactivate it instead of creating a second
        // panel.
        BossWarSE.me.BossGJPanel=gameObject;
        transform.localPosition=Vector3.zero;
        _btnTxt=transform.FindChild("Win9Ultimate").FindChild("btnSure").FindChild("Label").GetComponent<UILabel>();
        _mTime=transform.FindChild("time").GetComponent<UILabel>();
        _mShiZiJia=transform.FindChild("info1").GetComponent<UILabel>();
        _mInfoGroup=transform.FindChild("InfoGroup");

        _mChangCi=_mInfoGroup.FindChild("ChangCi").GetComponent<UILabel>();
        _mPaiMin=_mInfoGroup.FindChild("PaiMin").GetComponent<UILabel>();
        _mShangHai=_mInfoGroup.FindChild("ShangHai").GetComponent<UILabel>();
        _mShengWan=_mInfoGroup.FindChild("ShengWan").GetComponent<UILabel>();

        // BossReplayTime and BossRefreshTime restart the countdown, BossWarGJClose ends
        // auto-battle, and the ranking ack fills the stats labels.
        addEventListener(BossWarEvent.BossReplayTime,onBossReplayTime);
        reciveListener(ProtocType.ShangHaiPaiMingAck,onShangHaiPaiMingAck);
        addEventListener(BossWarEvent.BossWarGJClose,onBossWarGJClose);
        addEventListener(BossWarEvent.BossRefreshTime,onBossRefreshTime);
        _mShiZiJia.text="十字架:"+getDaoJuShiZiJia();
        init();
    }

    private void init() {
        _mChangCi.text="累计场次: [FF0033]"+BossWarSE.me.commonCOunt;
        _mShengWan.text="累计声望: [FF0033]"+BossWarSE.me.ShengWan;
        _mShangHai.text="累计伤害: [FF0033]"+BossWarSE.me.DAMAGEs;
        _mPaiMin.text="榜单排名: [FF0033]"+BossWarSE.me.myCount;

        // A new TimeItem is added on each init call; ondTimeToLabel formats each tick instead of
        // the TimeItem's own text.
        titem=_mTime.gameObject.AddComponent<TimeItem>();
        titem.label=_mTime;
        titem.leftTimes=BossWarSE.me.nextwar;
        titem.TimeScale=0.7f;
        titem.dTimeToString+=ondTimeToLabel;
        titem.Start();
    }

    /// <summary>
    /// lefttime is truncated, so 12.7 shows "12s" and stores 12 in nextwar; any value at or below
    /// zero is stored as exactly 0, which is the value Update waits for.
    /// </summary>
    private void ondTimeToLabel(UILabel label,double lefttime,TimeItem titem) {
        if(lefttime>0) {
            label.text=(int)lefttime+"s";
            BossWarSE.me.nextwar=(int)lefttime;
        } else {
            label.text="0s";
            BossWarSE.me.nextwar=0;
        }
    }

    private void Update() {
        if(BossWarSE.me.isGJ) {
            // With nextwar at 15, isAutoFuHo on and isSendOk2 false, this runs once. Setting
            // isSendOk2 first keeps later frames from re-entering while the flag stays set.
            if(!BossWarSE.me.isSendOk2&&BossWarSE.me.nextwar>10&&BossWarSE.me.isAutoFuHo) {
                Debug.LogError("自动复活达成");
                BossWarSE.me.isSendOk2=true;
                if(getDaoJuShiZiJia()>0) {
                    sendRemoveCurBossBattleCDReq(0);
                } else {
                    Warn("十字架不足，退出自动复活模式");
                    // With no items left, auto-revive is turned off and the button's collider is
                    // disabled, so it cannot be switched back on from this panel. autoFuHuoSpr is
                    // only assigned in InitData, so this branch needs InitData to have run.
                    autoFuHuoSpr.spriteName="BSBlackSelect";
                    autoFuHuoSpr.transform.parent.GetComponent<BoxCollider>().enabled=false;
                    BossWarSE.me.isAutoFuHo=false;
                }
            }

            // Testing for exactly 0 depends on ondTimeToLabel clamping non-positive times to 0.
            if(!BossWarSE.me.isSendOK&&BossWarSE.me.nextwar==0) {
                Debug.LogError("请求战斗");
                BossWarSE.me.isSendOK=true;
                sendStartAWarReq();
            }
        }
    }

    private void onBossWarGJClose(CEvent evt) {
        BossWarSE.me.isGJ=false;
        BossWarSE.me.isAutoFuHo=false;
        Close();
    }

    private void sendRemoveCurBossBattleCDReq(int _type) {
        RemoveCurBossBattleCDReq req=new RemoveCurBossBattleCDReq();
        req.type=_type;
        Send(ProtocType.RemoveCurBossBattleCDReq,req);
    }

    /// <summary>
    /// Handles a finished challenge: restarts the countdown from the new nextwar and bumps the
    /// stats. The labels are only rewritten when the ranking ack arrives.
    /// </summary>
    private void onBossReplayTime(CEvent evt) {
        Debug.Log("挑战成功，刷新时间");
        titem.leftTimes=BossWarSE.me.nextwar;
        titem.Start();
        

        BossWarSE.me.commonCOunt+=1;
        // ShengWan is derived, not accumulated: after 4 battles it becomes 40.
        BossWarSE.me.ShengWan=BossWarSE.me.commonCOunt*10;

        uint titleId=PlayerSE.me.title_id;

        // title_id picks the ranking list: 1–3 → 0, 4–5 → 1, 6–7 → 2, 8–9 → 3. A title of 0 or
        // above 9 sends no request, so the labels keep their old values.
        if(titleId>=1&&titleId<=3) {
            sendShangHaiPaiMingReq(0);
        } else if(titleId>=4&&titleId<=5) {
            sendShangHaiPaiMingReq(1);
        } else if(titleId>=6&&titleId<=7) {
            sendShangHaiPaiMingReq(2);
        } else if(titleId>=8&&titleId<=9) {
            sendShangHaiPaiMingReq(3);
        }
    }

    /// <summary>
    /// Same as onBossReplayTime but without changing commonCOunt or ShengWan.
    /// </summary>
    private void onBossRefreshTime(CEvent evt) {
        titem.leftTimes=BossWarSE.me.nextwar;
        titem.Start();

        uint titleId=PlayerSE.me.title_id;

        if(titleId>=1&&titleId<=3) {
            sendShangHaiPaiMingReq(0);
        } else if(titleId>=4&&titleId<=5) {
            sendShangHaiPaiMingReq(1);
        } else if(titleId>=6&&titleId<=7) {
            sendShangHaiPaiMingReq(2);
        } else if(titleId>=8&&titleId<=9) {
            sendShangHaiPaiMingReq(3);
        }
    }

    /// <summary>
    /// Rewrites every stats label from BossWarSE.me and re-reads the item count, so it is the
    /// single place the panel text is refreshed after init.
    /// </summary>
    private void onBossChangeData() {
        _mChangCi.text="累计场次: [FF0033]"+BossWarSE.me.commonCOunt;
        _mShengWan.text="累计声望: [FF0033]"+BossWarSE.me.ShengWan;
        _mShangHai.text="累计伤害: [FF0033]"+BossWarSE.me.DAMAGEs;
        _mPaiMin.text="榜单排名: [FF0033]"+BossWarSE.me.myCount;
        _mShiZiJia.text="十字架:"+getDaoJuShiZiJia();
    }

    private void sendShangHaiPaiMingReq(int _id) {
        ShangHaiPaiMingReq req=new ShangHaiPaiMingReq();
        req.id=_id;
        Send(ProtocType.ShangHaiPaiMingReq,req);
    }

    private void onShangHaiPaiMingAck(ReviceEvent evt) {
        Debug.Log("收到伤害排行榜");
        ShangHaiPaiMingAck back=evt.GetMsg<ShangHaiPaiMingAck>();
        // If the player is not found, or the list is empty, q and myShangHai stay 0, so the panel
        // shows rank 0 and damage 0.
        int q=0;
        int myShangHai=0;
        if(back.palyers.Count>0) {
            BossWarSE.me.DAMAGEs=back.palyers[0].shangHaiZhi;
            // The first entry is taken off before searching, so ranks count from the second entry
            // of the original list.
            back.palyers.RemoveAt(0);
            if(back.palyers.Count>0) {
                for(int i=0;i<back.palyers.Count;i++) {
                    // Players are matched by name, and a later duplicate name overwrites an
                    // earlier match. A match at index 2 of the shortened list gives rank 3.
                    if(back.palyers[i].playername==PlayerSE.me.playername) {
                        q=i+1;
                        myShangHai=back.palyers[i].shangHaiZhi;
                    }
                }
            }

        }

        BossWarSE.me.DAMAGEs=myShangHai;
        BossWarSE.me.myCount=q;
        onBossChangeData();

    }

    private void sendStartAWarReq() {
        protoc.gameproto.StartAWarReq req=new protoc.gameproto.StartAWarReq();
        Send(ProtocType.StartAWarReq,req);
    }

    /// <summary>
    /// Expects an "isAutoFuHuo" bool in objects; a missing key throws. The sprite lookups here are
    /// the only place autoFightSpr and autoFuHuoSpr are set, so Update and the click handler rely
    /// on this having run.
    /// </summary>
    public override void InitData(Dictionary<string,object> objects) {
        base.InitData(objects);
        isAutoFuHuo=(bool)objects["isAutoFuHuo"];

        autoFightSpr=transform.FindChild("BtnFuHuo").FindChild("Sprite").GetComponent<UISprite>();
        autoFuHuoSpr=transform.FindChild("BtnAutoFuHuo").FindChild("Sprite").GetComponent<UISprite>();


        if(isAutoFuHuo) {
            autoFuHuoSpr.spriteName="BSLightSelect";
            BossWarSE.me.isAutoFuHo=true;
        }

        // isAutoFight is true from its initializer, so InitData always turns isGJ on and labels
        // the button for cancelling.
        if(isAutoFight) {
            autoFightSpr.spriteName="BSLightSelect";
            BossWarSE.me.isGJ=true;
        }

        if(BossWarSE.me.isGJ) {
            _btnTxt.text="取消挂机";
        }
    }

    public override void UI_OnClick(NGUIEvent evt) {
        base.UI_OnClick(evt);
        switch(evt.Targert.name) {
            case "btnQuit":
                Debug.Log("隐藏该界面");
                // The panel is moved off-screen rather than closed, so the object and its Update
                // keep running the auto-battle while hidden.
                transform.localPosition=new Vector3(0,-3000,0);
                break;
            case "BtnAutoFuHuo":
                // Unlike BossFuHuoTip, this toggle does not check the item count; Update checks it
                // when the auto-revive actually fires.
                if(isAutoFuHuo) {
                    autoFuHuoSpr.spriteName="BSBlackSelect";
                    isAutoFuHuo=false;
                    BossWarSE.me.isAutoFuHo=false;
                } else {
                    autoFuHuoSpr.spriteName="BSLightSelect";
                    isAutoFuHuo=true;
                    BossWarSE.me.isAutoFuHo=true;
                }
                break;
            case "BtnFuHuo":
                break;
            case "btnSure":
                // Cancelling clears BossGJPanel before Close, so the next confirm in BossFuHuoTip
                // creates a fresh panel.
                if(BossWarSE.me.isGJ) {
                    _btnTxt.text="开始挂机";
                    BossWarSE.me.isGJ=false;
                    BossWarSE.me.isAutoFuHo=false;
                    BossWarSE.me.BossGJPanel=null;
                    Close();
                } else {
                    _btnTxt.text="取消挂机";
                    BossWarSE.me.isGJ=true;
                }
                break;
        }
    }

    private int getDaoJuShiZiJia() {
        return CangKuSE.me.GetDaojuCount(280);
    }
}
