/*
 * Keeps the client's achievement state: the achievement objects built from config, their progress
 * values, which ones are reached or claimable, and the total achievement points. Registering loads
 * the two achievement groups from ChenjiuConfig, index 0 into kindWJ and index 1 into kindJS, and
 * also puts every achievement into CJDict by id, which the server handlers use to find entries. A
 * GetData event either answers at once with SetData when that type has already been synced, or
 * sends SendChenJiuReq; the ack then fills values, sets the flag and raises SetData. Loading
 * LingDiUI requests the claimable list, and award and progress notifications update it
 * incrementally.
 */
using protoc.gameproto;
using System;
using System.Collections.Generic;
using pEntitys.xml;
using protoc;

public class ChengjiuSE : BaseCommand
{
    public static readonly ChengjiuSE me = new ChengjiuSE();
    public Dictionary<int, ChengjiuKindObj> kindWJ = new Dictionary<int, ChengjiuKindObj>();
    public Dictionary<int, ChengjiuKindObj> kindJS = new Dictionary<int, ChengjiuKindObj>();

    /// <summary>
    /// Flat index of every achievement object from both groups, keyed by achievement id; ChatSE
    /// also reads names from it.
    /// </summary>
    public Dictionary<int, ChengJiuDataObj> CJDict = new Dictionary<int, ChengJiuDataObj>();
    public uint TotalChengJiu;
    /// <summary>
    /// Count of claimable achievements; ky领奖id列表 holds their ids, and the award handlers keep both
    /// in step.
    /// </summary>
    public int lj领奖数目;

    /// <summary>
    /// Each flag is set once the server has sent that achievement type's values, and only Clear
    /// resets it.
    /// </summary>
    private bool wjflag = false , jsflag = false ;
    public List<int> ky领奖id列表 = new List<int>();

    /// <summary>
    /// Rebuilds the tables from config after clearing and resets the flags. The total, claim count
    /// and claim list are not reset.
    /// </summary>
    public void Clear()
    {
        //清除数据
        kindJS.Clear();
        // CJDict must be emptied before InitData refills it, because fillDict uses Dictionary.Add,
        // which throws on an id already present.
        kindWJ.Clear();
        CJDict.Clear();
        wjflag = false;
        jsflag = false;

        //初始化
        InitData();
    }


    public override void onRegister()
    {
        //===服务器广播===//
        reciveListener(ProtocType.UpdateOneDisplay, onUpdateOneDisplay);
        //更新一条成就
        reciveListener(ProtocType.SendChenJiuAck, onSendChenJiuAck);
        //同步成就的数据
        reciveListener(ProtocType.UpdateOneDisplayAward, onUpdateOneDisplayAward);
        reciveListener(ProtocType.ChenJiuDianSumNotify, onChenJiuDianSumNotify);
        reciveListener(ProtocType.SendChenJiuDisplayAwardAck, onSendChenJiuDisplayAwardAck);
        
        //更新一条成就的领取状态
        //===查询的协议===//
        addEventListener(ChengJiuEvent.GetData, onGetData);
        //向服务器发起请求 : SendChenJiuAck
        InitData();
        // When LingDiUI finishes loading, the full claimable list is requested, and its ack
        // replaces the list.
        addEventListener(ViewEvent.Loaded, onViewLoad);
    }

    private void onViewLoad(NbLab.U3D.Event.CEvent e)
    {
        ViewEvent evt = e.toEvent<ViewEvent>();
        if (evt.UI == UI.LingDiUI)
        {
            SendChenJiuDisplayAwardReq req = new SendChenJiuDisplayAwardReq();
            Send(ProtocType.SendChenJiuDisplayAwardReq, req);
        }
    }

    private void onChenJiuDianSumNotify(ReviceEvent e)
    {
        var req = e.GetMsg<ChenJiuDianSumNotify>();
        TotalChengJiu = req.chenjiudian;
        dEvent(new ChengJiuEvent(ChengJiuEvent.TotalChange));
    }

    private void onUpdateOneDisplayAward(ReviceEvent e)
    {
        var req = e.GetMsg<UpdateOneDisplayAward>();
        // award 0 means the reward can be claimed: the id joins the claim list and AwardAdd fires.
        // Any other value removes the id and fires AwardDec. Ids missing from CJDict are ignored
        // and raise no event.
        if (CJDict.ContainsKey((int)req.id))
        {
            CJDict[(int)req.id].sf是否达成 = true;
            CJDict[(int)req.id].sf是否可领 = req.award == 0;

            if (req.award == 0)
            {
                lj领奖数目++;
                ky领奖id列表.Add((int)req.id);
                ChengJiuEvent evt = new ChengJiuEvent(ChengJiuEvent.AwardAdd);
                evt.id = (int)req.id;
                dEvent(evt);
            }
            else
            {
                lj领奖数目--;
                ky领奖id列表.Remove((int)req.id);
                ChengJiuEvent evt = new ChengJiuEvent(ChengJiuEvent.AwardDec);
                evt.id = (int)req.id;
                dEvent(evt);
            }


        }

    }

    private void onSendChenJiuDisplayAwardAck(ReviceEvent e)
    {
        var req = e.GetMsg<SendChenJiuDisplayAwardAck>();
        // Full resync: the count and list are rebuilt from scratch and every listed entry is
        // marked reached; no event is raised here.
        ky领奖id列表.Clear();
        lj领奖数目 = 0;
        foreach (var item in req.display)
        {
            if (CJDict.ContainsKey((int)item.id))
            {
                CJDict[(int)item.id].sf是否可领 = item.award == 0;
                CJDict[(int)item.id].sf是否达成 = true;
                if (item.award == 0)
                {
                    lj领奖数目++;
                    ky领奖id列表.Add((int)item.id);
                }

          
            }
        }

    }

    public void onUpdateOneDisplay(ReviceEvent evt)
    {
        UpdateOneDisplay data = evt.GetMsg<UpdateOneDisplay>();
        if (CJDict.ContainsKey((int)data.id))
        {
            CJDict[(int)data.id].value = (int)data.value;
            ChengJiuEvent evtd = new ChengJiuEvent(ChengJiuEvent.ChangeValue);
            evtd.id = (int)data.id;
            dEvent(evtd);
        }
    }
    #region //==========同步=============================================
    //统一说明: 配置表的ID引用+协议里的value-->需要定义的变量

    public void onSendChenJiuAck(ReviceEvent evt)
    {

        SendChenJiuAck req = evt.GetMsg<SendChenJiuAck>();
        foreach (var item12 in req.chenjiu)
        {

            // id and value are parallel lists read by the same index. An id missing from CJDict
            // throws, which stops the handler before the flag is set or SetData fires; values
            // written before that point stay.
            for (int i = 0; i < item12.id.Count; i++)
            {
                int idd = (int)item12.id[i];
                if (CJDict.ContainsKey(idd))
                {
                    CJDict[idd].value = (int)item12.value[i];
                }
                else
                {
                    throw new Exception("搞毛 找不到id=" + idd + "的成就");
                }
            }
        }
        // Only the two known types set a flag, but SetData fires for any type.
        switch (req.type)
        {
            case E_CHENJIU_TYPE.e_armchijiu:
                wjflag = true;
                break;
            case E_CHENJIU_TYPE.e_warchijiu:
                jsflag = true;
                break;
        }
        ChengJiuEvent evtData = new ChengJiuEvent(ChengJiuEvent.SetData);
        evtData.ChengJiuType= req.type;
        dEvent(evtData);
    }
    #endregion
    //请求数据的event
    private void onGetData(NbLab.U3D.Event.CEvent e)
    {
        ChengJiuEvent biaotiEvt = e.toEvent<ChengJiuEvent>();

        // Types other than the two known ones neither get a reply nor send a request.
        switch (biaotiEvt.ChengJiuType)
        {
            case E_CHENJIU_TYPE.e_armchijiu:
                SendGetDataMsg(biaotiEvt, wjflag);
                break;
            case E_CHENJIU_TYPE.e_warchijiu:
                SendGetDataMsg(biaotiEvt, jsflag);
                break;
        }
    }

    private void SendGetDataMsg(ChengJiuEvent chengjiuEvt, bool flag)
    {
                
        if (flag)
        {
            ChengJiuEvent evtData = new ChengJiuEvent(ChengJiuEvent.SetData);
            evtData.ChengJiuType = chengjiuEvt.ChengJiuType;
            dEvent(evtData);
        }
        else
        {
            //向服务器发送请求
            SendChenJiuReq req = new SendChenJiuReq();
            req.chenjiu = chengjiuEvt.ChengJiuType;
            Send(ProtocType.SendChenJiuReq, req);
        }

    }


    #region region_key
    private void fillDict(int index, Dictionary<int, ChengjiuKindObj> dict)
    {
        // Loads the config group at index and wraps each kind; the kind is added under its config
        // key and each of its achievements is added to CJDict.
        Dictionary<int, ChenjiuConfig.chenjiuKind> temp = ConfigController.me.LoadConfig<ChenjiuConfig>().chengjiuKindDict[index];

        foreach (var item in temp)
        {
            ChengjiuKindObj kindObj = new ChengjiuKindObj(item.Value);
            dict.Add(item.Key, kindObj);
            foreach (var childItem in kindObj.ChengJiuList)
            {
                CJDict.Add(childItem.id, childItem);
            }
        }
    }
    private void InitData()
    {
        fillDict(0, kindWJ);
        fillDict(1, kindJS);
    }
    #endregion
}
