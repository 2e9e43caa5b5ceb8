/*
 * Keeps the client's hero state: heroes in armDict, formations in BianDuiDict, buffers tied to
 * BuildSE buildings, and skills waiting to be learned. onRegister wires server messages to
 * handlers that update these maps and raise DataChangeEvents for the views. Some messages can
 * arrive before any hero is loaded, and those handlers park their events. The full ArmList message
 * then rebuilds armDict and replays the parked buffer messages. A time-change event counts buffer
 * timers down and reports progress per building, and ShowList filters heroes for the view modes,
 * reading formations 0 and 1.
 */
using System;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using pEntitys.xml;
using Debug = UnityEngine.Debug;
using System.Linq;

public class ArmSE : BaseCommand
{
    public static readonly ArmSE me = new ArmSE();
    /// <summary>
    /// Heroes by id; filled by ArmList and AddArm, entries removed by DelArm.
    /// </summary>
    public Dictionary<ulong, ArmObject> armDict = new Dictionary<ulong, ArmObject>();
    /// <summary>
    /// Formations by index; ShowList indexes entries 0 and 1 directly, so those must exist (through
    /// GetBiandui or an ack) before a mode that tests them runs, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<uint, BianDuiObj> BianDuiDict = new Dictionary<uint, BianDuiObj>();

    /// <summary>
    /// CurNewSkillNtf messages received while armDict was empty; onArmList clears this list.
    /// </summary>
    private List<ReviceEvent> waitArmsLeran = new List<ReviceEvent>();

    /// <summary>
    /// UpdateArmBuffer messages received while no hero was loaded; onArmList replays them in
    /// arrival order.
    /// </summary>
    private List<ReviceEvent> WaitArmListBuffer = new List<ReviceEvent>();

    /// <summary>
    /// Buffer list notices that came before the hero list, replayed once it is filled.
    /// </summary>
    private List<ReviceEvent> WaitArmBufferListNtf = new List<ReviceEvent>();
    public ArmSE()
    {
    }
    /// <summary>
    /// Empties heroes and formations only; the parked message lists keep their contents.
    /// </summary>
    public void Clear()
    {
        armDict.Clear();
        BianDuiDict.Clear();
    }
    /// <summary>
    /// 依次返回所有武将的待学习技能。
    /// </summary>
    /// <returns></returns>
    public IEnumerable<WaitLearnSkill> WaitLearnSkills()
    {
        // Lazy: each pair is built as the caller iterates, so changing armDict during the
        // iteration makes the enumerator throw.
        foreach (var arm in armDict)
        {
            foreach (SkillConfig.skillItem waitLearnItem in arm.Value.WaitLearn)
            {
                yield return new WaitLearnSkill(waitLearnItem, arm.Value);
            }
        }
    }

    /// <summary>
    /// True when a building of the medical kind holds this hero; any other building holding it does
    /// not count.
    /// </summary>
    public bool IsInHospetal(ArmObject arm)
    {
        foreach (var build in BuildSE.me.buildList)
        {
            if (build.InBuildArm != null&&build.InBuildArm==arm && build.bd_kind == protoc.gameproto.BUILDING_KIND.e_building_yi_guan)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True if any one of the five training levels is nonzero.
    /// </summary>
    public bool HasXiuLian(ArmObject arm)
    {
        if (arm.Record.wu_level != 0)
        {
            return true;
        }else if (arm.Record.fang_level != 0)
        {
            return true;
        }else if (arm.Record.minjie_level != 0)
        {
            return true;
        }else if (arm.Record.zhi_level != 0)
        {
            return true;
        }else if (arm.Record.ren_level != 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Single-stat checks used by the Recordwu to Recordren view modes.
    /// </summary>
    public bool HasXiuLianWu(ArmObject arm)
    {
        if (arm.Record.wu_level != 0)
        {
            return true;
        }
        return false;
    }
    public bool HasXiuLianFang(ArmObject arm)
    {
        if (arm.Record.fang_level != 0)
        {
            return true;
        }
        return false;
    }
    public bool HasXiuLianMin(ArmObject arm)
    {
        if (arm.Record.minjie_level != 0)
        {
            return true;
        }
        return false;
    }
    public bool HasXiuLianZhi(ArmObject arm)
    {
        if (arm.Record.zhi_level != 0)
        {
            return true;
        }
        return false;
    }
    public bool HasXiuLianRen(ArmObject arm)
    {
        if (arm.Record.ren_level != 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Lazily yields heroes passing the test for mode. Most restrictive modes require an empty
    /// buffer list, is_in_hurt 0 and position 0, and several also exclude members of formations 0
    /// and 1. In Fight mode, for example, a hero appears only if formation 0 contains it. A mode
    /// with no clause yields nothing.
    /// </summary>
    public IEnumerable<ArmObject> ShowList(ArmViewMode mode)
    {
       
        foreach (ArmObject recard in armDict.Values)
        {

            // Each clause starts with its mode test and && short-circuits, so only the clause for
            // the current mode is evaluated, and BianDuiDict is indexed only when that clause
            // reaches it.
            if (mode == ArmViewMode.All
                || (mode == ArmViewMode.Fight && BianDuiDict[0].Arms.Contains(recard))
                || (mode == ArmViewMode.Empty && (!BianDuiDict[0].Arms.Contains(recard)))
                || (mode == ArmViewMode.ShouShang && recard.Record.is_in_hurt == 1)
                || (mode == ArmViewMode.NoBuffer && !IsInHospetal(recard) && recard.Record.is_in_hurt == 0 && recard.Record.position == 0)
                || (mode == ArmViewMode.ShengXing && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0)
                || (mode == ArmViewMode.NoBind && recard.Record.bind == 0 && (!BianDuiDict[0].Arms.Contains(recard)) && (!BianDuiDict[1].Arms.Contains(recard)))
                || (mode == ArmViewMode.EmptyWithoutAnyBuffer && recard.BufferList.Count==0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0
                && (!BianDuiDict[0].Arms.Contains(recard)) && (!BianDuiDict[1].Arms.Contains(recard)))
                || (mode == ArmViewMode.ChuanShouZhiDao && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0
                && (!BianDuiDict[0].Arms.Contains(recard)) && (!BianDuiDict[1].Arms.Contains(recard))&&recard.Record.skills.Count>0)
                || (mode == ArmViewMode.ShengJiZhidao && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0
                && (!BianDuiDict[0].Arms.Contains(recard)) && (!BianDuiDict[1].Arms.Contains(recard)) && recard.Record.skills.Count > 0&&CheckSkillHasLv(recard))
                || (mode == ArmViewMode.ShengJiQiangHua && !IsInHospetal(recard) && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 
                && recard.Record.skills.Count > 0&&CheckSkillHasLv(recard))
                || (mode == ArmViewMode.LianHunZD && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0
                && (!BianDuiDict[0].Arms.Contains(recard)) && (!BianDuiDict[1].Arms.Contains(recard)))
                || (mode == ArmViewMode.Biandui && recard.Record.is_in_hurt == 0 && recard.Record.position == 0)
                || (mode == ArmViewMode.Recordall && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLian(recard))
                || (mode == ArmViewMode.Recordwu && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLianWu(recard))
                || (mode == ArmViewMode.Recordfang && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLianFang(recard))
                || (mode == ArmViewMode.Recordmin && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLianMin(recard))
                || (mode == ArmViewMode.Recordzhi && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLianZhi(recard))
                || (mode == ArmViewMode.Recordren && recard.BufferList.Count == 0 && recard.Record.is_in_hurt == 0 && recard.Record.position == 0 && HasXiuLianRen(recard)))
            {
                yield return recard;
            }
        }
    }
    /// <summary>
    /// Scans all of HaveSkills and returns true if any skill name contains the substring Lv; one
    /// match is enough.
    /// </summary>
    private bool CheckSkillHasLv(ArmObject arm)
    {
        bool hasLv = false;
        List<SkillConfig.skillItem> lists = new List<SkillConfig.skillItem>(arm.HaveSkills);
        for (int i = 0; i < lists.Count; i++)
        {
            if (lists[i].name.Contains("Lv"))
            {
                hasLv = true;
            }
        }
        if (!hasLv)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Creates an empty formation on first use of an index, so callers never hit a missing key.
    /// </summary>
    public BianDuiObj GetBiandui(uint index)
    {
        if (!BianDuiDict.ContainsKey(index))
        {
            BianDuiDict.Add(index, new BianDuiObj());
        }
        return BianDuiDict[index];
    }
    /// <summary>
    /// Registers the server message handlers plus the time-change tick that drives the buffer
    /// countdowns.
    /// </summary>
    public override void onRegister()
    {
        Debug.Log("ArmSE 初始化");
        this.reciveListener(ProtocType.ArmList, this.onArmList);
        this.reciveListener(ProtocType.UpdateArmSkill, this.onUpdateArmSkill);
        this.reciveListener(ProtocType.UpdateArmBingLizhiNtf, this.onUpdateArmBingLizhiNtf);
        this.reciveListener(ProtocType.AddArm, this.onAddArm);
        this.reciveListener(ProtocType.DelArm, this.onDelArm);
        this.reciveListener(ProtocType.UpdateArm, this.onUpdateArm);
        this.reciveListener(ProtocType.GetCurBianDuiAck, this.onGetCurBianDuiAck);
        this.reciveListener(ProtocType.ArmBufferListNtf, this.onArmBufferListNtf);
        this.reciveListener(ProtocType.UpdateArmBuffer, this.onUpdateArmBuffer);
        this.reciveListener(ProtocType.CurNewSkillNtf, this.onCurNewSkillNtf);
        this.reciveListener(ProtocType.LearnNewSkillAck, this.onLearnNewSkillAck);
        //倒计时
        this.addEventListener(TimeChangeEvt.Change, this.onTimeChange);
    }

    private void onLearnNewSkillAck(ReviceEvent e)
    {
        LearnNewSkillAck ack = e.GetMsg<LearnNewSkillAck>();
        Debug.LogWarning("LearnNewSkillAck " + ack.arm_id + "遗忘:" + ack.forget_skill_id + " 学习:" + ack.learn_skill_id + " 错误码:" + ack.error_no);
        // Only when ErrorCode accepts error_no does anything change; otherwise no event is raised.
        if (ErrorCode(ack.error_no))
        {
            if (armDict.ContainsKey(ack.arm_id))
            {
                SkillConfig.skillItem item = null;
                ArmObject arm = armDict[ack.arm_id];
                foreach (var sk in arm.WaitLearn)
                {
                    if (sk.id == ack.learn_skill_id)
                    {
                        item = sk;
                        break;
                    }
                }
                if (item == null)
                {
                    Debug.LogWarning("找不到id为:" + ack.learn_skill_id + "的待学习技能");
                }
                else
                {
                    arm.WaitLearn.Remove(item);
                }
                // Zero means no skill is given up in exchange for the new one.
                if(ack.forget_skill_id != 0)
                {
                    item = null;
                    foreach (var sk in arm.HaveSkills)
                    {
                        if (sk.id == ack.forget_skill_id)
                        {
                            item = sk;
                            break;
                        }
                    }
                    if (item == null)
                    {
                        Debug.LogWarning("找不到id为:" + ack.forget_skill_id + "的待遗忘技能");
                    }
                    else
                    {
                        arm.WaitLearn.Remove(item);
                    }
                    foreach (var sk in arm.WaitLearn)
                    {
                        if (sk.id == ack.forget_skill_id)
                        {
                            item = sk;
                            break;
                        }
                    }
                    if (item == null)
                    {
                        Debug.LogWarning("找不到id为:" + ack.forget_skill_id + "的待学习技能");
                    }
                    else
                    {
                        arm.WaitLearn.Remove(item);
                    }
                }
                
                DataChangeEvent evt = new DataChangeEvent(DataChangeEvent.ArmLearnSkill, ack, "onLearnNewSkillAck");
                this.dEvent(evt);
            }
            else
            {
                Debug.LogWarning("找不到id为:" + ack.arm_id + "的武将");
            }
        }
    }

    private void onCurNewSkillNtf(ReviceEvent e)
    {
        //避免长时间未登陆，进入次小六，研习技能倒计时已完成，但当前武将信息还没刷出来
        if (armDict.Count == 0)
        {
            waitArmsLeran.Add(e);
            return;
        }

        // Adds the configured skill to the hero's pending list. Unknown heroes or skill ids only
        // log, but WaitLearnSkill is raised in every case that was not parked.
        CurNewSkillNtf ntf = e.GetMsg<CurNewSkillNtf>();
        if (armDict.ContainsKey(ntf.arm_id))
        {
            if (ConfigController.me.LoadConfig<SkillConfig>().skillDict.ContainsKey((int)ntf.skill_id))
            {
                SkillConfig.skillItem item = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)ntf.skill_id];
                armDict[ntf.arm_id].WaitLearn.Add(item);
            }
            else
            {
                Debug.LogWarning("找不到id为:" + ntf.skill_id + "的技能");
            }
        }
        else
        {
            Debug.LogWarning("找不到id为:" + ntf.arm_id + "的武将");
        }

        DataChangeEvent evt = new DataChangeEvent(DataChangeEvent.WaitLearnSkill, ntf,"onCurNewSkillNtf");
        this.dEvent(evt);
    }

    private void onUseYuanBaoClearLearngCD(ReviceEvent evt)
    {
        var ack = evt.GetMsg<protoc.gameproto.UseYuanBaoClearLearngCD>();
        if (ErrorCode(ack.error_no))
        {
            ArmObject arm = armDict[ack.arm_id];
            foreach (var item in BuildSE.me.buildList)
            {
                if (item.InBuildArm == arm)
                {
                    item.remaining_time = 0;
                    item.InBuildArm = null;
                }
            }
        }
    }

    /// <summary>
    /// On each tick, ChangeTime is subtracted from every positive buffer timer. A buffer linked to
    /// a building adds a progress entry named by the building position. Example: remaining 5 with
    /// ChangeTime 5 becomes 0, giving an entry with current 0 and a ClearBuffer event for the
    /// building's occupant. Timers already at or below zero are skipped. BufferCDChange fires every
    /// tick, even with an empty list.
    /// </summary>
    private void onTimeChange(NbLab.U3D.Event.CEvent evt)
    {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();

        List<prgChangeData> arr = new List<prgChangeData>();

        // ToArray takes a snapshot of the heroes, so armDict can change while the loop is running.
        foreach (var arm in armDict.Values.ToArray())
        {
            if (arm.BufferList.Count > 0)
            {
                foreach (BufferObject item in arm.BufferList)
                {
                    if (item.remaining_time > 0)
                    {
                        item.remaining_time -= e.ChangeTime;

                        if (item.Build != null)
                        {
                            prgChangeData d = new prgChangeData(item.Build.bd_pos.ToString(), (int)item.remaining_time, item.max_remaining_time);
                            d.Data = item.Build;
                            arr.Add(d);
                            if (item.remaining_time <= 0 && item.Build.InBuildArm != null)
                            {
                                this.dEvent(new DataChangeEvent(DataChangeEvent.ClearBuffer, null, item.Build.InBuildArm.id));
                            }
                        }
                    }
                }
            }
        }
        this.dEvent(new DataChangeEvent(DataChangeEvent.BufferCDChange, arr));
    }

    /// <summary>
    /// A zero remaining time removes the buffer and frees the building holding the hero. Otherwise
    /// the buffer is replaced in place or appended, and ids 1 to 7 are bound to the building whose
    /// bd_pos equals res2. Before any hero is loaded, the message is parked for onArmList to
    /// replay.
    /// </summary>
    private void onUpdateArmBuffer(ReviceEvent evt)
    {
        var info = evt.GetMsg<protoc.gameproto.UpdateArmBuffer>();
        // A nonempty map is the only readiness check; an armid absent from a nonempty armDict
        // makes the indexer throw.
        if (armDict.Count > 0)
        {
            if (info.buffer.remaining_time == 0)//buffer为空，除去buffer
            {
                ArmObject arm = armDict[info.armid];
                arm.RemoveBufferByID(info.buffer.id);
                // Frees only the first building found holding this hero, matched by id.
                foreach (var item in BuildSE.me.buildList)
                {
                    if (item.InBuildArm != null && item.InBuildArm.id == arm.id)
                    {
                        item.InBuildArm = null;
                        item.Buffer = null;
                        break;
                    }
                }
                this.dEvent(new DataChangeEvent(DataChangeEvent.ClearBuffer, null, info.armid));
            }
            else
            {
                bool bothere = false;
                for (int i = 0; i < armDict[info.armid].BufferList.Count; i++)
                {
                    BufferObject item = armDict[info.armid].BufferList[i];
                    if (item != null && item.id == info.buffer.id)
                    {
                        // Replaces the entry with the incoming values, keeping the building link,
                        // which is then refreshed.
                        BufferObject updated = new BufferObject(info.buffer);
                        updated.Build = item.Build;
                        item = updated;
                        armDict[info.armid].BufferList[i] = item;
                        // Only buffer ids 1 to 7 are tied to a building; other buffers stay
                        // unlinked from BuildSE.
                        if (item.id >= 1 && item.id <= 7)
                        {
                            foreach (var building in BuildSE.me.buildList)
                            {
                                if (building.bd_pos == info.buffer.res2)
                                {
                                    building.InBuildArm = armDict[info.armid];
                                    building.Buffer = item;
                                    item.Build = building;
                                    break;
                                }
                            }
                        }
                        bothere = true;
                        break;
                    }
                }
                if (!bothere)
                {
                    BufferObject newBuffer = new BufferObject(info.buffer);
                    armDict[info.armid].BufferList.Add(newBuffer);

                    if (newBuffer.id >= 1 && newBuffer.id <= 7)
                    {
                        foreach (var building in BuildSE.me.buildList)
                        {
                            if (building.bd_pos == info.buffer.res2)
                            {
                                building.InBuildArm = armDict[info.armid];
                                building.Buffer = newBuffer;
                                newBuffer.Build = building;
                                // BufferChange fires only for a newly appended building-bound
                                // buffer whose building was found; replacements and other new
                                // buffers raise no event.
                                this.dEvent(new DataChangeEvent(DataChangeEvent.BufferChange));
                                break;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            WaitArmListBuffer.Add(evt);
        }
    }

    /// <summary>
    /// Replaces a hero's whole buffer list. It first unlinks buildings that hold the hero, then
    /// rebuilds the list from the message, binding ids 1 to 7 to the building at res2. The message
    /// is parked while no hero is loaded; an unknown hero only logs, and no event is raised.
    /// </summary>
    private void onArmBufferListNtf(ReviceEvent evt)
    {
        var ack = evt.GetMsg<protoc.gameproto.ArmBufferListNtf>();
        if (armDict.Count == 0)
        {
            WaitArmBufferListNtf.Add(evt);
            return;
        }
        if (!armDict.ContainsKey(ack.armid))
        {
            Debug.LogWarning("找不到id为:" + ack.armid + "的武将");
            return;
        }
        foreach (var buff in armDict[ack.armid].BufferList)
        {
            foreach (var item in BuildSE.me.buildList)
            {
                if (item.InBuildArm == armDict[ack.armid])
                {
                    item.InBuildArm = null;
                    item.Buffer = null;
                }
            }
        }
        armDict[ack.armid].BufferList.Clear();
        foreach (var buff in ack.bufferlist)
        {
            BufferObject newBuffer = new BufferObject(buff);
            armDict[ack.armid].BufferList.Add(newBuffer);

            if (buff.id >= 1 && buff.id <= 7)
            {
                foreach (var item in BuildSE.me.buildList)
                {
                    if (item.bd_pos == buff.res2)
                    {
                        item.InBuildArm = armDict[ack.armid];
                        item.Buffer = newBuffer;
                        newBuffer.Build = item;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Asks the server for a formation with opt 0; the reply is handled by onGetCurBianDuiAck.
    /// </summary>
    public void ReqBianDui(uint index)
    {
        GetCurBianDuiReq req = new GetCurBianDuiReq();
        req.index = index;
        req.opt = 0;
        Send(ProtocType.GetCurBianDuiReq, req);
    }
    /// <summary>
    /// Rebuilds a formation from the server. Each current member has its item cleared (SetItem for
    /// index 0, SetJJItem for any other index) and its tmpItem dropped. The formation is then
    /// emptied and refilled with the listed heroes known to armDict, together with their item and
    /// slot. Listed heroes missing from armDict are skipped.
    /// </summary>
    private void onGetCurBianDuiAck(ReviceEvent evt)
    {
        GetCurBianDuiAck ack = evt.GetMsg<GetCurBianDuiAck>();

        BianDuiObj biandui = GetBiandui(ack.index);
        foreach (var item in biandui.Arms)
        {
            if (ack.index == 0)
            {
                item.SetItem(0);
            }
            else
            {
                item.SetJJItem(0);
            }
            item.tmpItem = null;
        }
        biandui.ArmsIndex.Clear();
        biandui.Clear();
        biandui.zxID = ack.zhenxing_id;
        biandui.shuaiID = ack.admin_arm_id;
        for (int i = 0; i < ack.arm.Count; i++)
        {
            if (ArmSE.me.armDict.ContainsKey(ack.arm[i].arm_id))
            {
                ArmObject arm = ArmSE.me.armDict[ack.arm[i].arm_id];
                // On add, only indexes 0 and 1 set an item, while the clearing loop above treats
                // every nonzero index like 1.
                if (ack.index == 0)
                {
                    arm.SetItem(ack.arm[i].item_id);
                }
                else if (ack.index == 1)
                {
                    arm.SetJJItem(ack.arm[i].item_id);
                }
                // ArmsIndex maps the hero's qwid to the slot position sent by the server.
                biandui.ArmsIndex[arm.Record.qwid] = ack.arm[i].idx;
                biandui.Add(arm);
            }
        }
    }
    /// <summary>
    /// Updates an existing hero object in place and raises ArmAndSkllChange with it; unknown ids
    /// only report an error.
    /// </summary>
    private void onUpdateArm(ReviceEvent evt)
    {
        var ack = evt.GetMsg<protoc.gameproto.UpdateArm>();
        if (armDict.ContainsKey(ack.arm.qwid))
        {
            ArmObject arm = armDict[ack.arm.qwid];
            arm.Update(ack.arm);

            this.dEvent(new DataChangeEvent(DataChangeEvent.ArmAndSkllChange, arm, "UpdateArm"));
        }
        else
        {
            Error("UpdateArm id=" + ack.arm.qwid + " 的武将找不到");
        }
    }
    /// <summary>
    /// ArmAndSkllChange is raised even when the id was unknown.
    /// </summary>
    private void onDelArm(ReviceEvent evt)
    {
        var msg = evt.GetMsg<DelArm>();
        if (armDict.ContainsKey(msg.id))
        {
            armDict.Remove(msg.id);
        }
        else
        {
            Error("onDelArm id=" + msg.id + " 的武将找不到");
        }
        this.dEvent(new DataChangeEvent(DataChangeEvent.ArmAndSkllChange, null,"DelArm"));
    }
    /// <summary>
    /// A duplicate id keeps the existing object; the change event fires in both cases.
    /// </summary>
    private void onAddArm(ReviceEvent evt)
    {
        var msg = evt.GetMsg<AddArm>();
        if (armDict.ContainsKey(msg.arm.qwid))
        {
            Error("onAddArm id=" + msg.arm.qwid + " 的武将已存在");
        }
        else
        {
            armDict.Add(msg.arm.qwid, new ArmObject(msg.arm));
        }
        this.dEvent(new DataChangeEvent(DataChangeEvent.ArmAndSkllChange, null, "AddArm"));
    }

    //更新兵力值
    private void onUpdateArmBingLizhiNtf(ReviceEvent evt)
    {
        // Unknown heroes only log, and no change event is raised for this message.
        var msg = evt.GetMsg<UpdateArmBingLizhiNtf>();
        if (armDict.ContainsKey(msg.qwid))
        {
            armDict[msg.qwid].Record.bind = (int)msg.binglizhi;
            armDict[msg.qwid].Record.max_binglizhi = msg.binglizhi;
        }
        else
        {
            Debug.Log("onUpdateArmBingLizhiNtf 找不到 id=" + msg.qwid + " 的武将");
        }
    }

    /// <summary>
    /// Replaces the skill list with the message's, so skills missing from it are dropped; the
    /// change event fires even for unknown heroes.
    /// </summary>
    private void onUpdateArmSkill(ReviceEvent evt)
    {
        var msg = evt.GetMsg<UpdateArmSkill>();
        if (armDict.ContainsKey(msg.arm_id))
        {
            armDict[msg.arm_id].Record.skills.Clear();
            foreach (var item in msg.skills)
            {
                armDict[msg.arm_id].Record.skills.Add(item);
            }
        }
        else
        {
            Debug.Log("onUpdateArmSkill 找不到 id=" + msg.arm_id + " 的武将");
        }
        this.dEvent(new DataChangeEvent(DataChangeEvent.ArmAndSkllChange, null, "UpdateArmSkill"));
    }
    /// <summary>
    /// Full refresh. Known heroes are updated in place, so the objects that buildings and
    /// formations compare against stay the same. New heroes are created. Parked buffer-list notices
    /// and buffer updates are then replayed, the parked skill notices are cleared, and the events
    /// are raised, ending with ArmAndSkllChange.
    /// </summary>
    private void onArmList(ReviceEvent evt)
    {
        var msg = evt.GetMsg<ArmList>();

        List<ArmObject> tmpArmDict = new List<ArmObject>();

        foreach (var item in msg.talbe)
        {
            if (armDict.ContainsKey(item.qwid))
            {
                ArmObject arm = armDict[item.qwid];
                arm.Update(item);
                tmpArmDict.Add(arm);
            }
            else
            {
                ArmObject arm = new ArmObject(item);
                tmpArmDict.Add(arm);
            }
        }
        // Clearing before re-adding drops heroes the server no longer lists.
        armDict.Clear();
        foreach (var item in tmpArmDict)
        {
            armDict.Add(item.id, item);
        }

        // The parked list is copied and then cleared, so a notice parked again during the replay
        // (armDict still empty) waits for the next list instead of being revisited here.
        ReviceEvent[] parkedLists = WaitArmBufferListNtf.ToArray();
        WaitArmBufferListNtf.Clear();
        foreach (var v in parkedLists)
        {
            onArmBufferListNtf(v);
        }

        // Drained from the front so buffer updates apply in arrival order.
        while (WaitArmListBuffer.Count>0)
        {
            ReviceEvent v = WaitArmListBuffer[0];
            WaitArmListBuffer.RemoveAt(0);
            onUpdateArmBuffer(v);
        }

        waitArmsLeran.Clear();
        // Each hero with pending skills raises at most one WaitLearnSkill, because of the break.
        foreach (var item in tmpArmDict)
        {
            if (item.WaitLearn.Count > 0)
            {
                foreach (var itm in item.WaitLearn)
                {    
                    this.dEvent(new DataChangeEvent(DataChangeEvent.WaitLearnSkill, null, "WaitLearnSkill"));
                    break;
                }
            }
        }

        dEvent(new DataChangeEvent(DataChangeEvent.ArmAndSkllChange, null, "ArmList"));
    }
}
