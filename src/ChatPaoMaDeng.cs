/*
 * Runs a scrolling banner that shows server notices one at a time and replays each a set number of
 * times. System-message, win-streak and streak-ending events are pushed onto msges and start
 * playback only when _repeat is not positive; excpaoMaMes pops the newest entry, turns it into
 * NGUI colour-tagged text and passes it to showPaoMaDengContent. That method shows the banner,
 * stores the text and count in msgTT and _repeat, and starts an iTween move whose completion calls
 * AnimationEnd, which either replays msgTT or pops the next entry. Boss-kill reports and challenge
 * notices skip the queue and call showPaoMaDengContent directly.
 */
using UnityEngine;
using System.Collections;
using NbLab.U3D.Event;
using System.Collections.Generic;
using protoc;

public class ChatPaoMaDeng : BaseView {

    public override void onRegister() {
        base.onRegister();
        _list = this.transform.FindChild("Panel").FindChild("TextList").GetComponent<UITextList>();
        _mesLabel = this.transform.FindChild("Panel").FindChild("TextList").FindChild("UILabel").GetComponent<UILabel>();
        // Starting world position of the label; AnimationEnd moves it back here after each pass.
        oldPos = _mesLabel.transform.position;
        _bg = transform.FindChild("left").GetComponent<UISprite>();
        _bg2 = transform.FindChild("right").GetComponent<UISprite>();
        start = transform.FindChild("start");
        end = transform.FindChild("end");
        addEventListener (PaoMaDengEvent.showPaoMaDeng, onshowPaoMaDeng);
        addEventListener (PaoMaDengEvent.showPaoMaDengLianSheng, onshowPaoMaDengLianSheng);
        addEventListener (PaoMaDengEvent.showPaoMaDengZhongJie, onshowPaoMaDengZhongJie);
        addEventListener (PaoMaDengEvent.tipShiLian, ontipShiLian);
        addEventListener(BossWarEvent.BossBattleKillBossReport, onBossBattleKillBossReport); 
        showSelf (false);
    } 

    private void onBossBattleIntoReadyState(CEvent evt)
    {
        protoc.gameproto.BossBattleIntoReadyState state = (protoc.gameproto.BossBattleIntoReadyState)evt.toEvent<BossWarEvent>().Data;
        string msg = "      [fbe76e]" + state.tip + "[-]       ";
        showPaoMaDengContent(state.tip, 1);
    }
    /// <summary>
    /// Builds one line naming the reporting player and each npcid that has a card record, choosing
    /// the phrase by whether finish is positive.
    /// </summary>
    private void onBossBattleKillBossReport(CEvent evt)
    {
        protoc.gameproto.BossBattleKillBossReport state = (protoc.gameproto.BossBattleKillBossReport)evt.toEvent<BossWarEvent>().Data;
        CardRecordObject temCard = null;
        if (state != null)
        {
            int lenth = state.npcid.Count;
            string msg = "       ";
            for (int i = 0; i < lenth; i++)
            {
                temCard = MyCardConfig.me.Cards[(uint)state.npcid[i]];
                if (temCard != null)
                {
                    if (state.finish > 0)
                    {
                        msg += "   [1D9BFF]" + state.playername + "[-][fbe76e]大展神威，击退了[-][ff0000]" + temCard.name + "[-] ";
                    }
                    else
                    {
                        msg += "   [1D9BFF]" + state.playername + "[-][fbe76e]孤注一掷，击退了[-][ff0000]" + temCard.name + "[-] ";
                    }
                }
            }
            // msg starts with padding spaces, so this test always passes and the padding is shown
            // even when no card matched.
            if (msg.Length > 0)
            {
                showPaoMaDengContent(msg, 1);
            } 
        }
    }

    private void onshowPaoMaDeng(CEvent evt){
        Debug.Log ("收到系统消息，在跑马灯上显示");

        PaoMaDengEvent e = evt.toEvent<PaoMaDengEvent> ();
        protoc.gameproto.SystemMessage  _tip = (protoc.gameproto.SystemMessage )e.Data;

        if(_tip != null){ 
            msges.Add(_tip);
            // A positive _repeat means a message is still playing; AnimationEnd will take this
            // entry from the queue later.
            if (_repeat <= 0) { 
                excpaoMaMes (); 
            }
        } 
    }

    private void onshowPaoMaDengLianSheng(CEvent evt){
        PaoMaDengEvent e = evt.toEvent<PaoMaDengEvent> ();
        protoc.gameproto.AddSysExerciseLianshengNtf _tip = (protoc.gameproto.AddSysExerciseLianshengNtf)e.Data;
        msges.Add(_tip);
        if(_repeat <= 0){
            excpaoMaMes ();
        }
    }

    private void onshowPaoMaDengZhongJie(CEvent evt){
        PaoMaDengEvent e = evt.toEvent<PaoMaDengEvent> ();
        protoc.gameproto.AddSysExerciseZhongjieNtf _tip = (protoc.gameproto.AddSysExerciseZhongjieNtf)e.Data;
        msges.Add (_tip);
        if(_repeat <= 0){
            excpaoMaMes ();
        }
    }

    private void ontipShiLian(CEvent evt){
        PaoMaDengEvent e = evt.toEvent<PaoMaDengEvent>();
        protoc.gameproto.AddMyExerciseLogNtf ntf =(protoc.gameproto.AddMyExerciseLogNtf)e.Data;
        // Challenges made by the local player are not announced.
        if (ntf.logs.attacker.name == PlayerSE.me.playername)
        {
            return;
        }
        // Writes the class field _tip, which the other handlers shadow with locals, and shows it
        // once at once.
        _tip = ntf.logs.attacker.name + "挑战了你!";
        if(_tip.Length >0){
            showPaoMaDengContent(_tip,1);
        }
    }

    /// <summary>
    /// Pending notices; excpaoMaMes takes from the end, so the most recently added one plays first.
    /// </summary>
    List<object> msges=new List<object>();
    string _tip = "[fbe76e]【系统】[-]";
    /// <summary>
    /// Last shown text, kept so AnimationEnd can replay it.
    /// </summary>
    string msgTT=string.Empty;
    void excpaoMaMes(){
        if(msges.Count <= 0){
            return;
        }
        object _m = msges [msges.Count - 1];
        msges.RemoveAt (msges.Count-1);

        // Stays 0 unless a repeat node or a streak branch sets it; 0 becomes a single play below.
        uint num=0;
        string mes=string.Empty;
        mes += "[fbe76e]【系统】[-]";
        if (_m is protoc.gameproto.SystemMessage)
        {
            Debug.Log("进入系统消息的解析");
            protoc.gameproto.SystemMessage nFormat = _m as protoc.gameproto.SystemMessage;
            for (int i = 0; i < nFormat.nodes.Count; ++i)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                protoc.gameproto.MessageNode nTextNode = nFormat.nodes[i];
                ms.Write(nTextNode.data, 0, nTextNode.data.Length);
                // Writing leaves the stream at its end, so Position must return to 0 before each
                // node is deserialised.
                ms.Position = 0;
                {
                    if (nTextNode.node_type == protoc.gameproto.CHAT_MSG_NODE_TYPE.E_REPEAT_COUNT)
                    {
                        protoc.gameproto.RepeatCount rt = ProtoBuf.Serializer.Deserialize<protoc.gameproto.RepeatCount>(ms);
                        // Repeat counts are capped at 10, e.g. a count of 25 plays 10 times.
                        num = rt.count > 10 ? 10 : rt.count;
                    }
                    else if (nTextNode.node_type == protoc.gameproto.CHAT_MSG_NODE_TYPE.E_TEXT)
                    {
                        //文本
                        protoc.gameproto.MsgNodeText nText = ProtoBuf.Serializer.Deserialize<protoc.gameproto.MsgNodeText>(ms);
                        string text = nText.text;
                        mes += "[fbe76e]" + text + "[-]";
                    }
                    else if (nTextNode.node_type == protoc.gameproto.CHAT_MSG_NODE_TYPE.E_PLAYER_ID_NAME)
                    {
                        //玩家名字
                        protoc.gameproto.MsgNodePlayerIDName pIdName = ProtoBuf.Serializer.Deserialize<protoc.gameproto.MsgNodePlayerIDName>(ms);
                        ulong id = pIdName.id;
                        string name = pIdName.name;
                        mes += pf(pIdName, 0);
                    }
                    else if (nTextNode.node_type == protoc.gameproto.CHAT_MSG_NODE_TYPE.E_RONGHUN_KIND)
                    {
                        protoc.gameproto.RongHun_Kind rHKind = ProtoBuf.Serializer.Deserialize<protoc.gameproto.RongHun_Kind>(ms);
                        protoc.gameproto.RONG_HUN_KIND rh_kind = rHKind.kind;
                        mes += pr(rHKind);
                    }
                    else if (nTextNode.node_type == protoc.gameproto.CHAT_MSG_NODE_TYPE.E_CARD)
                    {
                        protoc.gameproto.CardItem card = ProtoBuf.Serializer.Deserialize<protoc.gameproto.CardItem>(ms);
                        if (card.@base != null)
                        {
                            // The card is looked up by goods_id and shown as coloured name plus
                            // quality, e.g. quality 珍 gives "[63FF38]name(珍)[-]".
                            CardRecordObject crd = MyCardConfig.me.Cards[card.@base.goods_id];
                            string name = crd.name;
                            string pinzhi = crd.pinZhi;
                            mes += jieXiCardColor(pinzhi) + name + "(" + pinzhi + ")[-]";
                        }
                    }
                }
            }
        }
        else if(_m is protoc.gameproto.AddSysExerciseLianshengNtf){

            protoc.gameproto.AddSysExerciseLianshengNtf nFromate = (_m as protoc.gameproto.AddSysExerciseLianshengNtf);
            // Only multiples of 10 are announced: 15 is dropped and the next queued entry is tried
            // recursively, while 20 is shown; each dropped entry adds one call depth.
            if (nFromate.liansheng%10!=0) {
                excpaoMaMes ();
                return;
            }
            num=1;
            string yu=string.Empty;
            // 10 takes the first phrase and 20 or more the second; 0 also passes the modulo test
            // and gets the first phrase with the 了 ending.
            if (nFromate.liansheng <= 10)
            {
                yu = "势如破竹, 在试炼场中已经达成";
            }
            else
            {
                yu = "如日中天, 突破重围, 在试炼场中达成";
            }
            // mes is replaced rather than appended, so streak banners carry no system prefix.
            mes = "玩家" + pf (nFromate.attacker,0) + yu + "[F351B4]" + nFromate.liansheng + "连胜[-]" + (nFromate.liansheng >= 10 ? ",谁能挑战呢?" : "了");
        }
        else if (_m is protoc.gameproto.AddSysExerciseZhongjieNtf)
        {
            protoc.gameproto.AddSysExerciseZhongjieNtf nFromate = (_m as protoc.gameproto.AddSysExerciseZhongjieNtf);
            // Ended streaks below 10 are dropped the same way, e.g. 9 is skipped and 12 is
            // announced.
            if (nFromate.zhongjie_liansheng < 10)
            {
                excpaoMaMes ();
                return;
            }
            num=1;
            mes = "玩家" + pf (nFromate.attacker,0) + "揭竿起义，终结了玩家" + pf (nFromate.unattacer,0) + "的[F351B4]" + nFromate.zhongjie_liansheng + "连胜[-]";
        }

        // mes always holds at least the system prefix, so a SystemMessage with no repeat node is
        // shown with repeat 1 and plays once.
        if(mes.Length >0){
            showPaoMaDengContent(mes, num > 0 ? (int)num : 1);
        }
    }

    /// <summary>
    /// Maps a card quality string to an NGUI colour tag; unknown qualities fall back to [822b2d].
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
    /// Other kinds yield an empty string, adding nothing to the message.
    /// </summary>
    private string pr(protoc.gameproto.RongHun_Kind rh){
        switch (rh.kind)
        {
            case protoc.gameproto.RONG_HUN_KIND.E_ZHEN_YAN:
                return "[47CD6E]真眼[-]";
            case protoc.gameproto.RONG_HUN_KIND.E_TIAN_YAN:
                return "[F351B4]天眼[-]";
            case protoc.gameproto.RONG_HUN_KIND.E_XIN_YAN: 
                return "[FE5955]心眼[-]";
            default: return "";
        }
    }
    /// <summary>
    /// Wraps the name in the blue player tag; the second argument is not read.
    /// </summary>
    private string pf(protoc.gameproto.MsgNodePlayerIDName pn, int pid){
            return "[1D9BFF]" + pn.name + "[-]" ;
    }

    private string pe(int exp){
        return ",额外获得了[47CD6E]" + exp + "[-]声望";
    }

    void showPaoMaDengContent(string mes, int repeat){
        if (_list != null) {
            Debug.Log("打印消息内容"+mes);
            _list.Add (mes);
            // Carriage returns, line feeds and backspaces are removed so the label stays on one
            // line for measuring and scrolling.
            _mesLabel.text = _mesLabel.text.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\u0008", string.Empty);
            //剔除文本 
        }
        showSelf (true);
        // Overwrites _repeat and msgTT, so a direct call during playback replaces whatever was
        // replaying.
        _repeat = repeat;
        msgTT = mes;
        playMoveAnimation ();
    }

    /// <summary>
    /// iTween calls this by name when the move finishes, passing the "end" string set in
    /// playMoveAnimation.
    /// </summary>
    void AnimationEnd(string f){
        Debug.Log ("跑马灯动画播放结束，执行,位置归位");
        _mesLabel.transform.position = oldPos;
        if (_list != null) {
            Debug.Log("这里清空了跑马灯信息");
            _list.Clear();
        }
        // A repeat of 3 plays, replays at 2, replays at 1, and at 0 falls through to the queue.
        _repeat--;
        Debug.Log("结束后打印重复字数_repeat"+_repeat);
        showSelf (false);
        if(_repeat > 0){
            showPaoMaDengContent(msgTT,_repeat);
        }else if(msges.Count>0){
            excpaoMaMes();
        }

    }

    /// <summary>
    /// Estimates display width in half-width units: characters above 127 count 2, others 1, so "ab"
    /// plus one CJK character gives 4.
    /// </summary>
    public static int trueLength(string str){
        int num =0,strLength =str.Length,t = 0;
        string temp="";
        for(int i=0;i<strLength;i++){
            temp = str.Substring(i, 1);
            t =System.Convert.ToChar(temp);

            if(t<0 || t>127) {
                num+=2;
            }else{
                num++;
            }
        }
        return num;
    }

    void playMoveAnimation(){
        // The listed colour tags are removed before measuring so they do not add to the width.
        string mes = _mesLabel.text.Replace ("[fbe76e]", string.Empty).Replace ("[1D9BFF]", string.Empty).Replace ("[FE5955]", string.Empty).Replace ("[d6bc6a]", string.Empty).Replace("[-]",string.Empty).Replace ("[47CD6E]", string.Empty).Replace ("[F351B4]", string.Empty).Replace("FFFFFF",string.Empty).Replace ("[866431]", string.Empty).Replace ("[aaaaaa]", string.Empty).Replace ("[822b2d]", string.Empty);
        // 11 units per half-width unit: trueLength 20 gives width 220 and a local target x of -220
        // - 150 = -370.
        int ws = trueLength(mes) * 11;
        _mesLabel.width = ws;
        Hashtable hs = new Hashtable();
        hs.Add("easeType", iTween.EaseType.linear);
        // A fixed speed with linear easing makes longer messages travel longer and take
        // proportionally more time.
        hs.Add("speed",30f);
        hs.Add("oncomplete", "AnimationEnd");
        hs.Add("oncompleteparams", "end");
        _mesLabel.multiLine = false;
        hs.Add("oncompletetarget", gameObject);
        Vector3 po = new Vector3 (0 - ws - 150, 25f, -2);
        hs.Add ("islocal", true);
        hs.Add ("Position", po); 
        iTween.MoveTo (_mesLabel.gameObject, hs);
    } 

    /// <summary>
    /// Hides by zero alpha rather than deactivating, so the label object and its tween stay active.
    /// </summary>
    void showSelf(bool isShow){
        if (isShow) {
            _bg.alpha = 255;
            _bg2.alpha = 255;
            _mesLabel.alpha=255;
        } else {
            _bg.alpha = 0f;
            _bg2.alpha = 0f;
            _mesLabel.alpha=0f;
        }
    } 

    UITextList _list ;
    /// <summary>
    /// Remaining plays of the current message; the event handlers treat any positive value as busy.
    /// </summary>
    int _repeat = 0;
    public override void UI_OnClick (NGUIEvent evt)
    {
        base.UI_OnClick (evt);
    }
    GameObject targetPoint;
    UILabel _mesLabel;
    UISprite _bg,_bg2;
    Transform start,end;
    Vector3 oldPos;
}
