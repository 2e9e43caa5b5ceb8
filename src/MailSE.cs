/*
 * Loads mail and battle reports from the server once per kind and keeps them in lists. A
 * MailEvent.GetAllMailList event picks the kind by readtype: true means battle reports, false
 * means mail. If that kind was loaded already, SetAllMailList is dispatched at once. Otherwise a
 * GetAllSysMsgReq is sent, and onGetAllSysMsgAck fills the matching list, sets its flag and
 * dispatches SetAllMailList.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc.gameproto;
using protoc;

public class MailSE : BaseCommand
{
    /// <summary>
    /// 容器 是否请求数据
    /// </summary>
    public bool emailonoff = false, fightmsgonoff = false;
    /// <summary>
    /// 邮件数据容器
    /// </summary>
    public List<MailObject> EmailObjList = new List<MailObject>();
    /// <summary>
    /// 战报数据容器
    /// </summary>
    public List<MailObject> FightMsgObjList = new List<MailObject>();

    public static readonly MailSE me = new MailSE();

    public override void onRegister()
    {
        base.onRegister();
        addEventListener(MailEvent.GetAllMailList, onGetAllMailList);
        reciveListener(ProtocType.GetAllSysMsgAck, onGetAllSysMsgAck);

    }
    private void onGetAllMailList(CEvent e)
    {

        MailEvent evt = e.toEvent<MailEvent>();
        GetAllMailList(evt, evt.readtype ? fightmsgonoff : emailonoff);
    }

    private void GetAllMailList(MailEvent evt, bool flag)
    {
        if (flag)
        {
            //如果已经请求过数据
            MailEvent revt = new MailEvent(MailEvent.SetAllMailList);
            // Listeners read EmailObjList or FightMsgObjList themselves; the event only says which
            // kind is ready.
            revt.readtype = evt.readtype;
            dEvent(revt);

        }
        else
        {

            GetAllSysMsgReq req = new GetAllSysMsgReq();
            req.btype = evt.readtype;
            Send(ProtocType.GetAllSysMsgReq, req);
        }

    }


     void onGetAllSysMsgAck(ReviceEvent evt)
    {
        MsgSysList list = evt.GetMsg<MsgSysList>();
        foreach (MsgSysData msg in list.sysmsg)
        {
            if (!list.btype)
            {
                EmailObjList.Add(new MailObject(msg));
                // The flag is set inside the loop, so an empty reply leaves it false and the next
                // request for that kind goes to the server again.
                emailonoff = true;
            }
            else
            {
                FightMsgObjList.Add(new MailObject(msg));
                fightmsgonoff = true;
            }
        }
        MailEvent revt = new MailEvent(MailEvent.SetAllMailList);
        revt.readtype = list.btype;

        dEvent(revt);
        AppContext.me.CloseXiaoJuHua();
    }




}
