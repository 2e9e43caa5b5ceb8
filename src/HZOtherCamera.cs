/*
 * Lets the player pick one of three lanes and sends a request to join that lane's queue. A click
 * on a lane's btnBG stores the lane number (1 to 3) on the shared HuizhanSE.me object and swaps
 * the lane chooser for a confirmation group. sureBattleSure later reads that stored number and,
 * through onJiaRu, picks the queue for the player's side and sends it. Pressing a lane mask shows
 * an info panel beside it, and releasing hides it.
 */
using protoc.gameproto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HZOtherCamera : BaseView
{
    //当此值不为0时说明有路被选择
    //1表示上路，2表示中路，3表示下路
    private int addBtnNum;
    private static Dictionary<String, int> nu;
    private static Dictionary<String, int> nv;
    private static Dictionary<String, int> nw;
    private static Dictionary<String, int> nx;

    public HZOtherCamera()
    {
    }

    public override void onRegister()
    {
        base.onRegister();
    }

    /// <summary>
    /// Wraps the queue id in a JoinBattleWarStartReq and sends it tagged with the matching protocol
    /// type; no reply is awaited or checked here.
    /// </summary>
    private void sendJoinBattleWarStartReq(int _queueid)
    {
        protoc.gameproto.JoinBattleWarStartReq nl = new JoinBattleWarStartReq();
        nl.queueid = _queueid;
        this.Send(protoc.ProtocType.JoinBattleWarStartReq, nl);
    }

    /// <summary>
    /// Lanes map to zero-based pairs: lane 1 uses queues_pair[0] and lane 3 uses queues_pair[2]. In
    /// each pair queue1 is used for the non-red side and queue2 for the red side, so lane 2 for a
    /// red player sends queues_pair[1].queue2.id. Any other way value sends nothing.
    /// </summary>
    private void onJiaRu(int way)
    {
        switch (way)
        {
            case 1:
                UnityEngine.Debug.Log("加入上路");
                {
                    if (!HuizhanSE.me._isRed)
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[0].queue1.id);
                    }
                    else
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[0].queue2.id);
                    }
                }
                break;
            case 2:
                {
                    UnityEngine.Debug.Log("加入中路");
                    if (!HuizhanSE.me._isRed)
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[1].queue1.id);
                    }
                    else
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[1].queue2.id);
                    }
                }
                break;
            case 3:
                UnityEngine.Debug.Log("加入下路");
                {
                    if (!HuizhanSE.me._isRed)
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[2].queue1.id);
                    }
                    else
                    {
                        sendJoinBattleWarStartReq(HuizhanSE.me.battlePanelData.queues_pair[2].queue2.id);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reads the lane stored by UI_OnClick; zero or any value outside 1 to 3 sends no request.
    /// </summary>
    private void sureBattleSure()
    {
        if (HuizhanSE.me.addBtnNum != 0)
        {
            switch (HuizhanSE.me.addBtnNum)
            {
                case 1:
                    this.onJiaRu(1);
                    break;
                case 2:
                    this.onJiaRu(2);
                    break;
                case 3:
                    this.onJiaRu(3);
                    break;
            }
        }
    }

    /// <summary>
    /// Hides the lane chooser and YinDiGroup and shows the confirmation group held on HuizhanSE.me.
    /// </summary>
    private void showBattleSure()
    {
        this.transform.FindChild("ThreeWay").gameObject.SetActive(false);
        HuizhanSE.me.BattleSureGroup.SetActive(true);
        this.transform.FindChild("ThreeWay").gameObject.SetActive(false);
        this.transform.FindChild("YinDiGroup").gameObject.SetActive(false);
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnBG":
                // The lane number is the name of the object four levels above the clicked btnBG,
                // so that hierarchy depth must stay fixed; names other than 1, 2 or 3 leave the
                // stored lane and the view unchanged.
                string li = evt.Targert.transform.parent.parent.parent.parent.name;
                switch (li)
                {
                    case "1":
                        HuizhanSE.me.addBtnNum = 1;
                        showBattleSure();
                        break;
                    case "2":
                        HuizhanSE.me.addBtnNum = 2;
                        showBattleSure();
                        break;
                    case "3":
                        HuizhanSE.me.addBtnNum = 3;
                        showBattleSure();
                        break;
                }
                break;
        }
    }

    private void showTip(Transform tra, bool show)
    {
        // QinBao is looked up under the mask's parent, so it must be a sibling of the mask.
        tra.parent.FindChild("QinBao").gameObject.SetActive(show);
    }

    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        // Data carries the press state: true shows the lane's QinBao panel and false hides it, so
        // the panel stays visible only while held.
        bool func = (bool)evt.Data;
        if (func)
        {
            switch (evt.Targert.name)
            {
                case "mask1":
                    UnityEngine.Debug.Log("选择第一路");
                    this.showTip(evt.Targert.transform, true);
                    break;
                case "mask2":
                    this.showTip(evt.Targert.transform, true);
                    break;
                case "mask3":
                    this.showTip(evt.Targert.transform, true);
                    break;
            }

        }
        else
        {
            switch (evt.Targert.name)
            {
                case "mask1":
                    this.showTip(evt.Targert.transform, false);
                    break;
                case "mask2":
                    this.showTip(evt.Targert.transform, false);
                    break;
                case "mask3":
                    this.showTip(evt.Targert.transform, false);
                    break;
            }
        }
    }
}
