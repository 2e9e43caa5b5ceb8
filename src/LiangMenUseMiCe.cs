/*
 * Shows one alliance secret strategy's name and description and sends a request to use it.
 * InitData stores the callback and the strategy object, then calls init. init looks up both texts
 * in the alliance config by the strategy's milinid. btnUse sends the request, and
 * onUseLianMengMiCheAck reports the server's answer.
 */
using System.Collections.Generic;
using UnityEngine;
using protoc;

public class LiangMenUseMiCe : BaseView
{
    TipOption option;

    UILabel _CeInfo;
    UILabel _CeName;

    LianMenMiCheObj curLianMenMiCheObj;
    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.UseLianMengMiCheAck, onUseLianMengMiCheAck);
        _CeName = transform.FindChild("Use").FindChild("CeName").GetComponent<UILabel>();
        _CeInfo = transform.FindChild("Use").FindChild("CeInfo").GetComponent<UILabel>();
    }

    private void init()
    {
        // The config dictionary is indexed directly by milinid, so that id must be present or the
        // lookup throws KeyNotFoundException.
        string nameStr = ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().lianmengmicheDict[(int)curLianMenMiCheObj.data.milinid].michename;
        string descStr = ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().lianmengmicheDict[(int)curLianMenMiCheObj.data.milinid].michedesc;
        if (null != _CeInfo)
        {
            _CeInfo.text = descStr;
        }
        if (null != _CeName)
        {
            _CeName.text = nameStr;
        }

    }
    //秘策使用
    private void sendUseLianMengMiCheReq()
    {
        protoc.gameproto.UseLianMengMiCheReq req = new protoc.gameproto.UseLianMengMiCheReq();
        // The request carries only the strategy's pos from curLianMenMiCheObj.
        req.pos = (uint)curLianMenMiCheObj.pos;
        Send(ProtocType.UseLianMengMiCheReq, req);
    }

    private void onUseLianMengMiCheAck(ReviceEvent evt)
    {
        protoc.gameproto.UseLianMengMiCheAck ack = evt.GetMsg<protoc.gameproto.UseLianMengMiCheAck>();
        uint pos = ack.pos;
        uint yuanBao = ack.yuanbao;

        // On success a LiangMengMiCeRefresh event is dispatched with null arguments; in both cases
        // this handler leaves the view open.
        if (ErrorCode(ack.err_no))
        {
            Error("使用秘策成功");

            dEvent(new LiangMenEvent(LiangMenEvent.LiangMengMiCeRefresh, null, null));
        }
        else
        {
            Error("使用秘策失败");
        }

    }


    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
        }
        if (objects.ContainsKey("curLianMenMiCheObj"))
        {
            curLianMenMiCheObj = (LianMenMiCheObj)objects["curLianMenMiCheObj"];
        }
        // init runs after both entries are read and uses whatever curLianMenMiCheObj holds at that
        // point.
        init();
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            //退出界面
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam("close");
                option.Run();
                Close();
                break;
            //使用
            case "btnUse":
                sendUseLianMengMiCheReq();
                break;

        }
    }
}
