/*
 * Replays a recorded battle log. InitData or ShowLog takes the log, and LoadPack converts its
 * coordinates and queues the asset packs that its troop types and skill classes need. The loader's
 * Loaded event then runs onLoaded, which spawns one unit per arm and starts the intro animation.
 * When that animation stops, Update calls ReadyFight and then steps through the log as a state
 * machine over TurnIndex, ActionIndex and ActionEndFlag. Each action moves its actor, runs a
 * BaseSkill and sets ActionEndFlag again on its end event; each finished turn waits half a second
 * before the next, and the result panel opens after the last turn or on skip.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc.gameproto;
using UnityEngine;
using Random = UnityEngine.Random;

public class FightUI : BaseView
{
    public GameObject TRoot;
    public GameObject MRoot;
    public GameObject BRoot;
    public Camera TCamera;
    public Camera MCamera;
    public Camera BCamera;
    /// <summary>
    /// Both grids are handed to every spawned unit in InitBing; TGrid sits under the top 2D root
    /// and BGrid under the background root.
    /// </summary>
    private FightGridUI TGrid;
    private FightGridUI BGrid;
    public Transform _3dPf;

    public FightStatus Status;
    public FightResult Result;
    public FightHead Head;

    /// <summary>
    /// Update advances turns only while this is true; ReadyFight sets it, and the skip button and
    /// the end of the last turn clear it.
    /// </summary>
    public bool Fighting;

    private Animation FightBgeigAni;
    /// <summary>
    /// Shake skips null entries, so destroyed transforms may stay in the list.
    /// </summary>
    public List<Transform> ShakeList = new List<Transform>();
    private Transform BgTf;
    private bool waitPlayBegin;

    public ReoprtWarLog Log;

    /// <summary>
    /// Any change of this flag, in either direction, makes Update run Shake once; mShake keeps the
    /// last value Update saw.
    /// </summary>
    public bool ShakeFlag;
    private bool mShake;

    /// <summary>
    /// Shakes each transform by 0.1 on x and y for half a second through iTween. WaitAndShake calls
    /// this method by name, so renaming it breaks delayed shakes.
    /// </summary>
    public void Shake()
    {
        foreach (Transform t in ShakeList)
        {
            if (t != null)
            {
                iTween.ShakePosition(t.gameObject, new Vector3(0.1f, 0.1f, 0), 0.5f);
            }
        }
    }

    /// <summary>
    /// Maps a log's scene id to the number in the background prefab name, so scene 9 gives "fmap3".
    /// A scene outside 1 to 12 makes the lookup in InitData throw.
    /// </summary>
    public Dictionary<uint, int> mapdict = new Dictionary<uint, int>();

    /// <summary>
    /// Must run once per instance, because Dictionary.Add throws if mapdict already holds these
    /// keys.
    /// </summary>
    public override void onRegister()
    {
        Application.targetFrameRate = 60;

        mapdict.Add(1, 1);
        mapdict.Add(2, 1);
        mapdict.Add(3, 1);
        mapdict.Add(4, 2);
        mapdict.Add(5, 2);
        mapdict.Add(6, 2);
        mapdict.Add(7, 2);
        mapdict.Add(8, 1);
        mapdict.Add(9, 3);
        mapdict.Add(10, 3);
        mapdict.Add(11, 3);
        mapdict.Add(12, 3);

        // The child paths must match the prefab hierarchy exactly, or FindChild returns null and
        // the chained calls throw.
        TRoot = transform.FindChild("17 Fight Top (2D)").gameObject;
        MRoot = transform.FindChild("18 Fight Middle (3D)").gameObject;
        BRoot = transform.FindChild("19 Fight Bg (2D)").gameObject;

        TGrid = TRoot.transform.FindChild("17 Camera/Anchor/Panel/pFix/Panel/pf").GetComponent<FightGridUI>();
        Status = TRoot.transform.FindChild("17 Camera/Anchor/Panel/pFix/Status").GetComponent<FightStatus>();
        // The back-references are set before each panel's onRegister, so those panels can reach
        // this view while they register.
        Status.fightUI = this;
        Status.onRegister();

        Head = TRoot.transform.FindChild("17 Camera/Anchor/Panel/pFix/HeadBar").GetComponent<FightHead>();
        Head.onRegister();

        Result = TRoot.transform.FindChild("17 Camera/Anchor/Panel/pFix/Result").GetComponent<FightResult>();
        Result.fightUi = this;
        Result.onRegister();

        BGrid = BRoot.transform.FindChild("19 Camera/Anchor/Panel/pFix/pf").GetComponent<FightGridUI>();
        BgTf = BRoot.transform.FindChild("19 Camera/Anchor/Panel/pFix");

        _3dPf = MRoot.transform.FindChild("PanelSf/UIStretch/Pf/Rf/bingList/Sf/Rf/Pf");
        TCamera = TRoot.transform.FindChild("17 Camera").GetComponent<Camera>();
        MCamera = MRoot.transform.FindChild("18 Camera").GetComponent<Camera>();
        BCamera = BRoot.transform.FindChild("19 Camera").GetComponent<Camera>();
        FightBgeigAni = TRoot.transform.FindChild("17 Camera/Anchor/Panel/pFix/FightBgeigAni").GetComponent<Animation>();
        FightBgeigAni.gameObject.SetActive(false);

        // Status and result panels start hidden; the status button and Result.Show open them
        // later.
        Status.Visable = false;
        Result.Visable = false;
        // The view's own Loaded is already being dispatched when this runs, so it does not reach
        // this listener; InitData, which sets the log, starts the pack loading through it.
        addEventListener(LoadEvent.Loaded, onUILoaded);
    }

    /// <summary>
    /// Also called directly from InitData with a null event; the listener is removed either way, so
    /// it acts at most once per registration. Packs load only when a log has already been set.
    /// </summary>
    private void onUILoaded(CEvent eEvent)
    {
        removeEvent(LoadEvent.Loaded, onUILoaded);

        if (Log != null)
        {
            addEventListener(LoadEvent.Loaded, onLoaded);
            LoadPack(Log);
        }
    }

    /// <summary>
    /// Starts loading for a log at once, skipping onUILoaded, and leaves the head names, portraits
    /// and background as they were.
    /// </summary>
    public void ShowLog(ReoprtWarLog _log)
    {
        Log = _log;
        our = Log.our;
        enemy = Log.enemy;
        addEventListener(LoadEvent.Loaded, onLoaded);
        LoadPack(Log);
    }

    /// <summary>
    /// Runs when the pack loading reports Loaded; it removes itself so that later Loaded events do
    /// not respawn the units.
    /// </summary>
    private void onLoaded(CEvent e)
    {
        removeEvent(LoadEvent.Loaded, onLoaded);

        // A culling mask of -1 sets every layer bit, so all three cameras render everything.
        MCamera.cullingMask = BCamera.cullingMask = TCamera.cullingMask = -1;
        LoadEvent loadEvent = e.toEvent<LoadEvent>();
        Debug.Log("载入战斗场景");
        InitBing();
        AppContext.me.LoadView.Visable = false;

        // The intro animation plays at 1.5 times speed; Update sees it stop, hides it and calls
        // ReadyFight, so the battle waits for it.
        FightBgeigAni.gameObject.SetActive(true);
        foreach (AnimationState aniState in FightBgeigAni.animation)
        {
            aniState.speed = 1.5f;
        }
        FightBgeigAni.Play();
    }

    #region 加载
    /// <summary>
    /// Names of the packs to load, in order of first request, with no repeats.
    /// </summary>
    private List<string> PackList = new List<string>();

    /// <summary>
    /// Deduplicates, so a skill used in many actions queues its pack only once.
    /// </summary>
    private void AddPack(string pack)
    {
        if (!PackList.Contains(pack))
        {
            PackList.Add(pack);
        }
    }

    /// <summary>
    /// Looks up the skill's class in the skill config and queues the effect pack for it. Classes
    /// with no case queue nothing. An unknown skill id only reports an error, so loading goes on.
    /// </summary>
    private void LoadEff(int skillid)
    {
        if (ConfigController.me.LoadConfig<pEntitys.xml.SkillConfig>().skillDict.ContainsKey(skillid))
        {
            pEntitys.xml.SkillConfig.skillItem i = ConfigController.me.LoadConfig<pEntitys.xml.SkillConfig>().skillDict[skillid];
            // Some classes share a pack, such as 64 with 158 and 185 with 128, and classes 37, 42,
            // 46, 125 and 170 queue _009 as well as their own pack.
            switch (i.skill_class)
            {
                case 1:
                    AddPack(FightPackage._001);
                    break;
                case 2:
                    AddPack(FightPackage._002);
                    break;
                case 3:
                    AddPack(FightPackage._003);
                    break;
                case 4:
                    AddPack(FightPackage._004);
                    break;
                case 5:
                    AddPack(FightPackage._005);
                    break;
                case 6:
                    AddPack(FightPackage._006);
                    break;
                case 7:
                    AddPack(FightPackage._007);
                    break;
                case 8:
                    AddPack(FightPackage._008);
                    break;
                case 9:
                    AddPack(FightPackage._009);
                    break;
                case 13:
                    AddPack(FightPackage._013);
                    break;
                case 14:
                    AddPack(FightPackage._014);
                    break;
                case 15:
                    AddPack(FightPackage._015);
                    break;
                case 16:
                    AddPack(FightPackage._016);
                    break;
                case 17:
                    AddPack(FightPackage._017);
                    break;
                case 19:
                    AddPack(FightPackage._019);
                    break;
                case 20:
                    AddPack(FightPackage._020);
                    break;
                case 21:
                    AddPack(FightPackage._021);
                    break;
                case 22:
                    AddPack(FightPackage._022);
                    break;
                case 24:
                    AddPack(FightPackage._024);
                    break;
                case 25:
                    AddPack(FightPackage._025);
                    break;
                case 28:
                    AddPack(FightPackage._028);
                    break;
                case 29:
                    AddPack(FightPackage._029);
                    break;
                case 30:
                    AddPack(FightPackage._030);
                    break;
                case 31:
                    AddPack(FightPackage._031);
                    break;
                case 37:
                    AddPack(FightPackage._009);//加入指挥官即时光环
                    AddPack(FightPackage._037);
                    break;
                case 38:
                    AddPack(FightPackage._038);
                    break;
                case 39:
                    AddPack(FightPackage._039);
                    break;
                case 40:
                    AddPack(FightPackage._040);
                    break;
                case 41:
                    AddPack(FightPackage._041);
                    break;
                case 42:
                case 46:
                case 125:
                    AddPack(FightPackage._009);//加入指挥官即时光环
                    AddPack(FightPackage._042);
                    break;
                case 43:
                    AddPack(FightPackage._043);
                    break;
                case 44:
                    AddPack(FightPackage._044);
                    break;
                case 45:
                    AddPack(FightPackage._046);
                    break;
                case 61:
                    AddPack(FightPackage._061);
                    break;
                case 62:
                    AddPack(FightPackage._062);
                    break;
                case 65:
                    AddPack(FightPackage._065start);
                    AddPack(FightPackage._065end);
                    break;
                case 68:
                    AddPack(FightPackage._068);
                    break;
                case 70:
                    AddPack(FightPackage._070);
                    break;
                case 76:
                    AddPack(FightPackage._076);
                    break;
                case 77:
                    AddPack(FightPackage._077);
                    break;
                case 78:
                    AddPack(FightPackage._078);
                    break;
                case 84:
                    AddPack(FightPackage._084);
                    break;
                case 94:
                    AddPack(FightPackage._094);
                    break;
                case 97:
                    AddPack(FightPackage._097);
                    break;
                case 98:
                    AddPack(FightPackage._098);
                    break;
                case 99:
                    AddPack(FightPackage._099);
                    break;
                case 109:
                    AddPack(FightPackage._109);
                    break;
                case 110:
                    AddPack(FightPackage._110);
                    break;
                case 111:
                    AddPack(FightPackage._111);
                    break;
                case 115:
                    AddPack(FightPackage._115);
                    break;
                case 117:
                    AddPack(FightPackage._117);
                    break;
                case 119:
                    AddPack(FightPackage._119);
                    break;
                case 120:
                    AddPack(FightPackage._120);
                    break;
                case 126:
                    AddPack(FightPackage._126);
                    break;
                case 127:
                    AddPack(FightPackage._127);
                    break;
                case 185:
                    AddPack(FightPackage._128);
                    break;
                case 128:
                    AddPack(FightPackage._128);
                    break;
                case 131:
                    AddPack(FightPackage._131);
                    break;
                case 132:
                    AddPack(FightPackage._132);
                    break;
                case 133:
                    AddPack(FightPackage._133);
                    break;
                case 134:
                    AddPack(FightPackage._134);
                    break;
                case 135:
                    AddPack(FightPackage._135);
                    break;
                case 136:
                    AddPack(FightPackage._136);
                    break;
                case 137:
                    AddPack(FightPackage._137);
                    break;
                case 138:
                    AddPack(FightPackage._138);
                    break;
                case 139:
                    AddPack(FightPackage._139);
                    break;
                case 141:
                    AddPack(FightPackage._141);
                    break;
                case 142:
                    AddPack(FightPackage._142);
                    break;
                case 143:
                    AddPack(FightPackage._143);
                    break;
                case 144:
                    AddPack(FightPackage._144);
                    break;
                case 145:
                    AddPack(FightPackage._145);
                    break;
                case 146:
                    AddPack(FightPackage._146);
                    break;
                case 147:
                    AddPack(FightPackage._147);
                    break;
                case 156:
                    AddPack(FightPackage._156);
                    break;
                case 159:
                    AddPack(FightPackage._159);
                    break;
                case 160:
                    AddPack(FightPackage._160);
                    break;
                case 161:
                    AddPack(FightPackage._161);
                    break;
                case 162:
                    AddPack(FightPackage._162);
                    break;
                case 158:
                    AddPack(FightPackage._158);
                    break;
                case 64://地震近战
                    AddPack(FightPackage._158);
                    break;
                case 170:
                    AddPack(FightPackage._009);//加入指挥官即时光环
                    AddPack(FightPackage._170);
                    break;
                case 95://指示光柱
                    AddPack(FightPackage._001);//基础特效
                    break;
            }
        }
        else
        {
            Error("找不到id=" + skillid + "所对应的技能");
        }
    }

    /// <summary>
    /// Queues every pack this log needs: the base effects, one troop pack per bingZhong of 1, 2 or
    /// 3 on either side, and the effect packs of every skill in actions, action targets and
    /// after-actions. A skill id of 0 means no skill and is skipped.
    /// </summary>
    private void LoadPack(ReoprtWarLog Log)
    {
        AddPack(FightPackage.EffectBase);
        for (int ai = 0; ai < Log.our.arm_queue.Count; ai++)
        {
            WarArm or = Log.our.arm_queue[ai];
            // Coordinates are converted in place on the log, so InitBing and RunAction later read
            // grid points. onRePlay does not call this again, so a replay reuses the converted
            // values.
            var fixp = FixPoint(or.x, or.y);
            or.x = (int)fixp.x;
            or.y = (int)fixp.y;
            CardRecordObject card = or.Card();
            if (card.bingZhong == 1)
            {
                AddPack(FightPackage.Xiangbing);
            }
            if (card.bingZhong == 2)
            {
                AddPack(FightPackage.Bubing);
            }
            if (card.bingZhong == 3)
            {
                AddPack(FightPackage.Gongbing);
            }
        }

        for (int ai = 0; ai < Log.enemy.arm_queue.Count; ai++)
        {
            WarArm er = Log.enemy.arm_queue[ai];
            var fixp = FixPoint(er.x, er.y);
            er.x = (int)fixp.x;
            er.y = (int)fixp.y;
            CardRecordObject card = er.Card();
            if (card.bingZhong == 1)
            {
                AddPack(FightPackage.Xiangbing);
            }
            if (card.bingZhong == 2)
            {
                AddPack(FightPackage.Bubing);
            }
            if (card.bingZhong == 3)
            {
                AddPack(FightPackage.Gongbing);
            }
        }

        // Action positions get the same conversion as arm positions, so RunAction can compare them
        // with unit points directly.
        foreach (WarTurn i in Log.turns)
        {
            foreach (ArmAction ia in i.actions)
            {
                var fixp = FixPoint(ia.x, ia.y);
                ia.x = (int)fixp.x;
                ia.y = (int)fixp.y;

                if (ia.skill_id != 0)
                {
                    LoadEff(ia.skill_id);
                }
                foreach (ArmActionTarget iaat in ia.targets)
                {
                    if (iaat.skill_id != 0)
                    {
                        LoadEff(iaat.skill_id);
                    }
                }
            
            }
            foreach (ArmActionTarget afterat in i.after_actions)
            {
                if (afterat.skill_id != 0)
                {
                    LoadEff(afterat.skill_id);
                }
            }
        }
        // The loader's Runing flag is off while the packs are queued and back on once all of them
        // are queued.
        LoadM.me.Runing = false;
        for (int i = 0; i < PackList.Count; i++)
        {
            ViewEvent ve = new ViewEvent(ViewEvent.FightLoad, PackList[i]);
            LoadM.me.LoadPackCheck(ve);
        }
        LoadM.me.Runing = true;
    }
    #endregion

    /// <summary>
    /// Swaps the axes and shifts both by one: log x=2, y=5 becomes point (6, 3).
    /// </summary>
    private Vector2 FixPoint(int x, int y)
    {
        Vector2 point = new Vector2(y + 1, x + 1);
        return point;
    }

    /// <summary>
    /// The status button reports its pressed state in evt.Data, and the status panel stays shown
    /// only while that is true.
    /// </summary>
    public override void UI_OnPress(NGUIEvent evt)
    {
        if (evt.Targert.name == "btnStatus")
        {
            base.UI_OnPress(evt);
            var flag = (bool)evt.Data;
            if (flag)
            {
                onPasue();
                Status.Visable = true;
            }
            else
            {
                onPasue();
                Status.Visable = false;
            }
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (evt.Targert.name == "btnPasue")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            onPasue();
        }
        // Toggles between speed 0.6 with sprite "jiansu" and speed 1 with sprite "jiasu". InitBing
        // picks the same sprite from the stored speed, so the pair stays consistent.
        if (evt.Targert.name == "btnSpeed")
        {
            if (Head.labSpeed.spriteName == "jiasu")
            {
                AppContext.me.FightSpeed = 0.6f;
                Head.labSpeed.spriteName = "jiansu";
            }
            else
            {
                AppContext.me.FightSpeed = 1;
                Head.labSpeed.spriteName = "jiasu";
            }
        }

        // Skip stops Update from stepping further and opens the result panel at once, without
        // waiting for the running action to finish.
        if (evt.Targert.name == "btnSkip")
        {
            onPasue();
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            Fighting = false;
            CurrentTurn = null;
            Result.Show(Log);
        }
    }

    /// <summary>
    /// Copies of the log's two sides, refreshed each time a log is set; InitBing spawns from these
    /// and not from Log directly.
    /// </summary>
    public WarArmQueue our;
    public WarArmQueue enemy;

    /// <summary>
    /// Needs a "Log" entry in objects; a missing key throws, and a value of another type fails the
    /// cast.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        Log = (ReoprtWarLog)objects["Log"];

        our = Log.our;
        enemy = Log.enemy;

        Head.LeftName = our.owner_name;
        Head.RightName = enemy.owner_name;
        Status.LeftPlayerName = our.owner_name;
        Status.RightPlayerName = enemy.owner_name;
        Head.leftWaitPic.url = our.head_id + ".png";
        Head.leftWaitPic.Load();
        // Enemy head ids above 12 use "0.png", while ours is used as given.
        if (enemy.head_id > 12)
            Head.rightWaitPic.url = "0.png";
        else
        {
            Head.rightWaitPic.url = enemy.head_id + ".png";
        }
        Head.rightWaitPic.Load();

        //类型1.训练场 2back背景 3异族
        ObjPool.TransformOne(BgTf, "fmap" + mapdict[Log.scene]);
        // Started by hand because, per the listener note in onRegister, the view's own Loaded
        // event does not reach onUILoaded.
        onUILoaded(null);
    }

    /// <summary>
    /// Keyed by arm obj_id across both sides; RunAction and BaseSkill find actors and targets here.
    /// </summary>
    public Dictionary<int, BaseBing> AllBing = new Dictionary<int, BaseBing>();
    private List<BaseBing> topBings = new List<BaseBing>();
    private List<BaseBing> bottomBing = new List<BaseBing>();

    /// <summary>
    /// Rebuilds every unit from our and enemy and shares the side lists with the status and head
    /// panels. It is called from onLoaded, onShowLog and onRePlay.
    /// </summary>
    private void InitBing()
    {
        AllBing.Clear();
        topBings.Clear();
        bottomBing.Clear();

        if (AppContext.me.FightSpeed < 1f)
        {
            Head.labSpeed.spriteName = "jiansu";
        }
        else
        {
            Head.labSpeed.spriteName = "jiasu";
        }
        Head.ChangeTianQi(Log.weather);

        // Declared outside both loops, so an arm whose bingZhong is not 1, 2 or 3 reuses the
        // previous arm's prefab name.
        String bingbox = string.Empty;
        //初始化本方
        for (int i = 0; i < our.arm_queue.Count; i++)
        {
            WarArm arm = our.arm_queue[i];
            if (arm.Card().bingZhong == 1)
            {
                bingbox = FightUIName.QiBingBox;
            }
            if (arm.Card().bingZhong == 2)
            {
                bingbox = FightUIName.BuBingBox;
            }
            if (arm.Card().bingZhong == 3)
            {
                bingbox = FightUIName.GongBinBox;
            }
            GameObject tobj = ObjPool.TransformOne(_3dPf, bingbox);
            tobj.transform.localEulerAngles = Vector3.zero;
            // Object names combine obj_id, a side marker ("_r_" for ours, "_b_" for the enemy) and
            // the prefab name.
            tobj.name = arm.obj_id + "_r_" + bingbox;
            BaseBing mb = tobj.GetComponent<BaseBing>();
            mb.FightUI = this;
            mb.Arm = arm;
            mb.Index = i;
            mb.TGrid = TGrid;
            mb.BGrid = BGrid;
            mb.HP = arm.binglizhi;
            mb.MaxHP = arm.max_binglizhi;
            // Marks the unit whose obj_id equals the side's main_arm.
            mb.sf是否帅 = Log.our.main_arm == arm.obj_id;
            mb.GongFang = true;
            mb.Point = new Vector2(arm.x, arm.y);
            mb.onRegister();
            mb.ChangePoint(mb.Point);
            mb.FangXiang = Way.rt;
            topBings.Add(mb);
            // Add throws on a repeated key, so obj_id must be unique across both sides.
            AllBing.Add((int)arm.obj_id, mb);
        }

        //初始化敌方
        for (int i = 0; i < enemy.arm_queue.Count; i++)
        {
            WarArm arm = enemy.arm_queue[i];
            if (arm.Card().bingZhong == 1)
            {
                bingbox = FightUIName.QiBingBox;
            }
            if (arm.Card().bingZhong == 2)
            {
                bingbox = FightUIName.BuBingBox;
            }
            if (arm.Card().bingZhong == 3)
            {
                bingbox = FightUIName.GongBinBox;
            }
            GameObject tobj = ObjPool.TransformOne(_3dPf, bingbox);
            tobj.transform.localEulerAngles = Vector3.zero;
            tobj.name = arm.obj_id + "_b_" + bingbox;

            BaseBing mb = tobj.GetComponent<BaseBing>();
            mb.FightUI = this;
            mb.Index = i;
            mb.Arm = arm;
            mb.HP = arm.binglizhi;
            mb.MaxHP = arm.max_binglizhi;
            mb.TGrid = TGrid;
            mb.BGrid = BGrid;
            mb.GongFang = false;
            mb.sf是否帅 = Log.enemy.main_arm == arm.obj_id;

            mb.Point = new Vector2(arm.x, arm.y);
            mb.onRegister();
            mb.ChangePoint(mb.Point);
            mb.FangXiang = Way.lb;
            bottomBing.Add(mb);
            AllBing.Add((int)arm.obj_id, mb);
        }

        // The panels get the same list objects, so the Clear calls at the top of the next InitBing
        // empty their views as well.
        Status.TopBings = topBings;
        Status.BottomBings = bottomBing;
        Head.topBings = topBings;
        Head.bottomBings = bottomBing;
        PlayBGM(MusicManagerUI.me.mFightMusic);

        // Resets Unity's global time scale, so the battle always starts at normal engine time.
        Time.timeScale = 1;
    }

    public void onPasue()
    {
    }

    /// <summary>
    /// Takes a log from a FightEvent and rebuilds the units. It runs neither LoadPack nor the
    /// intro, so positions are used as received and Fighting is left unchanged.
    /// </summary>
    private void onShowLog(CEvent evt)
    {
        FightEvent e = evt.toEvent<FightEvent>();
        Log = e.log;
        Debug.Log("收到战报id=" + Log.result.result);
        our = Log.our;
        enemy = Log.enemy;
        InitBing();
    }

    /// <summary>
    /// TurnIndex -1 and a null CurrentTurn make the next Update begin turn 0; ActionEndFlag true
    /// lets that frame proceed.
    /// </summary>
    private void ReadyFight()
    {
        ActionEndFlag = true;
        CurrentTurn = null;
        Fighting = true;
        ActionIndex = -1;
        TurnIndex = -1;
        CurrentAction = null;
        Head.SkipBegin(Log.war_kind == E_WAR_TYPE.e_WarToRandTaskNPC);
    }

    /// <summary>
    /// Each frame it watches the intro animation, applies shake toggles, and advances the battle by
    /// at most one step.
    /// </summary>
    public override void Update()
    {
        base.Update();
        // It fires once, because hiding the object makes activeSelf false on later frames.
        if (FightBgeigAni.gameObject.activeSelf && !FightBgeigAni.isPlaying)
        {
            FightBgeigAni.gameObject.SetActive(false);
            ReadyFight();
        }
        if (mShake != ShakeFlag)
        {
            mShake = ShakeFlag;
            Shake();
        }
        // A step runs only while the battle is on and the previous action has ended; RunAction
        // clears ActionEndFlag until onActionEnd sets it again.
        if (Fighting && ActionEndFlag && Log != null)
        {
            if (CurrentTurn == null)
            {
                TurnIndex++;
                // After the last turn the result appears half a second later. Fighting is cleared
                // first, so this branch does not run again.
                if (TurnIndex >= Log.turns.Count)
                {
                    Debug.Log("所有回合都已处理完毕战斗结束");
                    Fighting = false;
                    CurrentTurn = null;

                    StartCoroutine(WaitAndRun(0.5f, delegate(List<object> p)
                        {
                            Result.Show(Log);
                        }, null));
                }
                else
                {
                    CurrentTurn = Log.turns[TurnIndex];
                    Debug.Log("第" + TurnIndex + "回合开始");
                    Head.HuiHe = TurnIndex;
                    TurnEndFlag = false;
                    ActionIndex = 0;
                    // Reads actions[0] without a count check, so every turn needs at least one
                    // action.
                    CurrentAction = CurrentTurn.actions[ActionIndex];
                    ActionIndex++;
                    RunAction();
                }
            }
            else if (ActionIndex >= CurrentTurn.actions.Count)
            {
                // TurnEndFlag starts the half-second wait only once; without it, each frame of the
                // wait would start another coroutine.
                if (!TurnEndFlag)
                {
                    TurnEndFlag = true;
                    TurnEnd(CurrentTurn.after_actions);
                }
            }
            else
            {
                // ActionIndex always holds the next action to run. For a 3-action turn, the turn
                // start runs [0] and sets 1, and later frames run [1] and [2]; at 3, the turn-end
                // branch takes over.
                CurrentAction = CurrentTurn.actions[ActionIndex];
                Debug.Log("第" + TurnIndex + "回合进入第" + ActionIndex + "次行动");
                if (TurnIndex == 3 && ActionIndex == 3)
                {
                    base.Log(string.Empty);
                }
                ActionIndex++;
                RunAction();
            }
        }
    }

    /// <summary>
    /// After half a second, clearing CurrentTurn makes the next Update start the following turn.
    /// </summary>
    private void TurnEnd(List<ArmActionTarget> list)
    {
        StartCoroutine(WaitAndRun(0.5f, delegate(List<object> Params)
            {
                CurrentTurn = null;
                ActionIndex = 0;
            }, null));
    }


    /// <summary>
    /// Battle cursors, all reset by ReadyFight; TurnIndex is also shown as the round number on the
    /// head bar.
    /// </summary>
    public int TurnIndex = -1;
    public bool TurnEndFlag = true;
    public int ActionIndex = -1;
    public bool ActionEndFlag = true;
    public WarTurn CurrentTurn;
    public ArmAction CurrentAction;

    private BaseBing ActionBing;
    private BaseSkill CurrentSkill;

    /// <summary>
    /// ActionEndFlag goes false first so Update waits. The actor is found by id, and a missing id
    /// throws KeyNotFoundException.
    /// </summary>
    private void RunAction()
    {
        ActionEndFlag = false;
        ActionBing = AllBing[CurrentAction.actor];
        Vector2 point = new Vector2(CurrentAction.x, CurrentAction.y);

        // An actor already on the target point goes straight to skill handling, with no movement,
        // listener or move sound.
        if (ActionBing.Point.x == point.x && ActionBing.Point.y == point.y)
        {
            onBingMoveEnd(null);
        }
        else
        {
            ActionBing.EndPoint = point;
            // The MoveEnd listener is added before path-finding starts, so the end event cannot be
            // missed.
            ActionBing.addViewEventListener(FightEvent.MoveEnd, onBingMoveEnd);
            if (ActionBing.Kind == BingZhongType.QiangBing)
            {
                PlayMoveSoundEff(MusicManagerUI.me.qb骑兵移动, true);
            }
            else if (ActionBing.Kind == BingZhongType.BuBing || ActionBing.Kind == BingZhongType.GongBing)
            {
                PlayMoveSoundEff(MusicManagerUI.me.qg枪弓兵移动, true);
            }
            ActionBing.StartFindPath = true;
        }
    }

    private void onBingMoveEnd(CEvent eEvent)
    {
        // A null event means the direct call from RunAction, where no listener was added, so there
        // is nothing to remove.
        if (eEvent != null)
        {
            ActionBing.removeViewEvent(FightEvent.MoveEnd, onBingMoveEnd);
            FightEvent fe = eEvent.toEvent<FightEvent>();
        }

        if (ActionBing.Kind == BingZhongType.QiangBing)
        {
            PlayMoveSoundEff(string.Empty, false);
        }
        else if (ActionBing.Kind == BingZhongType.BuBing || ActionBing.Kind == BingZhongType.GongBing)
        {
            PlayMoveSoundEff(string.Empty, false);
        }

        // Without a skill, cp 0 ends the action at once; any other cp runs through BaseSkill, a
        // normal attack for e_pu_tong_gongji, otherwise only states and passive skills.
        if (CurrentAction.skill_id == 0)
        {
            if ((int)CurrentAction.cp == 0)
            {
                onActionEnd(null);
            }
            else
            {
                CurrentSkill = new BaseSkill();
                CurrentSkill.addViewEventListener(FightEvent.ActionEnd, onActionEnd);
                CurrentSkill.Start(CurrentAction, AllBing, this);
            }
        }
        else
        {
            CurrentSkill = new BaseSkill();
            CurrentSkill.addViewEventListener(FightEvent.ActionEnd, onActionEnd);
            CurrentSkill.Start(CurrentAction, AllBing, this);
        }
    }

    /// <summary>
    /// A null event comes from the no-skill path, with no skill to dispose. Otherwise the skill is
    /// unhooked and deleted before the flag lets Update take the next step.
    /// </summary>
    private void onActionEnd(CEvent evt)
    {
        if (evt != null)
        {
            CurrentSkill.removeViewEvent(FightEvent.ActionEnd, onActionEnd);
            CurrentSkill.onDel();
            CurrentSkill = null;
        }
        ActionEndFlag = true;
    }

    /// <summary>
    /// Invoke finds the method by its string name, so Shake runs after p seconds.
    /// </summary>
    internal void WaitAndShake(float p)
    {
        Invoke("Shake", p);
    }

    internal void onEnd()
    {
        Close();
    }

    /// <summary>
    /// Tears down the running skill and all units and rebuilds them from the same log. Replaying
    /// the intro makes Update call ReadyFight again, so the battle restarts from turn 0.
    /// </summary>
    internal void onRePlay()
    {
        Head.Clear();
        Status.Clear();
        if (CurrentSkill != null)
        {
            CurrentSkill.removeViewEvent(FightEvent.ActionEnd, onActionEnd);
            CurrentSkill.onDel();
            CurrentSkill = null;
        }

        foreach (KeyValuePair<int, BaseBing> kv in AllBing)
        {
            DestroyObject(kv.Value.gameObject);
        }

        Head.SkipHide();
        // The dictionary is replaced because its values now point at destroyed objects; InitBing
        // would clear it anyway.
        AllBing = new Dictionary<int, BaseBing>();
        InitBing();
        AppContext.me.LoadView.Visable = false;

        FightBgeigAni.gameObject.SetActive(true);
        FightBgeigAni.Play();
    }
}
