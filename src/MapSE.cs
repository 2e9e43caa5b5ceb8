/*
 * Keeps two position-keyed caches filled from server messages: building updates go into buildDict
 * by bd_pos, and available construction spaces go into SpaceDict by pos. ReqSpaceList sends the
 * request whose reply onAvailableSpaceListAck merges. ReqAvailableBuildingType sends a request
 * whose reply onAvailableBuildingTypeAck turns into a view event. This class only adds or
 * overwrites entries.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc.gameproto;
using protoc;

public class MapSE : BaseCommand
{
    /// <summary>
    /// 个人建筑容器
    /// </summary>
    public Dictionary<int, CBuildingPro> buildDict = new Dictionary<int, CBuildingPro>();
    /// <summary>
    /// 可用建筑容器
    /// </summary>
    public Dictionary<uint, SpaceMsg> SpaceDict = new Dictionary<uint, SpaceMsg>();

    public static readonly MapSE me = new MapSE();

    public override void onRegister()
    {
        //个人建筑信息
        reciveListener(ProtocType.BuildingData, onBuildingData);
        reciveListener(ProtocType.AvailableSpaceListAck, onAvailableSpaceListAck);
    }

    public void ReqSpaceList()
    {
        AvailableSpaceListReq req = new AvailableSpaceListReq();
        Send(ProtocType.AvailableSpaceListReq, req);
    }

    public void ReqAvailableBuildingType()
    {
        AvailableBuildingTypeReq req = new AvailableBuildingTypeReq();
        Send(ProtocType.AvailableBuildingTypeReq, req);
    }



    //已经可建筑的建筑队列信息
    private void onAvailableBuildingTypeAck(CEvent evt)
    {
        // Opens the "AvailableBuild" view with the decoded reply passed as its "ack" parameter;
        // nothing is cached.
        AvailableBuildingTypeAck ack = evt.toEvent<ReviceEvent>().GetMsg<AvailableBuildingTypeAck>();
        ViewEvent vEvt = new ViewEvent(ViewEvent.Show, "AvailableBuild");
        vEvt.Params("ack", ack);
        dEvent(vEvt);
    }
    //可用的建设点信息
    private void onAvailableSpaceListAck(CEvent evt)
    {
        AvailableSpaceListAck ack = evt.toEvent<ReviceEvent>().GetMsg<AvailableSpaceListAck>();
        foreach (SpaceMsg msg in ack.spaceMsg)
        {
            // Merge rather than replace: a position in the reply overwrites its entry, while
            // positions absent from the reply keep their old value.
            if (SpaceDict.ContainsKey(msg.pos))
            {
                SpaceDict[msg.pos] = msg;
            }
            else
            {
                SpaceDict.Add(msg.pos, msg);
            }
        }
    }


    /// <summary>
    /// 建筑更新通知
    /// </summary>
    /// <param name="evt"></param>
    private void onBuildingData(NbLab.U3D.Event.CEvent evt)
    {
        ReviceEvent protoc = evt.toEvent<ReviceEvent>();
        BuildingData data = protoc.GetMsg<BuildingData>();
        // Same per-position merge as SpaceDict, keyed by bd_pos; buildings not listed in data.bds
        // keep their old entries.
        foreach (CBuildingPro pro in data.bds)
        {
            if (buildDict.ContainsKey(pro.bd_pos))
            {
                buildDict[pro.bd_pos] = pro;
            }
            else
            {
                buildDict.Add(pro.bd_pos, pro);
            }
        }
    }
}
