/*
 * Turns chat and system broadcasts from the server into colour-tagged display strings and keeps
 * short rolling caches of them per channel. A ChatNtf arrives in onChatNtf, which stores it and
 * re-dispatches it as a ChatChange event tagged "ChatNtf"; onChatChange then decodes its protobuf
 * nodes into one line and files it by channel. SystemMessage goes straight to onSystem, which
 * builds a system line from its text and typed nodes and resolves ids through config tables. Both
 * paths share allCachStr and userDic, and every cache is trimmed from the front so it holds at
 * most ten lines.
 */
using protoc;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using NbLab.U3D.Event;
using UnityEngine;

public class ChatSE : BaseCommand
{
    /// <summary>
    /// Single shared instance; the registered handlers run on it, so all caches live here.
    /// </summary>
    public static readonly ChatSE me = new ChatSE();
    /// <summary>
    /// 系统频道信息
    /// </summary>
    public List<string> systemInfo = new List<string>();
    /// <summary>
    /// Last chat notification received; it is overwritten on each ChatNtf before the ChatChange
    /// event is dispatched.
    /// </summary>
    public ChatNtf chatNtf;
    /// <summary>
    /// Name shown as the recipient when the local player's own private message comes back, so it
    /// must be set before that echo arrives. A non-empty value also keeps the local player's own
    /// union messages from getting the union header, and they get the world header instead.
    /// </summary>
    public string to_playername = string.Empty;
    public ulong siLiaoID;
    public string siLiaoName = string.Empty;
    /// <summary>
    /// 全部的缓存信息聊天
    /// </summary>
    public List<string> allCachStr = new List<string>();
    /// <summary>
    /// 缓存世界的聊天
    /// </summary>
    public List<string> wordCachStr = new List<string>();
    /// <summary>
    /// 缓存私聊的聊天
    /// </summary>
    public List<string> siLiaoCachStr = new List<string>();
    /// <summary>
    /// 缓存联盟的聊天
    /// </summary>
    public List<string> lianMenCachStr = new List<string>();
    /// <summary>
    /// 缓存每个玩家的是否向自己发送过信息
    /// </summary>
    public Dictionary<ulong, string> userDic = new Dictionary<ulong, string>();
    /// <summary>
    /// 清理
    /// </summary>
    public void Clear()
    {
        // Empties the four chat caches and the seen-player map; systemInfo and chatNtf are kept.
        allCachStr.Clear();
        wordCachStr.Clear();
        siLiaoCachStr.Clear();
        lianMenCachStr.Clear();
        userDic.Clear();
    }
    //注册
    public override void onRegister()
    {
        base.onRegister();
        // Server messages are routed by protocol type, and the ChatChange listener lets the
        // ChatNtf handler pass decoding to onChatChange through the event system.
        reciveListener(ProtocType.ChatNtf, onChatNtf);
        reciveListener(ProtocType.SystemMessage, onSystem);
        addEventListener(ChatEvent.ChatChange, onChatChange);
    }
    //================================================================================

    //聊天信息发生变化
    private void onChatChange(CEvent evt)
    {
        ChatEvent chevt = evt.toEvent<ChatEvent>();
        // Only events tagged "ChatNtf" are decoded here. The payload is cast back to ChatNtf, and
        // a null payload leaves every cache untouched.
        if (chevt.ChangeObj.ToString() == "ChatNtf")
        {
            ChatNtf chtNtf = (ChatNtf)chevt.Data;
            if (chtNtf != null)
            {
                // The message type's hash code serves as its numeric form; it is compared with 0
                // below to decide whether to read ahead for a recipient node.
                int msg_type = chtNtf.msg_type.GetHashCode();
                List<MessageNode> msgnod = chtNtf.nodes;
                // catchNum picks the channel cache at the end: 0 is world, 1 is private and 4 is
                // union. It starts at 0, so a line whose nodes set no header is filed under world.
                int catchNum = 0;
                int catchNameID = 0;
                string msg = string.Empty;

                if (msgnod.Count > 0)
                {
                    for (int i = 0; i < msgnod.Count; i++)
                    {
                        // Each node's bytes are copied into a fresh stream and rewound to position
                        // 0, so protobuf-net deserializes from the start.
                        MemoryStream memory = new MemoryStream();
                        MessageNode mess = msgnod[i];
                        memory.Write(mess.data, 0, mess.data.Length);
                        memory.Position = 0;
                        //文本信息
                        if (mess.node_type.GetHashCode() == 0)
                        {
                            // A text node is appended in green for the world, battle, union and
                            // private types; for any other message type its text is dropped.
                            MsgNodeText tempData = new MsgNodeText();
                            tempData = Serializer.Deserialize<MsgNodeText>(memory);

                            
                            switch (chtNtf.msg_type)
                            {
                                case CHAT_MSG_TYPE.E_WORLD_TALK:
                                    msg += "[73F073]" + tempData.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_BATTLE_TALK:
                                    msg += "[73F073]" + tempData.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_UNION_TALK:
                                    msg += "[73F073]" + tempData.text + "[-]";
                                    break;
                                case CHAT_MSG_TYPE.E_PRIVATE_TALK:
                                    msg += "[73F073]" + tempData.text + "[-]";
                                    break;
                            }            
                    
                        }
                        string parseMsg = string.Empty;
                        // Node type 1 carries a player id and name; any other type adds nothing in
                        // this switch.
                        switch (mess.node_type.GetHashCode())
                        {
                            case 1:
                                //姓名id
                                MsgNodePlayerIDName playNameData = new MsgNodePlayerIDName();
                                playNameData = Serializer.Deserialize<MsgNodePlayerIDName>(memory);
                                // The sender header is built only while msg is still empty. A name
                                // node that follows a text node therefore adds nothing, and
                                // neither does the recipient node once a header exists.
                                if (msg == string.Empty)
                                {
                                    MsgNodePlayerIDName playNameDataTo = new MsgNodePlayerIDName();
                                    // When the type is 0 and the next node is also a name node,
                                    // that node is read ahead as the recipient; otherwise
                                    // playNameDataTo stays a fresh default. Example: nodes [own
                                    // name, name B, text] on type 0 give sender self and recipient
                                    // B. B's own turn then adds nothing because msg already holds
                                    // the header.
                                    if (msg_type == 0 && msgnod[i + 1].node_type.GetHashCode() == 1)
                                    {
                                        MemoryStream memory1 = new MemoryStream();
                                        memory1.Write(msgnod[i + 1].data, 0, msgnod[i + 1].data.Length);
                                        memory1.Position = 0;
                                        playNameDataTo = Serializer.Deserialize<MsgNodePlayerIDName>(memory1);
                                        
                                      
                                    }
    
                                    // Own messages echoed by the server get one of three headers.
                                    // A private one shows the local name, then to_playername, and
                                    // records the recipient's id. A union one needs to_playername
                                    // to be empty. Everything else gets the world header.
                                    if (playNameData.id == PlayerSE.me.PlayerID)
                                    {

                                        if (chtNtf.msg_type == CHAT_MSG_TYPE.E_PRIVATE_TALK)
                                        {
                                            msg += "[FF2FFF]【私聊】[-]";
                                            msg += "[73F073]" + PlayerSE.me.playername + "对" + to_playername + ": ";
                                            catchNum = 1;
                                            // A player is recorded once by id, so later messages
                                            // keep the first name stored.
                                            if (!userDic.ContainsKey(playNameDataTo.id))
                                            {
                                                // The size check looks at the count before adding,
                                                // so it first triggers when the map already holds 21
                                                // entries.
                                                if (userDic.Count > 20)
                                                {
                                                    Debug.Log("缓存的好友数量大于20条");
                                                    userDic.Remove(0);
                                                }
                                                userDic.Add(playNameDataTo.id, playNameDataTo.name);
                                            }
                                        }
                                        else if (to_playername == string.Empty && chtNtf.msg_type == CHAT_MSG_TYPE.E_UNION_TALK)
                                        {
                                            msg += "[73F073]【联盟】" + PlayerSE.me.playername + ": [-]";
                                            catchNum = 4;
                                        }
                                        else
                                        {
                                            msg += "[FF2F2F]【世界】[-]";
                                            msg += "[73F073]" + PlayerSE.me.playername + ": [-]";
                                            catchNum = 0;
                                        }


                                    }
                                    else
                                    {
                                        //私聊接受
                                        if (playNameDataTo.id == PlayerSE.me.PlayerID && chtNtf.msg_type == CHAT_MSG_TYPE.E_PRIVATE_TALK)
                                        {
                                            // Private message received by the local player: the
                                            // sender's name has its HTML-style font tags stripped
                                            // before the colour tags are added, and the sender is
                                            // recorded in userDic.
                                            msg += "[FF2FFF]【私聊】[-]";
                                            msg += "[0080ff]" + playNameData.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + "[-]" + "对" + "[0080ff]" + PlayerSE.me.playername + ": [-]";
                                            catchNum = 1;

                                            if (!userDic.ContainsKey(playNameData.id))
                                            {
                                                Debug.Log("缓存" + playNameData.name);

                                                if (userDic.Count > 20)
                                                {
                                                    Debug.Log("缓存的好友数量大于20条");
                                                    userDic.Remove(0);
                                                }
                                                userDic.Add(playNameData.id, playNameData.name);
                                            }
                                        }
                                        //世界聊天
                                        else if ((playNameDataTo.name == string.Empty && chtNtf.msg_type == CHAT_MSG_TYPE.E_WORLD_TALK) || chtNtf.msg_type == CHAT_MSG_TYPE.E_BATTLE_TALK)
                                        {
                                            // The world header applies to a world message whose
                                            // recipient name is empty, or to any battle message
                                            // regardless of recipient; the line is filed under
                                            // world (0).
                                            msg += "[FF2F2F]【世界】[-]";
                                            msg += "[0080ff]" + playNameData.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + ": [-]";
                                            catchNum = 0;

                                            if (!userDic.ContainsKey(playNameData.id))
                                            {
                                                Debug.Log("缓存" + playNameData.name);
                                                if (userDic.Count > 20)
                                                {
                                                    Debug.Log("缓存的好友数量大于20条");
                                                    userDic.Remove(0);
                                                }
                                                userDic.Add(playNameData.id, playNameData.name);
                                            }

                                        }
                                        //联盟聊天
                                        else if (playNameDataTo.name == string.Empty&&chtNtf.msg_type == CHAT_MSG_TYPE.E_UNION_TALK)
                                        {
                                            // Union messages from other players need an empty
                                            // recipient name and are filed under union (4). A
                                            // message that matches none of these branches adds no
                                            // header.
                                            msg += "[FF2F2F]【联盟】[-]";
                                            msg += "[0080ff]" + playNameData.name.Replace("<font color='#00ff00'>", string.Empty).Replace("</font>", string.Empty) + ": [-]";
                                            catchNum = 4;

                                              
                                                if (!userDic.ContainsKey(playNameData.id))
                                                {
                                                    
                                                    Debug.Log("缓存" + playNameData.name);

                                                    if (userDic.Count > 20)
                                                    {
                                                        Debug.Log("缓存的好友数量大于20条");
                                                        userDic.Remove(0);
                                                    }
                                                    userDic.Add(playNameData.id, playNameData.name);
                                                }
                                                
                                                    
                                        }

                                        //私聊id计算
                                        catchNameID = (int)playNameDataTo.id;

                                    }


                                }
                                break;
                        }
                    }
                }
                //缓存只有10条
                if (allCachStr.Count >= 10)
                {
                    // allCachStr drops one oldest line per message, which holds it at ten once
                    // full. The line is added even when no node produced text.
                    allCachStr.RemoveAt(0);
                }
                allCachStr.Add(msg);
                //添加到不同信息
                if (catchNum == 0)
                {
                    while (wordCachStr.Count >= 10)
                    {
                        // Trimming in a loop keeps the world cache at ten lines. Example: with ten
                        // lines cached, index 0 is removed and the new line is appended, leaving
                        // ten with the oldest gone.
                        wordCachStr.RemoveAt(0);
                    }
                    wordCachStr.Add(msg);
                }

                if (catchNum == 1)
                {
                    while (siLiaoCachStr.Count >= 10)
                    {
                        siLiaoCachStr.RemoveAt(0);
                    }
                    // Private and union lines go to their own caches under the same ten-line rule,
                    // besides appearing in allCachStr.
                    siLiaoCachStr.Add(msg);
                }

                if (catchNum==4)
                {
                    while (lianMenCachStr.Count >= 10)
                    {
                        lianMenCachStr.RemoveAt(0);
                    }
                    lianMenCachStr.Add(msg);
                }
                
            }
        }
    }

    //聊天消息更新
    private void onChatNtf(ReviceEvent evt)
    {
        // The latest notification is kept in chatNtf, then decoding is deferred to onChatChange
        // through ChatChange.
        chatNtf = evt.GetMsg<ChatNtf>();
        dEvent(new ChatEvent(ChatEvent.ChatChange, chatNtf, "ChatNtf"));
    }
    //系统消息
    private void onSystem(ReviceEvent evt)
    {
        SystemMessage rcMsg = evt.GetMsg<SystemMessage>();

        //解析
        string msg = rcMsg.msg;
        int msg_type = rcMsg.msg_type.GetHashCode();
        List<MessageNode> msgnod = rcMsg.nodes;

        //生成的字段
        string parseMsg = string.Empty;

        //添加系统信息
        parseMsg = "[fbe76e]【系统】[-]";
        //系统信息

        if (!string.IsNullOrEmpty(msg))
        {
            // Plain message text, when present, follows the system header before any node content.
            parseMsg += "[fbe76e]" + msg;
        }


        // Nodes are appended in order, each decoded from its own rewound stream; a node type not
        // listed below contributes nothing.
        for (int i = 0; i < msgnod.Count; i++)
        {
            MemoryStream memory = new MemoryStream();
            MessageNode mess = msgnod[i];
            memory.Write(mess.data, 0, mess.data.Length);
            memory.Position = 0;
            switch (mess.node_type)
            {
                case CHAT_MSG_NODE_TYPE.E_TEXT:
                    MsgNodeText tempData = new MsgNodeText();
                    tempData = Serializer.Deserialize<MsgNodeText>(memory);
                    parseMsg += "[fbe76e]" + tempData.text + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME:
                    MsgNodePlayerIDName playNameData = new MsgNodePlayerIDName();
                    playNameData = Serializer.Deserialize<MsgNodePlayerIDName>(memory);
                    // The local player's name is shown without being recorded; other players'
                    // names are also remembered in userDic by id.
                    if (playNameData.id == PlayerSE.me.PlayerID)
                    {
                        parseMsg += " [0080ff]" + playNameData.name + "[-]";
                    }
                    else
                    {
                        parseMsg += " [0080ff]" + playNameData.name + "[-]";
                        if (!userDic.ContainsKey(playNameData.id))
                        {

                            Debug.Log("缓存" + playNameData.name);

                            if (userDic.Count > 20)
                            {
                                Debug.Log("缓存的好友数量大于20条");
                                userDic.Remove(0);
                            }
                            userDic.Add(playNameData.id, playNameData.name);
                        }
                    }
                    break;
                #region //====卡片数据=============================================
                //卡片

                case CHAT_MSG_NODE_TYPE.E_ARM:
                    // Equipment records are wrapped in ArmObject to reach the card's name and
                    // quality; the quality picks the colour and is shown in parentheses.
                    ArmRecord data = Serializer.Deserialize<ArmRecord>(memory);
                    ArmObject arm1 = new ArmObject(data);
                    parseMsg += " " + jieXiCardColor(arm1.Card.pinZhi) + arm1.Card.name + "(" + arm1.Card.pinZhi + ")[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_NORMAL_ITEM:
                    // Item records are wrapped through their base field, and the name is shown in
                    // cyan.
                    var data1 = Serializer.Deserialize<NormalItem>(memory);
                    NormalItemObj itme = new NormalItemObj(data1.@base);
                    parseMsg += " [98FFF8]" + itme.Record.name + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_CARD:
                    var data2 = Serializer.Deserialize<CardItem>(memory);
                    // Cards are looked up in MyCardConfig by the base goods id to get their name
                    // and quality.
                    string nameC = MyCardConfig.me.Cards[data2.@base.goods_id].name;
                    string pinZhi = MyCardConfig.me.Cards[data2.@base.goods_id].pinZhi;
                    parseMsg += jieXiCardColor(pinZhi) + " " + nameC + "(" + pinZhi + ")[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_CARD_ID:
                    var data3 = Serializer.Deserialize<GoodsID>(memory);
                    var record = MyCardConfig.me.Cards[data3.id];
                    // Card ids show the quality in parentheses only when it equals "4"; otherwise
                    // only the coloured name is shown.
                    if (record.pinZhi == "4")
                    {
                        parseMsg += " " + jieXiCardColor(record.pinZhi) + record.name + "(" + record.pinZhi + ")[-]";
                    }
                    else
                    {
                        parseMsg += " " + jieXiCardColor(record.pinZhi) + record.name + "[-]";//取消显示卡牌的品质
                    }
                    break;
                case CHAT_MSG_NODE_TYPE.E_NORMAL_ITEM_ID:
                    var data4 = Serializer.Deserialize<GoodsID>(memory);
                    // Item, skill, title and city ids are resolved through configs loaded by
                    // ConfigController; skill, title and city ids are cast to int to index their
                    // tables.
                    protoc.tableconfig.NormalItemRecord itmes = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[data4.id];
                    parseMsg += " [98FFF8]" + itmes.name + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_SKILL_ID:
                    var data5 = Serializer.Deserialize<GoodsID>(memory);
                    pEntitys.xml.SkillConfig.skillItem skill = ConfigController.me.LoadConfig<pEntitys.xml.SkillConfig>().skillDict[(int)data5.id];
                    // The skill's colour comes from its numeric quality through jieXiSkillColor.
                    parseMsg += " " + jieXiSkillColor(skill.pinzhi) + skill.name + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_TITLE_ID:
                    var data6 = Serializer.Deserialize<GoodsID>(memory);
                    protoc.tableconfig.PlayerLevelRecord title = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[(int)data6.id];
                    parseMsg += " [98FFF8]" + title.name + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_CITY_ID:
                    var data7 = Serializer.Deserialize<GoodsID>(memory);
                    protoc.tableconfig.CityRecord city = ConfigController.me.LoadConfig<protoc.tableconfig.CityList>().record[(int)data7.id];
                    parseMsg += " [98FFF8]" + city.name + "[-]";
                    break;
                case CHAT_MSG_NODE_TYPE.E_CHENJIU_ID:
                    // Only the id of the decoded achievement is used. The displayed name comes
                    // from ChengjiuSE.me.CJDict, so that table must already hold the id.
                    ChengJiuDataObj record180 = Serializer.Deserialize<ChengJiuDataObj>(memory);
                    ChengJiuDataObj temp180 = ChengjiuSE.me.CJDict[record180.id];
                    string skillName180 = temp180.name;
                    parseMsg += " [FF2F2F]" + skillName180 + "[-]";
                    break;
                #endregion

            }

        }
        //累计信息
        while (systemInfo.Count >= 10)
        {
            // System lines go only to systemInfo and allCachStr, each trimmed to ten lines; they
            // are not added to the world, private or union caches.
            systemInfo.RemoveAt(0);
        }
        systemInfo.Add(parseMsg);
        //累计全部的系统信息
        while (allCachStr.Count >= 10)
        {
            allCachStr.RemoveAt(0);
        }
        allCachStr.Add(parseMsg);
    }

    #region //========处理提示文本的颜色信息=========================================
    /// <summary>
    /// Maps a card quality name to a colour tag: the five named grades give white, green, cyan,
    /// magenta and gold, and any other value gets dark red. Example: "稀" gives "[2ddddd]".
    /// </summary>
    private string jieXiCardColor(string _pinZhi)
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
            default:
                return "[822b2d]";
        }
    }

    /// <summary>
    /// Uses the same five colours keyed by skill grade 1 to 5; any other grade falls back to the
    /// system-message yellow. Example: 3 gives "[2ddddd]".
    /// </summary>
    private string jieXiSkillColor(int _pinZhi)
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
            default:
                return "[fbe76e]";
        }
    }
    #endregion
}
