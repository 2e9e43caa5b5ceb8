/*
 * Shows a two-tab popup that lists either cached chat contacts or the player's friends as rows
 * under one table, and handles clicks on those rows. Changing tabs through the TabHelper clears
 * the table and rebuilds it from ChatSE.me.userDic or FriendSE.me.playerList, tagging each row
 * with a ChatFindObj that carries the player's id. Row buttons send a friend invite by name, start
 * a private chat through the second callback, or open a profile view by id. InitData must run
 * before any quit or private-chat click, because those cases call the two TipOption callbacks it
 * stores.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;

public class ChatAddFriend : BaseView
{
    public override void onRegister()
    {
        base.onRegister();
        // Array order is the tab index that onTabChanged uses: 0 is the chat-contacts button, 1
        // the friends button.
        tabObjects = new GameObject[2];    
        tabObjects[0] = transform.FindChild("Buttons").FindChild("LiaoTianBt").gameObject;
        tabObjects[1] = transform.FindChild("Buttons").FindChild("MyFriendBt").gameObject;
        table = transform.FindChild("Panel").FindChild("Table").transform;
        this.menuHelper = CreateHelper<TabHelper>(gameObject);
        this.menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        this.menuHelper.Enabled = true;
        this.menuHelper.objects = tabObjects;
        this.menuHelper.SelectIndex = 0;
        reciveListener(protoc.ProtocType.InviteFriendsAck, onInviteFriendsAck);
    }
    private void initChatPeopleList()
    {
        // Object.Destroy is deferred to the end of the frame, so childCount stays fixed during
        // this loop and the old rows sit beside the new ones until then.
        for (int i = 0; i < table.childCount; i++)
        {
            Object.Destroy(table.GetChild(i).gameObject);
        }
        int k = 0;
        Debug.Log("缓存的好友数量:" + ChatSE.me.userDic.Count);
        if (ChatSE.me.userDic.Count > 0)
        {
            foreach (var id in ChatSE.me.userDic.Keys)
            {
                string playerName = ChatSE.me.userDic[id];
                // Stripping the green font tag and surrounding whitespace leaves the plain name,
                // e.g. "<font color='#00ff00'>X</font> " becomes "X"; this label text is what
                // btnAddFriend later sends.
                playerName = playerName.Replace("<font color='#00ff00'>", string.Empty);
                playerName = playerName.Replace("</font>", string.Empty);
                playerName = playerName.Trim();
                GameObject temp = ObjPool.TransformOne(table, UI.ChatUserItemss);
                temp.transform.FindChild("btnAddFriend").gameObject.SetActive(true);
                if (temp.GetComponent<ChatFindObj>() == null)
                {
                    temp.AddComponent<ChatFindObj>();
                }
                temp.GetComponent<ChatFindObj>()._id = id;
                temp.GetComponent<ChatFindObj>().name = playerName;
                Debug.Log("id" + id + "playerName" + playerName);
                temp.transform.FindChild("name").GetComponent<UILabel>().text = playerName;
                if (FriendSE.me.playerList.ContainsKey(id))
                {
                    temp.transform.FindChild("btnAddFriend").gameObject.SetActive(false);
                }
                // k is incremented before the parity test, so the first row (k = 1) hides its bg
                // and the second (k = 2) shows it, giving alternating stripes.
                k++;

                if (k % 2 == 0)
                {
                    temp.transform.FindChild("bg").gameObject.SetActive(true);
                }
                else
                {
                    temp.transform.FindChild("bg").gameObject.SetActive(false);
                }
            }
            table.GetComponent<UIGrid>().Reposition();
        }
    }
    /// <summary>
    /// Repositions every frame, which also covers rows whose deferred destruction lands after the
    /// Reposition calls in the list builders.
    /// </summary>
    void Update()
    {
        table.GetComponent<UIGrid>().Reposition();
    }
    /// <summary>
    /// Same rebuild as initChatPeopleList but from FriendSE.me.playerList; every row hides the add
    /// button since these players are already friends.
    /// </summary>
    private void initMyFriendList()
    {
        for (int i = 0; i < table.childCount; i++)
        {
            Object.Destroy(table.GetChild(i).gameObject);
        }
        int k = 0;
        if (FriendSE.me.playerList.Count > 0)
        {
            foreach (var id in FriendSE.me.playerList.Keys)
            {
                string playerName = FriendSE.me.playerList[id].name;
                GameObject temp = ObjPool.TransformOne(table, UI.ChatUserItemss);
                temp.transform.FindChild("btnAddFriend").gameObject.SetActive(false);
                temp.transform.FindChild("name").GetComponent<UILabel>().text = playerName;
                if (temp.GetComponent<ChatFindObj>() == null)
                {
                    temp.AddComponent<ChatFindObj>();
                }
                temp.GetComponent<ChatFindObj>()._id = id;
                temp.GetComponent<ChatFindObj>()._name = playerName;
                k++;
                if (k % 2 == 0)
                {
                    temp.transform.FindChild("bg").gameObject.SetActive(true);
                }
                else
                {
                    temp.transform.FindChild("bg").GetComponent<UISprite>().alpha = 60;
                    temp.transform.FindChild("bg").gameObject.SetActive(false);
                }
            }
            table.GetComponent<UIGrid>().Reposition();
        }
    }
    /// <summary>
    /// Lights only the tab matching the event's index, then rebuilds the table; an index other than
    /// 0 or 1 only updates the buttons.
    /// </summary>
    void onTabChanged(CEvent evt)
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < tabObjects.Length; ++i)
        {
            tabChangeState(tabObjects[i], tabIndex == i);
        }

        if (tabIndex == 0)
        {
            //聊天人物
            initChatPeopleList();
        }
        else if (tabIndex == 1)
        {
            //我的好友
            initMyFriendList();
        }
    }
    /// <summary>
    /// The selected tab gets the light sprite and a disabled collider so it cannot be clicked
    /// again; the others get the dark sprite and stay clickable.
    /// </summary>
    void tabChangeState(GameObject obj, bool Enabled)
    {

        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {

            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }
    }
    private GameObject[] tabObjects;
    private int tabIndex;
    private TabHelper menuHelper;
    private Transform table;
    private TipOption option;
    private TipOption option2;
    /// <summary>
    /// Both "callback" and "callback2" are required: the Dictionary indexer throws for a missing
    /// key, and a value of another type fails the cast.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        option = (TipOption)objects["callback"];
        option2 = (TipOption)objects["callback2"];
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        // Dispatch is by the clicked object's name, so row prefabs must keep the child names
        // btnAddFriend, btnSiLiao and name.
        switch (evt.Targert.name)
        {
            case "btnQuit":
                option.AddParam("close");
                option.Run();
                Close();
                break;
            case "btnAddFriend":
                UILabel nametemp = evt.Targert.transform.parent.FindChild("name").GetComponent<UILabel>();
                Debug.Log("发送的对象是" + nametemp.text);
                sendInviteFriendsReq(nametemp.text);
                break;
            case "btnSiLiao":
                Debug.Log("私聊");
                ChatFindObj _iddd = evt.Targert.transform.parent.GetComponent<ChatFindObj>();
                // The chosen partner is handed over through ChatSE.me before option2 runs and this
                // view closes.
                ChatSE.me.siLiaoID = _iddd._id;
                ChatSE.me.siLiaoName = evt.Targert.transform.parent.FindChild("name").GetComponent<UILabel>().text;
                Debug.Log("siliaoID" + _iddd._id + "siliaoName" + evt.Targert.transform.parent.FindChild("name").GetComponent<UILabel>().text);
                option2.AddParam("idName");
                option2.Run();
                Close();
                break;
            case "name":
               Debug.Log("选择了好友,打开查看档案窗口");
               ChatFindObj label = evt.Targert.transform.parent.GetComponent<ChatFindObj>();
               // Rows without a ChatFindObj are ignored; otherwise a ViewDangAn event carries the
               // row's id.
               if (label != null)
               {
                   AppContext.me.WaitPlayerViewGameObject = gameObject;
                   PlayerEvent evet = new PlayerEvent(PlayerEvent.ViewDangAn); evet.playerid = label._id;
                   dEvent(evet);
                   AppContext.me.PushObj(gameObject);
               }
               break;
        }
    }
    private void sendInviteFriendsReq(string friendName)
    {
        protoc.gameproto.InviteFriendsReq req = new protoc.gameproto.InviteFriendsReq();
        req.name = friendName;

        Send(protoc.ProtocType.InviteFriendsReq, req);
    }
    private void onInviteFriendsAck(ReviceEvent evt)
    {
        protoc.gameproto.InviteFriendsAck ack = evt.GetMsg<protoc.gameproto.InviteFriendsAck>();
        // Only a result that ErrorCode accepts shows the pending-invite message with the target
        // name from the ack.
        if (ErrorCode(ack.err_no))
        {
            Warn("申请" + ack.targetname + "成功,等待对方同意");
        }
    }
}
/// <summary>
/// Row tag added while building a list, holding the player id read by the click handlers.
/// </summary>
public class ChatFindObj : MonoBehaviour
{
    public ulong _id;
    public string _name;
}
