/*
 * Caches a list of name_PinZhiID strings for the card ids in ReadPlayerOpenArmsAck and answers
 * requests for that list. The first GetDianLiangData request sends ReadPlayerOpenArmsReq, and the
 * ack rebuilds liangList, sets flag and fires SetDianLiangData. Later requests fire that event
 * straight from the cache, and PlayerGetNewArmNtf appends one entry per notice.
 */
using System.Collections.Generic;

using UnityEngine;

using protoc.gameproto;
using protoc;

public class TuJianSE : BaseCommand
{
    public static readonly TuJianSE me = new TuJianSE();

    /// <summary>
    /// False until the first ack arrives; while it stays false, every GetDianLiangData request
    /// sends another request.
    /// </summary>
    private bool flag;

    public List<string> liangList = new List<string>();

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.ReadPlayerOpenArmsAck, onReadPlayerOpenArmsAck);
        addEventListener(TuJianEvent.GetDianLiangData, onGetDianLiangData);

        reciveListener(ProtocType.PlayerGetNewArmNtf, onPlayerGetNewArmNtf);
    }

    private void onPlayerGetNewArmNtf(ReviceEvent e)
    {
        PlayerGetNewArmNtf msg = e.GetMsg<PlayerGetNewArmNtf>();
        CardRecordObject model = MyCardConfig.me.Cards[msg.id];
        // Key format: the card name and PinZhiID joined by an underscore, so name A with PinZhiID
        // 3 gives A_3.
        string str = model.name + "_" + model.PinZhiID;
        liangList.Add(str);
    }

    private void onGetDianLiangData(NbLab.U3D.Event.CEvent e)
    {
        TuJianEvent evt = e.toEvent<TuJianEvent>();
        if (flag)
        {
            // The new event carries no data, so listeners read liangList themselves.
            evt = new TuJianEvent(TuJianEvent.SetDianLiangData);
            dEvent(evt);
        }
        else
        {
            Send(ProtocType.ReadPlayerOpenArmsReq, null);
        }
    }

    private void onReadPlayerOpenArmsAck(ReviceEvent e)
    {
        ReadPlayerOpenArmsAck msg = e.GetMsg<ReadPlayerOpenArmsAck>();
        // Clearing drops entries that new-arm notices added before this ack, leaving exactly the
        // acked ids.
        liangList.Clear();
        for (int i = 0; i < msg.ids.Count; i++)
        {
            CardRecordObject model = MyCardConfig.me.Cards[msg.ids[i]];
            string str = model.name + "_" + model.PinZhiID;
            liangList.Add(str);
        }
        flag = true;
        TuJianEvent evt = new TuJianEvent(TuJianEvent.SetDianLiangData);
        dEvent(evt);
    }

}
