/*
 * Plays back one combat action, a normal attack or a skill described by an ArmAction, as a chain
 * of animation stages on the BaseBing units in AllBings. Start resets the state, gives each unit
 * its HP effects and listens for WaitCountZero on the actor and targets, then calls Run4 to begin
 * the chain. Each stage either hands a SkillSet to RunSet, which raises waitCount by the number of
 * waits it expects, or steps waitState itself and calls the next stage directly. WaitDec lowers
 * waitCount; at zero it reads waitState and the two branch flags to pick the next stage, and the
 * chain ends in End, which raises ActionEnd. onDel removes the listeners and drops the references.
 */
using NbLab.U3D.Event;
using System;
using pEntitys.xml;
using protoc.gameproto;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 技能帮助类
/// </summary>
public class BaseSkill : BaseCommand
{
    /// <summary>
    /// Number of waits still pending for the current stage. Start requires it to be 0, RunSet and
    /// WaitAdd raise it, and WaitDec lowers it and moves the chain on when it returns to 0.
    /// </summary>
    internal int waitCount;

    /// <summary>
    /// Stage cursor that WaitDec reads when waitCount hits zero. On the main chain each stage runs
    /// at a fixed value: Run4 at 4, Run3 at 3, Run2 or PuTongGongJi at 2, Run1 at 1, Run_1 at 0,
    /// Run0 at -1, GangYong at -2 and End at -3. A stage that skips its waits must decrement it
    /// before calling the next stage, or WaitDec would later dispatch the wrong stage.
    /// </summary>
    internal int waitState = 4;

    /// <summary>
    /// Config entry for m_armAction.skill_id, loaded in Start only when that id is non-zero. Run3
    /// and Run2 read it only on paths that are reached with a non-zero skill id.
    /// </summary>
    private SkillConfig.skillItem skillItem;

    internal ArmAction m_armAction;
    internal Dictionary<int, BaseBing> AllBings;
    internal FightUI ui;

    /// <summary>
    /// Effect set for the skill's class, taken from SkillConfigSet in Run3. Run2 plays it, and when
    /// it is null Run2 skips straight to Run1.
    /// </summary>
    private SkillSet ActionSet;

    /// <summary>
    /// Target positions for the guard swap. Entry 0 is the second target's spot and entry 1 is the
    /// first target's, so RunItem moves the two targets into each other's places.
    /// </summary>
    private List<Vector2> goto0 = new List<Vector2>();

    /// <summary>
    /// Original spots of the first two targets, which ShouHuEnd uses to move them back.
    /// </summary>
    private List<Vector2> goto1 = new List<Vector2>();
    /// <summary>
    /// Set by Run2 for skill class 18. WaitDec then routes stage 2 to Lianji and stage 1 to End,
    /// which skips Run1 through GangYong.
    /// </summary>
    private bool sf是否连击;
    /// <summary>
    /// Set by the guard branch of PuTongGongJi. WaitDec then routes stages 2, 1 and 0 to
    /// ShouHuGongJi, ShouHuEnd and End.
    /// </summary>
    private bool sf是否守护;


    public BaseSkill()
    {
    }

    /// <summary>
    /// Returns the first target entry whose actor is -1, or null if there is none. Such an entry is
    /// never looked up in AllBings; GangYong reads its hp_change as damage dealt back to the acting
    /// unit.
    /// </summary>
    public ArmActionTarget GangYongTarget
    {
        get
        {
            foreach (ArmActionTarget target in m_armAction.targets)
            {
                if (target.actor == -1)
                {
                    return target;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Looks up the acting unit by m_armAction.actor; an id missing from AllBings throws
    /// KeyNotFoundException.
    /// </summary>
    public BaseBing ActionBing()
    {
        return AllBings[m_armAction.actor];
    }

    /// <summary>
    /// Collects the units of target entries whose actor is above 0, in list order, so the -1 entry
    /// is skipped. Callers that index the result, such as the guard swap, depend on this order.
    /// </summary>
    public List<BaseBing> GetTarget()
    {
        var r = new List<BaseBing>();

        foreach (ArmActionTarget target in m_armAction.targets)
        {
            if (target.actor > 0)
            {
                BaseBing item = AllBings[target.actor];
                r.Add(item);
            }
        }

        return r;
    }

    /// <summary>
    /// 开始释放
    /// </summary>
    /// <param name="_armAction"></param>
    /// <param name="_AllBings"></param>
    /// <param name="_ui"></param>
    public void Start(ArmAction _armAction, Dictionary<int, BaseBing> _AllBings, FightUI _ui)
    {
        // Resets the stage cursor and both branch flags, because WaitDec chooses the next stage
        // from them.
        waitState = 4;
        sf是否连击 = false;
        sf是否守护 = false;
        m_armAction = _armAction;
        AllBings = _AllBings;
        ui = _ui;

        // A skill_id of 0 loads no config, and Run3 then takes the normal-attack or direct path.
        if (m_armAction.skill_id != 0)
        {
            skillItem = ConfigController.me.LoadConfig<SkillConfig>().skillDict[m_armAction.skill_id];
            Log("技能:" + skillItem.name + " classid=" + skillItem.skill_class);
        }
        else
        {
            Log("普通攻击");
        }

        // The previous action must have drained all of its waits. A leftover count would make this
        // action's WaitDec calls advance at the wrong moments.
        if (waitCount != 0)
        {
            throw new System.Exception("总计数器不为0");
        }

        CheckWaitCount();

        var actionBing = ActionBing();

        // Faces the actor toward the first target. The lookup uses that entry's actor id directly,
        // so that id must be in AllBings.
        if (m_armAction.targets.Count > 0)
        {
            actionBing.FaceTo(AllBings[m_armAction.targets[0].actor]);
        }


        // Each involved unit reports a finished wait through WaitCountZero, and onWaitDec turns
        // each report into one WaitDec.
        actionBing.addViewEventListener(FightEvent.WaitCountZero, onWaitDec);

        actionBing.SkillID = _armAction.skill_id;
        SetHpEffect(actionBing, m_armAction.hp_change);

        // Entries with actor -1 are skipped. Every other target faces the actor, takes its hit
        // kind, skill id and HP effects, and gets the same listener.
        foreach (ArmActionTarget target in m_armAction.targets)
        {
            if (target.actor != -1)
            {
                BaseBing targetBing = AllBings[target.actor];
                targetBing.FaceTo(actionBing);
                targetBing.HitKind = target.hit_kind;
                targetBing.SkillID = target.skill_id;
                targetBing.addViewEventListener(FightEvent.WaitCountZero, onWaitDec);
                SetHpEffect(targetBing, target.hp_change);
            }
        }

        Run4();
    }

    public void CheckWaitCount()
    {
        var actionBing = ActionBing();
        if (actionBing.waitCount != 0)
        {
            throw new System.Exception("行为发起人:" + actionBing.Arm.Card().name + " 计数器不为空");
        }
        foreach (var item in GetTarget())
        {
            if (item.waitCount != 0)
            {
                throw new System.Exception("目标:" + item.Arm.Card().name + " 计数器不为空");
            }
        }
    }

    /// <summary>
    /// First stage: removes the states the actor has now that m_armAction.states does not list,
    /// e.g. actor states {A, B} against action states {B} remove A. If any are removed, WaitDec
    /// calls Run3 once the removal finishes. Otherwise this method sets 3 and calls Run3 directly.
    /// </summary>
    public void Run4()
    {
        var actionBing = ActionBing();
        CheckWaitCount();

        Debug.Log("处理状态4");

        var outStates = new List<WAR_STATE>();

        foreach (var aState in actionBing.states)
        {
            if (!m_armAction.states.Contains(aState))
            {
                outStates.Add(aState);
            }
        }

        if (outStates.Count > 0)
        {
            var set = new SkillSet();
            set.Add(SetItemType.RemoveState).SetState(outStates);

            // A null target list works here because RemoveState is an actor-side item, so RunSet
            // never reads the list.
            RunSet(set, actionBing, null);
        }
        else
        {
            waitState = 3;
            Run3();
        }
    }

    public void Run3()
    {
        CheckWaitCount();

        var actionBing = ActionBing();

        Debug.Log("释放起手式:" + waitState);
        //起手式
        if (m_armAction.skill_id != 0)
        {
            // WaitAdd runs before the animation starts, so the WaitDec from onQiShouEnd has a
            // count to lower. That call then moves the chain to Run2.
            actionBing.addViewEventListener(FightEvent.QiShouEnd, onQiShouEnd);
            WaitAdd(" 起手式");
            if (SkillConfigSet.me.EffectSet.ContainsKey(skillItem.skill_class))
            {
                ActionSet = SkillConfigSet.me.EffectSet[skillItem.skill_class];
                ActionSet.Config = skillItem;
                // QiShouType 2 and 3 start different opening animations; any other value starts
                // none here.
                if (ActionSet.QiShouType == 2)
                {
                    actionBing.QiShouBegin2();
                }
                else if (ActionSet.QiShouType == 3)
                {
                    actionBing.WaitChangeAction(BingActions.gongji);
                    actionBing.QiShouBegin();
                }
            }
            else
            {
                // Without a configured effect set, the default opening is used and ActionSet keeps
                // whatever value it already had.
                actionBing.QiShouBegin2();
            }

            PlaySoundEff(MusicManagerUI.me.sf施放闪光);
            actionBing.FightUI.Head.SetSkillName(actionBing, skillItem.name);
        }
        else if (m_armAction.cp == WAR_ACTION.e_pu_tong_gongji)
        {
            // Normal attack: steps 3 to 2, the value at which PuTongGongJi runs.
            waitState--;
            PuTongGongJi();
        }
        else
        {
            // Neither a skill nor a normal attack: skips stages 3 and 2 and runs Run1 at 1.
            waitState--;
            waitState--;
            Run1();
        }
    }

    /// <summary>
    /// Removes itself first, so a repeated QiShouEnd cannot lower the count twice. It then lowers
    /// the count once for the wait that Run3 added.
    /// </summary>
    private void onQiShouEnd(CEvent e)
    {
        var actionBing = ActionBing();
        actionBing.removeViewEvent(FightEvent.QiShouEnd, onQiShouEnd);
        WaitDec(" 结束起手式");
    }

    /// <summary>
    /// Second strike of the class 18 skill, reached from WaitDec at stage 2. It plays the same
    /// attack and 1 second target damage as Run2, and when it finishes WaitDec calls End.
    /// </summary>
    public void Lianji()
    {
        var actionBing = ActionBing();
        var target = GetTarget();


        var set = new SkillSet();
        set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(1);

        RunSet(set, actionBing, target);
    }

    /// <summary>
    /// 技能的释放过程 及伤害
    /// </summary>
    public void Run2()
    {
        CheckWaitCount();
        Debug.Log("技能的释放过程:" + waitState);

        var actionBing = ActionBing();

        var target = GetTarget();

        // Class 18 sets sf是否连击 and strikes once here. WaitDec then calls Lianji for the second
        // strike instead of Run1.
        if (skillItem.skill_class == 18)
        {
            sf是否连击 = true;
            var set = new SkillSet();
            set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
            set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(1);

            RunSet(set, actionBing, target);
        }
        else
        {
            // Any other class plays the configured set against all targets. Without a set, the
            // stage is skipped by stepping 2 to 1.
            if (ActionSet != null)
            {
                RunSet(ActionSet, actionBing, target);
            }
            else
            {
                waitState--;
                Run1();
            }

        }
    }


    /// <summary>
    /// Normal attack stage, run at waitState 2. Whether the first target has HP effects decides
    /// between a blocked hit, a guard swap and an attack whose damage timing depends on bingZhong.
    /// </summary>
    public void PuTongGongJi()
    {
        CheckWaitCount();
        Debug.Log("普通攻击:" + waitState);

        var actionBing = ActionBing();
        // Only the first target is checked, and an empty targets list throws here.
        var b = AllBings[m_armAction.targets[0].actor];
        if (b.HpEffects.Count == 0)
        {
            //没有掉血
            ArmActionTarget armActionTarget = m_armAction.targets[0];
            // Blocked by e_ju_ma: the attack plays, the targets show a tip at 0.3 seconds, and the
            // actor itself takes damage at 1.2 seconds.
            if (armActionTarget.hit_kind == HIT_KIND.e_di_dang &&
                armActionTarget.goods_effect.Contains(GOODS_EFFECT.e_ju_ma))
            {
                var set = new SkillSet();
                set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
                set.Add(SetItemType.TargetsHeadTip).SetWaitTime(0.3f).HeadTip = "拒马抵挡";

                set.Add(SetItemType.ActionShangHaiTimeOut).SetWaitTime(1.2f);
                RunSet(set, actionBing, GetTarget());
            }
            else if (armActionTarget.goods_effect.Contains(GOODS_EFFECT.e_bei_shou_hu))
            {
                // Guard branch: reads targetBings[0] and [1], so it needs at least two targets. It
                // swaps their places before the attack.
                var set = new SkillSet();
                set.Add(SetItemType.TargetsHeadTip).HeadTip = "守护发动";

                var targetBings = GetTarget();

                goto0.Add(new Vector2(targetBings[1].transform.localPosition.x, targetBings[1].transform.localPosition.z));
                goto0.Add(new Vector2(targetBings[0].transform.localPosition.x, targetBings[0].transform.localPosition.z));

                goto1.Add(new Vector2(targetBings[0].transform.localPosition.x, targetBings[0].transform.localPosition.z));
                goto1.Add(new Vector2(targetBings[1].transform.localPosition.x, targetBings[1].transform.localPosition.z));

                sf是否守护 = true;

                // Both targets move after 0.1 seconds. When that finishes, WaitDec calls
                // ShouHuGongJi at stage 2.
                set.Add(SetItemType.TargetsPostion).SetWaitTime(.1f).Postions = goto0;

                RunSet(set, actionBing, targetBings);
            }
        }
        else
        {
            var set = new SkillSet();
            set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;

            // bingZhong 1, 2 and 3 set target damage at 0.6, 0.3 and 0.8 seconds. Any other value
            // adds no target item, so only the actor's wait is counted. With bingZhong 2 and one
            // target, RunSet adds BaseWaitCount + 1 + 1.
            if (actionBing.Arm.Card().bingZhong == 1)
            {
                set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(0.6f);
            }

            if (actionBing.Arm.Card().bingZhong == 2)
            {
                set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(0.3f);

            }

            if (actionBing.Arm.Card().bingZhong == 3)
            {
                set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(0.8f);

            }

            RunSet(set, actionBing, GetTarget());
        }
    }

    /// <summary>
    /// 前往守护位置攻击
    /// </summary>
    public void ShouHuGongJi()
    {
        // Reached from WaitDec at stage 2 after the swap, with the targets standing in each
        // other's places. When it finishes, WaitDec calls ShouHuEnd.
        var actionBing = ActionBing();
        var target = GetTarget();

        var set = new SkillSet();
        set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(1);

        RunSet(set, actionBing, target);
    }

    /// <summary>
    /// 守护结束 返回原地
    /// </summary>
    public void ShouHuEnd()
    {
        // Reached at stage 1. It moves the targets back to goto1 after 0.1 seconds, and WaitDec
        // then calls End at stage 0.
        var actionBing = ActionBing();
        var target = GetTarget();

        var set = new SkillSet();
        set.Add(SetItemType.TargetsPostion).SetWaitTime(.1f).Postions = goto1;

        RunSet(set, actionBing, target);
    }

    /// <summary>
    /// Passive stage, run at waitState 1. Each target with a skill_id whose class has an effect set
    /// plays that set, with itself as the source and the actor as the only target. The dictionary
    /// is keyed by unit, so a unit listed twice with a passive makes Add throw. With no passives,
    /// it steps to 0 and calls Run_1.
    /// </summary>
    public void Run1()
    {
        CheckWaitCount();
        Debug.Log("被动技能处理:" + waitState);
        Dictionary<BaseBing, SkillSet> _effect = new Dictionary<BaseBing, SkillSet>();

        var actionBing = ActionBing();

        foreach (ArmActionTarget target in m_armAction.targets)
        {
            if (target.actor > 0)
            {
                SkillSet set = null;

                BaseBing item = AllBings[target.actor];

                if (target.skill_id != 0)
                {
                    var bstillItem = ConfigController.me.LoadConfig<SkillConfig>().skillDict[target.skill_id];
                    if (SkillConfigSet.me.EffectSet.ContainsKey(bstillItem.skill_class))
                    {

                        set = SkillConfigSet.me.EffectSet[bstillItem.skill_class];
                        // Config is set before the set runs so that the log below names this
                        // target's skill.
                        set.Config = bstillItem;
                        item.SkillID = target.skill_id;

                        _effect.Add(item, set);
                    }
                }
            }
        }

        var target2 = new List<BaseBing>();
        target2.Add(actionBing);

        if (_effect.Count > 0)
        {
            foreach (var effect in _effect)
            {
                var bing = effect.Key;
                Debug.Log("[" + bing.Arm.obj_id + "]" + bing.Arm.Card().name + " 释放被动技能:" + effect.Value.Config.name);

                RunSet(effect.Value, bing, target2);
            }
        }
        else
        {
            waitState--;
            Run_1();
        }

    }

    /// <summary>
    /// Stage 0 examines only the first HP effect on the actor. If it is e_tie_ji_li_effect, the
    /// actor takes damage after 0.5 seconds. Otherwise the stage steps to -1 and calls Run0.
    /// </summary>
    public void Run_1()
    {
        var actionBing = ActionBing();
        if (actionBing.HpEffects.Count > 0)
        {
            var hc = actionBing.HpEffects[0];
            if (hc.eid == GOODS_EFFECT.e_tie_ji_li_effect)
            {
                var set = new SkillSet();
                set.Add(SetItemType.ActionShangHaiTimeOut).SetWaitTime(0.5f);

                RunSet(set, actionBing, new List<BaseBing>());
            }
            else
            {
                waitState--;
                Run0();
            }
        }
        else
        {
            waitState--;
            Run0();
        }
    }

    /// <summary>
    /// Stage -1 shows new states. The actor, if alive, gets the states in m_armAction.states that
    /// it lacks. Each living target gets the states from its own entry that it lacks, with the
    /// actor passed as its target list.
    /// </summary>
    public void Run0()
    {
        CheckWaitCount();
        Debug.Log("状态变化:" + waitState);
        // Records whether any set was started. If one was, WaitDec advances later; if none was,
        // this method advances itself. Doing both would skip GangYong.
        var notOverWaitCount0 = false;

        var actionBing = ActionBing();

        if (actionBing.HP > 0)
        {
            //攻击者的状态
            var init = new List<WAR_STATE>();

            foreach (var c2 in m_armAction.states)
            {
                if (!actionBing.states.Contains(c2))
                {
                    init.Add(c2);
                    Debug.Log("攻击者出现状态");
                }
            }
            if (init.Count > 0)
            {
                var set = new SkillSet();
                set.Add(SetItemType.ChangeState).SetState(init).WaitTime = 1;

                notOverWaitCount0 = true;

                RunSet(set, actionBing, null);

            }
        }

        foreach (ArmActionTarget target in m_armAction.targets)
        {
            if (target.actor > 0)
            {
                SkillSet set = null;

                BaseBing bing = AllBings[target.actor];

                // Dead targets get no state change.
                if (bing.HP <= 0)
                {
                    continue;
                }

                List<WAR_STATE> init1 = new List<WAR_STATE>();

                foreach (WAR_STATE aState in target.states)
                {
                    // Compared with the target's own states, so only states it does not already
                    // have are shown.
                    if (!bing.states.Contains(aState))
                    {
                        init1.Add(aState);
                    }
                }
                if (init1.Count > 0)
                {
                    if (set == null)
                    {
                        set = new SkillSet();
                    }
                    set.Add(SetItemType.ChangeState).SetState(init1).WaitTime = 1;
                    Debug.Log("被攻击者出现状态");
                }

                if (set != null)
                {
                    var aa = new List<BaseBing>();
                    aa.Add(actionBing);
                    notOverWaitCount0 = true;

                    RunSet(set, bing, aa);
                }
            }
        }

        if (!notOverWaitCount0)
        {
            waitState--;
            GangYong();
        }
    }

    /// <summary>
    ///  刚勇
    /// </summary>
    public void GangYong()
    {
        // Stage -2. If a -1 entry exists, the first entry of its hp_change is added to the actor's
        // HP effects, and an empty list throws. The first target then becomes the source: it
        // attacks, shows the tip, and the actor takes damage at 1 second. Otherwise the stage
        // steps to -3 and calls End.
        var armActionTarget = GangYongTarget;

        if (armActionTarget != null)
        {
            var targetBing = AllBings[m_armAction.targets[0].actor];

            var targetBings = new List<BaseBing>();
            targetBings.Add(ActionBing());

            var hp_change = armActionTarget.hp_change[0];

            ActionBing().HpEffects.Add(hp_change);

            var set = new SkillSet();
            set.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
            set.Add(SetItemType.ActionHeadTip).HeadTip = "刚勇发动";
            set.Add(SetItemType.TargetsShangHaiTimeOut).SetWaitTime(1);

            RunSet(set, targetBing, targetBings);
        }
        else
        {
            waitState--;
            End();
        }
    }


    /// <summary>
    /// Listener for WaitCountZero on the actor and targets. Each event lowers the count by one; the
    /// event's Name is used only in the log.
    /// </summary>
    void onWaitDec(CEvent eEvent)
    {
        FightEvent fightEvent = eEvent.toEvent<FightEvent>();
        WaitDec(fightEvent.Name + " onWaitDec");
    }

    /// <summary>
    /// Adds one wait outside RunSet; Run3 uses it for the opening animation.
    /// </summary>
    public void WaitAdd(string msg)
    {
        waitCount++;
        Log("SkillHelper_WuJiangJiNeng WaitAdd:" + waitCount + " " + msg);
    }

    /// <summary>
    /// Lowers the pending count. At 0, it reads waitState, decrements it and calls the next stage.
    /// A count that is already 0 is logged as an error but still lowered to -1, so the zero check
    /// below does not fire.
    /// </summary>
    public void WaitDec(string msg)
    {
        if (waitCount <= 0)
        {
            Error("错误waitCount小于等于0:" + waitCount + " " + msg);
        }
        waitCount--;
        Log("SkillHelper_WuJiangJiNeng WaitDec:" + waitCount + " " + msg);

        // The branch flags are checked before the main chain, so a combo or guard action never
        // runs Run1 through GangYong after its split at stage 2.
        if (waitCount == 0)
        {
            if (sf是否连击)
            {
                if (waitState == 2)
                {
                    waitState--;
                    this.Lianji();
                }
                else if (waitState == 1)
                {
                    waitState--;
                    End();
                }
            }
            else if (sf是否守护)
            {
                if (waitState == 2)
                {
                    waitState--;
                    this.ShouHuGongJi();
                }
                else if (waitState == 1)
                {
                    waitState--;
                    this.ShouHuEnd();
                }
                else if (waitState == 0)
                {
                    waitState--;
                    End();
                }
            }
            else
            {
                // Main chain: each value is the stage that just ended. For example, reaching 0 at
                // waitState 1 means Run1 finished, so waitState becomes 0 and Run_1 runs.
                if (waitState == 4)
                {
                    waitState--;
                    Run3();
                }
                else if (waitState == 3)//起手式结束
                {
                    waitState--;
                    Run2();//执行技能的过程 包括技能效果
                }
                else if (waitState == 2)// 技能过程结束
                {
                    waitState--;
                    Run1();
                }
                else if (waitState == 1)
                {
                    waitState--;
                    Run_1();//技能效果结束
                }
                else if (waitState == 0)
                {
                    waitState--;
                    Run0();
                }
                else if (waitState == -1)
                {
                    waitState--;
                    GangYong();
                }
                else if (waitState == -2)
                {
                    waitState--;
                    End();
                }
            }
        }
    }

    public void End()
    {
        var actionBing = ActionBing();

        if (actionBing.HP > 0)
        {
            // A living actor returns to the idle action; a dead one keeps its current action.
            actionBing.ChangeAction(BingActions.daiji);
        }

        if (actionBing.HpEffects.Count > 0)
        {
            var hc = actionBing.HpEffects[0];

            // A positive e_add_by_zhi_yu_zhi_wu heal is played slowly first, and the early return
            // holds back ActionEnd. Raising both waitState and waitCount means that when the count
            // drains, WaitDec decrements waitState back and calls End again on any of the three
            // chains. On the main chain, End runs at -3, so this moves to -2 and WaitDec's -2
            // branch returns here.
            if (hc.changehp > 0 && hc.eid == GOODS_EFFECT.e_add_by_zhi_yu_zhi_wu)
            {
                Log("治愈之舞缓慢回血:" + hc.changehp);
                waitState++;
                waitCount++;
                actionBing.HuiFuTimeOut(.3f);
                return;
            }
        }

        // Clears each target's hit kind. HP effects still left on a target are only logged.
        foreach (BaseBing item in GetTarget())
        {
            item.HitKind = HIT_KIND.e_no_hit_kind;
            if (item.HpEffects.Count > 0)
            {
                Error("错误:[" + item.Arm.obj_id + "]" + item.Arm.Card().name + "还有hpchange没有处理");
            }
        }



        // The actor's states become a copy of this action's final list, which a later Run4 for
        // this unit compares against its own action.
        actionBing.states = new List<WAR_STATE>(m_armAction.states);

        // ActionEnd
        vEvent(new FightEvent(FightEvent.ActionEnd));
    }

    /// <param name="set"></param>
    /// <param name="aBing">发起人</param>
    /// <param name="bdBing">被攻击或者target</param>
    internal void RunSet(SkillSet set, BaseBing aBing, List<BaseBing> bdBing)
    {
        // Counts waits before anything runs: BaseWaitCount, plus 1 if any item acts on the source
        // unit, plus one per target if any item acts on targets. For example, ChangeAction and
        // TargetsShangHaiTimeOut with two targets add BaseWaitCount + 1 + 2. Types in neither
        // group, such as ChangeWether and UIShakeWait, add nothing.
        waitCount += set.BaseWaitCount;

        var action = false;
        var bd = false;

        for (var index = 0; index < set.Items.Count; index++)
        {
            var item = set.Items[index];
            switch (item.Type)
            {
                case SetItemType.ActionHeadTip:
                case SetItemType.TActionWaitEff:
                case SetItemType.ChangeAction:
                case SetItemType.BActionWaitEff:
                case SetItemType.ActionShangHaiTimeOut:
                case SetItemType.ActionHuiFuTimeOut:
                case SetItemType.ChangeState:
                case SetItemType.WaitSecond:
                case SetItemType.RemoveState:
                    action = true;
                    break;
                case SetItemType.TTargetsWaitEff:
                case SetItemType.TargetsShangHaiTimeOut:
                case SetItemType.TargetsHeadTip:
                case SetItemType.BTargetsWaitEff:
                case SetItemType.TargetsHuiFuTimeOut:
                case SetItemType.TargetsPostion:
                    bd = true;
                    break;
            }
        }

        // The source adds a single wait however many source items the set holds.
        if (action)
        {
            waitCount++;
        }

        if (bd)
        {
            // Target items need a non-null bdBing. The count is one per unit, not one per item.
            waitCount += bdBing.Count;
        }

        // Items run only after the total has been added, so a wait that ends during RunItem cannot
        // bring waitCount to 0 while later waits are still uncounted.
        for (var index = 0; index < set.Items.Count; index++)
        {
            var item = set.Items[index];
            RunItem(item, aBing, bdBing);
        }
    }

    /// <summary>
    /// Sends one item to the source unit, to each target or to the UI. Direction-dependent effects
    /// pick _1Effect, _2Effect, _4Effect or _8Effect for Way lt, rt, rb or lb; any other direction
    /// shows no effect.
    /// </summary>
    internal void RunItem(SkillSetItem item, BaseBing aBing, List<BaseBing> bdBing)
    {
        switch (item.Type)
        {
            // Target i moves to Postions[i], so Postions needs at least as many entries as bdBing.
            case SetItemType.TargetsPostion:
                for (var i = 0; i < bdBing.Count; i++)
                {
                    var baseBing = bdBing[i];
                    baseBing.WaitGoTo(item.WaitTime, item.Postions[i]);
                }

                break;

            case SetItemType.ActionHuiFuTimeOut:
                aBing.HuiFuTimeOut(item.WaitTime);
                break;

            case SetItemType.WaitSecond:
                aBing.WaitEndDec(item.WaitTime, item.EndResult);
                break;

            case SetItemType.ChangeState:
                aBing.WaitState(item.WaitTime, item.States);
                break;

            case SetItemType.RemoveState:
                aBing.WaitRemoveState(item.WaitTime, item.States);
                break;

            case SetItemType.ActionHeadTip:
                aBing.WaitTip(item.WaitTime, item.HeadTip, item.TipColor);
                break;

            case SetItemType.TargetsHeadTip:
                foreach (var baseBing in bdBing)
                {
                    baseBing.WaitTip(item.WaitTime, item.HeadTip, item.TipColor);
                }

                break;
            case SetItemType.ChangeWether:
                aBing.FightUI.Head.ChangeTianQi(item.wethre);
                break;
            case SetItemType.ChangeAction:
                aBing.WaitChangeAction(item.Action, item.WaitTime);
                break;

            // The T variants place effects through TNode or TGrid and the B variants through BNode
            // or BGrid, on the source unit here and on each target below.
            case SetItemType.TActionWaitEff:
                switch (aBing.FangXiang)
                {
                    case Way.lt:
                        TWaitEff(aBing, item.Point, item._1Effect, item.WaitTime);
                        break;

                    case Way.rt:
                        TWaitEff(aBing, item.Point, item._2Effect, item.WaitTime);
                        break;

                    case Way.rb:
                        TWaitEff(aBing, item.Point, item._4Effect, item.WaitTime);
                        break;

                    case Way.lb:
                        TWaitEff(aBing, item.Point, item._8Effect, item.WaitTime);
                        break;
                }
                break;

            case SetItemType.BActionWaitEff:
                switch (aBing.FangXiang)
                {
                    case Way.lt:
                        BWaitEff(aBing, item.Point, item._1Effect, item.WaitTime);
                        break;

                    case Way.rt:
                        BWaitEff(aBing, item.Point, item._2Effect, item.WaitTime);
                        break;

                    case Way.rb:
                        BWaitEff(aBing, item.Point, item._4Effect, item.WaitTime);
                        break;

                    case Way.lb:
                        BWaitEff(aBing, item.Point, item._8Effect, item.WaitTime);
                        break;
                }
                break;

            case SetItemType.TTargetsWaitEff:
                foreach (var baseBing in bdBing)
                {
                    switch (baseBing.FangXiang)
                    {
                        case Way.lt:
                            TWaitEff(baseBing, item.Point, item._1Effect, item.WaitTime);
                            break;

                        case Way.rt:
                            TWaitEff(baseBing, item.Point, item._2Effect, item.WaitTime);
                            break;

                        case Way.rb:
                            TWaitEff(baseBing, item.Point, item._4Effect, item.WaitTime);
                            break;

                        case Way.lb:
                            TWaitEff(baseBing, item.Point, item._8Effect, item.WaitTime);
                            break;
                    }
                }
                break;

            case SetItemType.BTargetsWaitEff:
                foreach (var baseBing in bdBing)
                {
                    switch (baseBing.FangXiang)
                    {
                        case Way.lt:
                            BWaitEff(baseBing, item.Point, item._1Effect, item.WaitTime);
                            break;

                        case Way.rt:
                            BWaitEff(baseBing, item.Point, item._2Effect, item.WaitTime);
                            break;

                        case Way.rb:
                            BWaitEff(baseBing, item.Point, item._4Effect, item.WaitTime);
                            break;

                        case Way.lb:
                            BWaitEff(baseBing, item.Point, item._8Effect, item.WaitTime);
                            break;
                    }
                }
                break;
            case SetItemType.ActionShangHaiTimeOut:
                aBing.ShangHaiTimeOut(item.WaitTime);
                break;

            case SetItemType.TargetsShangHaiTimeOut:
                foreach (var baseBing in bdBing)
                    baseBing.ShangHaiTimeOut(item.WaitTime);
                break;

            case SetItemType.TargetsHuiFuTimeOut:
                foreach (var baseBing in bdBing)
                    baseBing.HuiFuTimeOut(item.WaitTime);
                break;
            case SetItemType.UIShakeWait:
                ui.WaitAndShake(item.WaitTime);
                break;
        }
    }

    /// <summary>
    /// Replaces the contents of the unit's HP effect list with the given entries. The unit keeps
    /// its own list object, which is not the action's list.
    /// </summary>
    public void SetHpEffect(BaseBing bing, List<HPEffect> effects)
    {
        bing.HpEffects.Clear();
        foreach (HPEffect effect in effects)
        {
            bing.HpEffects.Add(effect);
        }
    }

    /// <summary>
    /// 敌方的攻击开始 位置动画
    /// </summary>
    /// <param name="bing"></param>
    /// <param name="pVector2"></param>
    /// <param name="effect"></param>
    /// <param name="waitTime"></param>
    public void TWaitEff(BaseBing bing, Vector2 pVector2, string effect, float waitTime)
    {
        // A zero point uses the unit's TNode. Any other point is a grid cell with coordinates
        // truncated to int, e.g. (2.7, 3.0) looks up cell (2, 3).
        Transform pointTransform;
        if (pVector2 == Vector2.zero)
        {
            pointTransform = bing.TNode.transform;
        }
        else
        {
            pointTransform = bing.TGrid.FindNode((int)pVector2.x, (int)pVector2.y).transform;
        }
        bing.WaitEff(pointTransform, effect, waitTime);
    }

    /// <summary>
    /// 我方的攻击开始 位置动画
    /// </summary>
    /// <param name="bing"></param>
    /// <param name="pVector2"></param>
    /// <param name="effect"></param>
    /// <param name="waitTime"></param>
    public void BWaitEff(BaseBing bing, Vector2 pVector2, string effect, float waitTime)
    {
        // Same lookup as TWaitEff, but through BNode and BGrid.
        Transform pointTransform;
        if (pVector2 == Vector2.zero)
        {
            pointTransform = bing.BNode.transform;
        }
        else
        {
            pointTransform = bing.BGrid.FindNode((int)pVector2.x, (int)pVector2.y).transform;
        }
        bing.WaitEff(pointTransform, effect, waitTime);
    }

    /// <summary>
    /// Undoes Start: removes the listeners from the actor and targets, resets the actor's HP
    /// effects from the action and clears the references. After this, ActionBing, GetTarget and
    /// every stage method throw.
    /// </summary>
    internal void onDel()
    {
        var actionBing = ActionBing();
        actionBing.removeViewEvent(FightEvent.WaitCountZero, onWaitDec);
        actionBing.removeViewEvent(FightEvent.QiShouEnd, onQiShouEnd);
        SetHpEffect(actionBing, m_armAction.hp_change);
        foreach (BaseBing item in GetTarget())
        {
            item.removeViewEvent(FightEvent.WaitCountZero, onWaitDec);
        }
        ui.Head.HideSpeark(null);
        AllBings = null;
        m_armAction = null;
        ui = null;
    }
}
