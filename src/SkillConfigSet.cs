/*
 * Builds a fixed in-memory table that maps integer skill ids to battle presentation settings:
 * effect names, wait times, point offsets, an action to switch to, head tips and weather changes.
 * SkillConfigSet's constructor fills the table once, and the static field me holds the single
 * instance the runtime creates during type initialization. Each entry is a SkillSet, which is an
 * ordered list of SkillSetItem objects, each tagged with a SetItemType. SkillSet.Add(SetItemType)
 * creates an item, appends it and returns the item, so the SkillSetItem setters or a field
 * assignment can configure it in the same expression. Items keep the order in which they were
 * added, and the same type may appear more than once.
 */
using System;
using System.Collections.Generic;
using protoc.gameproto;
using UnityEngine;
using pEntitys.xml;
using pEntitys;
/// <summary>
/// 战斗技能动作配置
/// </summary>
public class SkillConfigSet
{
    /// <summary>
    /// Keyed by skill id and filled by the constructor below. It is a public mutable Dictionary, so
    /// other code can still add or replace entries after construction. Looking up an id that was
    /// never added throws KeyNotFoundException through the indexer, so such ids need TryGetValue or
    /// ContainsKey.
    /// </summary>
    public Dictionary<int, SkillSet> EffectSet = new Dictionary<int, SkillSet>();
    #region  收集的技能配置参数
    /// <summary>
    /// Every entry follows the same pattern. A fresh SkillSet is created, items are appended with
    /// Add(SetItemType) and configured through the returned SkillSetItem, and the set is stored
    /// with EffectSet.Add under its id. Dictionary.Add throws ArgumentException on a duplicate key,
    /// so each id may appear only once here. A repeated id would make the construction of me fail,
    /// and that failure would surface as a TypeInitializationException on first use of
    /// SkillConfigSet.
    /// </summary>
    public SkillConfigSet()
    {
        // Worked example for id 158, which gets four items in order. The TActionWaitEff item has
        // WaitTime 0, Point (2, 2) and _158_start in all four effect slots. The TTargetsWaitEff
        // item has WaitTime 0.5 and _158_end in all four slots. The last two items carry only a
        // WaitTime, of 1.0 and 0.8.
        var skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 2, 2, FightEffectName._158_start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._158_end);
        // Assigning WaitTime directly on the returned item works because SkillSetItem is a class.
        // The field is therefore set on the same object already held in Items.
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(158, skill);
        // skill must point to a new SkillSet before each entry. The dictionary holds a reference
        // to the set, not a copy, so reusing the previous instance would append these items to the
        // set already stored under the earlier id.
        skill = new SkillSet();
        // The four-name overload fills slots by parameter position, not by the digit in the effect
        // name. Here _1Effect gets _001_4, _2Effect gets _001_8, _4Effect gets _001_1 and _8Effect
        // gets _001_2.
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._001_4, FightEffectName._001_8, FightEffectName._001_1, FightEffectName._001_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        // Id 95 gets the same items and values as id 1 further down. It is a separate SkillSet
        // instance, so editing one entry does not change the other.
        EffectSet.Add(95, skill);
        skill = new SkillSet();
        // Id 64 reuses the _158_start effect and the (2, 2) point of id 158, but has no target
        // effect item and no damage timeout item.
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 2, 2, FightEffectName._158_start);
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(64, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 2, 2, FightEffectName._065_start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.8f, FightEffectName._065_end);
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(65, skill);
        skill = new SkillSet();
        // Point (4, 4) comes from the int x and y arguments. Entries built with an overload that
        // takes no x and y keep Point at Vector2.zero.
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 4, 4, FightEffectName._068_0);
        EffectSet.Add(68, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.3f, FightEffectName._070t);
        // The T and B target items can carry different delays. Here the TTargetsWaitEff item waits
        // 0.3 while the BTargetsWaitEff item waits 0.
        skill.Add(SetItemType.BTargetsWaitEff).SetEffect(0f, FightEffectName._070b);
        EffectSet.Add(70, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._076_0);
        EffectSet.Add(76, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._077_0);
        EffectSet.Add(77, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._078_0);
        EffectSet.Add(78, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._084start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._084end);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(84, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._094_1, FightEffectName._094_2, FightEffectName._094_4, FightEffectName._094_8);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._094end);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(94, skill);
        skill = new SkillSet();
        // The literal 0 is an int and converts implicitly to the float waitTime parameter, so the
        // result is the same as 0f.
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0, FightEffectName._097_1, FightEffectName._097_2, FightEffectName._097_4, FightEffectName._097_8);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.7f;
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        EffectSet.Add(97, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0, FightEffectName._098_1, FightEffectName._098_2, FightEffectName._098_4, FightEffectName._098_8);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._098_end);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.UIShakeWait).WaitTime = 0.8f;
        EffectSet.Add(98, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 4, 4, FightEffectName._099_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(99, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._001_4, FightEffectName._001_8, FightEffectName._001_1, FightEffectName._001_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(1, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._002_4, FightEffectName._002_8, FightEffectName._002_1, FightEffectName._002_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.hengsao;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(2, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._003_4, FightEffectName._003_8, FightEffectName._003_1, FightEffectName._003_2);
        // SetWaitTime returns the same item, so this line sets both WaitTime 0.3 and Action gongji
        // on one ChangeAction item. The other ChangeAction items in this table keep WaitTime 0.
        skill.Add(SetItemType.ChangeAction).SetWaitTime(0.3f).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(3, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._004);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(4, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._005);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(5, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._006);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(6, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._007);
        EffectSet.Add(7, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.3f, FightEffectName._008t);
        skill.Add(SetItemType.BTargetsWaitEff).SetEffect(0f, FightEffectName._008b);
        EffectSet.Add(8, skill);
        skill = new SkillSet();
        // Id 9 has only a TargetsHuiFuTimeOut item with WaitTime 1.0. Its effect fields stay null
        // because no SetEffect is called on it.
        skill.Add(SetItemType.TargetsHuiFuTimeOut).WaitTime = 1.0f;
        EffectSet.Add(9, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.3f, FightEffectName._013);
        EffectSet.Add(13, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._014_4, FightEffectName._014_8, FightEffectName._014_1, FightEffectName._014_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.jianta;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(14, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.2f, FightEffectName._015_4, FightEffectName._015_8, FightEffectName._015_1, FightEffectName._015_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.5f;
        EffectSet.Add(15, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0.1f, FightEffectName._016_1, FightEffectName._016_2, FightEffectName._016_4, FightEffectName._016_8);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._016_end);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.9f;
        EffectSet.Add(16, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._017_0);
        EffectSet.Add(17, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._019_0);
        EffectSet.Add(19, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._020_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.7f;
        EffectSet.Add(20, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._021_0);
        EffectSet.Add(21, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._022_0);
        EffectSet.Add(22, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._024t);
        // Because Items is a list, this second TTargetsWaitEff item is appended rather than
        // replacing the first. Id 24 therefore ends up with two items of the same type, holding
        // _024t and _024b, both with WaitTime 0.
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._024b);
        EffectSet.Add(24, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._025_0);
        EffectSet.Add(25, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._028_1, FightEffectName._028_2, FightEffectName._028_4, FightEffectName._028_8);
        EffectSet.Add(28, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._029_0);
        EffectSet.Add(29, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._030_0);
        EffectSet.Add(30, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._031_0);
        EffectSet.Add(31, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.3f, FightEffectName._037_0);
        skill.Add(SetItemType.TargetsHuiFuTimeOut).WaitTime = 1.0f;
        EffectSet.Add(37, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._038_0);
        EffectSet.Add(38, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._039_0);
        EffectSet.Add(39, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._040_0);
        EffectSet.Add(40, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._041_0);
        EffectSet.Add(41, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._042_0);
        skill.Add(SetItemType.TargetsHuiFuTimeOut).WaitTime = 1.0f;
        EffectSet.Add(42, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._042_0);
        skill.Add(SetItemType.TargetsHuiFuTimeOut).WaitTime = 1.0f;
        // Ids 42, 125 and 46 are configured identically, each with its own SkillSet instance. Ids
        // 128 and 185 below follow the same pattern.
        EffectSet.Add(125, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._042_0);
        skill.Add(SetItemType.TargetsHuiFuTimeOut).WaitTime = 1.0f;
        EffectSet.Add(46, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._043_0);
        EffectSet.Add(43, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._044_0);
        EffectSet.Add(44, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._046_0);
        EffectSet.Add(45, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, 4, 4, FightEffectName._061_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.1f;
        EffectSet.Add(61, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._062_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.1f;
        EffectSet.Add(62, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._109_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(109, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._110_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(110, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._111_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(111, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._115_start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._115_end);
        EffectSet.Add(115, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._119_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(119, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._120_0);
        EffectSet.Add(120, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._126_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(126, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._127_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.8f;
        EffectSet.Add(127, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._128_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(128, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._128_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(185, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._131_0);
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.8f;
        EffectSet.Add(131, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.2f, FightEffectName._132_4, FightEffectName._132_8, FightEffectName._132_1, FightEffectName._132_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.8f;
        EffectSet.Add(132, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._133_1, FightEffectName._133_2, FightEffectName._133_4, FightEffectName._133_8);
        // Id 133 combines a per-slot action effect with T and B target items that share the same
        // 0.5 delay, plus a damage timeout of 1.3.
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._133t);
        skill.Add(SetItemType.BTargetsWaitEff).SetEffect(0.5f, FightEffectName._133b);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.3f;
        EffectSet.Add(133, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.2f, FightEffectName._134_1, FightEffectName._134_2, FightEffectName._134_4, FightEffectName._134_8);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.3f;
        EffectSet.Add(134, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._135_0);
        EffectSet.Add(135, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._136_0);
        EffectSet.Add(136, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._137_0);
        EffectSet.Add(137, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._138_0);
        EffectSet.Add(138, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._139_0);
        EffectSet.Add(139, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._141_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(141, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._142_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 0.9f;
        EffectSet.Add(142, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._143_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.2f;
        EffectSet.Add(143, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._144_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(144, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._145_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.1f;
        EffectSet.Add(145, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._146_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.1f;
        EffectSet.Add(146, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._147_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(147, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._156_start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._156_4, FightEffectName._156_8, FightEffectName._156_1, FightEffectName._156_2);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(156, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0f, FightEffectName._159_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(159, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.3f, FightEffectName._160b);
        skill.Add(SetItemType.BTargetsWaitEff).SetEffect(0.0f, FightEffectName._160t);
        EffectSet.Add(160, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.0f, FightEffectName._161_0);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(161, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._162_start);
        skill.Add(SetItemType.TTargetsWaitEff).SetEffect(0.5f, FightEffectName._162_end);
        skill.Add(SetItemType.ChangeAction).Action = BingActions.gongji;
        skill.Add(SetItemType.TargetsShangHaiTimeOut).WaitTime = 1.0f;
        EffectSet.Add(162, skill);
        skill = new SkillSet();
        // Head-tip items store the literal string in HeadTip and leave WaitTime at 0. TipColor
        // stays at its default green, because it is changed only by the SetTip overload that takes
        // a Color.
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "祈雨";
        // setWether only records the weather value in the item's wethre field. This item gets no
        // effect names and no wait time.
        skill.Add(SetItemType.ChangeWether).setWether(E_WEATHER.e_rain);
        EffectSet.Add(34, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "借东风";
        skill.Add(SetItemType.ChangeWether).setWether(E_WEATHER.e_wind);
        EffectSet.Add(35, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "雾";
        skill.Add(SetItemType.ChangeWether).setWether(E_WEATHER.e_brume);
        EffectSet.Add(36, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "空城绝唱";
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f,FightEffectName._117_0);
        EffectSet.Add(117, skill);
        skill = new SkillSet();
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "满血复活";
        skill.Add(SetItemType.TActionWaitEff).SetEffect(0f, FightEffectName._170_0);
        // Id 170 is the only entry in this table with an ActionHuiFuTimeOut item.
        skill.Add(SetItemType.ActionHuiFuTimeOut).WaitTime = 1.0f;
        EffectSet.Add(170, skill);
        skill = new SkillSet();
        // Id 83 holds a single head-tip item and nothing else.
        skill.Add(SetItemType.ActionHeadTip).HeadTip = "不屈发动";
        EffectSet.Add(83, skill);
    }
    #endregion
    /// <summary>
    /// The static readonly field is initialized once by the runtime's type initialization, before
    /// me is first read. Every caller then shares the same dictionary and SkillSet objects, so a
    /// change made through me is seen by all of them.
    /// </summary>
    public static readonly SkillConfigSet me = new SkillConfigSet();
}
/// <summary>
/// Holds the ordered items for one skill id. SkillConfigSet fills only Items, so Config,
/// BaseWaitCount and QiShouType keep their defaults of null, 0 and 2 in every entry built there.
/// </summary>
public class SkillSet
{
    public SkillConfig.skillItem Config;
    public SkillSet()
    {
    }
    /// <summary>
    /// A separate shared instance that starts with an empty Items list. It is not one of the sets
    /// stored in SkillConfigSet.EffectSet, so items added to it do not appear there.
    /// </summary>
    public static readonly SkillSet me = new SkillSet();
    /// <summary>
    /// Keeps items in insertion order and allows several items of the same SetItemType, as id 24
    /// shows.
    /// </summary>
    public List<SkillSetItem> Items = new List<SkillSetItem>();
    public int BaseWaitCount = 0;
    public int QiShouType = 2;

    /// <summary>
    /// Returns the set itself, so this overload chains at set level. Add(SetItemType), by contrast,
    /// returns the new item so setters can be chained on it. A null item would be appended as is.
    /// </summary>
    public SkillSet Add( SkillSetItem item)
    {
        Items.Add(item);
        return this;
    }

    /// <summary>
    /// Creates the item with its Type already set and appends it through Add(SkillSetItem). It
    /// returns the item rather than the set, and every entry in SkillConfigSet relies on this to
    /// configure the item in the same expression.
    /// </summary>
    public SkillSetItem Add(SetItemType type)
    {
        var item = new SkillSetItem(type);
        Add(item);
        return item;
    }
}

/// <summary>
/// One configuration step for a skill; which fields matter depends on Type. Every setter returns
/// the item itself so calls can be chained. Fields no setter touches keep their defaults: WaitTime
/// 0, Point zero, TipColor green, an empty Postions list, null strings and States, and
/// default(E_WEATHER) for wethre.
/// </summary>
public class SkillSetItem
{
 
    /// <summary>
    /// Set by every SetEffect overload, by both SetTip overloads, by SetWaitTime, or by direct
    /// assignment. A later call overwrites an earlier value.
    /// </summary>
    public float WaitTime;
    public SetItemType Type;

    /// <summary>
    /// The four effect slots are always written together. The single-name overloads copy one name
    /// into all four, and the four-name overloads assign them by parameter position.
    /// </summary>
    public string _1Effect;
    public string _2Effect;
    public string _4Effect;
    public string _8Effect;
    /// <summary>
    /// Set only by the SetEffect overloads that take x and y, which convert the ints to floats; for
    /// example, (2, 2) becomes Vector2(2f, 2f).
    /// </summary>
    public Vector2 Point = Vector2.zero;
    public BingActions Action;
    public string HeadTip;
    /// <summary>
    /// Null until SetState is called.
    /// </summary>
    public List<WAR_STATE> States;
    public Color TipColor = Color.green;
    public List<Vector2> Postions = new List<Vector2>();
    public string EndResult;
    public E_WEATHER wethre;

    public SkillSetItem(SetItemType type)
    {
        Type = type;
    }

    /// <summary>
    /// Stores the caller's list reference rather than a copy, so later changes to that list show
    /// through States.
    /// </summary>
    public SkillSetItem SetState(List<WAR_STATE> _States)
    {
        States = _States;
        return this;
    }

    /// <summary>
    /// Sets the tip text and the wait time together but leaves TipColor unchanged, which is green
    /// unless it was set earlier.
    /// </summary>
    public SkillSetItem SetTip(string tip ,float time)
    {
        HeadTip = tip;
        WaitTime = time;
        return this;
    }

    

    /// <summary>
    /// Works like the two-argument overload and also replaces TipColor.
    /// </summary>
    public SkillSetItem SetTip(string tip, float time ,Color color)
    {
        HeadTip = tip;
        WaitTime = time;
        TipColor = color;
        return this;
    }

    /// <summary>
    /// The chained assignment copies _effect into all four slots, so a skill that needs a different
    /// effect per slot must use the four-name overload. Point is not touched, so a value set by an
    /// earlier x, y call is kept.
    /// </summary>
    public SkillSetItem SetEffect(float waitTime, string _effect)
    {
        this._1Effect = this._2Effect = this._4Effect = this._8Effect = _effect;
        WaitTime = waitTime;
        return this;
    }

    /// <summary>
    /// No argument is checked, so a null name leaves that slot null.
    /// </summary>
    public SkillSetItem SetEffect(float waitTime, string _1effect, string _2effect, string _4effect, string _8effect)
    {
        this._1Effect =  _1effect;
        this._2Effect =  _2effect;
        this._4Effect =  _4effect;
        this._8Effect =  _8effect;
        WaitTime = waitTime;
        return this;
    }

    /// <summary>
    /// Combines the single-name fill with a point. For example, SetEffect(0f, 4, 4, _068_0) gives
    /// four equal slots, WaitTime 0 and Point (4, 4).
    /// </summary>
    public SkillSetItem SetEffect(float waitTime, int x, int y, string _effect)
    {
        this._1Effect = this._2Effect = this._4Effect = this._8Effect = _effect;
        WaitTime = waitTime;
        Point = new Vector2(x, y);
        return this;
    }

    /// <summary>
    /// Four-name variant that also sets a point; the slots still follow parameter order.
    /// </summary>
    public SkillSetItem SetEffect(float waitTime, int x, int y, string _1effect, string _2effect, string _4effect, string _8effect)
    {
        this._1Effect =  _1effect;
        this._2Effect =  _2effect;
        this._4Effect =  _4effect;
        this._8Effect =  _8effect;
        WaitTime = waitTime;
        Point = new Vector2(x, y);
        return this;
    }

    /// <summary>
    /// Internal, so only code in the same assembly can call it. It returns the item so more fields
    /// can be set in the same expression, as the ChangeAction item of id 3 does.
    /// </summary>
    internal SkillSetItem SetWaitTime(float p)
    {
        WaitTime = p;
        return this;
    }

    /// <summary>
    /// Only stores the weather value. SkillConfigSet uses it for the ChangeWether items of ids 34,
    /// 35 and 36.
    /// </summary>
    internal SkillSetItem setWether(E_WEATHER e_WEATHER)
    {
        wethre = e_WEATHER;
        return this;
    }
}
