/*
 * Caches the friend list and pending friend invitations from server messages and announces changes
 * through DataChangeEvent. EnterSocialAck replaces the whole friend list, while
 * UpdateFriendDataNotify adds or replaces a single entry. Invitations arrive either in bulk or one
 * at a time.
 */
using protoc;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using UnityEngine;
using pEntitys.xml;

public class FriendSE : BaseCommand {
    public static readonly FriendSE me = new FriendSE();
    //朋友列表
    public Dictionary<ulong, PlayerMessage> playerList = new Dictionary<ulong, PlayerMessage>();
    public Dictionary<ulong, string> lianMenDic = new Dictionary<ulong, string>();
    /// <summary>
    /// Null until ReceptAllInviteAck arrives; Clear and onReceptOneInviteNotify allow for the null
    /// case before then.
    /// </summary>
    public List<AskFriendData> invites;
    /// <summary>
    /// InitFlag marks the first EnterSocialAck; if WaitOpenWin is set before that ack, the ack
    /// opens FriendUI once.
    /// </summary>
    public bool InitFlag = false;
    public bool WaitOpenWin = false;

    public void Clear() {
        playerList.Clear();
        lianMenDic.Clear();
        if (invites != null) {
            invites.Clear();
        }
    }

    public override void onRegister() {
        reciveListener(ProtocType.UpdateFriendDataNotify, onUpdateFriendDataNotify);
        reciveListener(ProtocType.ReceptOneInviteNotify, onReceptOneInviteNotify);
        reciveListener(ProtocType.ReceptAllInviteAck, onReceptAllInviteAck);
        reciveListener(ProtocType.EnterSocialAck, onEnterSocialAck);
    }

    void onEnterSocialAck(ReviceEvent evt) {
        // The list is cleared first so the ack fully replaces it; Dictionary.Add throws if one ack
        // repeats a player id.
        playerList.Clear();
        EnterSocialAck req = evt.GetMsg<EnterSocialAck>();
        foreach (PlayerMessage item in req.player) {
            playerList.Add(item.playerid, item);
        }

        if(InitFlag==false) {
            InitFlag = true;
            if (WaitOpenWin) {
                WaitOpenWin = false;
                UIShow(UI.FriendUI).MiniLoader().dEvent();
            }
        }
    }

    void onReceptAllInviteAck(ReviceEvent evt) {
        ReceptAllInviteAck req = evt.GetMsg<ReceptAllInviteAck>();
        if (req != null) {
            // A null message leaves invites unchanged; otherwise the received list replaces it.
            invites = req.invite;
        }
    }

    //保存数据
    void onUpdateFriendDataNotify(ReviceEvent evt) {
        UpdateFriendDataNotify req = evt.GetMsg<UpdateFriendDataNotify>();
        PlayerMessage ps = req.frienddata;
        // A new player raises FriendDataAddOneFriend, while a known one is overwritten and raises
        // FriendDataNotifyChange.
        if (!playerList.ContainsKey(ps.playerid)) {
            playerList.Add(ps.playerid, ps);
            Debug.Log("新的好友数据加入缓存");
            dEvent(new DataChangeEvent(DataChangeEvent.FriendDataAddOneFriend, ps));
        } else {
            playerList[ps.playerid] = ps;
            dEvent(new DataChangeEvent(DataChangeEvent.FriendDataNotifyChange, ps));
        }
    }

    void onReceptOneInviteNotify(ReviceEvent evt) {
        ReceptOneInviteNotify req = evt.GetMsg<ReceptOneInviteNotify>();
        AskFriendData data = req.invite;
        if (invites == null) {
            invites = new List<AskFriendData>();
        }
        // Only an invite not already held, as judged by Contains, sets the friend tip and raises
        // FriendAddInvite; the Error call naming the inviter runs for every invite.
        if (invites.Contains(data) == false) {
            invites.Add(data);
            TipSE.me.HaoYou = true;
            dEvent(new DataChangeEvent(DataChangeEvent.FriendAddInvite, data));
        }
        Error("你收到玩家:" + data.playername + "的好友邀请");
    }
}
