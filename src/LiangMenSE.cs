/*
 * Keeps the client's copy of alliance state in step with the server: onRegister hooks eleven
 * protocol handlers and then asks for the alliance feed. Each handler decodes its message and then
 * does one of two things. Some store it in this object's fields (secret list, level, experience,
 * latest application, feed list, notice text) and dispatch a LiangMenEvent so views can refresh.
 * Others write straight into PlayerSE.me.LianMengData with no event. The dissolve and
 * member-management notices only log. The shared instance is the static me.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.gameproto;
using UnityEngine;

/// <summary>
/// 联盟
/// </summary>
public class LiangMenSE : BaseCommand
{
    /// <summary>
    /// 联盟列表对象信息
    /// </summary>
    public List<MiCheData> _miches;

    /// <summary>
    /// 联盟更改主力弹幕
    /// </summary>
    public string liangMenGongGao;

    /// <summary>
    /// 联盟等级
    /// </summary>
    public uint _level;

    /// <summary>
    /// 联盟经验
    /// </summary>
    public uint _jinyan;

    /// <summary>
    /// 联盟申请记录
    /// </summary>
    public AskLianMengData _ask;

    /// <summary>
    /// 联盟动态
    /// </summary>
    public List<AskLianMengData> _askList;

    /// <summary>
    /// 我的联盟
    /// </summary>
    public static LiangMenSE me = new LiangMenSE();


    /// <summary>
    /// The ShowDongTaiAck handler is registered before sendShowDongTaiReq runs, so the reply to
    /// that request already has a listener when it arrives.
    /// </summary>
    public override void onRegister()
    {

        // 注册协议
        base.onRegister();

        //联盟秘策更新
        reciveListener(ProtocType.LianMengMiCheNft, onLianMengMiCheNft);

        //加入联盟成功通知
        reciveListener(ProtocType.AddLianMengSuccessNtf, onAddLianMengSuccessNtf);

        //解散联盟
        reciveListener(ProtocType.JieShanLianMengNtf, onJieShanLianMengNtf);

        //管理联盟
        reciveListener(ProtocType.ManagerLianMengNtf, onManagerLianMengNtf);

        //更新自身联盟的经验
        reciveListener(ProtocType.UpdateLianMengMemberJinYan, onUpdateLianMengMemberJinYan);

        //更新联盟等级
        reciveListener(ProtocType.UpdateLianMengLevel, onUpdateLianMengLevel);

        //更新联盟成员职位
        reciveListener(ProtocType.UpdateLianMengMemberZhiWei, onUpdateLianMengMemberZhiWei);

        //更新联盟经验
        reciveListener(ProtocType.UpdateLianMengJinYan, onUpdateLianMengJinYan);

        //更新联盟跟告
        reciveListener(ProtocType.UpdateLianMengGenGao, onUpdateLianMengGenGao);

        //更新联盟申请记录
        reciveListener(ProtocType.UpdateLianMengAsk, onUpdateLianMengAsk);

        //作数据容器的请求
        reciveListener(ProtocType.ShowDongTaiAck, onShowDongTaiAck);

        //向服务器请求数据
        sendShowDongTaiReq();
    }

    /// <summary>
    /// Sends an empty request; the answer arrives in onShowDongTaiAck, which fills _askList and
    /// liangMenGongGao.
    /// </summary>
    private void sendShowDongTaiReq()
    {
        Debug.Log("显示联盟动态请求");
        ShowDongTaiReq req = new ShowDongTaiReq();
        Send(ProtocType.ShowDongTaiReq, req);
    }

    private void onShowDongTaiAck(ReviceEvent evt)
    {

        Debug.Log("收到动态的加包了");
        ShowDongTaiAck ack = evt.GetMsg<ShowDongTaiAck>();
        // Replaces the list wholesale with the server's copy; onUpdateLianMengAsk later appends to
        // this same list object.
        _askList = ack.askdata;
        liangMenGongGao = ack.strgengao;





    }

    //联盟秘策通知
    private void onLianMengMiCheNft(ReviceEvent evt)
    {
        Debug.Log("秘策更新------------------------------------------------------");

        LianMengMiCheNft nft = evt.GetMsg<LianMengMiCheNft>();
        // Stores the incoming list as is and passes the same reference in the event, so listeners
        // and _miches share one list.
        _miches = nft.miche;
        dEvent(new LiangMenEvent(LiangMenEvent.LianMengMiCheNft, _miches));


    }


    //加入联盟成功通知
    private void onAddLianMengSuccessNtf(ReviceEvent evt)
    {

        Debug.Log("增加联盟成功通知+++++++++++++++++++++++++++++++");

        AddLianMengSuccessNtf ntf = evt.GetMsg<AddLianMengSuccessNtf>();
        SelfLianMengData data = ntf.lianmeng;
        // The player's whole alliance record is replaced; later member experience and position
        // notices write into fields of whatever object is stored here.
        PlayerSE.me.LianMengData = data;

    }

    //解散联盟
    private void onJieShanLianMengNtf(ReviceEvent evt)
    {
        Error("解散联盟通知");
        JieShanLianMengNtf ntf = evt.GetMsg<JieShanLianMengNtf>();
        uint id = ntf.id;
        Warn("联盟" + id + "解散");
    }

    //管理联盟
    private void onManagerLianMengNtf(ReviceEvent evt)
    {

        Error("管理联盟通知ntf");

        ManagerLianMengNtf ntf = evt.GetMsg<ManagerLianMengNtf>();
        E_OPERATE_MEMBER etype = ntf.etype;
        uint zhiwei = ntf.zhiwei;

        //kc开除，mz免职，rz任职，tm退盟，tw退位


        if (etype == E_OPERATE_MEMBER.e_kaichu)
        {
            Warn("你被联盟开除");
        }
        else if (etype == E_OPERATE_MEMBER.e_mianzhi)
        {
            Warn("你被联盟免职");
        }
        else if (etype == E_OPERATE_MEMBER.e_renzhi)
        {
            Warn("你被联盟任职");
        }
        else if (etype == E_OPERATE_MEMBER.e_tuimeng)
        {
            Warn("你成功退出联盟");
        }
        else if (etype == E_OPERATE_MEMBER.e_tuiwei)
        {
            Warn("你已经退位");
        }

    }

    //更新自身联盟的经验
    private void onUpdateLianMengMemberJinYan(ReviceEvent evt)
    {
        UpdateLianMengMemberJinYan mem = evt.GetMsg<UpdateLianMengMemberJinYan>();
        // Unlike the alliance-wide updates, member values are written onto the player's alliance
        // record and no LiangMenEvent is dispatched, so views are not told.
        PlayerSE.me.LianMengData.jinyan = mem.jinyan;
    }

    //更新联盟等级
    private void onUpdateLianMengLevel(ReviceEvent evt)
    {
        UpdateLianMengLevel msg = evt.GetMsg<UpdateLianMengLevel>();
        // Level and alliance experience are held on this object; the event carries no payload, so
        // listeners read _level or _jinyan from LiangMenSE.me.
        _level = msg.level;

        dEvent(new LiangMenEvent(LiangMenEvent.UpdateLianMengLevel));
    }

    //更新联盟成员职位
    private void onUpdateLianMengMemberZhiWei(ReviceEvent evt)
    {
        UpdateLianMengMemberZhiWei mem = evt.GetMsg<UpdateLianMengMemberZhiWei>();
        PlayerSE.me.LianMengData.zhiwei = mem.zhiwei;

    }

    //更新联盟经验
    private void onUpdateLianMengJinYan(ReviceEvent evt)
    {

        UpdateLianMengJinYan msg = evt.GetMsg<UpdateLianMengJinYan>();
        _jinyan = msg.jinyan;
        dEvent(new LiangMenEvent(LiangMenEvent.UpdateLianMengJinYan));

    }

    //更新跟告
    private void onUpdateLianMengGenGao(ReviceEvent evt)
    {

        UpdateLianMengGenGao msg = evt.GetMsg<UpdateLianMengGenGao>();
        GengGaoData data = msg.genggao;

    }

    //更新联盟申请记录
    private void onUpdateLianMengAsk(ReviceEvent evt)
    {
        Debug.Log("更新联盟申请记录.......................");
        UpdateLianMengAsk msg = evt.GetMsg<UpdateLianMengAsk>();
        _ask = msg.ask;
        // Contains uses the element type's equality, so an application already in the list is not
        // added twice; the event is dispatched either way with the new record.
        if (!_askList.Contains(_ask))
        {
            _askList.Add(_ask);
        }


        dEvent(new LiangMenEvent(LiangMenEvent.UpdateLianMengAsk, _ask));

    }

}
