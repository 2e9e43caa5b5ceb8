/*
 * Lists pending friend requests as rows under Table, taken from the FriendSE.me.invites cache.
 * When that cache is null, the list is fetched with ReceptAllInviteReq and cached when the ack
 * arrives. Each row carries a FriendReqObj with its AskFriendData and has a FriendDivde highlight;
 * selItem is the lit row that the Agree and Refuse buttons act on. Replying to one request removes
 * it from the cache and destroys the selected row, while replying to all clears the cache to null
 * and destroys every row. ResertBar unlights every row before a single row is lit again.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using pEntitys.Config;
using NbLab.U3D.Event;

public class FriendReqUI : BaseView
{
    GameObject Table;
    /// <summary>
    /// Selected row: the single-reply buttons read its FriendReqObj, and a successful single-reply
    /// ack destroys it.
    /// </summary>
    GameObject selItem;
    /// <summary>
    /// Row count set only by initUI; Update compares it with the live child count.
    /// </summary>
    int totlePage;
    List<AskFriendData> askFriendList = new List<AskFriendData>();
    public override void onRegister()
    {
        Table = this.transform.FindChild("Panel").FindChild("Table").gameObject;

        reciveListener(ProtocType.ReplyOneIvniteAck, onReplyOneIvniteAck);
        reciveListener(ProtocType.ReplyAllInviteAck, onReplyAllInviteAck);
        reciveListener(ProtocType.ReceptAllInviteAck, onReceptAllInviteAck);
        //当增加好友请求时候，修改数据
        addEventListener(DataChangeEvent.FriendAddInvite, onFriendAddInvite);
        init();
    }

    void init()
    {
        // A null cache means the list has not been fetched yet or was cleared by a reply-all ack,
        // so the server is asked and onReceptAllInviteAck builds the rows.
        if (FriendSE.me.invites == null)
        {
            Debug.Log("请求获得好友请求列表");
            protoc.gameproto.ReceptAllInviteReq req = new protoc.gameproto.ReceptAllInviteReq();
            Send(ProtocType.ReceptAllInviteReq, req);
        }
        else
        {
            Debug.Log("缓存好友的请求数据");
            initUI();
        }
    }

    void onFriendAddInvite(CEvent evt)
    {
        Debug.Log("缓存中增加一个好友请求,处理之");

        DataChangeEvent ev = evt.toEvent<DataChangeEvent>();
        // Without Data no row is added and only the highlight is reset to the first row. titileid
        // is cast to int and used as the index into PlayerLevelRecords for the title text.
        if (ev.Data != null)
        {
            AskFriendData askFriendData = (AskFriendData)ev.Data;
            GameObject go = ObjPool.TransformOne(Table.transform, UI.FriendReqItem);
            go.AddComponent<FriendReqObj>();
            go.GetComponent<FriendReqObj>().askFriend = askFriendData;
            go.transform.FindChild("Label3").GetComponent<UILabel>().text = askFriendData.playername;
            go.transform.FindChild("Label4").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)askFriendData.titileid].name;
            go.transform.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 0;
            Table.GetComponent<UIGrid>().Reposition();
        }
        // Unlights every row so that only the first row ends up lit below.
        ResertBar();
        if (Table.transform.childCount > 0)
        {
            // Highlights and selects the first row as a default, so the highlight and the actual
            // selection match.
            selItem = Table.transform.GetChild(0).gameObject;
            Table.transform.GetChild(0).FindChild("FriendDivde").GetComponent<UISprite>().alpha = 255;
        }
    }

    void onReceptAllInviteAck(ReviceEvent evt)
    {
        protoc.gameproto.ReceptAllInviteAck ack = evt.GetMsg<protoc.gameproto.ReceptAllInviteAck>();
        List<AskFriendData> invites = ack.invite;
        FriendSE.me.invites = invites;
        Debug.Log("收到好请求包:" + invites.Count);
        initUI();
    }

    void Update()
    {
        // totlePage is set only in initUI, so after rows are added or destroyed elsewhere the
        // counts differ and the grid is repositioned on every frame until initUI runs again.
        if (Table.transform.childCount != totlePage)
        {
            Table.transform.GetComponent<UIGrid>().Reposition();
        }
    }

    void initUI()
    {
        // Destroy is deferred until after the current frame's update, so childCount stays the same
        // during this loop and every old row is visited.
        for (int i = 0; i < Table.transform.childCount; i++)
        {
            Destroy(Table.transform.GetChild(i).gameObject);
        }
        List<AskFriendData> askFriends = FriendSE.me.invites;
        int count = askFriends.Count;
        totlePage = count;
        for (int i = 0; i < count; i++)
        {
            GameObject go = ObjPool.TransformOne(Table.transform, UI.FriendReqItem);
            // Gives each row a 1-based suffix; UI_OnClick treats a click on any object whose name
            // starts with FriendReqItem as selecting that row.
            go.name = go.name + (i + 1);
            go.AddComponent<FriendReqObj>();
            go.GetComponent<FriendReqObj>().askFriend = askFriends[i];
            go.transform.FindChild("Label3").GetComponent<UILabel>().text = askFriends[i].playername;
            go.transform.FindChild("Label4").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)askFriends[i].titileid].name;
            go.transform.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 0;
            // The first row is lit and selected by default, so a reply button works without a
            // prior click.
            if (i == 0)
            {
                go.transform.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 255;
                selItem = go;
            }
            Table.GetComponent<UIGrid>().Reposition();
        }
    }

    #region 回复一次请求

    void sendReplyOneIvniteReq(ulong friendid, bool replay)
    {
        protoc.gameproto.ReplyOneIvniteReq req = new protoc.gameproto.ReplyOneIvniteReq();
        req.friendid = friendid;
        req.reply = replay;
        Send(ProtocType.ReplyOneIvniteReq, req);
    }

    void onReplyOneIvniteAck(ReviceEvent evt)
    {
        protoc.gameproto.ReplyOneIvniteAck ack = evt.GetMsg<protoc.gameproto.ReplyOneIvniteAck>();
        ulong friendid = ack.friendid;
        if (ErrorCode(ack.err_no))
        {
            List<AskFriendData> invites = FriendSE.me.invites;
            if (invites != null)
            {
                for (int i = 0; i < invites.Count; i++)
                {
                    // Matches on askplayerid, the same id that the single-reply request sent.
                    if (invites[i].askplayerid == friendid)
                    {
                        Debug.Log("查找到缓存中存在邀请记录,删除");
                        invites.Remove(invites[i]);
                    }
                }
            }
            Debug.Log("已经回复玩家id为" + friendid + "的邀请");
            // The row destroyed is selItem, not a row found by friendid, so the selection must
            // still be the row the request was sent for. DestroyImmediate removes it at once, so
            // childCount below already excludes it and GetChild(0) picks a remaining row.
            DestroyImmediate(selItem);
            if (Table.transform.childCount > 0)
            {
				Debug.Log("进入这里这里这里+++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                selItem = Table.transform.GetChild(0).gameObject;
                selItem.transform.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 255;
            }
            Table.GetComponent<UIGrid>().Reposition();
        }
    }

    #endregion

    #region 回复全部请求

    void sendReplyAllInviteReq(bool reply)
    {
        protoc.gameproto.ReplyAllInviteReq req = new protoc.gameproto.ReplyAllInviteReq();
        req.reply = reply;
        Send(ProtocType.ReplyAllInviteReq, req);
    }

    void onReplyAllInviteAck(ReviceEvent evt)
    {
        protoc.gameproto.ReplyAllInviteAck ack = evt.GetMsg<protoc.gameproto.ReplyAllInviteAck>();
        bool sucess = ErrorCode(ack.err_no);
        List<ulong> friendids = ack.friendids;
        // Tests err_no == 0 directly. On success the cache becomes null so the next init fetches
        // the list again, and rows are destroyed only when the ack lists at least one friendid.
        if (ack.err_no == 0)
        {
            FriendSE.me.invites = null;
            Debug.Log("回复了" + friendids.Count + "个的好友邀请,即总是已经解决了，则删除所有ITEM");
            if (friendids.Count > 0)
            {
                for (int i = 0; i < Table.transform.childCount; i++)
                {
                    Destroy(Table.transform.GetChild(i).gameObject);
                }
                Table.GetComponent<UIGrid>().Reposition();
            }
            else
            {
                Debug.Log("好友请求为零");
            }
        }
    }

    #endregion

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                Close();
                break;
            case "AgreeBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Debug.Log("同意");
                // Unity's bool conversion treats a destroyed row as missing, so a tap after the
                // last row has been removed only logs a message.
                if (selItem)
                {
                    FriendReqObj friendReqItem = selItem.GetComponent<FriendReqObj>();
                    sendReplyOneIvniteReq(friendReqItem.askFriend.askplayerid, true);
                }
                else
                {
                    Debug.Log("selItem为空");
                }
                break;
            case "AllAgreeBt":
            case "AllNOBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Both reply-all buttons share this path; reply is true only for AllAgreeBt.
                sendReplyAllInviteReq(evt.Targert.name == "AllAgreeBt");
                break;
            case "NOBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Debug.Log("拒绝");
                if (selItem)
                {
                    FriendReqObj friendReqItem = selItem.GetComponent<FriendReqObj>();
                    sendReplyOneIvniteReq(friendReqItem.askFriend.askplayerid, false);
                }
                else
                {
                    Debug.Log("selItem为空");
                }
                break;
        }
        // Checked after the switch for every click; picking a row unlights all rows and lights
        // only the clicked one.
        if (evt.Targert.name.StartsWith("FriendReqItem"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            selItem = evt.Targert;
            ResertBar();
            selItem.transform.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 255;
        }
    }

    /// <summary>
    /// Sets the FriendDivde alpha of every row to 0; an empty Table does nothing.
    /// </summary>
    void ResertBar()
    {
        int c = Table.transform.childCount;
        if (c > 0)
        {
            for (int i = 0; i < c; i++)
            {
                Transform go = Table.transform.GetChild(i);
                go.FindChild("FriendDivde").GetComponent<UISprite>().alpha = 0;
            }
        }
    }

}
