/*
 * Drives one battle unit on a grid battlefield. Update compares public fields such as Action,
 * FangXiang, Point, GongFang, Speed and StartFindPath with private copies and applies only what
 * changed. FindPath runs an A* search over BGrid and fills MovePath with interpolated steps, which
 * Update consumes over time. Damage, healing, states, teleports and skill wind-ups are scheduled
 * through WaitAndRun coroutines, and their pooled tk2d effects have frame rates scaled by
 * AppContext.me.FightSpeed. A shared waitCount rises with each Wait method and falls when that
 * delayed work ends; reaching zero raises WaitCountZero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NbLab.U3D.Common;
using protoc.gameproto;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Extends BaseView and uses its onRegister, Update, OnDestroy, vEvent, WaitAndRun, Log and Error
/// members. Most public fields are values that Update compares against private copies, so writing
/// one is enough to request a change.
/// </summary>
public class BaseBing : BaseView
{

    public Camera _3DCamera;
    public Material[] RedMaterials;
    public GameObject[] ChangeColors;
    public Material[] BlueMaterials;
    public BingZhongType Kind;



    #region 网格相关


    /// <summary>
    /// TGrid holds the floating text and name label at the unit's cell, and BGrid is used for
    /// occupancy, direction tests and pathfinding. Both are looked up with the same (x, y) cell
    /// coordinates.
    /// </summary>
    public FightGridUI TGrid;
    public FightGridUI BGrid;

    /// <summary>
    /// Target cell of the current search. FindPath sets it, and diagonal, SerachPath and buildPath
    /// read it, so those run only after FindPath assigns it.
    /// </summary>
    private FightNode EndNode;

    /// <summary>
    /// In this class HP changes only in DecHP, which clamps it to the range 0 to MaxHP.
    /// </summary>
    public long HP;
    public long MaxHP;

    /// <summary>
    /// DecHP checks this when HP reaches 0: 415 skips both death routines, 272 uses SiWangNoEff,
    /// and any other value uses SiWang.
    /// </summary>
    public long SkillID;



    /// <summary>
    /// Pending effect animators are stopped and detached from their completion handlers before
    /// destruction, so no handler, and no WaitDec, runs afterwards. Each effect's parent is
    /// destroyed after one second. TipFont and lab14Name were taken from the pool with a null
    /// parent in onRegister, so they are destroyed separately.
    /// </summary>
    public override void OnDestroy()
    {
        lock (waitEff)
        {
            if (waitEff.Count > 0)
            {
                for (int i = 0; i < waitEff.Count; i++)
                {
                    waitEff[i].Stop();
                    waitEff[i].AnimationCompleted = null;
                    DestroyObject(waitEff[i].gameObject.transform.parent.gameObject, 1f);
                }
            }
            waitEff.Clear();
        }
        base.OnDestroy();
        DestroyObject(TipFont.gameObject);
        DestroyObject(lab14Name.gameObject);
    }

    #endregion



    /// <summary>
    /// Target cell read only by OnDrawGizmosSelected, which uses it to preview which direction
    /// triangle that cell falls in.
    /// </summary>
    public Vector3 Point2 = Vector3.zero;
    /// <summary>
    /// Requested cell. Update calls ChangePoint whenever this differs from localPoint, and TNode
    /// and BNode read this value rather than the applied one.
    /// </summary>
    public Vector2 Point = Vector2.zero;

    /// <summary>
    /// Cell last applied by ChangePoint; the top and bottom properties read this one.
    /// </summary>
    private Vector2 localPoint = Vector2.zero;

    /// <summary>
    /// Destination for the next search. Once StartFindPath is seen, Update copies it into
    /// endVector2 and resets it to zero.
    /// </summary>
    public Vector2 EndPoint = Vector2.zero;

    public HUDText TipFont;

    public Way FangXiang = Way.keep;
    private Way localWay = Way.keep;


    //默认运行帧数，当运行时超过或低于此帧数时，会自动计算当前动画的速度
    private float baseRate = 25;


    /// <summary>
    /// Animation speed factor. When fps is above 0 the state speed is (baseRate / fps) * Speed, and
    /// ChangeAction and Update then multiply it by FightSpeed. With fps 50 and Speed 0.5 that is 25
    /// / 50 * 0.5 = 0.25 before the fight-speed factor.
    /// </summary>
    public float Speed = 0.5f;
    private float localSpeed = 0.5f;

    /// <summary>
    /// Seconds that must pass between two MovePath steps in Update.
    /// </summary>
    public float MoveSpeed = 1f;
    private float localMoveSpeed = 1f;







    /// <summary>
    /// Side flag. True selects RedMaterials and the lab14Name label, false selects BlueMaterials
    /// and lab14Name2. FindPath blocks any cell held by a unit whose flag differs.
    /// </summary>
    public bool GongFang;
    private bool localGongFang = false;

    public string TestPath = string.Empty;

    /// <summary>
    /// Queue of interpolated positions built by FindPath. Update removes the head each time more
    /// than MoveSpeed seconds have passed.
    /// </summary>
    public List<MoveNode> MovePath = new List<MoveNode>();

    public BingActions Action = BingActions.daiji;
    private BingActions localAction = BingActions.daiji;

    /// <summary>
    /// Animation states of the model child, keyed by state name and filled in onRegister.
    /// ChangeAction looks them up with BingActions.ToString().
    /// </summary>
    private Dictionary<string, AnimationState> aniDict = new Dictionary<string, AnimationState>();




    /// <summary>
    /// Frame rate last read from SpeedController. It is 0 until onRegister, and any value of 0 or
    /// less falls back to Speed without the baseRate ratio.
    /// </summary>
    private float localRate = 0;
    /// <summary>
    /// One-shot request flag. Update clears it before starting FindPath, so each set causes a
    /// single search.
    /// </summary>
    public bool StartFindPath;

    // 用于播放动画的 Animation 组件
    private AnimationState CurrentState;




    /// <summary>
    /// Cell this unit occupies on BGrid and the start node for SerachPath. ChangePoint points the
    /// cell's Bing at this unit and clears the Bing of the cell it leaves.
    /// </summary>
    public FightNode CurrentNode;



    Transform model;

    /// <summary>
    /// Substeps per grid edge before scaling: FindPath splits each edge into MoveStep * FightSpeed
    /// positions.
    /// </summary>
    public float MoveStep = 2;

    /// <summary>
    /// Starts at DateTime.MinValue, so the first queued step is taken on the first Update after a
    /// path is built.
    /// </summary>
    private DateTime lastMoveTime = DateTime.MinValue;
    /// <summary>
    /// Animators loaded by LoadEff and not yet returned by ReturnEff. OnDestroy stops whatever is
    /// still here.
    /// </summary>
    private List<tk2dSpriteAnimator> waitEff = new List<tk2dSpriteAnimator>();

    public GameObject lab14Name;

    public WarArm Arm;
    private Vector2 endVector2;
    public List<HPEffect> HpEffects = new List<HPEffect>();


    /// <summary>
    /// Count of pending delayed work. In this class only WaitAdd and WaitDec change it.
    /// </summary>
    public int waitCount = 0;
    /// <summary>
    /// States currently applied. onWaitState appends, onRevemoWaitState removes, and SiWang and
    /// SiWangNoEff clear the list.
    /// </summary>
    public List<WAR_STATE> states = new List<WAR_STATE>();

    public int Index;
    public FightUI FightUI;
    public bool sf是否帅;



    #region 路径

    /// <summary>
    /// Turns toward another unit using both BGrid cells and returns the chosen Way. If both share a
    /// cell the result is keep, which leaves the facing unchanged.
    /// </summary>
    public Way FaceTo(BaseBing baseBing)
    {

        Way tWay = getWay(BNode, baseBing.BNode);

        ChangeFangXiang(tWay);

        return tWay;
    }

    /// <summary>
    /// 求点到点的角度，在 X Y轴正常添况下
    /// 
    /// 当 Y 轴坐标颠倒时，代表的角度即是 Math.PI*2-PointToAngle(params);
    /// </summary>
    /// <param name="1"></param>
    /// <param name="2"></param>
    /// <returns></returns>
    double PointToAngle(Vector2 AOrigin, Vector2 APoint, double AEccentricity)
    {
        // Returns the angle in radians, from 0 to 2π, with the slope scaled by AEccentricity
        // before the arctangent. Axis-aligned cases return early so the slope never divides by
        // zero. With AEccentricity 1 and origin (0,0): point (-1,1) gives atan(-1) = -π/4, shifted
        // by π to 3π/4; point (1,-1) gives -π/4 + 2π = 7π/4.
        if (APoint.x == AOrigin.x)
        {
            if (APoint.y > AOrigin.y)
            {
                return Math.PI / 2d;
            }
            else
            {
                return Math.PI * 3d / 2d;
            }
        }
        else if (APoint.y == AOrigin.y)
        {
            if (APoint.x > AOrigin.x)
            {
                return 0;
            }
            else
            {
                return Math.PI;
            }
        }

        double angle = Math.Atan((AOrigin.y - APoint.y) / (AOrigin.x - APoint.x) * AEccentricity);

        if (APoint.x < AOrigin.x && APoint.y > AOrigin.y)
        {
            return angle + Math.PI;
        }
        else if (APoint.x < AOrigin.x && APoint.y < AOrigin.y)
        {
            return angle + (Math.PI);
        }
        else if (APoint.x > AOrigin.x && APoint.y < AOrigin.y)
        {
            return angle + Math.PI * 2;
        }
        return angle;
    }

    public override void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, name);
    }




    #region 方向算法



    /// <summary>
    /// Shoelace formula: half the absolute cross sum of the three corners. For (0,0), (2,0), (0,2)
    /// the sum is 4, so the area is 2.
    /// </summary>
    float triangleArea(float v0x, float v0y, float v1x, float v1y, float v2x, float v2y)
    {
        return Mathf.Abs((v0x * v1y + v1x * v2y + v2x * v0y - v1x * v0y - v2x * v1y - v0x * v2y) / 2);
    }


    //判断 point是否在 由v0 v1 v2组成的三角形里
    bool isINTriangle(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        float Ax = point.x;
        float Ay = point.y;

        float v0x = v0.x;
        float v0y = v0.y;

        float v1x = v1.x;
        float v1y = v1.y;

        float v2x = v2.x;
        float v2y = v2.y;

        // The point is inside the triangle, or on an edge, when the three sub-triangles it forms
        // with the corners add up to the whole area. An outside point gives a larger sum, and the
        // 0.01 tolerance absorbs float rounding.
        float allArea = triangleArea(v0x, v0y, v1x, v1y, v2x, v2y);
        float newArea = triangleArea(v0x, v0y, v1x, v1y, Ax, Ay) + triangleArea(v0x, v0y, Ax, Ay, v2x, v2y) + triangleArea(Ax, Ay, v1x, v1y, v2x, v2y);

        if (Mathf.Abs(allArea - newArea) <= 0.01f)
        {
            return true;
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Editor preview of getWay's triangle test. It draws the unit's cell, four corners offset 410
    /// up and down and 738 left and right in BGrid local space, and the Point2 cell. It then
    /// redraws in red the two lines bounding the triangle that holds Point2's cell. Nothing is
    /// drawn while BNode is null or Point2 is zero.
    /// </summary>
    public override void OnDrawGizmosSelected()
    {
        if (BNode != null)
        {
            if (Point2 != Vector3.zero)
            {
                // The cell here comes from the transform's local x and z, truncated to int, not
                // from Point.
                int x = (int)transform.localPosition.x;
                int y = (int)transform.localPosition.z;


                FightNode tNode = BGrid.FindNode(x, y);

                if (tNode != null)
                {
                    Vector2 tVector = (Vector2)tNode.transform.position;

                    tVector = (Vector2)BGrid.transform.InverseTransformPoint(tVector);

                    Vector2 tVector1 = new Vector2(tVector.x, tVector.y + 410);
                    Vector2 tVector2 = new Vector2(tVector.x - 738, tVector.y);
                    Vector2 tVector3 = new Vector2(tVector.x + 738, tVector.y);
                    Vector2 tVector4 = new Vector2(tVector.x, tVector.y - 410);

                    FightNode tNode2 = BGrid.FindNode((int)Point2.x, (int)Point2.z);

                    Vector2 tVector5 = (Vector2)tNode2.transform.position;
                    tVector5 = (Vector2)BGrid.transform.InverseTransformPoint(tVector5);

                    Vector3 tVector1_ = BGrid.transform.TransformPoint(tVector);
                    Vector3 tVector2_ = BGrid.transform.TransformPoint(tVector5);
                    Vector3 tVector3_ = BGrid.transform.TransformPoint(tVector1);
                    Vector3 tVector4_ = BGrid.transform.TransformPoint(tVector2);
                    Vector3 tVector5_ = BGrid.transform.TransformPoint(tVector3);
                    Vector3 tVector6_ = BGrid.transform.TransformPoint(tVector4);

                    Gizmos.color = Color.blue;
                    Gizmos.DrawCube(tVector1_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawCube(tVector2_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawLine(tVector1_, tVector2_);


                    Gizmos.color = Color.green;
                    Gizmos.DrawCube(tVector3_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawLine(tVector1_, tVector3_);


                    Gizmos.color = Color.cyan;
                    Gizmos.DrawCube(tVector4_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawLine(tVector1_, tVector4_);


                    Gizmos.color = Color.yellow;
                    Gizmos.DrawCube(tVector5_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawLine(tVector1_, tVector5_);

                    Gizmos.color = Color.grey;
                    Gizmos.DrawCube(tVector6_, new Vector3(0.05f, 0.05f, 0.05f));
                    Gizmos.DrawLine(tVector1_, tVector6_);
                    Gizmos.color = Color.red;

                    if (isINTriangle(tVector5, tVector, tVector1, tVector2))
                    {
                        Gizmos.DrawLine(tVector1_, tVector3_);
                        Gizmos.DrawLine(tVector1_, tVector4_);
                    }
                    else if (isINTriangle(tVector5, tVector, tVector4, tVector2))
                    {
                        Gizmos.DrawLine(tVector1_, tVector6_);
                        Gizmos.DrawLine(tVector1_, tVector4_);
                    }
                    else if (isINTriangle(tVector5, tVector, tVector1, tVector3))
                    {
                        Gizmos.DrawLine(tVector1_, tVector3_);
                        Gizmos.DrawLine(tVector1_, tVector5_);
                    }
                    else if (isINTriangle(tVector5, tVector, tVector4, tVector3))
                    {
                        Gizmos.DrawLine(tVector1_, tVector6_);
                        Gizmos.DrawLine(tVector1_, tVector5_);
                    }
                }
            }
        }
    }

    #endregion 路径




    /// <summary>
    /// Transform of the TGrid cell at localPoint, the last applied position, or null when TGrid is
    /// unassigned.
    /// </summary>
    public Transform top
    {
        get
        {
            if (TGrid != null)
                return TGrid.FindNode((int)localPoint.x, (int)localPoint.y).transform;

            return null;
        }
    }


    /// <summary>
    /// Same as top, but on BGrid.
    /// </summary>
    public Transform bottom
    {
        get
        {
            if (BGrid != null)
                return BGrid.FindNode((int)localPoint.x, (int)localPoint.y).transform;

            return null;
        }
    }



    #region 点坐标转换



    /// <summary>
    /// Maps the step from node1 to node2 to one of four facings. In the same row (y = 0), x &lt; 0
    /// gives rt and x &gt; 0 gives lb. In the same column, y &lt; 0 gives lt and anything else
    /// gives rb. Example: (2,3) to (1,3) has y = 0 and x = -1, so the result is rt.
    /// </summary>
    public Way getWay(FightNode node1, FightNode node2)
    {
        if (node1.NodeX == node2.NodeX && node1.NodeY == node2.NodeY)
        {
            return Way.keep;
        }
        int y = node2.NodeY - node1.NodeY;
        int x = node2.NodeX - node1.NodeX;
        if (y == 0)
        {
            if (x < 0)
            {
                return Way.rt;
            }
            else if (x > 0)
            {
                return Way.lb;
            }
        }
        else if (x == 0)
        {
            if (y < 0)
            {
                return Way.lt;
            }
            else
            {
                return Way.rb;
            }
        }
        else
        {

            // Deltas on both axes fall back to geometry. node2's BGrid-local position is tested
            // against four triangles fanning from node1's position to corners offset 410
            // vertically and 738 horizontally. The first triangle that contains it decides the
            // Way; a position in none of them falls through to lb.
            FightNode Origin = node1;
            Vector2 tVector = (Vector2)Origin.transform.position;
            tVector = (Vector2)BGrid.transform.InverseTransformPoint(tVector);

            Vector2 tVector1 = new Vector2(tVector.x, tVector.y + 410);
            Vector2 tVector2 = new Vector2(tVector.x - 738, tVector.y);
            Vector2 tVector3 = new Vector2(tVector.x + 738, tVector.y);
            Vector2 tVector4 = new Vector2(tVector.x, tVector.y - 410);

            FightNode TNode = node2;

            Vector2 tVector5 = (Vector2)TNode.transform.position;
            tVector5 = (Vector2)BGrid.transform.InverseTransformPoint(tVector5);


            if (isINTriangle(tVector5, tVector, tVector1, tVector2))
            {
                return Way.lt;
            }
            else if (isINTriangle(tVector5, tVector, tVector4, tVector2))
            {
                return Way.lb;
            }
            else if (isINTriangle(tVector5, tVector, tVector1, tVector3))
            {
                return Way.rt;
            }
            else if (isINTriangle(tVector5, tVector, tVector4, tVector3))
            {
                return Way.rb;
            }
        }
        return Way.lb;
    }



    /// <summary>
    /// Sets Action and localAction together and applies the speed before playing, so Update's
    /// change check does not fire again. For a name missing from aniDict, Action is restored to the
    /// last applied action before the throw, so Update does not retry the same name every frame.
    /// </summary>
    public void ChangeAction(BingActions actName)
    {
        string tName = actName.ToString();
        if (aniDict.ContainsKey(tName))
        {
            localAction = Action = actName;
            CurrentState = aniDict[tName];
            if (localRate > 0)
            {
                CurrentState.speed = (baseRate / localRate) * localSpeed;
            }
            else
            {
                CurrentState.speed = localSpeed;
            }


            CurrentState.speed *= AppContext.me.FightSpeed;

            model.animation.Play(tName);
        }
        else
        {
            Action = localAction;
            throw new Exception("找不到名字为:" + actName + "的动作");
        }
    }

    /// <summary>
    /// A concrete Way is stored in both fields and rotates the model about Y by the enum's numeric
    /// value (its GetHashCode) in degrees. keep only writes the last facing back into FangXiang.
    /// </summary>
    public void ChangeFangXiang(Way fangxiang)
    {

        if (fangxiang != Way.keep)
        {
            localWay = FangXiang = fangxiang;
            model.localEulerAngles = new Vector3(0, (float)localWay.GetHashCode(), 0);
        }
        else
        {
            FangXiang = localWay;
        }
    }

    /// <summary>
    /// When Arm is set, takes the floating text and a side-specific name label from the pool. It
    /// then reads fps and Speed, finds the child named model and indexes its animation states. The
    /// model needs a state named after localAction, daiji at first, because CurrentState is used
    /// right after the loop. aniDict.Add rejects duplicate keys, so a second run on one instance
    /// throws.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        if (Arm != null)
        {
            Debug.Log(Arm.Card().name + " onRegister");

            //显示血量掉落情况用的Label
            TipFont = ObjPool.TransformOne(null, FightUIName.TipFont).GetComponent<HUDText>();

            if (GongFang)
            {
                //战士头顶名字
                lab14Name = ObjPool.TransformOne(null, FightUIName.lab14Name);
            }
            else
            {
                lab14Name = ObjPool.TransformOne(null, FightUIName.lab14Name2);
            }
        }
      
        localRate = SpeedController.me.fps;
        localSpeed = Speed;


        model = transform.FindChild("model");

        foreach (AnimationState state in model.animation)
        {
            aniDict.Add(state.name, state);
            if (state.name == localAction.ToString())
            {
                CurrentState = state;
            }
        }

        if (localRate > 0)
        {
            CurrentState.speed = (baseRate / localRate) * localSpeed;
        }
        else
        {
            CurrentState.speed = localSpeed;
        }





    }


    /// <summary>
    /// Ignores Params and only raises MoveEnd, so callers pass null.
    /// </summary>
    void MoveEndCallbak(List<object> Params)
    {
        vEvent(new FightEvent(FightEvent.MoveEnd));
    }



    /// <summary>
    /// Does nothing until registration. The search request is handled before the movement block
    /// reads MovePath. Then side colours, animation speed, one movement step, facing, action and
    /// position are reconciled in that order, and finished attack or dodge animations are handled
    /// last.
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (!RegisterState)
        {
            return;
        }

        if (StartFindPath)
        {
            StartFindPath = false;
            // endVector2 keeps the destination after EndPoint is cleared, and the arrival branch
            // below snaps Point to it.
            endVector2 = EndPoint;
            FindPath(endVector2);
            EndPoint = Vector2.zero;
        }


        #region 阵营颜色选择

        // Materials change only when GongFang changes. RedMaterials and BlueMaterials are indexed
        // in step with ChangeColors. localGongFang starts false, so a unit whose GongFang starts
        // false keeps the materials it was built with.
        if (localGongFang != GongFang)
        {
            localGongFang = GongFang;

            for (int i = 0; i < ChangeColors.Length; i++)
            {
                if (localGongFang)
                {
                    ChangeColors[i].renderer.material = RedMaterials[i];
                }
                else
                {
                    ChangeColors[i].renderer.material = BlueMaterials[i];
                }
            }
        }



        #endregion 阵营颜色选择




        #region 动作速度计算

        // The check compares against SpeedController fps, and localRate is then set to that fps,
        // so this block runs again only when the fps or Speed changes.
        if (localRate != SpeedController.me.fps || localSpeed != Speed)
        {
            localRate = SpeedController.me.fps;
            localSpeed = Speed;
            if (localRate > 0)
            {
                CurrentState.speed = (baseRate / localRate) * localSpeed;
            }
            else
            {
                CurrentState.speed = localSpeed;
            }

            CurrentState.speed *= AppContext.me.FightSpeed;
        }


        #endregion 动作速度计算





        #region 移动速度

        if (localMoveSpeed != MoveSpeed)
        {
            localMoveSpeed = MoveSpeed;
        }

        #endregion 移动速度

        #region 移动



        TimeSpan ts = DateTime.Now - lastMoveTime;

        //走完了移动路线就恢复待机动作
        if (MovePath.Count == 0)
        {
            // Arrival means an empty queue while the running action pao is still set. Steps so far
            // only moved the transform; ChangePoint now applies Point, moves cell occupancy and
            // repositions the labels. MoveEnd is raised 0.1 × FightSpeed seconds later.
            if (localAction == BingActions.pao)
            {
                ChangeAction(BingActions.daiji);


                Point = endVector2;

                ChangePoint(Point);

                StartCoroutine(WaitAndRun(0.1f * AppContext.me.FightSpeed, MoveEndCallbak, null));
            }
        }
        else if (ts.TotalSeconds > localMoveSpeed)
        {
            // At most one queued position is applied per frame, and only after more than
            // localMoveSpeed seconds since the last. With MoveSpeed 1 and two substeps per edge,
            // crossing one cell takes about two seconds.
            if (localAction != BingActions.pao)
            {
                ChangeAction(BingActions.pao);
            }
            lastMoveTime = DateTime.Now;

            MoveNode tNode = MovePath[0];

            // Grid x and y map to local X and Z, with Y kept at 0.
            transform.localPosition = new Vector3(tNode.x, 0, tNode.y);

            if (tNode.Way != Way.keep)
            {
                // The facing block below applies this in the same frame.
                FangXiang = tNode.Way;
            }

            MovePath.RemoveAt(0);
        }
        #endregion 移动



        #region 方向改变

        if (FangXiang != localWay)
        {
            ChangeFangXiang(FangXiang);
        }


        #endregion 方向改变

        #region 动作改变

        if (localAction != Action)
        {
            ChangeAction(Action);
        }


        #endregion 动作改变



        #region 坐标改变

        if (localPoint.x != Point.x || localPoint.y != Point.y)
        {
            ChangePoint(Point);
        }

        #endregion 坐标改变


        #region 动作播放完毕

        if (model != null)
        {
            // Once the model's animation stops: after gongji, jianta or hengsao, a pending
            // WaitChangeAction unit is released through WaitDec one time; after shanbi the unit
            // returns to daiji.
            if (!model.animation.isPlaying)
            {
                if (CurrentState.name == "gongji" || CurrentState.name == "jianta" || CurrentState.name == "hengsao")
                {
                    if (ChangeWait)
                    {
                        //改变后立即进行动作，不要等待
                        ChangeWait = false;

                        WaitDec(" animation end:" + CurrentState.name);
                    }
                }

                if (CurrentState.name == "shanbi")
                {
                    ChangeAction(BingActions.daiji);
                }
            }
        }
        #endregion 动作播放完毕



    }

    /// <summary>
    /// Moves the transform, records localPoint, updates BGrid occupancy and reparents the text and
    /// name label under the TGrid cell at Point. Occupancy moves only when the truncated cell
    /// differs: the old cell's Bing is cleared before the new cell is looked up. The current cell's
    /// Bing is set again on every call.
    /// </summary>
    public void ChangePoint(Vector2 Point)
    {
        transform.localPosition = new Vector3(Point.x, 0, Point.y);

        localPoint.x = Point.x;
        localPoint.y = Point.y;

        if (BGrid != null)
        {
            int x = (int)Point.x;
            int y = (int)Point.y;
            if (CurrentNode != null)
            {
                if (CurrentNode.NodeX != x || CurrentNode.NodeY != y)
                {
                    CurrentNode.Bing = null;

                    CurrentNode = BGrid.FindNode(x, y);
                    Log("坐标变更为:" + CurrentNode.NodeX + "," + CurrentNode.NodeY);
                }
                CurrentNode.Bing = this;
            }
            else
            {
                CurrentNode = BGrid.FindNode(x, y);
                Log("坐标变更为:" + CurrentNode.NodeX + "," + CurrentNode.NodeY);

                if (CurrentNode != null)
                    CurrentNode.Bing = this;
            }

        }
        
        if (TGrid != null)
        {
           
            if (TipFont == null)
            {
                Error("TipFont 为空");
            }
            else
            {
                // lab14Name is handled inside this TipFont branch, so it is positioned and shown
                // only when TipFont exists.
                TipFont.transform.parent = TNode.transform;
                TipFont.transform.localPosition = new Vector3(0, 90, -10);
                TipFont.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);



                lab14Name.transform.parent = TNode.transform;
                lab14Name.transform.localPosition = Vector3.zero;
                lab14Name.transform.localScale = new Vector3(0.6f, 0.6f, 1f);

                if (!lab14Name.activeSelf)
                {
                    lab14Name.SetActive(true);

                }

                // The name is written only while the label text is empty, so later calls leave it
                // alone. Units with sf是否帅 set get the 【帅】 prefix.
                if (lab14Name.GetComponentInChildren<UILabel>().text == string.Empty && Arm != null)
                {
                    if (sf是否帅)
                    {
                        lab14Name.GetComponentInChildren<UILabel>().text = "【帅】" + Arm.Card().name;
                    }
                    else
                    {
                        lab14Name.GetComponentInChildren<UILabel>().text = Arm.Card().name;
                    }
                }

            }
        }
    }



    /// <summary>
    /// TGrid cell at the requested Point, not at localPoint. Effects anchored here follow a changed
    /// Point before ChangePoint runs, as in onWaitGoToEnd after onWaitGoTo sets Point.
    /// </summary>
    public FightNode TNode
    {
        get
        {
            if (TGrid != null)
                return TGrid.FindNode((int)Point.x, (int)Point.y);
            return null;
        }
    }

    /// <summary>
    /// BGrid cell at the requested Point; getWay, FaceTo and the QiShouBegin effects use it.
    /// </summary>
    public FightNode BNode
    {
        get
        {
            if (BGrid != null)
                return BGrid.FindNode((int)Point.x, (int)Point.y);
            return null;
        }
    }


    #endregion 点坐标转换


    #region 计数器



    /// <summary>
    /// Each counted Wait method calls this before scheduling its delayed work. The string only
    /// labels the log line. Arm must be set, because the log reads its id and card name.
    /// </summary>
    public int WaitAdd(string result)
    {
        waitCount++;
        Log("[" + Arm.obj_id + "]" + Arm.Card().name + " WaitAdd:" + waitCount + "  " + result);
        return waitCount;
    }

    /// <summary>
    /// Overload for WaitAndRun callbacks; expects the label at Params[0].
    /// </summary>
    public void WaitDec(List<object> Params)
    {
        WaitDec(Params[0].ToString());
    }


    /// <summary>
    /// After logging an error, the count is lowered even when it is already 0 or less.
    /// WaitCountZero, carrying the card name, fires only on a drop that lands exactly on 0; a drop
    /// from 0 to -1 does not fire it.
    /// </summary>
    public int WaitDec(string result)
    {
        if (waitCount <= 0)
        {
            Error("错误的计数器,waitCount减数为:" + waitCount + " " + result);
        }
        waitCount--;
        Log(Arm.Card().name + " WaitDec:" + waitCount + "  " + result);

        if (waitCount == 0)
        {
            FightEvent evt = new FightEvent(FightEvent.WaitCountZero);
            evt.Name = Arm.Card().name;
            vEvent(evt);
        }

        return waitCount;

    }

    #endregion 计数器



    #region 特效组



    /// <summary>
    /// 特效显示相关
    /// </summary>
    /// <param name="second">相对时间</param>
    /// <param name="ui">ui名称</param>
    public void WaitEff(Transform transform, string ui, float waitTime)
    {
        // Counts one unit now. After waitTime × FightSpeed seconds, WaitEndEff plays the named
        // effect under the given transform, and onWaitEffEnd lowers the count when the clip
        // completes. The transform parameter hides Component.transform inside this method.
        WaitAdd(" WaitEff:" + ui);

        List<object> pramas = new List<object>();
        pramas.Add(transform);
        pramas.Add(ui);

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, WaitEndEff, pramas));
    }


    /// <summary>
    /// 小释出现
    /// </summary>
    /// <param name="Params"></param>
    /// <returns></returns>
    public void onWaitXiaoShi(List<object> Params)
    {
        // Plays XiaoShiSP under the TGrid cell, not under this object, and then hides the unit and
        // its label. onWaitXiaoShiEnd does not show the unit again; it only returns the effect and
        // lowers the count.
        tk2dSpriteAnimator Spa = LoadEff(TNode.transform, FightEffectName.XiaoShiSP);
        Spa.AnimationCompleted += onWaitXiaoShiEnd;
        Spa.Play();
        this.gameObject.SetActive(false);
        lab14Name.gameObject.SetActive(false);
    }


    /// <summary>
    /// 小释消失
    /// </summary>
    /// <param name="arg1"></param>
    /// <param name="arg2"></param>
    void onWaitXiaoShiEnd(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        arg1.AnimationCompleted -= onWaitXiaoShiEnd;
        ReturnEff(arg1);
        WaitDec("onWaitXiaoShiEnd");

    }

    internal void WaitXiaoShi(float waitTime)
    {
        // The delay is waitTime × FightSpeed seconds, and the count stays raised until the vanish
        // clip completes.
        WaitAdd(" WaitXiaoShi:");

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, onWaitXiaoShi, null));
    }





    private void WaitEndEff(List<object> Params)
    {
        // Params holds the parent Transform at index 0 and the effect name at index 1, as built by
        // WaitEff. PlayFromFrame(0) restarts the clip from its first frame.
        Transform TRans = (Transform)Params[0];
        string ui = Params[1].ToString();
        tk2dSpriteAnimator Spa = LoadEff(TRans, ui);
        Spa.AnimationCompleted += onWaitEffEnd;
        Spa.PlayFromFrame(0);
    }

    public void onWaitEffEnd(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        arg1.AnimationCompleted -= onWaitEffEnd;
        ReturnEff(arg1);
        WaitDec(" onWaitEffEnd");
    }




    public tk2dSpriteAnimator LoadEff(Transform transform, string ui)
    {
        // Every effect in this class comes from here. A pooled object is placed at the parent's
        // origin, its animator is taken from the child named ani, tracked in waitEff and tagged
        // with a UIRecord holding the name. The default clip's fps is then divided by FightSpeed.
        // oldFPS keeps the unscaled rate per animator, and baseClipFps keeps it per clip, so an
        // animator meeting an already scaled clip still gets the base rate. Example: 30 fps at
        // FightSpeed 2 plays at 15; ReturnEff restores 30.
        GameObject eff = ObjPool.TransformOne(transform, ui);


        eff.transform.localPosition = Vector3.zero;

        tk2dSpriteAnimator spa = eff.transform.FindChild("ani").GetComponent<tk2dSpriteAnimator>();

        lock (waitEff)
        {
            waitEff.Add(spa);
        }

        if (spa.oldFPS == 0)
        {
            float tFps;
            if (!baseClipFps.TryGetValue(spa.DefaultClip, out tFps))
            {
                tFps = spa.DefaultClip.fps;
                baseClipFps[spa.DefaultClip] = tFps;
            }
            spa.oldFPS = tFps;
        }
        UIRecord record = spa.GetComponent<UIRecord>();
        if (record == null)
            record = spa.gameObject.AddComponent<UIRecord>();

        record.ui = ui;

        spa.DefaultClip.fps = spa.oldFPS / AppContext.me.FightSpeed;


        return spa;
    }

    /// <summary>
    /// Static and never cleared: the first-seen fps of each clip, shared by every BaseBing.
    /// </summary>
    private static readonly Dictionary<tk2dSpriteAnimationClip, float> baseClipFps = new Dictionary<tk2dSpriteAnimationClip, float>();

    /// <summary>
    /// Undoes LoadEff: untracks the animator, restores the clip's fps from oldFPS, resets it to
    /// frame 0 and destroys the effect's parent object. Completion handlers unsubscribe themselves
    /// before calling it.
    /// </summary>
    public void ReturnEff(tk2dSpriteAnimator spriteAnimator)
    {
        lock (waitEff)
        {
            waitEff.Remove(spriteAnimator);
        }
        
        spriteAnimator.DefaultClip.fps = spriteAnimator.oldFPS;
        spriteAnimator.StopAndResetFrame();
        UIRecord record = spriteAnimator.GetComponent<UIRecord>();

        DestroyObject(spriteAnimator.transform.parent.gameObject);
    }


    void onAniReturn(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        // Completion handler for effects that need no follow-up and no change to the count.
        arg1.AnimationCompleted -= onAniReturn;
        ReturnEff(arg1);
    }


    /// <summary>
    /// 死亡
    /// </summary>
    public void SiWang()
    {
        // Death plays SiWangSP at the TGrid cell and moves the unit to local (1000, 1000, 1000)
        // without deactivating it. It then hides the label, drops all states and frees the BGrid
        // cell, so FindPath no longer sees a unit there.
        tk2dSpriteAnimator tSpa = LoadEff(TNode.transform, FightEffectName.SiWangSP);
        tSpa.AnimationCompleted += onAniReturn;
        tSpa.Play();

        gameObject.transform.localPosition = new Vector3(1000, 1000, 1000);

        lab14Name.gameObject.SetActive(false);

        states.Clear();

        PlaySoundEff(MusicManagerUI.me.zb战败退场);

        if (CurrentNode != null)
        {
            CurrentNode.Bing = null;
            CurrentNode = null;
        }
    }

    public void JumpTo(Vector2 node)
    {
        // Teleport without the count. The vanish effect is loaded at the old cell before Point
        // changes. The object is then inactive, so Update does not apply the new Point until
        // onXiaoShiAndShuXianAniComplete reactivates it.
        tk2dSpriteAnimator Spa = LoadEff(TNode.transform, FightEffectName.XiaoShiSP);
        Spa.AnimationCompleted += onXiaoShiAndShuXianAniComplete;
        Spa.Play();
        this.gameObject.SetActive(false);
        lab14Name.gameObject.SetActive(false);
        Point.x = node.x;
        Point.y = node.y;
    }


    /// <summary>
    /// 小释消失后出现播放出现
    /// </summary>
    /// <param name="arg1"></param>
    /// <param name="arg2"></param>
    void onXiaoShiAndShuXianAniComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        // Plays ChuXianSP at the new cell, since TNode already reads the new Point, and shows the
        // unit. MoveEnd follows 0.3 × FightSpeed seconds later. HP is not checked here.
        arg1.AnimationCompleted -= onXiaoShiAndShuXianAniComplete;
        ReturnEff(arg1);

        tk2dSpriteAnimator tSpa = LoadEff(TNode.transform, FightEffectName.ChuXianSP);
        tSpa.AnimationCompleted += onAniReturn;
        tSpa.Play();
        this.gameObject.SetActive(true);
        lab14Name.gameObject.SetActive(true);

        StartCoroutine(WaitAndRun(0.3f * AppContext.me.FightSpeed, MoveEndCallbak, null));
    }



    public void QiShouBegin()
    {
        // Plays shifang with ReleaseSP under the BGrid cell and creates Release_JuJiao under the
        // TGrid cell. onQiShouEnd destroys it, returns to daiji and raises QiShouEnd.
        ChangeAction(BingActions.shifang);


        tk2dSpriteAnimator Spa = LoadEff(BNode.transform, FightEffectName.ReleaseSP);
        Spa.AnimationCompleted += onQiShouEnd;
        Spa.Play();

        Release_JuJiao = ObjPool.TransformOne(TNode.transform, FightEffectName.Release_JuJiao);
    }

    void onQiShouEnd(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        arg1.AnimationCompleted -= onQiShouEnd;
        ReturnEff(arg1);

        DestroyObject(Release_JuJiao);
        Release_JuJiao = null;
        ChangeAction(BingActions.daiji);

        vEvent(new FightEvent(FightEvent.QiShouEnd));
    }


    public void QiShouBegin2()
    {
        // Same as QiShouBegin, except that its end handler leaves the action on shifang.
        ChangeAction(BingActions.shifang);

        tk2dSpriteAnimator Spa = LoadEff(BNode.transform, FightEffectName.ReleaseSP);
        Spa.AnimationCompleted += onQiShouEnd2;
        Spa.Play();

        Release_JuJiao = ObjPool.TransformOne(TNode.transform, FightEffectName.Release_JuJiao);
    }

    void onQiShouEnd2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {

        arg1.AnimationCompleted -= onQiShouEnd2;
        DestroyObject(Release_JuJiao);
        Release_JuJiao = null;
   
        ReturnEff(arg1);
        vEvent(new FightEvent(FightEvent.QiShouEnd));
    }

    #endregion 特效组

    /// <summary>
    /// Object created by QiShouBegin or QiShouBegin2 and destroyed by their end handlers.
    /// </summary>
    GameObject Release_JuJiao = null;


    private float diagonal(FightNode node)
    {
        // Octile-distance heuristic to EndNode: diagonal moves cost 1.4 and straight ones 1. For
        // dx 3 and dy 1: diag is 1 and straight is 4, giving 1.4 × 1 + 1 × (4 − 2) = 3.4.
        var dx = Math.Abs(node.NodeX - EndNode.NodeX);
        var dy = Math.Abs(node.NodeY - EndNode.NodeY);
        var diag = Math.Min(dx, dy);
        var straight = dx + dy;

        return _diagCost * diag + _straightCost * (straight - 2 * diag);
    }

    private static float _straightCost = 1.0f;
    private static float _diagCost = 1.4f;

    MinHeapQueue<FightNode> _open;
    Stack<FightNode> _path;

    void FindPath(Vector2 tVector2)
    {
        // Resets every BGrid node's search fields, blocks cells held by the other side, runs
        // SerachPath over four directions and turns the node path into MovePath. Each edge becomes
        // MoveStep × FightSpeed evenly spaced positions starting at the edge's first node, and the
        // destination cell is appended last. Example: MoveStep 2, FightSpeed 1 and edge
        // (0,0)→(1,0) give (0,0) and (0.5,0).
        if (BGrid == null)
        {
            Error("没有可供寻路的Grid");
            return;
        }

        EndNode = BGrid.FindNode((int)tVector2.x, (int)tVector2.y);

        for (int i = 0; i < BGrid.Nodes.Count; i++)
        {
            for (int j = 0; j < BGrid.Nodes[i].Count; j++)
            {

                FightNode node = BGrid.Nodes[i][j];

                node.parentNode = null;
                node._walkAble = true;
                node.isClosed = false;
                node.isOpend = false;
                node.f = 0;
                node.g = 0;
                node.h = 0;
                // Cells held by the same side stay walkable. If an enemy stands on the
                // destination, that cell is never expanded and the search fails.
                if (node.Bing != null && node.Bing.GongFang != GongFang)
                {
                    node._walkAble = false;
                }
            }
        }


        // CurrentNode is the start of the search, so ChangePoint must have set it first.
        CurrentNode.g = 0;
        CurrentNode.h = diagonal(CurrentNode);
        CurrentNode.f = CurrentNode.g + CurrentNode.h;
        _open = new MinHeapQueue<FightNode>();

        if (SerachPath(4))
        {
            // On success the label is hidden and this unit leaves its cell. The arrival branch in
            // Update later calls ChangePoint, which takes a cell again and reactivates the label.
            lab14Name.gameObject.SetActive(false);

            CurrentNode.Bing = null;

            MovePath.Clear();



            // The top of the stack is the start cell, because buildPath pushes from the end back
            // to CurrentNode.
            FightNode tNode1 = _path.Pop();

            StringBuilder tZhiXing = new StringBuilder();
      
            Way tWay=Way.keep;

            while (_path.Count > 0)
            {
                FightNode tNode2 = _path.Pop();

                tWay = getWay(tNode1, tNode2);


                float tStep = MoveStep * AppContext.me.FightSpeed;

                float xLender = (tNode2.NodeX - tNode1.NodeX) / tStep;
                float yLender = (tNode2.NodeY - tNode1.NodeY) / tStep;

                // tStep can be fractional, and the loop runs for every integer i below it. For
                // tStep 2.5 and a one-cell edge: steps 0, 0.4 and 0.8.
                for (int i = 0; i < tStep; i++)
                {
                    float newx = tNode1.NodeX + xLender * i;
                    float newy = tNode1.NodeY + yLender * i;

                    MovePath.Add(new MoveNode(newx, newy, tWay));

                    tZhiXing.Append(newx + "," + newy + ">");
                }


                tNode1 = tNode2;
            }


            // If start and end are the same cell, the loop above never runs and MovePath holds
            // only this entry, with Way.keep.
            MovePath.Add(new MoveNode(EndNode.NodeX, EndNode.NodeY, tWay));

            Log("移动：" + CurrentNode.NodeX + "," + CurrentNode.NodeY + "到" + EndNode.NodeX + "," + EndNode.NodeY + " \r\n" + tZhiXing.ToString());
        }
        else
        {
            Error("找不到可以移动的路径");
        }
    }


    private bool SerachPath(int wayCount)
    {
        // A* search from CurrentNode until EndNode is popped. Neighbours come from
        // node.Link.Links, keyed by powers of two (1, 2, 4 and 8 for wayCount 4). Unwalkable,
        // face-blocked and closed nodes are skipped. A step costs _straightCost times the
        // neighbour's costMultiplier. Reaching a node in the same direction as its parent lowers f
        // by 0.1, which favours straight runs. Returns false when the open heap empties.
        FightNode node = CurrentNode;

        while (node != EndNode)
        {
            NodeLink tNodeLink = node.Link;

            node.isClosed = true; // set the node closed
            node.isOpend = false; // pop it from opend

            for (int i = 0; i < wayCount; i++)
            {
                FightNode tempNode;

                int angel = (int)Math.Pow(2, i);

                if (!tNodeLink.Links.ContainsKey(angel)) continue;

                tempNode = tNodeLink.Links[angel];


                if (!tempNode._faceWalkAble) continue;
                if (!tempNode._walkAble) continue;
                if (tempNode.isClosed) continue;

                var localg =  _straightCost;
                if(i>3){
                    localg=_diagCost;
                }

                var g = node.g + (localg * tempNode.costMultiplier);
                var h = diagonal(tempNode);
                var f = g + h;
                // A node already open is updated only when the new f is lower.
                if (tempNode.isOpend)
                {
                    if (tempNode.f > f)
                    {
                        tempNode.f = f;
                        tempNode.g = g;
                        tempNode.h = h;
                        tempNode.parentNode = node;
                        tempNode.parentFangXiang = angel;
                        if(tempNode.parentFangXiang == tempNode.parentNode.parentFangXiang){
                            tempNode.f -= 0.1f;
                        }
                    }
                }
                else
                {
                    tempNode.f = f;
                    tempNode.g = g;
                    tempNode.h = h;
                    tempNode.parentNode = node;
                    tempNode.parentFangXiang = angel;

                    if(tempNode.parentFangXiang == tempNode.parentNode.parentFangXiang){
                        tempNode.f -= 0.1f;
                    }


                    tempNode.isOpend = true;
                    // The heap key is f truncated to int, so f values of 2.4 and 2.9 both get key
                    // 2.
                    this._open.HeapInsert(tempNode, (int)tempNode.f);
                }
            }





            node = _open.ExtractMin();

            if (node == null)
            {

                Error("没有找到路径");
                return false;
            }
        }




        buildPath();

        return true;

    }


    void buildPath()
    {
        // Follows parentNode links back from EndNode to CurrentNode and pushes each, so popping
        // yields start-to-end order.
        _path = new Stack<FightNode>();

        var end = EndNode;

        _path.Push(end);

        while (end != CurrentNode)
        {
            end = end.parentNode;
            _path.Push(end);
        }


    }


    #region 特效控制



    internal void ShangHaiTimeOut(double second)
    {
        // Schedules one queued damage result. The count rises for this call and for DecHp. With a
        // queued HPEffect it also rises for ShouShang, which shows the hit after second ×
        // FightSpeed seconds, while DecHP applies the HP change one second later. Without one, the
        // DecHp unit is lowered at once, so the final WaitDec returns the count to its earlier
        // value.
        WaitAdd(" ShangHaiTimeOut");

        WaitAdd(" DecHp");

        List<object> de = null;
        List<object> de2 = new List<object>();

        if (HpEffects.Count>0)
        {

            
            de = new List<object>();
            
            HPEffect tHpEff = HpEffects[0];
            HpEffects.RemoveAt(0);
            de2.Add(tHpEff);

            // The label depends on the effect id and HitKind. A change of 0 shows Miss, which
            // ShouShang turns into a dodge.
            if (tHpEff.changehp < 0)
            {
                if (tHpEff.eid == protoc.gameproto.GOODS_EFFECT.e_bei_ju_ma_hurt)
                {
                    de.Add("拒马伤害:" + tHpEff.changehp);
                }
                else if (tHpEff.eid == GOODS_EFFECT.e_tie_ji_li_effect)
                {
                    de.Add("铁蒺藜伤害:" + tHpEff.changehp);
                }
                else if (HitKind == HIT_KIND.e_bao_ji_ming_zhong)
                {
                    de.Add("暴击:" + tHpEff.changehp);
                }
                else
                {
                    de.Add(tHpEff.changehp);
                }
            }
            else if (tHpEff.changehp == 0)
            {
                de.Add("Miss");
            }

            WaitAdd(" ShouShang");

            StartCoroutine(WaitAndRun((float)(second * AppContext.me.FightSpeed), ShouShang, de));

            StartCoroutine(WaitAndRun((float)((second + 1) * AppContext.me.FightSpeed), DecHP, de2));
        }
        else
        {
            WaitDec(" DecHp");
        }


       

        WaitDec(" ShangHaiTimeOut");
    }

    internal void HuiFuTimeOut(float second)
    {

        // Healing version of ShangHaiTimeOut. HuiFu runs after second is truncated to int and
        // multiplied by FightSpeed, and DecHP runs one second later; second 1.7 with FightSpeed 1
        // gives 1 s and 2 s. The HuiFuTimeOut unit is lowered by HuiFu's WaitEndDecNoAdd, not
        // here.
        WaitAdd(" HuiFuTimeOut");

        WaitAdd(" DecHp");

        List<object> tHangHai = new List<object>();
        List<object> de2 = new List<object>();

        if (HpEffects.Count > 0)
        {


            tHangHai = new List<object>();

            HPEffect tHpEff = HpEffects[0];
            HpEffects.RemoveAt(0);
            de2.Add(tHpEff);

            if (tHpEff.eid == GOODS_EFFECT.e_add_by_zhi_yu_zhi_wu)
            {
                tHangHai.Add("治愈之舞+" + tHpEff.changehp);
            }
            else
            {
                tHangHai.Add("+" + tHpEff.changehp);
            }

            StartCoroutine(WaitAndRun(((int)second + 1) * AppContext.me.FightSpeed, DecHP, de2));
        }
        else
        {
            WaitDec(" DecHp");
        }

      



        // With no HP effect queued, tHangHai stays empty and HuiFu shows no number.
        StartCoroutine(WaitAndRun((int)second * AppContext.me.FightSpeed, HuiFu, tHangHai));//至平绿光
    }

    private void DecHP(List<object> Params)
    {
        // Applies one HPEffect and clamps HP to the range 0 to MaxHP; HP 30 with changehp −50
        // gives −20, clamped to 0. At 0 it runs the death routine chosen by SkillID. It also ends
        // a shouji pose, raises HpChange and lowers the DecHp unit. An empty Params does nothing,
        // including no WaitDec.
        if (Params.Count > 0)
        {
            HPEffect tHpEff = (HPEffect)Params[0];
            HP += tHpEff.changehp;
            //对下线做容错，预设下线是为0，到点后于零下计算
            if (HP <= 0) { HP = 0; }
            if (HP >= MaxHP) { HP = MaxHP; }

            if (HP <= 0)
            {
                if (SkillID == 415)
                {
                    //死亡效果是的主角
                }
                else
                {
                    if (SkillID == 272)
                    {
                        SiWangNoEff();
                    }
                    else
                    {
                        SiWang();
                    }
                }
            }




            if (localAction == BingActions.shouji)
            {
                ChangeAction(BingActions.daiji);
            }
            

            #region 血量变化事件
            vEvent(new FightEvent(FightEvent.HpChange));
            #endregion 血量变化事件

            WaitDec(" DecHp");


        }


    }

    private void SiWangNoEff()
    {
        // Same as SiWang, without the death effect.
        gameObject.transform.localPosition = new Vector3(1000, 1000, 1000);

        lab14Name.gameObject.SetActive(false);

        states.Clear();

        PlaySoundEff(MusicManagerUI.me.zb战败退场);

        if (CurrentNode != null)
        {
            CurrentNode.Bing = null;
            CurrentNode = null;
        }
    }

    private void HuiFu(List<object> Params)
    {
        // Plays _009 under the TGrid cell with the heal sound and shows each Params entry in
        // green. One count unit is lowered 0.5 × FightSpeed seconds later.
        tk2dSpriteAnimator tSpa = LoadEff(TNode.transform, FightEffectName._009);
        tSpa.AnimationCompleted += onAniReturn;
        tSpa.Play();

        PlaySoundEff(MusicManagerUI.me.Musiczhiliao);

        if (TipFont != null)


            for (int i = 0; i < Params.Count; i++)
            {
                TipFont.Add(Params[i], Color.green, 0);
            }

        WaitEndDecNoAdd(0.5f, " HuiFu");

    }

    private void ShouShang(List<object> Params)
    {

        // Any label but Miss plays a hit effect chosen by facing, the hit sound and shouji, and
        // shakes FightUI when HitKind is critical. Miss plays shanbi, which Update returns to
        // daiji. Every label is then shown in red and one unit is lowered half a second, times
        // FightSpeed, later. Params needs at least one entry.
        if (Params[0].ToString() != "Miss")
        {
            tk2dSpriteAnimator tSpa = null;

            // A hit effect is chosen only for lt, rt, rb and lb. With keep, tSpa stays null and
            // no hit effect is played.
            switch (FangXiang)
            {
                case Way.lt:
                    tSpa = LoadEff(TNode.transform, FightEffectName.hit_1);
                    break;
                case Way.rt:
                    tSpa = LoadEff(TNode.transform, FightEffectName.hit_2);
                    break;
                case Way.rb:
                    tSpa = LoadEff(TNode.transform, FightEffectName.hit_4);
                    break;
                case Way.lb:
                    tSpa = LoadEff(TNode.transform, FightEffectName.hit_8);
                    break;
            }



            if (tSpa != null)
            {
                tSpa.AnimationCompleted += onAniReturn;
                tSpa.Play();
            }



            PlaySoundEff(MusicManagerUI.me.bei攻击);
            ChangeAction(BingActions.shouji);

            if (HitKind == HIT_KIND.e_bao_ji_ming_zhong && FightUI != null)
            {
                FightUI.WaitAndShake(0.1f);
            }
        }
        else
        {
            ChangeAction(BingActions.shanbi);
        }

        if (TipFont != null)
        {
            for (int i = 0; i < Params.Count; i++)
            {
                TipFont.Add(Params[i], Color.red, 0);
            }
        }
        WaitEndDecNoAdd(0.5f, " ShouShang");
    }




    /// <summary>
    /// Not assigned in this class. ShangHaiTimeOut reads it for the critical label and ShouShang
    /// for the screen shake.
    /// </summary>
    public HIT_KIND HitKind
    {
        get;
        set;
    }
    private void tip(List<object> Params)
    {

        // Params holds the text and a Color, as built by WaitTip. The count is lowered right after
        // the text is shown.
        string tNum = Params[0].ToString();
        Color tColor = (Color)Params[1];
        TipFont.Add(tNum, tColor, 0);
        WaitDec(" tip");
    }





    ////////////////////////////////////////////////////
    ///以下为动作和状态切换
    /// /////////////////////////////////////////////////






    /// <summary>
    /// 等待 一段时间播放相关浮动字
    /// </summary>
    /// <param name="waitTime"></param>
    /// <param name="HangHai"></param>
    /// <param name="color"></param>
    internal void WaitTip(float p1, string HangHai, Color color)
    {
        // The delay p1 is used as given, without the FightSpeed factor.
        WaitAdd(" WaitTip" + HangHai);
        List<object> pramas = new List<object>();
        pramas.Add(HangHai);
        pramas.Add(color);


        StartCoroutine(WaitAndRun(p1, tip, pramas));
    }



    public void WaitEndDecNoAdd(float waitTime, string result)
    {
        // Schedules a WaitDec with no matching WaitAdd, closing a unit opened earlier. A null or
        // empty result uses the label WaitEndDec.
        List<object> Params = new List<object>();

        if (string.IsNullOrEmpty(result))
        {
            Params.Add(" WaitEndDec");
        }
        else
        {
            Params.Add(" " + result);
        }

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, WaitDec, Params));
    }

    /// <summary>
    /// 1:为计数器计数
    /// 2：根据　等待的时间范围按时延后　减少数字
    /// </summary>
    /// <param name="waitTime"></param>
    public void WaitEndDec(float waitTime, string result)
    {
        // Opens and closes its own unit, so the count stays raised for waitTime × FightSpeed
        // seconds and WaitCountZero cannot fire during that delay.
        WaitAdd(" WaitSecond:"+waitTime+" "+result);

        List<object> Params = new List<object>();

        if (string.IsNullOrEmpty(result))
        {
            Params.Add(" WaitEndDec");
        }
        else
        {
            Params.Add(" "+result);
        }


        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, WaitDec, Params));
    }




    /// <summary>
    /// 状态add
    /// </summary>
    /// <param name="waitTime"></param>
    /// <param name="HangHai"></param>
    /// <param name="color"></param>
    public void WaitState(float waitTime, List<WAR_STATE> _states)
    {
        // After the delay, onWaitState shows and adds the states, then closes this unit half a
        // second later through WaitEndDecNoAdd.
        WaitAdd(" WaitState:" + waitTime);
        List<object> pramas = new List<object>();
        pramas.Add(_states);

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, onWaitState, pramas));
    }

    /// <summary>
    /// 状态消失
    /// </summary>
    /// <param name="waitTime"></param>
    public void WaitRemoveState(float waitTime, List<WAR_STATE> _states)
    {
        // After the delay, onRevemoWaitState shows the removal tips, removes the states and closes
        // this unit half a second later.
        WaitAdd(" WaitRemoveState:" + waitTime);

        List<object> pramas = new List<object>();
        pramas.Add(_states);

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, onRevemoWaitState, pramas));
    }


    /// <summary>
    /// 状态消失 等待
    /// </summary>
    /// <param name="Params"></param>
    /// <returns></returns>
    public void onRevemoWaitState(List<object> Params)
    {
        // States outside the six listed kinds show no tip but are still removed. List.Remove drops
        // only the first matching entry.
        List<WAR_STATE> tList = (List<WAR_STATE>)Params[0];

        foreach (WAR_STATE tState in tList)
        {
            switch (tState)
            {
                case WAR_STATE.e_ding_shen:
                    //附加定身
                    TipFont.Add("定身消失", Color.yellow, 0);
                    break;
                case WAR_STATE.e_che_tui:
                    //附加撤退
                    TipFont.Add("撤退消失", Color.yellow, 0);
                    break;
                case WAR_STATE.e_fen_nu:
                    //附加愤怒
                    TipFont.Add("愤怒消失", Color.yellow, 0);
                    break;
                case WAR_STATE.e_feng_yin:
                    //附加封印
                    TipFont.Add("封印消失", Color.yellow, 0);
                    break;
                case WAR_STATE.e_hun_luan:
                    //附加混乱
                    TipFont.Add("混乱消失", Color.yellow, 0);
                    break;
                case WAR_STATE.e_nei_hong:
                    //附加内讧
                    TipFont.Add("内讧消失", Color.yellow, 0);
                    break;
            }

            states.Remove(tState);
        }


        WaitEndDecNoAdd(0.5f, " onRevemoWaitState");


        return;
    }


    public void onWaitState(List<object> Params)
    {
        // States are appended even if already present, so a duplicate needs one removal per copy.
        List<WAR_STATE> tList = (List<WAR_STATE>)Params[0];

        foreach (WAR_STATE tState in tList)
        {
            switch (tState)
            {
                case WAR_STATE.e_ding_shen:
                    //附加定身
                    TipFont.Add("附加定身", Color.yellow, 0);
                    break;
                case WAR_STATE.e_che_tui:
                    //附加撤退
                    TipFont.Add("附加撤退", Color.yellow, 0);
                    break;
                case WAR_STATE.e_fen_nu:
                    //附加愤怒
                    TipFont.Add("附加愤怒", Color.yellow, 0);
                    break;
                case WAR_STATE.e_feng_yin:
                    //附加封印
                    TipFont.Add("附加封印", Color.yellow, 0);
                    break;
                case WAR_STATE.e_hun_luan:
                    //附加混乱
                    TipFont.Add("附加混乱", Color.yellow, 0);
                    break;
                case WAR_STATE.e_nei_hong:
                    //附加内讧
                    TipFont.Add("附加内讧", Color.yellow, 0);
                    break;
            }
            states.Add(tState);
        }

        WaitEndDecNoAdd(0.5f, " onWaitState");

        return;
    }



    /// <summary>
    /// Set by WaitChangeAction. Update clears it and lowers the count when a gongji, jianta or
    /// hengsao animation finishes, so the unit stays counted until that animation ends.
    /// </summary>
    private bool ChangeWait;

    /// <summary>
    /// 改变模式
    /// </summary>
    /// <param name="actName"></param>
    /// <param name="waitTime"></param>
    public void WaitChangeAction(BingActions actName, float waitTime = 0f)
    {
        // waitTime is used without the FightSpeed factor. The coroutine does not release the
        // count; Update does, and only after one of the three attack animations finishes.
        ChangeWait = true;

        WaitAdd(" WaitChangeAction:" + actName);

        List<object> Params = new List<object>();
        Params.Add(actName);

        StartCoroutine(WaitAndRun(waitTime, waitChangeAction, Params));
    }

    private void waitChangeAction(List<object> Params)
    {

        // Params[0] holds a boxed BingActions. C# allows unboxing a boxed enum to its underlying
        // type, which here must be int.
        BingActions actName = (BingActions)((int)Params[0]);

        ChangeAction(actName);

        if (actName == BingActions.gongji)
        {
            PlaySoundEff(MusicManagerUI.me.act普通攻击);
        }
    }







    internal void WaitGoTo(float waitTime, Vector2 vector2)
    {
        // Counted teleport. After waitTime × FightSpeed seconds, onWaitGoTo hides the unit and
        // sets Point, and onWaitGoToEnd brings it back and lowers the count.
        WaitAdd(" WaitGoTo:" + waitTime);


        List<object> Params = new List<object>();
        Params.Add(vector2);

        StartCoroutine(WaitAndRun(waitTime * AppContext.me.FightSpeed, onWaitGoTo, Params));

    }




    /// <summary>
    /// 开始瞬间移动
    /// </summary>
    /// <param name="Params"></param>
    public void onWaitGoTo(List<object> Params)
    {
        Vector2 vector2 = (Vector2)Params[0];

        tk2dSpriteAnimator Spa = LoadEff(TNode.transform, FightEffectName.XiaoShiSP);
        Spa.AnimationCompleted += onWaitGoToEnd;
        Spa.Play();
        this.gameObject.SetActive(false);
        lab14Name.gameObject.SetActive(false);

        // Only Point changes here. Update does not run while the object is inactive, so
        // ChangePoint applies the move after onWaitGoToEnd reactivates the unit, while TNode
        // already returns the new cell.
        Point.x = vector2.x;
        Point.y = vector2.y;
    }

    /// <summary>
    /// 瞬间移动辅助:小释消失完成
    /// </summary>
    /// <param name="arg1"></param>
    /// <param name="arg2"></param>
    void onWaitGoToEnd(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        // The unit reappears with ChuXianSP only while HP is above 0, so a unit killed meanwhile
        // stays hidden. The count is lowered either way.
        arg1.AnimationCompleted -= onWaitGoToEnd;
        ReturnEff(arg1);

        if (HP > 0)
        {
            tk2dSpriteAnimator tSpa = LoadEff(TNode.transform, FightEffectName.ChuXianSP);
            tSpa.AnimationCompleted += onAniReturn;
            tSpa.Play();
            this.gameObject.SetActive(true);
            lab14Name.gameObject.SetActive(true);
        }

        WaitDec(" onWaitGoToEnd");
    }
    #endregion 特效控制





}
