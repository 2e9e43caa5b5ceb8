/*
 * Plays queued notices one at a time: title changes, achievements, rewards, special effects and
 * bag-full notices collect in tips, and each notice is shown through its own popup panel. Update
 * starts playback only when NoFightRoot exists, no fight is running and WaitTip is clear; it then
 * sets WaitTip and calls TipNext, which takes the head of the queue. Each panel's end event
 * reaches onEndTip, which either plays the next entry or clears WaitTip. The same view turns
 * connection failures into yes dialogs that quit the app, shows warnings and errors as HUD text,
 * and keeps closed TipUI objects for reuse by later dialogs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protoc.gameproto;
using Event = NbLab.U3D.Event.CEvent;

public class TopUI : BaseView {

    public HUDText hudText;
    public JiaGuanJinJueUI jiaGuanJinJueUi;
    public FinishChengJiuUI finishChengJiuUi;
    public JiangLiUI JiangLiUi;
    UILabel lab26p2;
    /// <summary>
    /// Holds a mix of DataChangeEvent, ChengJiuEvent, DareAwardResultNtf, TeXiaoTypeNtf and
    /// PacketFullNtf; TipNext picks the handling by runtime type.
    /// </summary>
    List<System.Object> tips = new List<object>();
    public bool isTest = false;
    /// <summary>
    /// Gets every warning text pushed onto it.
    /// </summary>
    Stack<string> mStack = new Stack<string>();
    /// <summary>
    /// Closed TipUI objects kept for reuse, oldest first.
    /// </summary>
    public List<GameObject> TipWinList = new List<GameObject>();
    public override void onRegister() {
        base.onRegister();
        addEventListener(ViewEvent.Loaded, onLoaded);
        addEventListener(TipEvent.Dialog, onDialog);
        addEventListener(TipEvent.Close, onTipClose);
        addEventListener(TipEvent.Warm, onWarm);
        addEventListener(TipEvent.Error, onError);
        addEventListener(DataChangeEvent.PlayerTitleChange, onPlayerTitleChange);
        addEventListener("SendMsgEvent.DisConnected", onDisConnected);
        addEventListener(SocketEvent.TimOut, onTimOut);
        addEventListener(SocketEvent.DnsError, onDnsError);
        addEventListener(SocketEvent.ConnectError, onConnectError);
        addEventListener(LogEvent.Speed, onSpeed);
        lab26p2 = transform.FindChild(UI.lab26p2).GetComponent<UILabel>();
        addEventListener(DataChangeEvent.PackIsFullEC, onPackIsFullEC);
        reciveListener(protoc.ProtocType.ClientLeaveGameAck, onClientLeaveGameAck);
        reciveListener(protoc.ProtocType.TeXiaoTypeNtf, onTeXiaoTypeNtf);
        reciveListener(protoc.ProtocType.DareAwardResultNtf, onDareAwardResultNtf);
        addEventListener(ChengJiuEvent.AwardAdd, onAwardAdd);

        reciveListener(protoc.ProtocType.PacketFullNtf, onPacketFullNtf);
    }

    void onPackIsFullEC(Event e) {
        DataChangeEvent evt = e.toEvent<DataChangeEvent>();
        int err_code = (int)evt.Data;
        // Data is cast to int; any nonzero code counts as a full bag.
        if(err_code != 0) {
            Error("背包已满");
            // After 2 seconds it dispatches a Close event with no window, which onTipClose adds
            // nothing for.
            Invoke("ClosePackFullTips", 2f);
        }
    }

    void ClosePackFullTips() {
        dEvent(new TipEvent(TipEvent.Close));
    }

    void onPacketFullNtf(ReviceEvent evt) {
        PacketFullNtf ntf = evt.GetMsg<PacketFullNtf>();
        // Inserted at the front, so the bag-full notice plays before the entries already queued.
        tips.Insert(0, ntf);
    }
    void onAwardAdd(Event e) {
        ChengJiuEvent evt = e.toEvent<ChengJiuEvent>();
        tips.Add(evt);
    }
    void onSpeed(Event e) {
        LogEvent evt = e.toEvent<LogEvent>();
        if(lab26p2 != null) {
            lab26p2.text = "ver 1.0" + AppContext.me.CacheVer + " " + evt.message;
        }
    }
    void onConnectError(Event e) {
        Yes("提醒", "无法连接服务器", onExit);
    }
    void onDnsError(Event e) {
        Yes("提醒", "DNS解析错误 无法找到游戏服务器请联系管理员", onExit);
    }
    void onTimOut(Event e) {
        Yes("提醒", "网络链接超时,服务器可能正在维护或者请尝试更换网络环境", onExit);
    }
    void onClientLeaveGameAck(ReviceEvent e) {
        ClientLeaveGameAck ack = e.GetMsg<ClientLeaveGameAck>();
        // The error code indexes the ErrorSE.me.Err table for the message text.
        Yes("提醒", ErrorSE.me.Err[ack.error_code], onExit);
    }
    void onDisConnected(Event e) {
        Yes("提醒", "已经断线，请重新链接", onExit);
    }
    /// <summary>
    /// Every connection-failure dialog ends here: the SDK, if any, shuts down, then the app quits.
    /// </summary>
    void onExit(List<System.Object> Params) {
        // The SDK shuts down before Application.Quit.
        if (AppContext.me.Sdk != null) AppContext.me.Sdk.exitSDK();
        Application.Quit();
    }
    void onError(Event e) {
        TipEvent evt = e.toEvent<TipEvent>();
        hudText.Add(evt.msg, Color.red, 0f);
    }
    void onDareAwardResultNtf(ReviceEvent e) {
        DareAwardResultNtf ack = e.GetMsg<DareAwardResultNtf>();
        List<System.Object> Params = new List<object>();
        Params.Add(ack);
        // While the guide UI is running the notice is dropped; otherwise it is queued through
        // onAddNtf after a 1.5 second WaitAndRun.
        if(!AppContext.me.GuidUI.isRunging)
            StartCoroutine(WaitAndRun(1.5f, onAddNtf, Params));
    }
    void onAddNtf(List<System.Object> Params) {
        DareAwardResultNtf ack = (DareAwardResultNtf)Params[0];
        tips.Add(ack);
    }
    void onTeXiaoTypeNtf(ReviceEvent e) {
        Debug.LogError("播放特效之前");
        // Drops the effect while guide task 619 is active and isInWeiTuo is set.
        if(AppContext.me.isGuid && AppContext.me.GuidUI.CurrentSet != null && AppContext.me.GuidUI.CurrentSet.Taskid == 619 && AppContext.me.isInWeiTuo) {
            return;
        }
        Debug.LogError("播放特效之后");
        TeXiaoTypeNtf ack = e.GetMsg<TeXiaoTypeNtf>();
        tips.Add(ack);
    }
    void onLoaded(Event e) {
        ViewEvent evt = e.toEvent<ViewEvent>();
        // Each loaded panel starts hidden and reports its end to onEndTip, so the queue moves on
        // when a panel finishes.
        if(evt.UI == UI.JiaGuanJinJue) {
            jiaGuanJinJueUi = evt.GameObject.GetComponent<JiaGuanJinJueUI>();
            jiaGuanJinJueUi.Hide();
            jiaGuanJinJueUi.addViewEventListener(TipEvent.EndJiaGuanJinJue, onEndTip);
        }
        if(evt.UI == UI.ChengJiuDaChengUI) {
            finishChengJiuUi = evt.GameObject.GetComponent<FinishChengJiuUI>();
            finishChengJiuUi.Hide();
            finishChengJiuUi.addViewEventListener(TipEvent.FinishChengJiuEnd, onEndTip);
        }
        if(evt.UI == UI.JiangLiPanel) {
            JiangLiUi = evt.GameObject.GetComponent<JiangLiUI>();
            JiangLiUi.Hide();
            JiangLiUi.addViewEventListener(TipEvent.EndJiangLiUI, onEndTip);
            JiangLiUi.addViewEventListener(TipEvent.JiangLiBegin, onJiangLiBegin);
        }
    }
    void onFinishChengJiuBegin(Event evt) {
        dEvent(evt);
    }
    void onJiangLiBegin(Event e) {
        dEvent(e);
    }
    void onEndTip(Event e) {
        // An empty queue ends the chain: WaitTip is cleared and JiangLiEnd is announced. Otherwise
        // the next entry plays at once and WaitTip stays set.
        if(tips.Count == 0) {
            AppContext.me.WaitTip = false;
            dEvent(new TipEvent(TipEvent.JiangLiEnd));
            dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd));
        } else {
            dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd));
            TipNext();
        }
    }
    /// <summary>
    /// Needs a non-empty tips; both callers check that. An entry it cannot play stays at the head
    /// with WaitTip cleared, so Update tries it again on a later frame.
    /// </summary>
    void TipNext() {
        System.Object o = tips[0];
        if(o is DataChangeEvent) {
            DataChangeEvent evt = (DataChangeEvent)o;
            if(evt.type == DataChangeEvent.PlayerTitleChange) {
                // A title change waits at the head until the JiaGuanJinJue panel has loaded.
                if(jiaGuanJinJueUi != null) {
                    tips.RemoveAt(0);
                    dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));
                    // The panel gets the player's current title_id, not a value stored in the
                    // queued event.
                    jiaGuanJinJueUi.Show((int)PlayerSE.me.title_id);
                } else {
                    AppContext.me.WaitTip = false;
                }
            } else {
                AppContext.me.WaitTip = false;
            }
        } else if(o is ChengJiuEvent) {
            ChengJiuEvent evt = (ChengJiuEvent)o;
            tips.RemoveAt(0);
            finishChengJiuUi.Show(evt.id);
        } else if(o is DareAwardResultNtf) {
            DareAwardResultNtf evt = (DareAwardResultNtf)o;
            tips.RemoveAt(0);
            dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));
            JiangLiUi.Show(evt.item);
        } else if(o is TeXiaoTypeNtf) {
            TeXiaoTypeNtf evt = (TeXiaoTypeNtf)o;
            tips.RemoveAt(0);
            dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));
            // This effect type shows only the first item's id through ShowJingDai; any other type
            // shows the whole item list.
            if(evt.texiao.type == TEXIAO_TYPE.e_jinyingdai_texiao) {
                JiangLiUi.ShowJingDai(evt.texiao.item[0].id);
            } else {
                JiangLiUi.Show(evt.texiao.item);
            }
        } else if(o is PacketFullNtf) {
            PacketFullNtf evt = (PacketFullNtf)o;
            tips.RemoveAt(0);
            // Re-raises the notice as PackIsFullEC, so onPackIsFullEC shows "bag full". No popup
            // panel fires an end event here, so WaitTip is released directly.
            dEvent(new DataChangeEvent(DataChangeEvent.PackIsFullEC, evt.err_no));
            AppContext.me.WaitTip = false;
        } else {
            AppContext.me.WaitTip = false;
        }
    }
    void onPlayerTitleChange(Event e) {
        tips.Add(e);
    }
    void onWarm(Event evt) {
        // The message is kept in mStack and also shown in green when hudText is set.
        mStack.Push(evt.toEvent<TipEvent>().msg);
        if(hudText != null) {
            hudText.Add(evt.toEvent<TipEvent>().msg, Color.green, 0f);
        }
    }
    void onTipClose(Event evt) {
        GameObject closeWin = evt.toEvent<TipEvent>().CloseWin;
        if(closeWin != null) {
            // The closed dialog object is kept so onDialog can reuse it instead of loading a new
            // one.
            TipWinList.Add(closeWin);
        }
    }
    void onDialog(Event evt) {
        TipEvent tipEvt = evt.toEvent<TipEvent>();
        // Reuses the oldest pooled dialog by reactivating it and calling its InitData directly;
        // with an empty pool it asks for a new TipUI on the top0 layer.
        if(TipWinList.Count > 0) {
            GameObject oo = TipWinList[0];
            TipWinList.RemoveAt(0);
            oo.SetActive(true);
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["evt"] = evt.toEvent<TipEvent>();
            oo.GetComponent<TipUI>().InitData(dict);
        } else {
            UIShow(UI.TipUI).Params("evt", evt.toEvent<TipEvent>()).NoLoader().OnlyOne().SetParent(UILayer.top0).dEvent();
        }
    }
    public override void Update() {
        // Setting isTest queues one test title change, then clears itself.
        if(isTest) {
            isTest = false;
            DataChangeEvent de = new DataChangeEvent(DataChangeEvent.PlayerTitleChange, string.Empty, string.Empty);
            tips.Add(de);
        }
        // Playback starts only outside fights, with NoFightRoot present and nothing already
        // playing.
        if(AppContext.me.NoFightRoot != null && !AppContext.me.WaitTip && !AppContext.me.isFight) {
            if(tips.Count > 0) {
                AppContext.me.WaitTip = true;
                TipNext();
            }
        }
    }

}
