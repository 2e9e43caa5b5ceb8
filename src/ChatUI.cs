/*
 * Drives a four-tab NGUI chat window whose tabs carry world, union, private and battle (all)
 * messages. onRegister looks up the widgets, copies the per-channel history lists held in ChatSE
 * and hooks tab changes, ChatChange events and SystemMessage packets. Incoming chat and system
 * messages are decoded from protobuf nodes into colour-tagged strings and stored in a channel
 * history. They are added to the visible list right away only when the open tab accepts them, and
 * switching tabs clears the list and replays that tab's history. Outgoing text goes through
 * OnSubmitMM, which validates and filters it, and then through sendChatRpt, which picks the
 * channel from msgType and the header label.
 */
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using ProtoBuf;
using System.IO;
using pEntitys.Config;
using pEntitys.xml;
using pEntitys;
using protoc.tableconfig;
using System;

/// <summary>
/// Tab index 0..3 maps to world, union, private and battle message types in onTabChanged. The send
/// and receive code reads msgType, not tabIndex.
/// </summary>
public class ChatUI : BaseView
{
    private GameObject buttons;
    /// <summary>
    /// Tab buttons in the order WordBt, LiangMengBt, SiLiaoBt, AllBt. The array position is the tab
    /// index used by onTabChanged and by the code that forces index 2 for private chat.
    /// </summary>
    private GameObject[] tabObjects;

    private int tabIndex = 0;

    private TabHelper menuHelper;

    /// <summary>
    /// Receiver id for private messages. It is copied into ChatRpt.to_playerid and into the first
    /// node of a private send, and reloaded from ChatSE.siLiaoID whenever the private tab is
    /// chosen.
    /// </summary>
    private uint to_playerid = 0;

    /// <summary>
    /// The receiver of a private line, kept in ChatSE, which shows the sender's own line with it.
    /// </summary>
    private string to_playername { get { return ChatSE.me.to_playername; } set { ChatSE.me.to_playername = value; } }

    /// <summary>
    /// Channel of the open tab. It decides which history LoadCachStr replays, which incoming lines
    /// are added live and which branch sendChatRpt takes. The default, battle, matches tab 3, which
    /// onRegister opens unless isInit is already set.
    /// </summary>
    private CHAT_MSG_TYPE msgType = CHAT_MSG_TYPE.E_BATTLE_TALK;

    private string msg = "msg";

    private string playerName = "guest";

    private List<MessageNode> chatNodes;

    private UITextList textList;
    public bool fillWithDummyData = false;
    private UIInput mInput;
    bool mIgnoreNextEnter = false;

    private string InputText;
    private string InputTextE;

    /// <summary>
    /// Per-channel histories of finished display strings: world (tab 0), union (tab 1), private
    /// (tab 2) and all (tab 3, battle). Every add checks Contains first, so a line identical to one
    /// already kept is stored once, even though it is still appended to the visible list when it
    /// arrives.
    /// </summary>
    private List<string> wordCachStr = new List<string>();
    private List<string> lianMenCachStr = new List<string>();
    private List<string> siLiaoCachStr = new List<string>();
    private List<string> allCachStr = new List<string>();

    private bool isFirstInput = true;
    /// <summary>
    /// Set by InitData when a receiver name is given. onRegister then opens on the private tab
    /// instead of the all tab.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Finds widgets by fixed child paths, so renaming Buttons, Panel, Input or a tab object in the
    /// prefab makes these lookups fail with a null reference. The panel's position and clip range
    /// are saved here, before anything scrolls it.
    /// </summary>
    public override void onRegister()
    {
        buttons = this.transform.FindChild("Buttons").gameObject;
        chatLabel = this.transform.FindChild("Buttons").FindChild("LeftBt").FindChild("ChatLabel").GetComponent<UILabel>();
        textList = this.transform.FindChild("Panel").FindChild("TextList").GetComponent<UITextList>();
        mInput = this.transform.FindChild("Input").GetComponent<UIInput>();
        playerName = PlayerSE.me.playername;
        pagePanel = this.transform.FindChild("Panel").GetComponent<UIPanel>();
        localPostion = pagePanel.transform.localPosition;
        oldclipRange = pagePanel.clipRange;
        tabObjects = new GameObject[4] { buttons.transform.FindChild("WordBt").gameObject,buttons.transform.FindChild("LiangMengBt").gameObject,
        buttons.transform.FindChild("SiLiaoBt").gameObject,buttons.transform.FindChild("AllBt").gameObject};

        menuHelper = this.CreateHelper<TabHelper>(gameObject);

        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);

        menuHelper.Enabled = true;

        menuHelper.objects = tabObjects;

        // The ChatSE lists are copied, not shared. Lines received by this view go only into the
        // local lists, because nothing in this class writes back to ChatSE's lists.
        foreach (string str in ChatSE.me.allCachStr)
        {
            allCachStr.Add(str);
        }

        foreach (string str in ChatSE.me.wordCachStr)
        {
            wordCachStr.Add(str);
        }

        foreach (string str in ChatSE.me.siLiaoCachStr)
        {
            siLiaoCachStr.Add(str);
        }

        foreach (string str in ChatSE.me.lianMenCachStr)
        {
            lianMenCachStr.Add(str);
        }

        // Picks the opening tab. When isInit is set, index 2 is also highlighted directly through
        // tabChangeState.
        if (!isInit)
        {
            menuHelper.SelectIndex = 3;
        }
        else
        {
            menuHelper.SelectIndex = 2;

            tabChangeState(tabObjects[2], true);
        }



        // Subscribes only after the lists and tabs are set up, because both handlers add to the
        // histories and to textList.
        reciveListener(ProtocType.SystemMessage, onSystem);

        addEventListener(ChatEvent.ChatChange, onChatChange);
    }

    /// <summary>
    /// Handles a ChatEvent whose ChangeObj is "ChatNtf". It walks the notification's nodes in
    /// order, turning text nodes into coloured text and a player node into a channel prefix with
    /// sender and receiver names. The finished line goes into allCachStr and into the history
    /// picked by toplaytype (0 world, 1 private, 4 union), and is shown live when the open tab
    /// matches.
    /// </summary>
    void onChatChange(NbLab.U3D.Event.CEvent evt)
    {
        ChatEvent chatEvts = evt.toEvent<ChatEvent>();


        if (chatEvts.ChangeObj == "ChatNtf")
        {
            ChatNtf chat = (ChatNtf)chatEvts.Data;

            // An err_code of -196 only raises the offline-receiver warning. The notification is
            // still processed below.
            if (chat.err_code == -196)
            {
                Warn("玩家已下线不可以发送私聊信息!");
            }


            if (chat != null)
            {
                // For an int-based enum, GetHashCode yields the underlying value, so msg_type can
                // be compared with 0 as a number further down.
                int msg_type = chat.msg_type.GetHashCode();

                List<MessageNode> msgNodes = chat.nodes;

                // toplaytype drives routing after the loop. It stays 0 (world) unless a player
                // node sets 1 for private or 4 for union.
                int toplayerid = 0;
                int toplaytype = 0;

                string textStr = string.Empty;

                if (msgNodes.Count > 0)
                {
                    for (int i = 0; i < msgNodes.Count; i++)
                    {
                        // Each node carries its payload as protobuf bytes. They are copied into a
                        // fresh stream and rewound so Serializer.Deserialize reads from the start.
                        MemoryStream memStream = new MemoryStream();

                        MessageNode msgNode = msgNodes[i];

                        memStream.Write(msgNode.data, 0, msgNode.data.Length);

                        memStream.Position = 0;



                        // Text nodes are decoded here and appended in the same colour for all four
                        // listed channel types. Any other channel type adds nothing.
                        if (msgNode.node_type == CHAT_MSG_NODE_TYPE.E_TEXT)
                        {
                            MsgNodeText text = new MsgNodeText();

                            text = Serializer.Deserialize<MsgNodeText>(memStream);

                            switch (chat.msg_type)
                            {
                                case CHAT_MSG_TYPE.E_WORLD_TALK:
                                    textStr += "[73F073]" + text.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_BATTLE_TALK:
                                    textStr += "[73F073]" + text.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_UNION_TALK:
                                    textStr += "[73F073]" + text.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_PRIVATE_TALK:
                                    textStr += "[73F073]" + text.text + "[-]";
                                    break;

                            }

                        }
                        string tag = string.Empty;

                        // Only player nodes are handled in this switch. Text nodes were handled
                        // above, and other node types are skipped.
                        switch (msgNode.node_type)
                        {

                            // 玩家
                            case CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME:

                                MsgNodePlayerIDName pidn = new MsgNodePlayerIDName();
                                pidn = Serializer.Deserialize<MsgNodePlayerIDName>(memStream);

                                // A prefix is written only while textStr is still empty. After the
                                // sender's prefix is added, a later player node (the receiver) is
                                // decoded but adds nothing. A player node that comes after a text
                                // node also adds nothing.
                                if (textStr == string.Empty)
                                {
                                    // When msg_type is 0 and the next node is also a player node,
                                    // that next node is decoded as the receiver. Otherwise
                                    // toplayer stays a freshly constructed instance, so its id and
                                    // name are whatever that constructor sets.
                                    MsgNodePlayerIDName toplayer = new MsgNodePlayerIDName();
                                    //私聊模式取第
                                    if (msg_type == 0 && i + 1 < msgNodes.Count && msgNodes[i + 1].node_type == CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME)
                                    {
                                        MemoryStream toplayerms = new MemoryStream();

                                        toplayerms.Write(msgNodes[i + 1].data, 0, msgNodes[i + 1].data.Length);

                                        toplayerms.Position = 0;

                                        toplayer = Serializer.Deserialize<MsgNodePlayerIDName>(toplayerms);
                                    }
                                    // When the sender is the local player, the tab is picked from
                                    // the receiver kept in ChatSE (to_playername) and the message type,
                                    // not from the receiver node, so a private reply is labelled
                                    // with the name currently selected for whispering.
                                    if (pidn.id == PlayerSE.me.PlayerID)
                                    {
                                        Debug.Log("进入这里了哦，玩家等于自己");
                                        //私聊
                                        if (to_playername != string.Empty && chat.msg_type == CHAT_MSG_TYPE.E_PRIVATE_TALK)
                                        {

                                            // Own private line: the sender's own name and
                                            // to_playername are joined after the private tag, and
                                            // the text nodes that follow are appended after the
                                            // closing ": ".
                                            textStr += "[FF2FFF]【私聊】[-][73F073]" + PlayerSE.me.playername + "对" + to_playername + ": ";
                                            toplaytype = 1;
                                        }
                                        else if (to_playername == string.Empty && chat.msg_type == CHAT_MSG_TYPE.E_UNION_TALK)
                                        {
                                            // The union prefix for an own line needs an empty
                                            // to_playername. If a receiver is still set, an own
                                            // union line falls through to the world prefix with
                                            // toplaytype 0.
                                            textStr += "[73F073]【联盟】" + PlayerSE.me.playername + ": [-]";
                                            toplaytype = 4;
                                        }
                                        //世界或其他
                                        else
                                        {
                                            textStr += "[FF2F2F]【世界】[-][73F073]" + PlayerSE.me.playername + ": [-]";
                                            toplaytype = 0;
                                        }
                                    }
                                    else
                                    {
                                        // For another sender, the tab is chosen from toplayer and
                                        // msg_type. It is private only when the decoded receiver
                                        // is the local player. It is world for world talk with an
                                        // empty receiver name, or for any battle talk. It is union
                                        // for union talk with an empty receiver name. If none of
                                        // these match, no prefix is added and toplaytype stays 0.
                                        Debug.Log("toplayer:" + toplayer.name);
                                        //私聊
                                        if (toplayer.id == PlayerSE.me.PlayerID && chat.msg_type == CHAT_MSG_TYPE.E_PRIVATE_TALK)
                                        {

                                            // The sender name comes wrapped in an HTML-style font
                                            // tag. Both tag strings are stripped so that only NGUI
                                            // colour tags remain around it.
                                            textStr += "[FF2FFF]【私聊】[-][0080ff]" + pidn.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + "[-]对[0080ff]" + PlayerSE.me.playername + ": [-]";
                                            toplaytype = 1;
                                        }
                                        else if ((toplayer.name == string.Empty && chat.msg_type == CHAT_MSG_TYPE.E_WORLD_TALK) || chat.msg_type == CHAT_MSG_TYPE.E_BATTLE_TALK)
                                        {
                                            textStr += "[FF2F2F]【世界】[-][0080ff]" + pidn.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + ": [-]";
                                            toplaytype = 0;
                                        }
                                        else if (toplayer.name == string.Empty && chat.msg_type == CHAT_MSG_TYPE.E_UNION_TALK)
                                        {
                                            textStr += "[73F073]【联盟】[-][0080ff]" + pidn.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + ": [-]";
                                            toplaytype = 4;
                                        }
                                        toplayerid = (int)toplayer.id;
                                    }
                                }


                                break;

                        }
                    }
                }

                // The all history takes every decoded line unless an identical one is already
                // there, and the battle tab shows every line live.
                if (!allCachStr.Contains(textStr))
                {
                    allCachStr.Add(textStr);
                }

                if (msgType == CHAT_MSG_TYPE.E_BATTLE_TALK)
                {
                    textList.Add(textStr);

                    AutoScrollPos();
                }

                // The world history takes world lines, plus every line that arrives while the
                // battle tab is open. So a private or union line received on that tab is also
                // stored under world. Such lines show live only while the world tab is open.
                if (toplaytype == 0 || msgType == CHAT_MSG_TYPE.E_BATTLE_TALK)
                {
                    if (!wordCachStr.Contains(textStr))
                    {
                        wordCachStr.Add(textStr);
                    }

                    if (msgType == CHAT_MSG_TYPE.E_WORLD_TALK)
                    {
                        textList.Add(textStr);
                        AutoScrollPos();
                    }

                }
                // Private and union lines go into their own histories and show live only on their
                // own tab. For example, a union line (toplaytype 4) received on the private tab is
                // stored in lianMenCachStr and appears the next time tab 1 is opened, through
                // LoadCachStr.
                if (toplaytype == 1)
                {
                    if (!siLiaoCachStr.Contains(textStr))
                    {
                        siLiaoCachStr.Add(textStr);
                    }

                    if (msgType == CHAT_MSG_TYPE.E_PRIVATE_TALK)
                    {
                        textList.Add(textStr);

                        AutoScrollPos();
                    }

                }
                if (toplaytype == 4)
                {
                    if (!lianMenCachStr.Contains(textStr))
                    {
                        lianMenCachStr.Add(textStr);
                    }

                    if (msgType == CHAT_MSG_TYPE.E_UNION_TALK)
                    {
                        textList.Add(textStr);

                        AutoScrollPos();
                    }

                }
            }
        }
    }

    /// <summary>
    /// Submit path for the send button. It checks the text shown in the input's Label child, runs
    /// it through the dirty-word filter into InputTextE, and then calls sendChatRpt, which reads
    /// InputTextE and clears the input.
    /// </summary>
    public void OnSubmitMM()
    {
        if (this.textList != null)
        {
            // Rejects an empty label and one holding only ':'. The private tab pre-fills the label
            // with the receiver name plus ':', so that prefix is part of the checked text.
            if (this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text == string.Empty ||
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text == ":")
            {
                Warn("消息不能为空");

                return;
            }

            // The limit counts the label's characters with the prefix included. With a prefix
            // "abcd:" (5 characters), 20 more characters reach 25 and are accepted; a 21st is
            // rejected.
            if (this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text.Length > 25)
            {
                Warn("消息长度不能超过二十五个字");

                return;
            }

            if (!isFirstInput)
            {
                if (Time.time - lastTime < 3.0f)
                {
                    lastTime = Time.time;
                }
                else
                {
                    lastTime = Time.time;
                }
            }

            InputTextE = mInput.label.GetComponent<UILabel>().text;
            Debug.Log("输入的类容" + InputTextE);
            bool hasMinGan = false;
            // Filtrate2.Replace returns the text that sendChatRpt will send; the original label
            // text is not sent.
            InputTextE = DirtywordSE.me.Filtrate2.Replace(InputTextE, out hasMinGan);
            if (!String.IsNullOrEmpty(InputText))
            {
                mInput.label.GetComponent<UILabel>().text = string.Empty;

                mInput.value = string.Empty;
                mInput.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;

                mInput.selected = false;
            }


        }


        sendChatRpt();

        // These run after sendChatRpt whether or not it actually sent anything.
        mIgnoreNextEnter = false;
        isFirstInput = false;
        lastTime = Time.time;
    }

    /// <summary>
    /// Reads optional keys set by whoever opens the view. toPlayerID is unboxed as uint, so the
    /// boxed value must be a uint or the cast throws. siLiaoID and siLiaoName in ChatSE are written
    /// even when the keys are absent, in which case the current to_playerid and the name already in
    /// ChatSE are written back.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        if (objects.ContainsKey("toPlayerID"))
        {
            to_playerid = (uint)objects["toPlayerID"];
        }
        if (objects.ContainsKey("toPlayerName"))
        {
            to_playername = (string)objects["toPlayerName"];
        }
        ChatSE.me.siLiaoID = to_playerid;
        ChatSE.me.siLiaoName = to_playername;

        // Any isSaoDang key, whatever its value, hides the find-friend button.
        if (objects.ContainsKey("isSaoDang"))
        {
            this.transform.FindChild("Buttons").FindChild("FindBt").gameObject.SetActive(false);
        }

        // With a receiver name, the view switches to the private tab and pre-fills the input label
        // with that name followed by ':'.
        if (to_playername != string.Empty)
        {
            isInit = true;
            //把当前模式调为私聊
            menuHelper.SelectIndex = 2;

            tabChangeState(tabObjects[2], true);

            msgType = CHAT_MSG_TYPE.E_PRIVATE_TALK;

            if (ChatSE.me.siLiaoName != string.Empty)
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = ChatSE.me.siLiaoName + ":";
            }
            else
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Appends the history for msgType to textList in stored order. Callers clear the list first;
    /// onTabChanged does this through clearTextList. The battle tab replays allCachStr. Nothing
    /// happens while textList is null.
    /// </summary>
    void LoadCachStr()
    {
        if (textList != null)
        {
            switch (msgType)
            {
                case CHAT_MSG_TYPE.E_WORLD_TALK:
                    if (wordCachStr.Count > 0)
                    {
                        foreach (string str in wordCachStr)
                        {
                            textList.Add(str);
                        }
                    }

                    AutoScrollPos();
                    break;
                case CHAT_MSG_TYPE.E_UNION_TALK:
                    if (lianMenCachStr.Count > 0)
                    {
                        foreach (string lianMenStr in lianMenCachStr)
                        {
                            textList.Add(lianMenStr);

                        }
                    }

                    AutoScrollPos();
                    break;

                case CHAT_MSG_TYPE.E_PRIVATE_TALK:
                    if (siLiaoCachStr.Count > 0)
                    {
                        foreach (string siLiaostr in siLiaoCachStr)
                        {
                            textList.Add(siLiaostr);

                        }
                    }

                    AutoScrollPos();
                    break;

                case CHAT_MSG_TYPE.E_BATTLE_TALK:
                    if (allCachStr.Count > 0)
                    {
                        foreach (string str in allCachStr)
                        {
                            textList.Add(str);
                        }
                    }

                    AutoScrollPos();
                    break;
            }
        }
    }

    /// <summary>
    /// Builds and sends a ChatRpt from InputTextE. On the battle tab, the header label as last set
    /// by tabs 0..2 picks the route. With the world label, the world branch sends with msg_type
    /// battle. With the private label, the private branch sends with msg_type battle. With the
    /// union label, the final branch sends it as world talk. World and union sends put the text in
    /// chat.msg; private sends put it in nodes.
    /// </summary>
    void sendChatRpt()
    {
        if (msgType == CHAT_MSG_TYPE.E_WORLD_TALK || (msgType == CHAT_MSG_TYPE.E_BATTLE_TALK && chatLabel.text == "[fffce7]" + "世 界" + "[-]"))
        {
            Debug.Log("进入世界");
            ChatRpt chat = new ChatRpt();

            chat.msg = InputTextE;

            chat.msg_type = msgType;

            Send(ProtocType.ChatRpt, chat);
        }
        else if (msgType == CHAT_MSG_TYPE.E_PRIVATE_TALK || (msgType == CHAT_MSG_TYPE.E_BATTLE_TALK && chatLabel.text == "[fffce7]" + "私 聊" + "[-]"))
        {
            // A private send needs a receiver name. Without one, only a warning is shown and
            // nothing is sent.
            if (to_playername != string.Empty)
            {
                Debug.Log("进入私聊状态了");
                ChatRpt chat = new ChatRpt();

                chat.msg_type = msgType;

                chat.to_playerid = to_playerid;

                chat.to_playername = to_playername;

                // The receiver goes out as a serialized MsgNodePlayerIDName node and the text as a
                // MsgNodeText node after it. This is the same byte form that onChatChange decodes.
                MemoryStream memStreamToPlayer = new MemoryStream();

                MsgNodePlayerIDName nodeToPlayer = new MsgNodePlayerIDName();

                nodeToPlayer.id = to_playerid;

                nodeToPlayer.name = to_playername;

                Serializer.Serialize<MsgNodePlayerIDName>(memStreamToPlayer, nodeToPlayer);

                // The stream is rewound before Read because Serialize leaves Position at the end.
                // The array is sized from Length so the whole payload is copied.
                byte[] dataToPlayer = new byte[memStreamToPlayer.Length];

                memStreamToPlayer.Position = 0;

                memStreamToPlayer.Read(dataToPlayer, 0, dataToPlayer.Length);

                MessageNode toPlayer = new MessageNode();

                toPlayer.node_type = CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME;

                toPlayer.data = dataToPlayer;

                chat.nodes.Add(toPlayer);

                //文字
                MemoryStream memStreamM = new MemoryStream();

                MsgNodeText textN = new MsgNodeText();

                textN.text = InputTextE;

                Serializer.Serialize<MsgNodeText>(memStreamM, textN);


                byte[] dataN = new byte[memStreamM.Length];

                memStreamM.Position = 0;
                memStreamM.Read(dataN, 0, dataN.Length);


                MessageNode text = new MessageNode();

                text.node_type = CHAT_MSG_NODE_TYPE.E_TEXT;

                text.data = dataN;

                chat.nodes.Add(text);

                Send(ProtocType.ChatRpt, chat);
            }
            else
            {
                Warn("私聊前，请先选择好友");
            }

        }
        else if (msgType == CHAT_MSG_TYPE.E_UNION_TALK)
        {
            Debug.Log("进入联盟");
            // A LianMengData.id of 0 blocks a union send and shows a warning instead.
            if (PlayerSE.me.LianMengData.id != 0)
            {
                ChatRpt chat = new ChatRpt();

                chat.msg = InputTextE;

                chat.msg_type = CHAT_MSG_TYPE.E_UNION_TALK;

                Send(ProtocType.ChatRpt, chat);
            }
            else
            {
                Warn("请先创建或加入联盟");
            }
        }
        else
        {
            // Fallback branch, reached by battle talk whose header label is neither the world nor
            // the private text. It sends the message as world talk.
            ChatRpt chat = new ChatRpt();

            chat.msg = InputTextE;

            chat.msg_type = CHAT_MSG_TYPE.E_WORLD_TALK;

            Send(ProtocType.ChatRpt, chat);
        }


        // The input is cleared on every path, including the warning paths that sent nothing.
        mInput.label.GetComponent<UILabel>().text = string.Empty;
        mInput.value = string.Empty;
        mInput.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;


    }

    /// <summary>
    /// Marks a tab button as active or idle. The active button gets the light sprite and loses its
    /// collider, so it cannot be clicked again until another tab is chosen.
    /// </summary>
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_blue";
        }

    }

    /// <summary>
    /// Empties only the visible list, then calls AutoScrollPos. The histories are left as they are.
    /// </summary>
    private void clearTextList()
    {
        if (textList != null)
        {
            textList.Clear();

            AutoScrollPos();
        }
    }

    /// <summary>
    /// Applies a tab change from TabHelper. It highlights the chosen button, sets msgType, the
    /// receiver and the header label, then clears textList and refills it from that tab's history.
    /// Tabs 0, 1 and 3 clear the receiver name shared through ChatSE. Tab 2 restores it from
    /// ChatSE.siLiaoName and siLiaoID, so the selected friend is kept when switching away and back.
    /// </summary>
    void onTabChanged(CEvent evt)
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }

        if (tabIndex == 0)
        {
            to_playername = string.Empty;

            msgType = CHAT_MSG_TYPE.E_WORLD_TALK;

            this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;

            chatLabel.text = "[fffce7]" + "世 界" + "[-]";

            clearTextList();

            LoadCachStr();

            AutoScrollPos();
        }
        else if (tabIndex == 1)
        {
            to_playername = string.Empty;

            msgType = CHAT_MSG_TYPE.E_UNION_TALK;
            chatLabel.text = "[fffce7]" + "联 盟" + "[-]";



            this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;

            clearTextList();

            LoadCachStr();

            AutoScrollPos();
        }
        else if (tabIndex == 2)
        {
            // The private tab reloads both the receiver name and id from ChatSE, and pre-fills the
            // input label only when a name is present.
            to_playername = ChatSE.me.siLiaoName;


            to_playerid = (uint)ChatSE.me.siLiaoID;

            msgType = CHAT_MSG_TYPE.E_PRIVATE_TALK;
            if (to_playername != string.Empty)
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = to_playername + ":";
            }
            else
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            }
            chatLabel.text = "[fffce7]" + "私 聊" + "[-]";


            clearTextList();

            LoadCachStr();

            AutoScrollPos();
        }
        else if (tabIndex == 3)
        {
            // The battle tab leaves chatLabel unchanged, and sendChatRpt checks that label to
            // route sends from this tab.
            to_playername = string.Empty;

            msgType = CHAT_MSG_TYPE.E_BATTLE_TALK;

            this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;

            clearTextList();

            LoadCachStr();

            AutoScrollPos();
        }


    }

    /// <summary>
    /// Maps a card quality string to an NGUI colour tag. Any value not listed, including null, gets
    /// the first tag.
    /// </summary>
    string jieXiCardColor(string _pinZhi)
    {
        switch (_pinZhi)
        {
            case "普":
                return "[FFFFFF]";

            case "珍":
                return "[63FF38]";

            case "稀":
                return "[2ddddd]";

            case "极":
                return "[FF2FFF]";
            case "无双":
                return "[fbcc6e]";

        }

        return "[FFFFFF]";
    }

    /// <summary>
    /// Maps skill qualities 1..5 to the same colour tags as cards. Any other number gets a separate
    /// fallback tag, the same one used for system text.
    /// </summary>
    string jieXiSkillColor(int _pinZhi)
    {
        switch (_pinZhi)
        {
            case 1:
                return "[FFFFFF]";

            case 2:
                return "[63FF38]";

            case 3:
                return "[2ddddd]";

            case 4:
                return "[FF2FFF]";
            case 5:
                return "[fbcc6e]";

        }
        return "[fbe76e]";
    }



    /// <summary>
    /// Builds one line from a SystemMessage: the system prefix, the optional msg text, then each
    /// node rendered by type, with names looked up in the card, item, skill, level, city and
    /// achievement tables. The line goes into allCachStr and shows live only on the battle or world
    /// tab. It is not added to wordCachStr, so reopening the world tab does not replay it.
    /// </summary>
    void onSystem(ReviceEvent evt)
    {
        SystemMessage sysMess = evt.GetMsg<SystemMessage>();

        string sysText = sysMess.msg;

        int sysMsgType = sysMess.msg_type.GetHashCode();

        List<MessageNode> msgNodes = sysMess.nodes;

        string textStr = string.Empty;
        textStr = "[fbe76e]【系统】[-]";

        if (!string.IsNullOrEmpty(sysText))
        {
            textStr += "[fbe76e]" + sysText;
        }

        for (int i = 0; i < msgNodes.Count; i++)
        {
            MemoryStream memStream = new MemoryStream();

            MessageNode msgNode = msgNodes[i];

            memStream.Write(msgNode.data, 0, msgNode.data.Length);

            memStream.Position = 0;

            if (msgNode.node_type == CHAT_MSG_NODE_TYPE.E_TEXT)
            {
                MsgNodeText text = new MsgNodeText();

                text = Serializer.Deserialize<MsgNodeText>(memStream);

                textStr += "[fbe76e]" + text.text + "[-]";

            }

            switch (msgNode.node_type)
            {
                // 玩家
                case CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME:
                    MsgNodePlayerIDName pidn = new MsgNodePlayerIDName();
                    pidn = Serializer.Deserialize<MsgNodePlayerIDName>(memStream);

                    if (pidn.id == PlayerSE.me.PlayerID)
                    {
                        textStr += " [0080ff]" + pidn.name + "[-]";
                    }
                    else
                    {
                        textStr += " [0080ff]" + pidn.name + "[-]";
                    }

                    break;
                case CHAT_MSG_NODE_TYPE.E_ARM:
                    ArmRecord arm = new ArmRecord();
                    arm = Serializer.Deserialize<ArmRecord>(memStream);

                    ArmObject tArm = new ArmObject(arm);

                    // Card names carry their quality in brackets and are coloured through
                    // jieXiCardColor.
                    textStr += " " + jieXiCardColor(tArm.Card.pinZhi) + tArm.Card.name + "(" + tArm.Card.pinZhi + ")" + "[-]";
                    break;

                case CHAT_MSG_NODE_TYPE.E_NORMAL_ITEM:
                    NormalItem noeItem = Serializer.Deserialize<NormalItem>(memStream);

                    NormalItemObj normalItem = new NormalItemObj(noeItem.@base);
                    textStr += " [98FFF8]" + normalItem.Record.name + "[-]";
                    break;

                case CHAT_MSG_NODE_TYPE.E_CARD:
                    CardItem cardItem = Serializer.Deserialize<CardItem>(memStream);

                    // goods_id indexes the card table directly. The record is looked up twice,
                    // once for the name and once for the quality.
                    string cardName = MyCardConfig.me.Cards[cardItem.@base.goods_id].name;
                    string cardPinZhi = MyCardConfig.me.Cards[cardItem.@base.goods_id].pinZhi;
                    textStr += jieXiCardColor(cardPinZhi) + " " + cardName + "(" + cardPinZhi + ")" + "[-]";

                    break;
                case CHAT_MSG_NODE_TYPE.E_CARD_ID:
                    GoodsID cardId = Serializer.Deserialize<GoodsID>(memStream);

                    CardRecordObject cardItem2 = MyCardConfig.me.Cards[cardId.id];

                    // Only a quality of "4" adds the bracketed quality. Other qualities show the
                    // name alone.
                    if (cardItem2.pinZhi == "4")
                    {
                        textStr += " " + jieXiCardColor(cardItem2.pinZhi) + cardItem2.name + "(" + cardItem2.pinZhi + ")" + "[-]";
                    }
                    else
                    {
                        textStr += " " + jieXiCardColor(cardItem2.pinZhi) + cardItem2.name + "[-]";
                    }
                    break;

                case CHAT_MSG_NODE_TYPE.E_NORMAL_ITEM_ID:
                    GoodsID normalItemId = Serializer.Deserialize<GoodsID>(memStream);

                    NormalItemRecord noemalItem2 = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[normalItemId.id];

                    textStr += " [98FFF8]" + noemalItem2.name + "[-]";
                    break;

                case CHAT_MSG_NODE_TYPE.E_SKILL_ID:
                    GoodsID skillId = Serializer.Deserialize<GoodsID>(memStream);

                    // Skill, title and city ids arrive as GoodsID and are cast to int to index
                    // their tables.
                    SkillConfig.skillItem skillItem = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)skillId.id];

                    textStr += " " + jieXiSkillColor(skillItem.pinzhi) + skillItem.name + "[-]";
                    break;


                case CHAT_MSG_NODE_TYPE.E_TITLE_ID:
                    GoodsID titleId = Serializer.Deserialize<GoodsID>(memStream);

                    PlayerLevelRecord tittleItem = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)titleId.id];

                    textStr += " [98FFF8]" + tittleItem.name + "[-]";
                    break;

                case CHAT_MSG_NODE_TYPE.E_CITY_ID:
                    GoodsID cityId = Serializer.Deserialize<GoodsID>(memStream);

                    CityRecord cityItem = ConfigController.me.LoadConfig<CityList>().record[(int)cityId.id];

                    textStr += " [98FFF8]" + cityItem.name + "[-]";
                    break;

                case CHAT_MSG_NODE_TYPE.E_CHENJIU_ID:
                    ChengJiuDataObj chengjiu = Serializer.Deserialize<ChengJiuDataObj>(memStream);

                    // The achievement name comes from ChengjiuSE's dictionary, looked up by the
                    // decoded id, not from the decoded record itself.
                    ChengJiuDataObj chengJiuItem = ChengjiuSE.me.CJDict[chengjiu.id];

                    string chengjiuName = chengJiuItem.name;

                    textStr += " [FF2F2F]" + chengjiuName + "[-]";
                    break;
            }
        }

        if (!allCachStr.Contains(textStr))
        {
            allCachStr.Add(textStr);
        }

        if (msgType == CHAT_MSG_TYPE.E_BATTLE_TALK || msgType == CHAT_MSG_TYPE.E_WORLD_TALK)
        {
            textList.Add(textStr);

            AutoScrollPos();
        }

    }


    /// <summary>
    /// Time of the last submit, stamped by OnSubmitMM.
    /// </summary>
    private float lastTime;

    /// <summary>
    /// Dispatches clicks by the name of the clicked object. Other names are ignored.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;

            case "RightBt":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                OnSubmitMM();
                break;

            case "FindBt":
                // FindBt sends EnterSocialReq, shows ChatFindFriendUI on the top layer with two
                // callbacks, and hides this view until one of the callbacks reactivates it.
                sendEnterSocialReq();
                //选择好友添加方式
                TipOption callback = new TipOption("yieldClose", SelectTypeCallBack);
                TipOption callback2 = new TipOption("yieldClose", SelectTypeCallBack2);
                this.UIShow(UI.ChatFindFriendUI).MiniLoader().SetParent(UILayer.top).Params("callback", callback).Params("callback2", callback2).dEvent();
                this.gameObject.SetActive(false);

                break;

        }
    }

    /// <summary>
    /// Header label on the left button that names the channel. sendChatRpt compares its exact text,
    /// so the tags and spaced characters set in onTabChanged must match the strings there.
    /// </summary>
    UILabel chatLabel;

    /// <summary>
    /// Scrolls the panel so the newest lines stay in view once the text label is taller than 250
    /// units. For example, a label 400 high springs the panel to y = 150 with strength 8. At a
    /// height of 250 or less, nothing moves.
    /// </summary>
    void AutoScrollPos()
    {
        float con = textList.transform.FindChild("UILabel").GetComponent<UILabel>().height;

        if (con > 250)
        {
            con -= 250;
            if (con > 0)
            {
                SpringPanel.Begin(this.transform.FindChild("Panel").gameObject, new Vector3(0.0f, con), 8f);
            }
        }


    }

    private void sendEnterSocialReq()
    {
        EnterSocialReq send = new EnterSocialReq();

        Send(ProtocType.EnterSocialReq, send);
    }

    /// <summary>
    /// Callback from the find-friend window. A first parameter of "close" shows this view again.
    /// </summary>
    private void SelectTypeCallBack(List<object> Params)
    {
        string param = (string)Params[0];

        if (param == "close")
        {
            this.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A first parameter of "idName" switches to private mode with the receiver taken from ChatSE,
    /// shows this view again and pre-fills the input label. Any other value leaves the view hidden.
    /// </summary>
    private void SelectTypeCallBack2(List<object> Params)
    {
        string param = (string)Params[0];

        if (param == "idName")
        {
            //把当前模式调为私聊
            menuHelper.SelectIndex = 2;

            tabChangeState(tabObjects[2], true);

            msgType = CHAT_MSG_TYPE.E_PRIVATE_TALK;

            to_playerid = (uint)ChatSE.me.siLiaoID;

            to_playername = ChatSE.me.siLiaoName;

            this.gameObject.SetActive(true);

            if (to_playername != string.Empty)
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = to_playername + ":";
            }
            else
            {
                this.transform.FindChild("Input").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            }
        }

    }


    #region 锁定列表位置
    /// <summary>
    /// Panel position and clip range captured in onRegister before any scrolling.
    /// </summary>
    Vector3 localPostion;
    UIPanel pagePanel;

    Vector4 oldclipRange;
    #endregion

    private static Dictionary<string, int> ic;
    private static Dictionary<string, int> ig;
}
