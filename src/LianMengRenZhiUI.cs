/*
 * Lets the player act on one alliance member, passed in as "_curMemData": choose a target rank
 * with one of six buttons, then appoint the member to it or expel them. Each rank button sets
 * _curZhiWeiId to 1 through 6 and gets a taller highlighted sprite after all six are reset.
 * btnSure sends an e_renzhi request with the chosen rank, through a YesOrNo confirmation when a
 * rank-1 player picks rank 1. btnFire sends e_kaichu after rank checks for a rank-2 player. A
 * successful ack raises ManagerLianMengMemberChengGong, runs the opener's callback with "close"
 * and closes.
 */
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;

public class LianMengRenZhiUI : BaseView
{

    TipOption option = null;
    private UILabel _name;
    private E_OPERATE_MEMBER _etype;
    List<GameObject> btnGroup = new List<GameObject>();
    private LianMengMemberData _curMemData;
    /// <summary>
    /// Stays 0 until a rank button is clicked, so pressing btnSure before choosing a rank sends
    /// zhiwei 0.
    /// </summary>
    private uint _curZhiWeiId;
    
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
      
        }
        if (objects.ContainsKey("_curMemData"))
        {
            _curMemData = (LianMengMemberData)objects["_curMemData"];
            // Relies on _name, which onRegister assigns from the Info label.
            _name.text = _curMemData.membername;
        }

    }
    public override void onRegister()
    {
        base.onRegister();
        _name = transform.FindChild("Info").GetComponent<UILabel>();
        reciveListener(ProtocType.ManagerLianMengMemberAck,onManagerLianMengMemberAck);
        // Collected in rank order 1 to 6 so that reSetBar can restore every one of them; the names
        // must match the click cases below.
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnMengZhu").gameObject);
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnFuMengZhu").gameObject);
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnCenter").gameObject);
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnJingYin").gameObject);
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnGaoJi").gameObject);
        btnGroup.Add(transform.FindChild("Buttons").FindChild("btnMid").gameObject);


    }

    private void tueiWeiFunc()
    {
      

    }
    private void sendManagerLianMengMemberReq(ulong _chaozuoid, E_OPERATE_MEMBER _etype,uint  _zhiwei)
    {
        Debug.Log("联盟成员操作协议发送");
        ManagerLianMengMemberReq _vo=new ManagerLianMengMemberReq();
        _vo.chaozuoid = _chaozuoid;
        _vo.etype = _etype; 
        _vo.zhiwei = _zhiwei;
        Send(ProtocType.ManagerLianMengMemberReq,_vo);
    }
    /// <summary>
    /// 联盟成员更替回包
    /// </summary>
    /// <param name="evt"></param>
    private void onManagerLianMengMemberAck(ReviceEvent evt)
    {
        ManagerLianMengMemberAck _vo=evt.GetMsg<ManagerLianMengMemberAck>();
        // Code -273 gets its own warning first, and then ErrorCode judges success from the same
        // value.
        if(_vo.error_no==-273)
        {
            Warn("声望不够");
        }
        if (ErrorCode(_vo.error_no))
        {
            Warn("操作联盟成员成功");
            dEvent(new LiangMenEvent(LiangMenEvent.ManagerLianMengMemberChengGong,null,null));
            // The alliance screen hid itself when this one opened; it comes back as on btnQuit.
            option.AddParam("close");
            option.Run();
            Close();
        }
    }

    private void onYes(List<object> par)
    {
        // Uses _etype and _curZhiWeiId as they are when Yes is pressed, after btnSure has set
        // e_renzhi.
        sendManagerLianMengMemberReq(_curMemData.id, _etype, _curZhiWeiId);
    }

    public override void UI_OnClick(NGUIEvent evt) {
        base.UI_OnClick(evt);
        switch (evt.Targert.name) {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam("close");
                option.Run();
                Close();
                break;
            case "btnSure":  //任职
                _etype = E_OPERATE_MEMBER.e_renzhi;
                //盟主禅位
                if (PlayerSE.me.LianMengData.zhiwei == 1 && _curZhiWeiId==1)
                {
                    YesOrNo("提示","你确定要吧盟主之位转给他人吗？",onYes);
                }
                else
                {
                    sendManagerLianMengMemberReq(_curMemData.id, _etype, _curZhiWeiId);
                }
                break;
            case "btnFire":   //开除
                _etype=E_OPERATE_MEMBER.e_kaichu;
                // Only a rank-2 player is checked here, and they may not expel ranks 1 to 4; a
                // rank-5 target, for example, passes. For other ranks the request goes out at once
                // and the ack's error_no decides.
                if (PlayerSE.me.LianMengData.zhiwei == 2)
                {
                    if (_curMemData.zhiwei == 1)
                    {
                        Warn("你不具备开除盟主的权限");
                        return;
                    }
                    if (_curMemData.zhiwei == 2)
                    {
                        Warn("你不具备开除副盟主的权限");
                        return;
                    }
                    if (_curMemData.zhiwei == 3)
                    {
                        Warn("你不具备开除核心成员的权限");
                        return;
                    }
                    if (_curMemData.zhiwei == 4)
                    {
                        Warn("你不具备开除精英成员的权限");
                        return;
                    }
                }
                // _curZhiWeiId is sent as zhiwei with the expel request as well.
                sendManagerLianMengMemberReq(_curMemData.id, _etype, _curZhiWeiId);
                break;
            case "btnMengZhu":
                _curZhiWeiId = 1;
                break;
            case "btnFuMengZhu":
                _curZhiWeiId = 2;

                break;
            case "btnCenter":
                _curZhiWeiId = 3;

                break;
            case "btnJingYin":
                _curZhiWeiId = 4;

                break;
            case "btnGaoJi":
                _curZhiWeiId = 5;

                break;
            case "btnMid":
                _curZhiWeiId = 6;
                break;
                
        }
        // Highlighting runs after the switch, so the rank is already stored before the buttons
        // change look.
        if (evt.Targert.name == "btnMengZhu" || evt.Targert.name == "btnFuMengZhu" || evt.Targert.name == "btnCenter" ||
            evt.Targert.name == "btnJingYin" || evt.Targert.name == "btnGaoJi" || evt.Targert.name == "btnMid")
        {
            reSetBar();
            UISprite _tempSpr = evt.Targert.transform.FindChild("Background").GetComponent<UISprite>();
            _tempSpr.spriteName = "LianMenBtYellow";
            // A selected button is 135 high, against 93 in reSetBar; the width is 175 in both.
            _tempSpr.width = 175;
            _tempSpr.height = 135;
        }
    }

    private void reSetBar()
    {
        foreach (var item in btnGroup)
        {
            UISprite _tempSpr = item.transform.FindChild("Background").GetComponent<UISprite>();
            _tempSpr.spriteName = "LianMenBt";
            _tempSpr.width = 175;
            _tempSpr.height = 93;
        }
    }
   
}
