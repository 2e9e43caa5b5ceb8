/*
 * Runs a screen of seventeen building slots, Pos1 to Pos17. onRegister wraps each slot in a
 * UIRecord, then ShowUI fills the slots from BuildSE.me.buildList and marks free spaces with
 * baoshi placeholders. A click on a building opens BuildUI. A click on a free space sends
 * AvailableBuildingTypeReq, and its ack opens AddBuildUI. BuildingInSpaceAck later places the
 * building request stored by onAddBuiling, and ChaiChuBuildingAck puts a placeholder back. Guide
 * events decide drag access and slot visibility, and effects started by LoadEff are polled in
 * onTimeChange and finished by BuildShow.
 */
using UnityEngine;
using protoc.gameproto;
using System;
using NbLab.U3D.Event;
using System.Collections.Generic;
using protoc;

/// <summary>
/// Description:建筑灵地UI
/// </summary>
public class LingDiUI : BaseView
{

    /// <summary>
    /// Pooled copy of UI.buildfxUI placed under the NGUITop-tagged object rather than under this
    /// view.
    /// </summary>
    private GameObject nguiLiDiTop;
    /// <summary>
    /// Building node inside nguiLiDiTop; its Pos children supply the local positions where LoadEff
    /// places effects.
    /// </summary>
    private Transform BuildFxTran;

    /// <summary>
    /// Parent of the Pos1 to Pos17 slot objects, shown and hidden per slot by onBingCheck and
    /// BuildShow.
    /// </summary>
    private Transform Building;//lingdi下游的building节点
    /// <summary>
    /// The code here only ever sets this enabled; turning dragging off goes through OpenAllDragObj
    /// instead.
    /// </summary>
    private UIDraggableCamera uiDragCamer;

    /// <summary>
    /// 建筑记录的字典。
    /// </summary>
    private Dictionary<uint, UIRecord> buildDict = new Dictionary<uint, UIRecord>();
    /// <summary>
    /// Every UIDragCamera that forwards drags to uiDragCamer: the background plus one per building
    /// added by ShowUI. OpenAllDragObj toggles them together.
    /// </summary>
    private List<UIDragCamera> uiDragCamerms = new List<UIDragCamera>();
    public bool Test;

    /// <summary>
    /// Number parsed from the clicked piece's name in UI_OnClick and passed to BuildUI as BuildID.
    /// </summary>
    int ID;//资源ID
    /// <summary>
    /// Slot number parsed from the clicked piece's parent name, e.g. Pos7 gives 7.
    /// </summary>
    int mBuildPos;


    private List<int> ziyoutasks = new List<int>();//自由建造 解除拖动限制的任务


    /// <summary>
    /// 所有的特效
    /// </summary>
    private List<ParticleSystem> particles = new List<ParticleSystem>();

    /// <summary>
    /// Saved by onAddBuiling and read by onBuildingInSpaceAck for position and type, so the event
    /// has to arrive before the ack.
    /// </summary>
    private protoc.gameproto.BuildingInSpaceReq mBuildReq;
    /// <summary>
    /// Slot number of the last clicked free space, e.g. baoshi_15 gives 15, handed to AddBuildUI as
    /// emptyindex.
    /// </summary>
    private int mEmptyIndex = 0;
    /// <summary>
    /// Decides which slots BuildShow reveals once every effect in particles has stopped.
    /// </summary>
    FunctionType functionType = FunctionType.None;
    /// <summary>
    /// Name labels of placed pieces; each starts hidden and is shown only while a press is held
    /// (UI_OnPress). ShowUI clears and refills it.
    /// </summary>
    private List<GameObject> mAllLabelTips = new List<GameObject>();
    public LingDiUI()
    {

    }

    /// <summary>
    /// nguiLiDiTop sits under the NGUITop object rather than under this view, so it is destroyed
    /// here by hand.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        DestroyObject(nguiLiDiTop);
        buildDict.Clear();
    }

    public override void onRegister()
    {
        base.onRegister();
        
        // Creates the effect layer first, then announces LingDiEffPostion with no data.
        nguiLiDiTop = ObjPool.TransformOne(GameObject.FindWithTag("NGUITop").transform, UI.buildfxUI);
        dEvent(new DataChangeEvent(DataChangeEvent.LingDiEffPostion, null, null));

        Building = transform.FindChild("Bg_lingdi").FindChild("Building").transform;
        BuildFxTran = nguiLiDiTop.transform.FindChild("Bg_lingdi").FindChild("Building").transform;

        //创建对象池
        for (uint i = 1; i <= 17; i++)
        {
            //创建一个对象池。
            UIRecord uiRecord = Building.FindChild("Pos" + i).gameObject.AddComponent<UIRecord>();
            // Keys 1 to 17 match the Pos suffix, so a slot number from the server or from a Pos
            // name indexes buildDict directly. Add throws on a duplicate key if this runs twice.
            buildDict.Add(i, uiRecord);
            uiRecord.LayerID = i.ToString();
       }

        // The list is reset before the background is added, so after ShowUI it holds the
        // background followed by one entry per building.
        uiDragCamerms.Clear();
        uiDragCamer = GameObject.FindGameObjectWithTag("LingDiCarmer").GetComponent<UIDraggableCamera>();

        transform.FindChild("Bg_lingdi").FindChild("Background").GetComponent<UIDragCamera>().draggableCamera = uiDragCamer;
        uiDragCamerms.Add(transform.FindChild("Bg_lingdi").FindChild("Background").GetComponent<UIDragCamera>());

        // ShowUI needs buildDict and uiDragCamer, which is why it follows the setup above.
        ShowUI();
        reciveListener(protoc.ProtocType.AvailableBuildingTypeAck, onAvailableBuildingTypeAck);
        addEventListener(BuildEvent.AddBuiling, onAddBuiling);
        reciveListener(protoc.ProtocType.ChaiChuBuildingAck, onChaiChuBuildingAck);
        reciveListener(protoc.ProtocType.BuildingInSpaceAck, onBuildingInSpaceAck);
        addEventListener(DataChangeEvent.TaskList, onTaskList);
        addEventListener(HelpEvent.NoGuid, onNoGuid);
        addEventListener(ViewEvent.Loaded, onViewLoaded);
        addEventListener(ViewEvent.Closed, onViewClosed);
        addEventListener(DataChangeEvent.BinCheck, onBingCheck);
        addEventListener(HelpEvent.GuidEnd, onGuidEnd);
        addEventListener(TimeChangeEvt.Change, onTimeChange);
        addEventListener(DataChangeEvent.OpenFunc, onOpenFunc);
        addEventListener(DataChangeEvent.BuildUpgradeChange, onBuildUpgradeChange);
        addEventListener(DataChangeEvent.RonghunEnd, onRonghunEnd);


        ziyoutasks.Add(58);
        ziyoutasks.Add(122);
        ziyoutasks.Add(123);
        ziyoutasks.Add(656);
        ziyoutasks.Add(651);
        ziyoutasks.Add(657);
        // Outside the guide, dragging opens at once; inside it, dragging opens only once task 646
        // is in EndTasks. In the closed case only the per-object components are turned off, and
        // uiDragCamer keeps its current state.
        if (!AppContext.me.isGuid)
        {
            uiDragCamer.enabled = true;
            OpenAllDragObj(true);
        }
        else
        {
            if (AppContext.me.EndTasks.Contains(646))
            {
                uiDragCamer.enabled = true;
                OpenAllDragObj(true);
            }
            else
            {
                OpenAllDragObj(false);
            }
        }
    }
    /// <summary>
    /// Reapplies slot visibility and does nothing while SkipGuid is set. Slots 2, 3, 11 and 12
    /// follow the by兵营 check, slot 4 follows dj道具, and slots 5 to 9 follow xl修炼所.
    /// </summary>
    void onBingCheck(CEvent e)
    {
        if (!AppContext.me.SkipGuid)
        {
            bool checkbool = AppContext.me.CheckFuncNoTip(FunctionType.by兵营);
     
            if (checkbool)
            {
                if (AppContext.me.GuidUI != null)
                {
                    if (AppContext.me.GuidUI.CurrentSet != null)
                    {
                        // During guide task 648 the four slots stay hidden until the step index
                        // reaches 29, e.g. index 28 hides them and 29 shows them, even though the
                        // function is already open.
                        if (AppContext.me.GuidUI.CurrentSet.Taskid == 648)
                        {
                            Debug.Log(AppContext.me.GuidUI.CurrentSet.Index + "当前小步骤");
                            if (AppContext.me.GuidUI.CurrentSet.Index < 29)
                            {
                                Building.FindChild("Pos12").gameObject.SetActive(false);
                                Building.FindChild("Pos2").gameObject.SetActive(false);
                                Building.FindChild("Pos3").gameObject.SetActive(false);
                                Building.FindChild("Pos11").gameObject.SetActive(false);
                            }
                            else
                            {
                                Building.FindChild("Pos12").gameObject.SetActive(true);
                                Building.FindChild("Pos2").gameObject.SetActive(true);
                                Building.FindChild("Pos3").gameObject.SetActive(true);
                                Building.FindChild("Pos11").gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            Building.FindChild("Pos12").gameObject.SetActive(checkbool);
                            Building.FindChild("Pos2").gameObject.SetActive(checkbool);
                            Building.FindChild("Pos3").gameObject.SetActive(checkbool);
                            Building.FindChild("Pos11").gameObject.SetActive(checkbool);
                        }
                    }
                    else
                    {
                        Building.FindChild("Pos12").gameObject.SetActive(checkbool);
                        Building.FindChild("Pos2").gameObject.SetActive(checkbool);
                        Building.FindChild("Pos3").gameObject.SetActive(checkbool);
                        Building.FindChild("Pos11").gameObject.SetActive(checkbool);
                    }
                }
                else
                {
                    Building.FindChild("Pos12").gameObject.SetActive(checkbool);
                    Building.FindChild("Pos2").gameObject.SetActive(checkbool);
                    Building.FindChild("Pos3").gameObject.SetActive(checkbool);
                    Building.FindChild("Pos11").gameObject.SetActive(checkbool);
                }

            }
            else
            {
                Building.FindChild("Pos12").gameObject.SetActive(false);
                Building.FindChild("Pos2").gameObject.SetActive(false);
                Building.FindChild("Pos3").gameObject.SetActive(false);
                Building.FindChild("Pos11").gameObject.SetActive(false);
            }

            Building.FindChild("Pos4").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.dj道具));
            Building.FindChild("Pos5").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.xl修炼所));
            Building.FindChild("Pos6").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.xl修炼所));
            Building.FindChild("Pos7").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.xl修炼所));
            Building.FindChild("Pos8").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.xl修炼所));
            Building.FindChild("Pos9").gameObject.SetActive(AppContext.me.CheckFuncNoTip(FunctionType.xl修炼所));
        }
        
    }

    /// <summary>
    /// On NoGuid, dragging is opened without checking any task.
    /// </summary>
    void onNoGuid(CEvent e)
    {
        uiDragCamer.enabled = true;
        OpenAllDragObj(true);
    }

    /// <summary>
    /// Any pending GuidType is taken and cleared, so onGuidEnd returns early for it. Load4合1 then
    /// sets functionType to dt稻田, so BuildShow shows slots 2, 3, 11 and 12.
    /// </summary>
    void onRonghunEnd(CEvent e)
    {
        DataChangeEvent evt = e.toEvent<DataChangeEvent>();
        functionType = AppContext.me.GuidType;
        AppContext.me.GuidType = FunctionType.None;
        Load4合1();
    }

    /// <summary>
    /// While HZMain is loaded this view is hidden; onViewClosed shows it again when HZMain closes.
    /// </summary>
    void onViewLoaded(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
        if (ve.UI == UI.HZMain)
        {
            gameObject.SetActive(false);
        }
    }

    void onViewClosed(CEvent evt)
    {
        ViewEvent ve = evt.toEvent<ViewEvent>();
        if (ve.UI == UI.HZMain)
        {
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets every collected UIDragCamera on or off; uiDragCamer itself is not touched here.
    /// </summary>
    private void OpenAllDragObj(bool flag)
    {
        if (uiDragCamerms.Count > 0)
        {
            for (int index = 0; index < uiDragCamerms.Count; index++)
            {
                uiDragCamerms[index].enabled = flag;
            }
        }
    }
    
    /// <summary>
    /// Re-runs on every task list change, so finishing task 646 opens dragging outside onGuidEnd
    /// too. Until then the per-object drag components stay off.
    /// </summary>
    private void onTaskList(CEvent e)
    {
        if (AppContext.me.EndTasks.Contains(646))
        {
            uiDragCamer.enabled = true;
            OpenAllDragObj(true);
        }
        else
        {
            OpenAllDragObj(false);
        }
    }

    /// <summary>
    /// Rewrites the level label of the piece in slot bd_pos. It reads that slot's first child, so
    /// the slot must already hold the piece. E.g. a building named N at level 4 becomes N Lv4
    /// inside the colour tag.
    /// </summary>
    void onBuildUpgradeChange(CEvent e)
    {
        DataChangeEvent evt = e.toEvent<DataChangeEvent>();
        BuildingObj tmpBuild = (BuildingObj)evt.Data;
        UILabel lblFxLevel = this.transform.FindChild("Bg_lingdi").FindChild("Building").FindChild("Pos" + tmpBuild.bd_pos.ToString()).GetChild(0).transform.FindChild("Label").GetComponent<UILabel>();

        lblFxLevel.text = "[fffce7]" + tmpBuild.BuildName + " Lv" + tmpBuild.bd_level.ToString() + "[-]";
    }

    /// <summary>
    /// Completes the build stored in mBuildReq when ErrorCode accepts the error number;
    /// CloseXiaoJuHua runs in either case.
    /// </summary>
    private void onBuildingInSpaceAck(ReviceEvent e)
    {
        protoc.gameproto.BuildingInSpaceAck ack = e.GetMsg<protoc.gameproto.BuildingInSpaceAck>();
        if (ErrorCode(ack.error_no))
        {
            // Returns the slot's free-space placeholder to the pool if a child with that pooled
            // name is present.
            Transform parent = buildDict[mBuildReq.position].transform.FindChild(UI.LingDiBaoShi + "_" + mBuildReq.position.ToString());
            if (parent != null)
            {
                ObjPool.ReturnObj(UI.LingDiBaoShi + "_" + mBuildReq.position, parent.gameObject);
            }
            // Pieces are pooled under b plus the type number, e.g. type 5 gives b5. The piece is
            // renamed to that key so UI_OnClick can parse it back.
            string header = "b" + mBuildReq.type;
            //创建一个对象用于装建筑。
            GameObject pre = ObjPool.TransformOne(buildDict[(uint)mBuildReq.position].transform, header);
            pre.name = header;
            BuildingObj buildingData = BuildSE.me.GetBuildData((BUILDING_KIND)mBuildReq.type);

            // As in ShowUI, the label starts hidden and is registered for UI_OnPress.
            pre.transform.FindChild("Label").gameObject.SetActive(false);
            this.mAllLabelTips.Add(pre.transform.FindChild("Label").gameObject);

            Debug.Log("真实的等级其实是"+buildingData.bd_level);

            // A new building shows Lv1; buildingData supplies only the name here.
            pre.transform.FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + buildingData.BuildName + " Lv1[-]";
            buildDict[(uint)mEmptyIndex].ui = header;
            // The space is no longer free, so its SpaceMsg is dropped. The break ends the foreach
            // right after Remove, because enumerating a List after changing it throws.
            foreach (protoc.gameproto.SpaceMsg ss in BuildSE.me.SpaceMsgs)
            {
                if (ss.pos == mBuildReq.position)
                {
                    BuildSE.me.SpaceMsgs.Remove(ss);
                    break;
                }
            }
            // Adds the building to buildList so a later ShowUI draws it in this slot.
            BuildSE.me.buildList.Add(BuildingObj.AddBuild((int)mBuildReq.position, (int)mBuildReq.type));
        }


        AppContext.me.CloseXiaoJuHua();
    }

    void onGuidBegin(CEvent e)
    {
    }

    void onMapEnd()
    {
    }

    /// <summary>
    /// Only the dj道具 opening is handled. Data holds the function as a boxed int, and slot 4 gets an
    /// effect that BuildShow follows by showing Pos4.
    /// </summary>
    void onOpenFunc(CEvent e)
    {
        DataChangeEvent evt = e.toEvent<DataChangeEvent>();
        FunctionType func = (FunctionType)((int)evt.Data);
        if (func == FunctionType.dj道具)
        {
            functionType = FunctionType.dj道具;
            AppContext.me.GuidType = FunctionType.None;
            LoadEff(BuildFxTran.FindChild("Pos4").transform);
        }
    }

    /// <summary>
    /// Runs the effect path for slot 12 with by兵营. BuildShow has no case for that type, so no slot
    /// is shown and PasueGuid stays as LoadEff set it.
    /// </summary>
    void TestEffect()
    {
        functionType = FunctionType.by兵营;
        AppContext.me.GuidType = FunctionType.None;
        LoadEff(BuildFxTran.FindChild("Pos12").transform);
    }

    /// <summary>
    /// Polled on each time-change event. Setting Test starts TestEffect once, because the flag is
    /// cleared first.
    /// </summary>
    void onTimeChange(CEvent e)
    {
        if (Test)
        {
            Test = false;
            TestEffect();
        }
        // Stopped systems are deactivated and destroyed a second later, and running ones are kept.
        // When the last one stops, particles becomes empty, BuildShow runs and ChuXianEffEnd is
        // sent. The empty list then skips this block, so this happens once per batch. E.g. the
        // four effects of Load4合1 lead to a single BuildShow after all four have stopped.
        if (particles.Count > 0)
        {
            List<ParticleSystem> found = new List<ParticleSystem>();
            List<ParticleSystem> noFound = new List<ParticleSystem>();
            foreach (ParticleSystem p in particles)
            {
                if (p.isPlaying)
                {

                    found.Add(p);
                }
                else
                {
                    noFound.Add(p);
                }
            }

            foreach (ParticleSystem p in noFound)
            {
                p.gameObject.SetActive(false);
                GameObject.DestroyObject(p.gameObject, 1);
            }
            particles = found;
            if (found.Count == 0)
            {
                BuildShow();
                dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEffEnd, null, null));
            }
        }
    }

    /// <summary>
    /// Starts one effect. It pauses the guide, plays the upgrade sound, announces ChuXianEff, takes
    /// an effect from the pool under BuildFxTran and moves it to the given Pos's local position.
    /// Its ParticleSystem joins particles so onTimeChange can tell when it ends.
    /// </summary>
    private void LoadEff(Transform _transform)
    {
        AppContext.me.PasueGuid = true;
        PlaySoundEff(MusicManagerUI.me.MusicUpgradeBuild);
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff, null, null));
        GameObject tempButton = ObjPool.TransformOne(BuildFxTran.transform, UI.LingDiChuXianEff);
        tempButton.transform.localPosition = _transform.localPosition;
        ParticleSystem p = tempButton.GetComponent<ParticleSystem>();
        particles.Add(p);
        p.Play();
    }

    /// <summary>
    /// Shows the slots for functionType and lifts the guide pause: at once for dt稻田 and dj道具, and
    /// for xl修炼所 through WaitAndRun with 2 and RestGuid. Other values change nothing.
    /// </summary>
    void BuildShow()
    {
        switch (functionType)
        {
            case FunctionType.dt稻田:
                Building.FindChild("Pos12").gameObject.SetActive(true);
                Building.FindChild("Pos11").gameObject.SetActive(true);
                Building.FindChild("Pos3").gameObject.SetActive(true);
                Building.FindChild("Pos2").gameObject.SetActive(true);
                AppContext.me.PasueGuid = false;
                break;
            case FunctionType.dj道具:
                Building.FindChild("Pos4").gameObject.SetActive(true);
                AppContext.me.PasueGuid = false;
                break;
            case FunctionType.xl修炼所:
                Building.FindChild("Pos5").gameObject.SetActive(true);
                Building.FindChild("Pos6").gameObject.SetActive(true);
                Building.FindChild("Pos7").gameObject.SetActive(true);
                Building.FindChild("Pos8").gameObject.SetActive(true);
                Building.FindChild("Pos9").gameObject.SetActive(true);
                StartCoroutine(WaitAndRun(2, RestGuid, null));
                break;
        }
    }

    /// <summary>
    /// One effect for each of slots 5 to 9, all polled as one batch.
    /// </summary>
    private void onXiuLianMove()
    {
        LoadEff(BuildFxTran.FindChild("Pos5").transform);
        LoadEff(BuildFxTran.FindChild("Pos6").transform);
        LoadEff(BuildFxTran.FindChild("Pos7").transform);
        LoadEff(BuildFxTran.FindChild("Pos8").transform);
        LoadEff(BuildFxTran.FindChild("Pos9").transform);
    }

    /// <summary>
    /// Callback that BuildShow hands to WaitAndRun; it ends the guide pause.
    /// </summary>
    void RestGuid(List<object> Params)
    {
        AppContext.me.PasueGuid = false;
    }
    /// <summary>
    /// Ending guide tab 646 opens dragging. After that, a pending GuidType of dj道具 or xl修炼所 is
    /// moved into functionType and cleared, and its effects are started. Any other value other than
    /// None is left in GuidType.
    /// </summary>
    void onGuidEnd(CEvent evt)
    {
        HelpEvent helpEvt = evt.toEvent<HelpEvent>();
        if (helpEvt.TabIndex == 646)
        {
            uiDragCamer.enabled = true;
            OpenAllDragObj(true);
        }
        
        if (AppContext.me.GuidType == FunctionType.None)
        {
            return;
        }
        switch (AppContext.me.GuidType)
        {
            case FunctionType.dj道具:
                functionType= AppContext.me.GuidType;
                AppContext.me.GuidType = FunctionType.None;
                LoadEff(BuildFxTran.FindChild("Pos4").transform);
                break;
            case FunctionType.xl修炼所:
                functionType = AppContext.me.GuidType;
                AppContext.me.GuidType = FunctionType.None;
                //因为移动镜头的关系 
                onXiuLianMove();
                break;
        }
    }

    /// <summary>
    /// 四合一插入效果
    /// </summary>
    private void Load4合1()
    {
        // The type is set before the four effects, so the single BuildShow after them shows slots
        // 2, 3, 11 and 12.
        functionType = FunctionType.dt稻田;
        AppContext.me.PasueGuid = true;
        LoadEff(BuildFxTran.FindChild("Pos2").transform);
        LoadEff(BuildFxTran.FindChild("Pos3").transform);
        LoadEff(BuildFxTran.FindChild("Pos11").transform);
        LoadEff(BuildFxTran.FindChild("Pos12").transform);
    }

    /// <summary>
    /// A newer event replaces any earlier request, and the ack uses whichever request is stored
    /// when it arrives.
    /// </summary>
    void onAddBuiling(CEvent evt)
    {
        mBuildReq = null;
        BuildEvent evtBuild = evt.toEvent<BuildEvent>();
        mBuildReq = evtBuild.mBuildSpace;
    }

    void onBuildChange(CEvent eCEvent)
    {

    }

    /// <summary>
    /// Clicks on placed pieces open BuildUI with the parsed number and slot. Clicks on baoshi
    /// placeholders ask the server which buildings can go there. Clicks on Background are ignored.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (!evt.Targert.transform.name.StartsWith("baoshi"))
        {
            if (evt.Targert.transform.name == "Background")
                return;
            string Name = evt.Targert.transform.name;
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Piece names are b plus a number. When a name has an underscore, the underscore and
            // the last character are dropped, e.g. b3_1 becomes b31, then b3, then 3, while b12
            // gives 12. A name that does not reduce to digits makes int.Parse throw.
            if (Name.Contains("_"))
            {
                string str = Name.Replace("_", string.Empty);
                ID = int.Parse(str.Substring(0, str.Length - 1).Replace("b", string.Empty));
            }
            else
            {
                ID = int.Parse(Name.Replace("b", string.Empty));
            }
            // The parent is the slot object, so Pos7 gives 7.
            mBuildPos = int.Parse(evt.Targert.transform.parent.name.Replace("Pos", string.Empty));

            UIShow(UI.BuildUI).MiniLoader().Params("BuildID", ID).Params("buildPos", mBuildPos).dEvent();
        }
        else
        {
            // Slots 13 to 17 have thresholds: exp of at least 2000 for 13 and 30000 for 14, and
            // VIP level 3, 5 and 7 for 15, 16 and 17. Below a threshold a warning is shown and no
            // request is sent, e.g. exp 1999 on baoshi_13 stops here.
            if (evt.Targert.name == "baoshi_13")
            {
                if (PlayerSE.me.exp < 2000)
                {
                    Warn("爵位达到州牧开启");
                    return;
                }
            }
            else if (evt.Targert.name == "baoshi_14")
            {
                if (PlayerSE.me.exp < 30000)
                {
                    Warn("爵位达到大将军开启");
                    return;
                }
            }
            else if (evt.Targert.name == "baoshi_15")
            {
                if (PlayerSE.me.vipLevel < 3)
                {
                    Warn("VIP达到3级开启");
                    return;
                }
            }
            else if (evt.Targert.name == "baoshi_16")
            {
                if (PlayerSE.me.vipLevel < 5)
                {
                    Warn("VIP达到5级开启");
                    return;
                }
            }
            else if (evt.Targert.name == "baoshi_17")
            {
                if (PlayerSE.me.vipLevel < 7)
                {
                    Warn("VIP达到7级开启");
                    return;
                }
            }

            // The request carries no fields, so the slot number is kept in mEmptyIndex for
            // onAvailableBuildingTypeAck.
            mEmptyIndex = int.Parse(evt.Targert.transform.name.Replace("baoshi_", string.Empty));
            AvailableBuildingTypeReq req = new AvailableBuildingTypeReq();

            Send(ProtocType.AvailableBuildingTypeReq, req);
        }
    }

    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        // Data is a boxed bool: true on press shows every name label, and false on release hides
        // them.
        bool isPress = (bool)(evt.Data);
        if (isPress)
        {
            for (int i = 0; i < this.mAllLabelTips.Count; i++)
            {
                this.mAllLabelTips[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < this.mAllLabelTips.Count; i++)
            {
                this.mAllLabelTips[i].gameObject.SetActive(false);
            }
        }

    }

    private void onAvailableBuildingTypeAck(ReviceEvent evt)
    {
        // Opens AddBuildUI on the top layer with the offered buildings and the clicked slot; an
        // empty list opens nothing.
        protoc.gameproto.AvailableBuildingTypeAck ack = (protoc.gameproto.AvailableBuildingTypeAck)evt.GetMsg<protoc.gameproto.AvailableBuildingTypeAck>();
        List<BuilingMsg> ms = new List<BuilingMsg>(ack.buildMsg);
        if (ms.Count != 0)
        {
            UIShow(UI.AddBuildUI).Params("data", ms).Params("emptyindex", mEmptyIndex).MiniLoader().SetParent(UILayer.top).dEvent();
        }
    }

    private void ShowUI()
    {
        // Rebuilds every slot from BuildSE data. The while loop returns children to the pool under
        // each record's ui key and ends only if ReturnObj detaches the child from the record.
        mAllLabelTips.Clear();
        //把所有显示输的空节点清空。
        foreach (UIRecord record in buildDict.Values)
        {
            while (record.transform.childCount > 0)
            {
                ObjPool.ReturnObj(record.ui, record.transform.GetChild(0).gameObject);
            }
        }

        //重新分配对象。
        for (int i = 0; i < BuildSE.me.buildList.Count; i++)
        {
            // Each building gets a piece named b plus the hash code of bd_kind, a hidden label
            // registered in mAllLabelTips, and a UIDragCamera linked to uiDragCamer and added to
            // uiDragCamerms. The Conditions loop only tests whether bd_level reaches one of the
            // listed levels. Both outcomes build the same piece, and the matching path stops at
            // the first hit.
            BuildingObj building = BuildSE.me.buildList[i];
            // Buildings whose bd_pos is outside 1 to 17 are skipped.
            if (buildDict.ContainsKey((uint)building.bd_pos))
            {
                LingDiItemChange ldic = BuildSE.me.changesConfig[building.bd_kind];
                bool isSearch = false;
                for (int j = 0; j < ldic.Conditions.Count; j++)
                {
                    if (building.bd_level >= ldic.Conditions[j].level)
                    {
                        string header = "b" + building.bd_kind.GetHashCode();
                        GameObject pre = ObjPool.TransformOne(buildDict[(uint)building.bd_pos].transform, header);
                        pre.name = header;
                        pre.transform.FindChild("Label").gameObject.SetActive(false);
                        pre.transform.FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + building.BuildName + " Lv" + building.bd_level + "[-]";
                        this.mAllLabelTips.Add(pre.transform.FindChild("Label").gameObject);
                        this.uiDragCamerms.Add(pre.GetComponent<UIDragCamera>());
                        pre.GetComponent<UIDragCamera>().draggableCamera = uiDragCamer;
                        buildDict[(uint)building.bd_pos].ui = header;
                        isSearch = true;

                        break;
                    }
                }
                if (!isSearch)
                {
                    string header = "b" + building.bd_kind.GetHashCode();
                    GameObject pre = ObjPool.TransformOne(buildDict[(uint)building.bd_pos].transform, header);
                    pre.transform.FindChild("Label").gameObject.SetActive(false);
                    pre.transform.FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + building.BuildName + " Lv" + building.bd_level + "[-]";
                    this.mAllLabelTips.Add(pre.transform.FindChild("Label").gameObject);
                    pre.name = header;
                    buildDict[(uint)building.bd_pos].ui = header;
                    pre.GetComponent<UIDragCamera>().draggableCamera = uiDragCamer;
                    uiDragCamerms.Add(pre.GetComponent<UIDragCamera>());
                }
            }
        }
        for (int i = 0; i < BuildSE.me.SpaceMsgs.Count; i++)
        {
            SpaceMsg spaceMsg = BuildSE.me.SpaceMsgs[i];
            if (spaceMsg != null)
            {
                // Free spaces, usable or not, get a pooled placeholder renamed baoshi_ plus the
                // slot number, which UI_OnClick treats as a space click.
                if (spaceMsg.status == SpaceStatus.NotUsed || spaceMsg.status == SpaceStatus.CanNotUsed)
                {
                    if (buildDict.ContainsKey(spaceMsg.pos))
                    {
                        GameObject pre = ObjPool.TransformOne(buildDict[spaceMsg.pos].transform, UI.LingDiBaoShi + "_" + spaceMsg.pos);
                        pre.name = "baoshi_" + spaceMsg.pos.ToString();
                        buildDict[spaceMsg.pos].ui = UI.LingDiBaoShi;
                    }
                }
            }
        }



    }

    private void onChaiChuBuildingAck(ReviceEvent evt)
    {
        // When ErrorCode accepts the ack, the first child of slot msg.pos goes back to the pool
        // under the record's ui key. A placeholder is then pulled for that slot and named with its
        // pooled key.
        protoc.gameproto.ChaiChuBuildingAck ack = evt.GetMsg<protoc.gameproto.ChaiChuBuildingAck>();
        if (ErrorCode(ack.error_no))
        {
            //拆除建筑返回
            protoc.gameproto.SpaceMsg msg = ack.msg;
            int pos = (int)msg.pos;
            ObjPool.ReturnObj(buildDict[(uint)pos].ui, buildDict[(uint)pos].transform.GetChild(0).gameObject);
            GameObject pre = ObjPool.TransformOne(buildDict[(uint)msg.pos].transform, UI.LingDiBaoShi + "_" + pos);
            pre.name = UI.LingDiBaoShi + "_" + pos.ToString();

        }
    }
}
