/*
 * Drives a two-tab panel that improves one general at a time. On the level tab the player picks a
 * target and up to eight generals or cards to feed it. The panel then previews the level reached,
 * both experience bars, the stat gains and the gold cost before it sends an upgrade request. On
 * the star tab a general is shown before and after one more star, and its level, gold and material
 * conditions are checked before a star request is sent. Picker callbacks store the selection in
 * fields, and the Show methods build pooled card objects and fill labels from ShengxingConfig
 * tables. The commit handler reads the flags and label texts those methods filled, so they must
 * run first; the acks and the arm-change event refresh the view afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NbLab.U3D.Event;
using UnityEngine;
using pEntitys.xml;
using pEntitys.Config;
using protoc;
using protoc.gameproto;

/// <summary>
/// 武将强兵升级/升星面板
/// </summary>
public class XingJiUI : BaseView
{
    //升星武将提示
    private bool mShowTips = true;
    //所有道具
    private GameObject[] mDaoJuGOs = new GameObject[4];
    //吞噬武将ID列表
    private List<ulong> _tunshiID = new List<ulong>();

    //True的时候升级界面lock
    private Boolean mLevelLock = true;

    #region 升级

    private WuJiangTab wjTab = new WuJiangTab();     //武将LOAD
    private UILabel mLabDengji;                      //等级
    private UISprite mSprCurExp;                     //当前经验
    private UISprite mSprNextExp;                    //下级经验条
    private GameObject mBtnSelectWJ;                   //选择武将
    private GameObject mSelfShuXingBG;                 //自身属性背景
    private Transform mShengJiWJParent;              //升级的武将
    /// <summary>
    /// Slot objects Card1 to Card8 inside CardGroup. A click whose target name equals one of these
    /// opens the feed picker. Index i of this array pairs with mLabTunshi[i], mTempTunShiWJList[i]
    /// and mFXTunCardobjs[i], so all four arrays must keep the same length and order.
    /// </summary>
    private GameObject[] mTuShiCards;                  //8张吞噬的卡牌
    private GameObject[] mLabTunshi;                   //8张吞噬的卡牌文字
    private UnityEngine.GameObject mLabSJwj;           //升级武将文字
    private UILabel mLabFangYu;                      //防御
    private UILabel mLabMinJie;                      //敏捷
    private UILabel mLabWu;                          //武
    private UILabel mLabZhiLi;                       //智力
    private UILabel mLabRen;                         //忍
    private UILabel mLabMaxBingLi;                   //最大兵力
    private UILabel mLabAddFangYu;                   //加的防御
    private UILabel mLabAddMinJie;                   //加的敏捷
    private UILabel mLabAddWu;                       //加的武
    private UILabel mLabAddZhiLi;                    //加的智力
    private UILabel mLabAddRen;                      //加的忍
    private UILabel mLabAddBingLi;                   //加的兵力
    private GameObject mTipCostJB;                     //消耗JB提示
    private GameObject mTipWillGetExp;                 //将会获得经验提示
    private GameObject mTipFullNeedExp;                //冲满等级需要经验提示
    private UILabel mLabGetExp;                      //可获得经验
    private UILabel mLabFullNeedExp;                 //提升N级所需要的经验
    private UILabel mLabCostJinBi;                   //消耗的金币
    private GameObject[] mShengJiBtns;                 //升级界面切换按钮的GameObject
    private GameObject mShengJiGO;                     //升级的整体GameObject
    private GameObject mShengXingGO;                   //升星的整体GameObject
    private GameObject mBtnCommit;                     //提交升级/升星的按钮
    private TabHelper mTabHelper;                      //Tab帮助
    /// <summary>
    /// Set from the TabHelper's TabIndex in onTabChanged. BtnCommit sends an upgrade request when
    /// this is 0 and a star request for any other value.
    /// </summary>
    private int mCategoryID;                         //当前页 0-升级 1-升星
    /// <summary>
    /// Zero means no target has been picked yet. When it is nonzero, UI_OnClick hands it to the
    /// feed picker in curWJIDList, and onArmUpgradeReq sends it as arm_id.
    /// </summary>
    private ulong mSelectedWJID;                     //当前选择的武将ID
    private ArmObject mCurrArmObj;                   //当前武将信息
    private GameObject mWJCard;                        //武将那个小的card
    private List<ArmObject> mArmList;                //武将信息列表
    /// <summary>
    /// Written only by ShowSelectedWJInfo. IsMatch reads it to pick the level cap of 15 per star,
    /// so it describes the last target shown, not the live record.
    /// </summary>
    private int mCurrentWJXinJi = 1;                 //当前武将的星集
    private int mCurrentWJLevel = 1;                 //当前武将等级
    /// <summary>
    /// Sum of feed experience rebuilt in ShowSelectedTuShiWJList. ShowOtherInfo compares it with
    /// the full-star threshold and adds it to the target's own experience to predict the reachable
    /// level.
    /// </summary>
    private int mTotalExp;                           //总经验
    private int mCurWJExp;                           //当前吞噬武将提供的经验
    /// <summary>
    /// Rebuilt on every slot click. It holds at most the current target id and is given to the feed
    /// picker together with the current feed list.
    /// </summary>
    private List<ulong> curWJIDList;                 //当前默认选择的武将
    private List<object> _data = new List<object>(); //当前选择的武将传出来的List
    /// <summary>
    /// Stays null until the feed picker returns, and is set back to null after a successful upgrade
    /// ack. BtnCommit and ShowOtherInfo both require it to be non-null, so each upgrade needs a
    /// fresh feed selection.
    /// </summary>
    private List<object> _tunshidata;                //吞噬武将数据
    /// <summary>
    /// Pooled card objects currently parented to the eight slots. Null entries are empty slots;
    /// ClearTempTunShiWJ returns the non-null ones to the pool.
    /// </summary>
    private GameObject[] mTempTunShiWJList = new GameObject[8]; //吞噬武将卡牌
    private String[] mExpPinzhi = { "普", "珍", "稀", "极", "无双" };
    /// <summary>
    /// Indexed with bingZhong - 1, so troop types 1 to 3 map to these three sprite names. Any other
    /// value makes the array access throw IndexOutOfRangeException.
    /// </summary>
    private String[] bzName = { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" }; //兵种图标
    /// <summary>
    /// ShowOtherInfo uses this list only to check that the target's pinZhi text is one of these
    /// five names. If it is not, the level scan never runs and CanLevel stays 0.
    /// </summary>
    private String[] mPinZhiName = { "极", "稀", "珍", "普", "无双" };
    private String[] mProprivyLevel = { "base_A", "base_B", "base_C", "base_D", "base_E", "base_S" };
    /// <summary>
    /// ShowOtherInfo compares each stat's growth kind on the card with these six codes. The index
    /// of the match picks the proprivyDict column: 0 to 4 select base_A to base_E and 5 selects
    /// base_S.
    /// </summary>
    private int[] mAssciiList = { 65, 66, 67, 68, 69, 83 }; //属性提升种类
    static Dictionary<string, int> mu;
    /// <summary>
    /// Copies of the eight slots found inside the level overlay, nguiSJTop. PlaySJFX plays the feed
    /// effects on these copies, not on the panel's own slots.
    /// </summary>
    private GameObject[] mFXTunCardobjs;//吞噬卡牌的befot 和 After容器 用来播放特效
    /// <summary>
    /// Overlay instances built in onRegister under the object tagged NGUITop. They hold the
    /// particle effects and are destroyed explicitly in OnDestroy.
    /// </summary>
    private UnityEngine.GameObject nguiSJTop;
    private UnityEngine.GameObject nguiSXTop;

    #endregion
    #region 升星

    private GameObject mShengXiParent;               //升星武将父级
    private GameObject mShengAfterParent;            //升星后武将父级
    private GameObject mShengXingFxObj;                //变灰特效容器
    private GameObject mConditionGroup;                //升星条件容器
    private UILabel mLabConditionLevel;              //升星条件等级
    private UILabel mSXCostJB;                       //升星消耗金币
    private UILabel mCurrentJB;                      //当前拥有金币
    private GameObject mDengJiGO;                      //升满等级容器
    private UILabel mLabCurLevel;                    //单个等级  15/30/45/60/75
    private UILabel mLabAddLevel;                    //加的等级
    private GameObject mDaoJuParent;                   //道具容器
    private GameObject mSXTipsGroup;                   //升星提示组
    private GameObject mSXCard;                        //升星武将
    /// <summary>
    /// Built as a new ArmObject from the picked record. onArmAndSkllChange later replaces it with
    /// the entry from ArmSE.me.armDict that has the same id.
    /// </summary>
    private ArmObject mSXCurArmObj;                  //选择升星的武将信息
    private UnityEngine.GameObject mLabSXwj;           //升星武将文字
    private ulong mSXCurrWJID;                       //选择升星的武将ID
    private GameObject mSXAfterCard;                   //升星后武将
    /// <summary>
    /// Holds the TweenColor of the greying effect so that the star ack can reset it and fade it
    /// out.
    /// </summary>
    private TweenColor _FxColor;                     //变灰换色特效
    private List<object> mSXData;                    //升星武将数据
    /// <summary>
    /// The three star conditions (level reached, items in stock, duplicate generals available) are
    /// set in ShowSxWJInfo and cleared in ClearSXGO. BtnCommit needs all three to be true before it
    /// checks gold.
    /// </summary>
    private bool mShengXingLevel;                    //升星等级是否满足
    private bool mShengXingDaoJuOnOff;               //升星道具是否满足
    private bool mSHengXingWJOnoff;                  //升星武将是否满足
    //升星的条件武将表
    private List<ArmObject> mFullArmList;

    #endregion
    #region  初始化/销毁

    /// <summary>
    /// 销毁
    /// </summary>
    public override void OnDestroy()
    {
        // The two overlays were created under the NGUITop object in onRegister, not under this
        // view, so they are destroyed here with the view.
        base.OnDestroy();
        UnityEngine.Object.DestroyObject(nguiSJTop);
        UnityEngine.Object.DestroyObject(nguiSXTop);
    }


    /// <summary>
    /// 注册
    /// </summary>
    public override void onRegister()
    {
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));

        // Both overlays are spawned before the slot loop because that loop reads the level
        // overlay's CardGroup. FindWithTag returns null when no object carries the tag, and the
        // .transform access would then throw.
        nguiSJTop = ObjPool.TransformOne(GameObject.FindWithTag("NGUITop").transform, UI.shengjiui);
        nguiSXTop = ObjPool.TransformOne(GameObject.FindWithTag("NGUITop").transform, UI.shengxingui);

        //吞噬卡牌
        mFXTunCardobjs = new GameObject[8];
        //升级/升星
        mShengJiBtns = new GameObject[2];
        // Button order sets the tab index: 0 is the level tab and 1 is the star tab, which matches
        // the values onTabChanged stores in mCategoryID.
        mShengJiBtns[0] = this.transform.FindChild("TabBtnGroup").FindChild("BtnShengJi").gameObject;
        mShengJiBtns[1] = this.transform.FindChild("TabBtnGroup").FindChild("BtnShengXing").gameObject;
        //升级/升星的整体GO
        mShengJiGO = (this.transform.FindChild("ShengJiGroup")).gameObject;
        mShengXingGO = (this.transform.FindChild("ShengXingGroup")).gameObject;
        //不同提交按钮
        mBtnCommit = (this.transform.FindChild("BtnCommit")).gameObject;

        //(升级)强化所需数据
        mShengJiWJParent = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("BtnSeleWJ");
        mLabDengji = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("DengJi").FindChild("Label").GetComponent<UILabel>();
        mSprCurExp = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("CurrentExp").FindChild("Exp").GetComponent<UISprite>();
        mSprNextExp = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("CurrentExp").FindChild("NextExp").GetComponent<UISprite>();
        mBtnSelectWJ = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("BtnSeleWJ").FindChild("BtnCardBG").gameObject;
        mSelfShuXingBG = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("BG").gameObject;
        mLabFangYu = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("LabFang").GetComponent<UILabel>();
        mLabMinJie = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("LabMin").GetComponent<UILabel>();
        mLabWu = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("LabWu").GetComponent<UILabel>();
        mLabZhiLi = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("LabZhi").GetComponent<UILabel>();
        mLabRen = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("LabRen").GetComponent<UILabel>();
        mLabMaxBingLi = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("SelfShuXing").FindChild("MaxBingLi").GetComponent<UILabel>();

        //加属性文字
        mLabAddFangYu = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("LabFang").GetComponent<UILabel>();
        mLabAddMinJie = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("LabMin").GetComponent<UILabel>();
        mLabAddWu = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("LabWu").GetComponent<UILabel>();
        mLabAddZhiLi = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("LabZhi").GetComponent<UILabel>();
        mLabAddRen = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("LabRen").GetComponent<UILabel>();
        mLabAddBingLi = this.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("ShuXingGroup").FindChild("AddShuXing").FindChild("MaxBingLi").GetComponent<UILabel>();

        //提示文字
        mTipCostJB = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("CostBG").FindChild("CostJB").gameObject;
        mTipWillGetExp = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("CostBG").FindChild("WillGetExp").gameObject;
        mTipFullNeedExp = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("CostBG").FindChild("FullNeed").gameObject;
        mLabGetExp = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("GetExp").GetComponent<UILabel>();
        mLabFullNeedExp = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("FullNeedExp").GetComponent<UILabel>();
        mLabCostJinBi = this.transform.FindChild("ShengJiGroup").FindChild("TipsGroup").FindChild("CostGroup").FindChild("CostJinBi").GetComponent<UILabel>();


        //（升星）
        mShengXiParent = this.transform.FindChild("ShengXingGroup").FindChild("WJCard").gameObject;
        mLabSXwj = mShengXiParent.transform.FindChild("Label").gameObject;//添加武将文字
        mShengAfterParent = this.transform.FindChild("ShengXingGroup").FindChild("ShengXingAfter").gameObject;
        mShengXingFxObj = this.transform.FindChild("ShengXingGroup").FindChild("ShengXingAfter").FindChild("FX").gameObject;
        mConditionGroup = this.transform.FindChild("ShengXingGroup").FindChild("ConditionGroup").gameObject;
        mLabConditionLevel = this.transform.FindChild("ShengXingGroup").FindChild("ConditionGroup").FindChild("LabDengJi").GetComponent<UILabel>();
        mSXCostJB = this.transform.FindChild("ShengXingGroup").FindChild("ConditionGroup").FindChild("LabXiaoJB").GetComponent<UILabel>();
        mCurrentJB = this.transform.FindChild("ShengXingGroup").FindChild("ConditionGroup").FindChild("LabDangQianJB").GetComponent<UILabel>();
        mDengJiGO = this.transform.FindChild("ShengXingGroup").FindChild("MaxDengJi").gameObject;
        mLabCurLevel = this.transform.FindChild("ShengXingGroup").FindChild("MaxDengJi").FindChild("Label").GetComponent<UILabel>();
        mLabAddLevel = this.transform.FindChild("ShengXingGroup").FindChild("MaxDengJi").FindChild("AddLabel").GetComponent<UILabel>();
        mDaoJuParent = this.transform.FindChild("ShengXingGroup").FindChild("DaoJuGroup").gameObject;
        mSXTipsGroup = this.transform.FindChild("ShengXingGroup").FindChild("TipsGroup").gameObject;

        //8个吞噬/升星武将信息
        mTuShiCards = new GameObject[8];
        mLabTunshi = new GameObject[8];
        mLabSJwj = ((Transform)mShengJiWJParent).transform.FindChild("Label").gameObject; //添加武将文字
        mLabSJwj.SetActive(true);
        // Slot names are 1-based (Card1 to Card8) while the indices are 0-based. Each slot's
        // placeholder label is shown until a feed card fills the slot.
        for (int i = 0; i < mTuShiCards.Length; i++)
        {
            mTuShiCards[i] = this.transform.FindChild("ShengJiGroup").FindChild("CardGroup").FindChild("Card" + (i + 1).ToString()).gameObject;
            mLabTunshi[i] = this.transform.FindChild("ShengJiGroup").FindChild("CardGroup").FindChild("Card" + (i + 1).ToString()).FindChild("Label").gameObject;
            mLabTunshi[i].SetActive(true);

        }
        // The overlay copies are looked up under the same Card names, so the effect at index i
        // sits over panel slot i.
        for (int i = 0; i < mTuShiCards.Length; i++)
        {
            mFXTunCardobjs[i] = nguiSJTop.transform.FindChild("ShengJiGroup").FindChild("CardGroup").FindChild("Card" + (i + 1).ToString()).gameObject;
        }
        //Tab切换
        mTabHelper = CreateHelper<TabHelper>(this.gameObject);
        mTabHelper.Enabled = true;
        mTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        mTabHelper.objects = mShengJiBtns;
        mTabHelper.SelectIndex = 0;

        //监听数据
        reciveListener(ProtocType.ArmUpgradeAck, onArmUpgradeAck);
        reciveListener(ProtocType.ArmShengXingAck, onArmShengXingAck);
        //武将信息变更事件
        addEventListener(DataChangeEvent.ArmAndSkllChange, onArmAndSkllChange);
        addEventListener(DataChangeEvent.ChangeGoods, onChangeGoods);
    }

    private void onChangeGoods(CEvent e)
    {
        var evt = e.toEvent<DataChangeEvent>();
    }

    /// <summary>
    /// 当武将信息更新的时候
    /// </summary>
    /// <param name="evt"></param>
    private void onArmAndSkllChange(CEvent evt)
    {
        // Only the UpdateArm change is handled. Both selected generals are reloaded from
        // ArmSE.me.armDict by id, so the labels show the updated dictionary entry and not the
        // object handed back by the picker. A general whose id is no longer in the dictionary
        // makes the indexer throw KeyNotFoundException.
        var evt2 = evt.toEvent<DataChangeEvent>();
        if (evt2.ChangeObj == "UpdateArm")
        {
            //如果选择的升级武将有变更（升级后回发更新）
            if (mCurrArmObj != null)
            {
                mCurrArmObj = ArmSE.me.armDict[mCurrArmObj.id];
                mLabWu.text = mCurrArmObj.Record.wu.ToString();
                mLabFangYu.text = mCurrArmObj.Record.fang.ToString();
                mLabMinJie.text = mCurrArmObj.Record.minjie.ToString();
                mLabZhiLi.text = mCurrArmObj.Record.zhi.ToString();
                mLabRen.text = mCurrArmObj.Record.ren.ToString();
                // This refresh shows max_binglizhi, while ShowSelectedWJInfo shows binglizhi for
                // the same label.
                mLabMaxBingLi.text = mCurrArmObj.Record.max_binglizhi.ToString();
                mLabDengji.text = mCurrArmObj.Record.level.ToString();
                // From and to are both opaque white, so the PingPong style leaves the colour
                // unchanged while the tween runs.
                var tween = mLabDengji.GetComponent<TweenColor>();
                if (tween == null)
                {
                    mLabDengji.gameObject.AddComponent<TweenColor>();
                }
                tween.from = new Color(1, 1, 1, 1);
                tween.to = new Color(1, 1, 1, 1);
                tween.style = UITweener.Style.PingPong;
                tween.enabled = true;


            }
            //如果选择的升星武将有变更
            if (mSXCurArmObj != null)
            {
                // Only the level condition is recomputed through UpdateInfo. The star cards, item
                // counts and gold labels keep the values from the last ShowSxWJInfo.
                mSXCurArmObj = ArmSE.me.armDict[mSXCurArmObj.id];
                //显示武将信息
                UpdateInfo();
            }
        }

    }
    /// <summary>
    /// 变更页面事件处理
    /// </summary>
    /// <param name="evt"></param>
    private void onTabChanged(CEvent evt)
    {
        // Both branches run the same three clear methods, so switching tabs returns the pooled
        // cards and item objects of both tabs and blanks their labels. Only the visible group, the
        // placeholder label and the commit button text differ.
        mCategoryID = evt.toEvent<HelpEvent>().TabIndex;
        //一级页面0-升级类  小类
        if (mCategoryID == 0)
        {
            mLabSJwj.SetActive(true);
            mShengJiGO.SetActive(true);
            mShengXingGO.SetActive(false);
            // The text is wrapped in an NGUI colour tag; [-] closes it.
            mBtnCommit.transform.FindChild("Lab").GetComponent<UILabel>().text = "[fffce7]升  级[-]";
            //默认没有选择武将，不限制
            ReSelectWJClear();
            ClearSXGO();
            ClearTempTunShiWJ();
        }
        //一级页面1-升星类  小类
        else
        {
            mLabSXwj.SetActive(true);
            mShengXingGO.SetActive(true);
            mShengJiGO.SetActive(false);
            mBtnCommit.transform.FindChild("Lab").GetComponent<UILabel>().text = "[fffce7]升  星[-]";
            //默认没有选择武将，不限制
            ReSelectWJClear();
            ClearSXGO();
            ClearTempTunShiWJ();
        }

        //遍历设置每个Tab的状态
        for (int i = 0; i < mShengJiBtns.Length; i++)
        {
            // Exactly one button, the one whose index equals mCategoryID, gets the selected look.
            tabChangeState(mShengJiBtns[i], i == mCategoryID);
        }
    }
    /// <summary>
    /// The selected tab loses its collider so it cannot be pressed again while it is active. The
    /// other tabs get their colliders back and the dark sprite.
    /// </summary>
    private void tabChangeState(GameObject obj, bool Enable)
    {
        if (Enable)
        {
            obj.GetComponent<BoxCollider>().enabled = false;//上排按钮
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_yellowlight";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;//上排按钮
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
    }
    /// <summary>
    /// 显示NGUI中道具的属性
    /// </summary>
    /// <param name="e"></param>
    public override void UI_OnPress(NGUIEvent evt)
    {
        // evt.Data is true on press and false on release. Item objects are named DaojuItem plus
        // their index in ShowSxWJInfo, so removing the prefix gives the index to compare with i.
        // mShowTips stops the tooltip from being filled again while the press is held, and a
        // release of any object hides and empties it.
        if ((bool)evt.Data == true)
        {
            for (int i = 0; i < mDaoJuGOs.Length; i++)
            {
                // The comparison runs before mDaoJuGOs[i] is read. A null entry, such as the
                // fourth slot for a one-star general, is only touched when an object with the
                // matching name exists.
                if (evt.Targert.name.Replace("DaojuItem", string.Empty) == i.ToString() && mShowTips == true)
                {
                    mSXTipsGroup.SetActive(true);
                    mSXTipsGroup.transform.FindChild("Label").GetComponent<UILabel>().text = mDaoJuGOs[i].transform.FindChild("Desc").GetComponent<UILabel>().text;

                    print(mDaoJuGOs[i].transform.FindChild("Desc").GetComponent<UILabel>().text);

                    mShowTips = false;
                }

            }
        }
        else
        {
            mSXTipsGroup.SetActive(false);
            mSXTipsGroup.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            mShowTips = true;
        }

    }

    /// <summary>
    /// The counter test inside the foreach always holds, so each feed item plays the four effect
    /// parts in the overlay slot with the same index. More than eight items would run past the slot
    /// arrays; the picker is opened with a limit of 8. The target's own effect plays after the
    /// loop.
    /// </summary>
    private void PlaySJFX()
    {
        var i = 0;
        foreach (var wj in _tunshidata)
        {
            if (i < _tunshidata.Count)
            {
                var shengjifx = mFXTunCardobjs[i].transform.FindChild("ShengJiFX").GetComponent<ParticleSystem>();
                shengjifx.Play();
                var a_f_dian = mFXTunCardobjs[i].transform.FindChild("ShengJiFX").FindChild("a_f_dian").GetComponent<Animation>();
                a_f_dian.Play();
                var a_f_dian_1 = mFXTunCardobjs[i].transform.FindChild("ShengJiFX").FindChild("a_f_dian_1").GetComponent<Animation>();
                a_f_dian_1.Play();
                var a_f_dian_2 = mFXTunCardobjs[i].transform.FindChild("ShengJiFX").FindChild("a_f_dian_2").GetComponent<Animation>();
                a_f_dian_2.Play();
                i++;
            }
        }
        var fx = nguiSJTop.transform.FindChild("ShengJiGroup").FindChild("ArmInfo").FindChild("BtnSeleWJ").FindChild("shengjiWJ").GetComponent<ParticleSystem>();
        fx.Play();
    }
    /// <summary>
    /// All parts sit under shengxingFX in the star overlay. Each named child must exist, because a
    /// missing one makes FindChild return null and the GetComponent call throw.
    /// </summary>
    private void PlaySXFX()
    {
        var fx = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").GetComponent<ParticleSystem>();
        fx.Play();

        var fei = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("fei").GetComponent<Animation>();
        fei.Play();
        var fei2 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("fei2").GetComponent<Animation>();
        fei2.Play();
        var fei3 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("fei3").GetComponent<Animation>();
        fei3.Play();

        var huanrao1 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao1").GetComponent<Animation>();
        huanrao1.Play();
        var huanrao1_01 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao1_01").GetComponent<Animation>();
        huanrao1_01.Play();
        var huanrao1_02 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao1_02").GetComponent<Animation>();
        huanrao1_02.Play();
        var huanrao1_03 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao1_03").GetComponent<Animation>();
        huanrao1_03.Play();

        var huanrao2 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao2").GetComponent<Animation>();
        huanrao2.Play();
        var huanrao2_01 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao2_01").GetComponent<Animation>();
        huanrao2_01.Play();
        var huanrao2_02 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao2_02").GetComponent<Animation>();
        huanrao2_02.Play();
        var huanrao2_03 = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("huanrao2_03").GetComponent<Animation>();
        huanrao2_03.Play();

        var lizizha = nguiSXTop.transform.FindChild("ShengXingGroup").FindChild("shengxingFX").FindChild("lizizha").GetComponent<Animation>();
        lizizha.Play();
    }
    /// <summary>
    /// 处理NGUI按钮单击事件
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {

        // Slot clicks are handled before the switch. The picker gets the slot limit of 8,
        // onShowCount for its running summary, the current feed list and the list holding the
        // target id.
        if (evt.Targert.name != null)
        {
            for (int i = 0; i < mTuShiCards.Length; i++)
            {
                if (evt.Targert.name == mTuShiCards[i].name)
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    curWJIDList = new List<ulong>();
                    curWJIDList.Clear();
                    if (mSelectedWJID != 0)
                    {
                        curWJIDList.Add(mSelectedWJID);
                    }

                    SelectWuJiang(GetTunShiWJCallBack, 8, WuJiangUIMode.EmptyAndGuan, onShowCount, _tunshidata, curWJIDList);
                }
            }
        }

        // Slot names never equal the button names below, so a slot click runs no case.
        switch (evt.Targert.name)
        {
            //系统帮助
            case "BtnHlep":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // This view is pushed before the help window opens on the top layer. btnQuit pops
                // it again after closing.
                AppContext.me.PushObj(this.gameObject);
                UIShow(UI.HelpUI).Params("winname", UI.ShowXingJiDia).MiniLoader().SetParent(UILayer.top).dEvent();
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                this.Close();
                AppContext.me.PopObj();
                break;
            case "BtnCommit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                //强化逻辑判定
                if (mCategoryID == 0)
                {
                    // The upgrade needs four things in order: a target card on screen, a feed
                    // list, a level below the star cap (IsMatch) and enough gold. The cost is
                    // parsed back from the label that ShowOtherInfo wrote, so that label must
                    // already hold a number.
                    if (mWJCard != null && _tunshidata != null)
                    {
                        print(mCurrentWJLevel + "<---dengji+___>" + mCurrentWJXinJi);
                        if (IsMatch())
                        {
                            // For example, a label of 360 and 250 gold goes to the "not enough
                            // gold" warning, and nothing is sent.
                            var JBXiaoHao = int.Parse(mLabCostJinBi.text);
                            var JBhave = (int)PlayerSE.me.gold;
                            if (JBhave >= JBXiaoHao)
                            {
                                AppContext.me.ShowXiaoJuHua("请求数据中...");
                                //播放升级条特效
                                PlaySJFX();
                                onArmUpgradeReq();
                            }
                            else
                            {
                                Warn("主公,金币不足!");
                                return;
                            }
                        }
                        else
                        {
                            Warn("条件不符合要求");
                            return;
                        }
                    }
                    else
                    {
                        Warn("条件不够");
                        return;
                    }
                }
                //升星逻辑判定
                else
                {
                    // The star commit checks, in order: a star card is shown, the level condition
                    // holds, both material flags hold, and the gold on the label minus the cost is
                    // not negative.
                    if (mSXCard != null)
                    {
                        //开始升星

                        if (mShengXingLevel == true)
                        {

                            if (mSHengXingWJOnoff == true && mShengXingDaoJuOnOff == true)
                            {
                                // Both numbers come from labels set in ShowSxWJInfo. For example,
                                // 5000 owned and 3000 cost gives 2000, which is at least 0, so the
                                // request is sent.
                                var ShengXingJB = (int.Parse(mCurrentJB.text) - int.Parse(mSXCostJB.text));
                                if (ShengXingJB >= 0)
                                {
                                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                                    PlaySXFX();
                                    // Clearing the item flag means a second press warns about
                                    // missing items until a general is picked again and
                                    // ShowSxWJInfo recounts the stock.
                                    mShengXingDaoJuOnOff = false;
                                    onArmShengXingReq();
                                }
                                else
                                {
                                    Warn("主公,金币不足.");
                                    return;
                                }

                            }
                            else
                            {
                                Warn("道具不足");
                                return;
                            }

                        }
                        else
                        {
                            Warn("等级不够,无法升星.");
                            return;
                        }

                    }
                    else
                    {
                        Warn("请选择升星武将");
                        return;
                    }

                }

                break;
            //出现可升级卡
            case "BtnCardBG":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The target picker allows one choice and is given _tunshiID, the ids of the
                // current feed items.
                SelectWuJiang(SelectArmsResult, 1, WuJiangUIMode.ShengJi, null, null, _tunshiID);

                break;
            //出现可升星卡
            case "BtnSeleSXWJ":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The star picker allows one choice and is given an empty WuJiangTab array as its
                // last argument.
                SelectWuJiang(GetSXWJCallBack, 1, WuJiangUIMode.ShengXing, null, null, new WuJiangTab[0]);

                break;
        }
    }
    //当前星级下是否还能升级
    private bool IsMatch()
    {
        // The level is refreshed from the target's record, but the star comes from
        // mCurrentWJXinJi. The cap is 15 times the star, and the method returns true while the
        // level is below it. For example, star 2 at level 29 gives true and level 30 gives false.
        // A star outside 1 to 5 always gives false.
        if (mCurrArmObj != null)
        {
            mCurrentWJLevel = (int)mCurrArmObj.Record.level;
        }

        switch (mCurrentWJXinJi)
        {
            case (1):
                if (mCurrentWJLevel < 15)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            case (2):
                if (mCurrentWJLevel < 30)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            case (3):
                if (mCurrentWJLevel < 45)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            case (4):
                if (mCurrentWJLevel < 60)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            case (5):
                if (mCurrentWJLevel < 75)
                {
                    return true;
                }

                else
                {
                    return false;
                }
        }
        return false;

    }
    #endregion

    #region 升星

    /// <summary>
    /// 选择升星武将
    /// </summary>
    /// <param name="Params"></param>
    private void GetSXWJCallBack(List<object> Params)
    {
        // If the list holds several ArmObject entries, the last one decides both the id and the
        // stored copy. Entries of other types are ignored here but are still copied into mSXData.
        foreach (var wj in Params)
        {
            if (wj is ArmObject)
            {
                var armobj = (ArmObject)wj;

                mSXCurrWJID = armobj.id;
                mSXCurArmObj = new ArmObject(armobj.Record);
            }
        }
        mSXData = new List<object>(Params); //赋值升星武将数据信息
        mLabSXwj.SetActive(false);
        ShowSxWJInfo();
    }
    /// <summary>
    /// 显示升星武将信息
    /// </summary>
    private void ShowSxWJInfo()
    {
        // Clearing first returns the previous cards and item objects and resets all three
        // condition flags before they are worked out again for this general.
        ClearSXGO();
        mSXCard = ObjPool.TransformOne(mShengXiParent.transform, UI.TempSXCardItem);
        mSXAfterCard = ObjPool.TransformOne(mShengAfterParent.transform, UI.TempSXCardItem);
        // Both cards are set at the same negative z, which places them in front of their parents'
        // other widgets in depth order.
        mSXAfterCard.transform.localPosition = new Vector3(0, 0, -10);
        mSXCard.transform.localPosition = new Vector3(0, 0, -10);
        mSXCard.name = mSXCurrWJID.ToString();
        //武将之前
        //头像文件
        var _headpic = mSXCard.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        // The portrait file name comes from IDSE's string for the card id plus .jpg. The after
        // card loads the same portrait.
        _headpic.url = IDSE.me.GetIDString(mSXCurArmObj.Card.id) + ".jpg";
        _headpic.Load();
        //头像文件
        var _headpic2 = mSXAfterCard.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        _headpic2.url = IDSE.me.GetIDString(mSXCurArmObj.Card.id) + ".jpg";
        _headpic2.Load();

        var xinji = (int)mSXCurArmObj.Record.xin;
        var level = (int)mSXCurArmObj.Record.level;
        //名称
        mSXCard.transform.FindChild("Name").GetComponent<UILabel>().text = mSXCurArmObj.Card.name;
        //品质
        mSXCard.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mSXCurArmObj.Card.PinZhiID.ToString();
        //职业
        mSXCard.transform.FindChild("Zhiye").GetComponent<UILabel>().text = mSXCurArmObj.Card.zhiYe;
        //兵种
        mSXCard.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mSXCurArmObj.Card.bingZhong - 1].ToString();
        //星级
        for (int i = 0; i < 5; i++)
        {
            mSXCard.transform.FindChild("xings").FindChild(i.ToString()).gameObject.SetActive(false);
            mSXAfterCard.transform.FindChild("xings").FindChild(i.ToString()).gameObject.SetActive(false);
        }
        for (int i = 0; i < 5; i++)
        {
            // A general with five or more stars stops here on the first pass with a warning. The
            // after card keeps every star hidden, and the condition and item groups stay hidden
            // from ClearSXGO. Because ClearSXGO also reset mShengXingLevel, a commit then gets the
            // "level too low" warning.
            if (xinji < 5)
            {
                // For example, with 2 stars the before card lights icons 0 and 1 and the after
                // card lights 0, 1 and 2.
                if (i < xinji)
                {
                    mSXCard.transform.FindChild("xings").FindChild(i.ToString()).gameObject.SetActive(true);
                }
                if (i < xinji + 1)
                {
                    mSXAfterCard.transform.FindChild("xings").FindChild(i.ToString()).gameObject.SetActive(true);
                }

            }
            else
            {
                Warn("已达最大星级");
                return;
            }
        }
        //武将之后
        //名称
        mSXAfterCard.transform.FindChild("Name").GetComponent<UILabel>().text = mSXCurArmObj.Card.name;
        //职业
        mSXAfterCard.transform.FindChild("Zhiye").GetComponent<UILabel>().text = mSXCurArmObj.Card.zhiYe;
        //品质
        mSXAfterCard.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mSXCurArmObj.Card.PinZhiID.ToString();
        //兵种
        mSXAfterCard.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mSXCurArmObj.Card.bingZhong - 1].ToString();




        //升星条件
        switch (xinji)
        {
            case (1):
                if (level < 15)
                {
                    mLabConditionLevel.text = "[FF0000]15[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]15[-]";
                    mShengXingLevel = true;
                }
                break;
            case (2):
                if (level < 30)
                {
                    mLabConditionLevel.text = "[FF0000]30[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]30[-]";
                    mShengXingLevel = true;
                }

                break;
            case (3):
                if (level < 45)
                {
                    mLabConditionLevel.text = "[FF0000]45[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]45[-]";
                    mShengXingLevel = true;
                }
                break;

            case (4):
                if (level < 60)
                {
                    mLabConditionLevel.text = "[FF0000]60[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]60[-]";
                    mShengXingLevel = true;
                }
                break;

            case (5):
                if (level < 75)
                {
                    mLabConditionLevel.text = "[FF0000]75[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]75[-]";
                    mShengXingLevel = true;
                }
                break;


        }
        //消耗金币
        mSXCostJB.text = ConfigController.me.LoadConfig<ShengxingConfig>().upxinGoldDict[xinji].gold.ToString();
        //当前拥有金币
        mCurrentJB.text = PlayerSE.me.gold.ToString();
        //武将可以升到的级数
        switch (xinji)
        {
            case (1):
                mLabCurLevel.text = "15";
                break;
            case (2):
                mLabCurLevel.text = "30";
                break;
            case (3):
                mLabCurLevel.text = "45";
                break;
            case (4):
                mLabCurLevel.text = "60";
                break;
            case (5):
                mLabCurLevel.text = "75";
                break;
        }
        //增加等级
        mLabAddLevel.text = "+15";
        //道具
        var goodgo = ConfigController.me.LoadConfig<ShengxingConfig>().upxingGoodsDict[xinji + "," + mSXCurArmObj.Card.zhiYeindex].goods;
        var daojulist = goodgo.Split(',');
        var num = 0;

        // A one-star general reads three entries, treats all of them as items and sets the
        // duplicate-general condition at once. The goods string must therefore hold at least three
        // entries.
        if (xinji == 1)
        {
            mSHengXingWJOnoff = true;
            for (int i = 0; i < 3; i++)
            {
                mDaoJuGOs[i] = ObjPool.TransformOne(mDaoJuParent.transform, UI.TempSXDaoJuItem);
                mDaoJuGOs[i].name = "DaojuItem" + i.ToString();
                // Any single entry with a stock above zero sets the item flag. The required amount
                // after the slash is displayed but not compared with the stock.
                if (CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) > 0)//[00EC00]
                {
                    mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[00EC00]" + CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) + "[-]/" + daojulist[i].Split(':')[2];
                    mShengXingDaoJuOnOff = true;
                }
                else
                {
                    mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[FF0000]" + CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) + "[-]/" + daojulist[i].Split(':')[2];//[FF0000]
                }

                var senddaojuid = daojulist[i].Split(':')[1].Trim();
                var daojupic = mDaoJuGOs[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                daojupic.url = senddaojuid + ".jpg";
                daojupic.Load();
                // Literal backslash-n pairs in the description become real line breaks. The name
                // goes first in its own colour tag, and UI_OnPress copies this Desc text into the
                // tooltip.
                var desc = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[uint.Parse(senddaojuid)].desc.Replace(@"\n", "\n");
                var descting = "[EEB422]" + ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[uint.Parse(senddaojuid)].name + "[-]" + "\n" + desc;
                mDaoJuGOs[i].transform.FindChild("Desc").GetComponent<UILabel>().text = descting;
            }
        }
        else
        {
            // Two or more stars read four entries. Kind "0" is an item; any other kind asks for a
            // duplicate general, which is counted below.
            for (int i = 0; i < 4; i++)
            {
                mDaoJuGOs[i] = ObjPool.TransformOne(mDaoJuParent.transform, UI.TempSXDaoJuItem);
                mDaoJuGOs[i].name = "DaojuItem" + i.ToString();
                //是否是道具
                if (daojulist[i].Trim().Split(':')[0].Trim() == "0")
                {
                    if (CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) > 0)//[00EC00]
                    {
                        mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[00EC00]" + CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) + "[-]/" + daojulist[i].Split(':')[2];
                        mShengXingDaoJuOnOff = true;
                    }
                    else
                    {
                        mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[FF0000]" + CangKuSE.me.GetDaojuCount(ulong.Parse(daojulist[i].Split(':')[1].Trim())) + "[-]/" + daojulist[i].Split(':')[2];
                    }

                    var sxID = daojulist[i].Split(':')[1].Trim();
                    var daojupic = mDaoJuGOs[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                    daojupic.url = sxID + ".jpg";
                    daojupic.Load();
                    var desc = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[uint.Parse(daojulist[i].Split(':')[1].Trim())].desc.Replace(@"\n", "\n");
                    var descting = "[EEB422]" + ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[uint.Parse(daojulist[i].Split(':')[1].Trim())].name + "[-]" + "\n" + desc;
                    mDaoJuGOs[i].transform.FindChild("Desc").GetComponent<UILabel>().text = descting;
                }
                //满足条件 的武将
                if (daojulist[i].Trim().Split(':')[0].Trim() != "0")
                {
                    //拿到自己的全部武将数据
                    var armlist = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty));
                    //把阵营中的武将剔除
                    var selfarmlist = new List<ArmObject>();
                    for (int j = 0; j < armlist.Count; j++)
                    {
                        if (!ArmSE.me.BianDuiDict[1].Arms.Contains(armlist[j]))
                        {
                            selfarmlist.Add(armlist[j]);
                        }
                    }

                    //遍历升星的条件如果武将满足条件就计数

                    for (int j = 0; j < selfarmlist.Count; j++)
                    {

                        // A duplicate must match the target's name, zhiYe and pinZhi and have
                        // exactly one star less. For example, raising a 3-star general counts the
                        // player's 2-star copies of it.
                        if (mSXCurArmObj.Card.name == selfarmlist[j].Card.name && mSXCurArmObj.Card.zhiYe == selfarmlist[j].Card.zhiYe && mSXCurArmObj.Card.pinZhi == selfarmlist[j].Card.pinZhi && (xinji) == (selfarmlist[j].Record.xin + 1))
                        {
                            num += 1;
                        }

                    }

                    // num is declared outside the entry loop, so if two entries ask for generals,
                    // the second one shows the running total from both counts.
                    if (num > 0)
                    {

                        mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[00EC00]" + num + "[-]/" + daojulist[i].Split(':')[2];
                        mSHengXingWJOnoff = true;
                    }

                    else
                    {
                        mDaoJuGOs[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[FF0000]" + num + "[-]/" + daojulist[i].Split(':')[2];
                    }

                    //配置武将描叙
                    var senddaojuid = mSXCurArmObj.Card.id.ToString();
                    var daojupic = mDaoJuGOs[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                    daojupic.Respath = "mobile/arm/head/";
                    daojupic.url = IDSE.me.GetIDString(int.Parse(senddaojuid)) + ".jpg";
                    daojupic.Load();
                    var descting = "[EEB422]" + mSXCurArmObj.Card.name + "*" + (xinji - 1) + "星" + "[-]" + "\n";
                    mDaoJuGOs[i].transform.FindChild("Desc").GetComponent<UILabel>().text = descting;
                }

            }

        }

        // Both groups are shown only on the full path; the early return for five stars skips this.
        mConditionGroup.SetActive(true);
        mDengJiGO.SetActive(true);
        //Reposition mDaoJuParent 重定位道具 容器
        UpdateGrid();
    }

    /// <summary>
    /// 更新道具容器大小
    /// </summary>
    private void UpdateGrid()
    {

        // The UITable lays its children out again, so items added or returned to the pool do not
        // leave gaps.
        UITable table = mDaoJuParent.GetComponent<UITable>();
        table.Reposition();
    }
    /// <summary>
    /// 升星成功后刷新升星界面
    /// </summary>
    private void UpdateInfo()
    {
        //升星条件
        var xinji = (int)mSXCurArmObj.Record.xin;
        var level = (int)mSXCurArmObj.Record.level;
        switch (xinji)
        {
            case (1):
                if (level < 15)
                {
                    mLabConditionLevel.text = "[FF0000]15[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]15[-]";
                    mShengXingLevel = true;
                }
                break;
            case (2):
                if (level < 30)
                {
                    mLabConditionLevel.text = "[FF0000]30[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]30[-]";
                    mShengXingLevel = true;
                }

                break;
            case (3):
                if (level < 45)
                {
                    mLabConditionLevel.text = "[FF0000]45[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]45[-]";
                    mShengXingLevel = true;
                }
                break;

            case (4):
                if (level < 60)
                {
                    mLabConditionLevel.text = "[FF0000]60[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]60[-]";
                    mShengXingLevel = true;
                }
                break;

            case (5):
                if (level < 75)
                {
                    mLabConditionLevel.text = "[FF0000]75[-]";
                    mShengXingLevel = false;
                }
                else
                {
                    mLabConditionLevel.text = "[00EC00]75[-]";
                    mShengXingLevel = true;
                }
                break;
        }
    }
    /// <summary>
    /// 清除升星界面数据
    /// </summary>
    private void ClearSXGO()
    {
        // The before and after cards are created together, so a non-null before card means the
        // after card exists too, and both are returned.
        if (mSXCard != null)
        {
            ObjPool.ReturnObj(UI.TempSXCardItem, mSXCard);
            ObjPool.ReturnObj(UI.TempSXCardItem, mSXAfterCard);
            mSXCard = null;
            mSXAfterCard = null;
        }
        //升星条件
        mLabConditionLevel.text = string.Empty;
        //消耗金币
        mSXCostJB.text = string.Empty;
        //当前拥有金币
        mCurrentJB.text = string.Empty;
        //单个等级  15/30/45/60/75

        mLabCurLevel.text = string.Empty;
        //增加等级
        mLabAddLevel.text = string.Empty;
        mConditionGroup.SetActive(false);
        mDengJiGO.SetActive(false);
        //道具
        for (int i = 0; i < 4; i++)
        {
            if (mDaoJuGOs[i] != null)
            {
                ObjPool.ReturnObj(UI.TempSXDaoJuItem, mDaoJuGOs[i]);
                mDaoJuGOs[i] = null;
            }
        }
        // All three flags drop to false, so a commit needs a new ShowSxWJInfo to set them again.
        mShengXingDaoJuOnOff = false;
        mSHengXingWJOnoff = false;
        mShengXingLevel = false;
        UpdateGrid();
    }

    #endregion

    #region 升级

    /// <summary>
    /// 显示当前吞噬武将的数量和吞噬武将体验总数量
    /// </summary>
    /// <param name="Data"></param>
    /// <param name="maxCount"></param>
    /// <returns></returns>
    private string onShowCount(List<object> Data, int maxCount)
    {
        // Builds the picker summary: the count over the limit, then the summed feed experience. An
        // ArmObject adds its tunshiexp. A card adds its tunshiexp times its level times 2 to the
        // power of star minus 1. For example, a 50-exp general plus a card with exp 10, level 2
        // and 3 stars gives 50 + 10 x 2 x 4 = 130, shown as 2/8 and 130. This matches the total
        // that ShowSelectedTuShiWJList computes.
        var bulider = new StringBuilder();
        bulider.Append("当前:" + Data.Count + "/" + (maxCount));

        int allexp = 0;
        foreach (var card in Data)
        {

            if (card is ArmObject)
            {
                var armobj = (ArmObject)card;
                allexp = allexp + armobj.tunshiexp;
            }
            if (card is CardItemObj)
            {
                var cardObj = (CardItemObj)card;
                allexp = allexp + (cardObj.Record.tunshiexp * (cardObj.card_level * (int)(Mathf.Pow(2, cardObj.card_star - 1))));
            }


        }

        bulider.Append("    获得经验值:" + allexp);
        return bulider.ToString();
    }

    /// <summary>
    /// 当选择吞噬武将时候，吞噬武将的内容反射到ui界面的容器里
    /// </summary>
    /// <param name="card"></param>
    private void GetTunShiWJCallBack(List<object> Params)
    {
        // The id list is rebuilt from scratch for each selection. Generals and cards add their ids
        // to the same list.
        _tunshiID.Clear();
        foreach (var wj in Params)
        {
            if (wj is ArmObject)
            {
                var armobj = (ArmObject)wj;
                _tunshiID.Add(armobj.id);
            }
            if (wj is CardItemObj)
            {
                var cardobj = (CardItemObj)wj;
                _tunshiID.Add(cardobj.Id);
            }
        }
        // The panel keeps its own copy of the returned list. The later Clear in the upgrade ack
        // empties that copy.
        _tunshidata = new List<object>(Params);//赋值吞噬武将数据信息
        //通通显示
        ShowSelectedTuShiWJList();
    }

    /// <summary>
    /// 显示选择的吞噬武将
    /// </summary>
    private void ShowSelectedTuShiWJList()
    {
        // Clearing first also resets mLevelLock and the stat-gain labels, so the level scan in
        // ShowOtherInfo starts over for the new feed set.
        ClearTempTunShiWJ();
        int i = 0;          //循环次数
        mTotalExp = 0;
        mCurWJExp = 0;
        // Item i goes into slot i, so the order of the picker's list decides which slot shows
        // which card.
        foreach (var wjID in _tunshidata)
        {
            if (i < _tunshidata.Count)
            {
                mTempTunShiWJList[i] = ObjPool.TransformOne(mTuShiCards[i].transform, UI.TempCardItem);
                mLabTunshi[i].SetActive(false);
                mTempTunShiWJList[i].transform.localPosition = Vector3.zero;
                if (wjID is ArmObject)
                {
                    var tunshiList = (ArmObject)wjID;
                    mTempTunShiWJList[i].name = tunshiList.id.ToString();
                    //头像文件
                    var _headpic = mTempTunShiWJList[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                    _headpic.url = IDSE.me.GetIDString(tunshiList.Card.id) + ".jpg";

                    _headpic.Load();
                    //名称
                    mTempTunShiWJList[i].transform.FindChild("Name").GetComponent<UILabel>().text = tunshiList.Card.name;
                    //品质
                    mTempTunShiWJList[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + tunshiList.Card.PinZhiID.ToString();
                    //职业
                    mTempTunShiWJList[i].transform.FindChild("Zhiye").GetComponent<UILabel>().text = tunshiList.Card.zhiYe;
                    //兵种
                    mTempTunShiWJList[i].transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[tunshiList.Card.bingZhong - 1].ToString();
                    // mCurWJExp holds only the current item's value; it is added to mTotalExp
                    // after both type checks.
                    mCurWJExp = tunshiList.tunshiexp;
                }
                if (wjID is CardItemObj)
                {
                    var cardobj = (CardItemObj)wjID;
                    mTempTunShiWJList[i].name = cardobj.Id.ToString();
                    //头像文件
                    var _headpic = mTempTunShiWJList[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                    _headpic.url = IDSE.me.GetIDString((int)cardobj.cardId) + ".jpg";
                    _headpic.Load();
                    //名称
                    mTempTunShiWJList[i].transform.FindChild("Name").GetComponent<UILabel>().text = cardobj.Record.name;
                    //品质
                    mTempTunShiWJList[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + cardobj.Record.PinZhiID.ToString();
                    //职业
                    mTempTunShiWJList[i].transform.FindChild("Zhiye").GetComponent<UILabel>().text = cardobj.Record.zhiYe;
                    //兵种
                    mTempTunShiWJList[i].transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[cardobj.Record.bingZhong - 1].ToString();
                    // Card experience is tunshiexp times 2 to the power of star minus 1, times
                    // level. For example, exp 10, 3 stars and level 2 gives 10 x 4 x 2 = 80. The
                    // (int) cast applies to the power only.
                    mCurWJExp = (cardobj.Record.tunshiexp * (int)(Mathf.Pow(2, cardobj.card_star - 1)) * (cardobj.card_level));
                }

                mTotalExp = mTotalExp + mCurWJExp;
                i++;

            }


        }
        //显示预计获得的经验
        mLabGetExp.text = mTotalExp.ToString();
        // The expected-experience tip is shown even when no target is picked yet.
        mTipWillGetExp.SetActive(true);

        // The preview needs room below the star cap. ShowOtherInfo also does nothing until a
        // target card is on screen. At the cap, only the level tween restarts and the preview bar
        // is hidden.
        if (IsMatch() == true)
        {
            ShowOtherInfo();
        }
        else
        {
            var mTweenLevelColor = mLabDengji.transform.GetComponent<TweenColor>();
            mTweenLevelColor.Reset();
            mTweenLevelColor.from = new Color(1, 1, 1, 1);
            mTweenLevelColor.to = new Color(1, 1, 1, 1);
            mTweenLevelColor.duration = 0.5f;
            mTweenLevelColor.enabled = true;

            mSprNextExp.transform.gameObject.SetActive(false);


        }
    }

    /// <summary>
    /// 清空吞噬武将
    /// </summary>
    private void ClearTempTunShiWJ()
    {
        // Each filled slot goes back to the pool and its placeholder label returns. _tunshidata
        // itself is left as it is.
        for (int i = 0; i < mTempTunShiWJList.Length; i++)
        {
            if (mTempTunShiWJList[i] != null)
            {
                ObjPool.ReturnObj(UI.TempCardItem, mTempTunShiWJList[i]);
                mTempTunShiWJList[i] = null;
                mLabTunshi[i].SetActive(true);
            }
        }

        // Resetting the lock lets the next level scan record a new CanLevel.
        mLevelLock = true;
        var mTweenLevelColor = mLabDengji.transform.GetComponent<TweenColor>();
        mTweenLevelColor.Reset();
        mTweenLevelColor.from = new Color(1, 1, 1, 1);
        mTweenLevelColor.to = new Color(1, 1, 1, 1);
        mTweenLevelColor.duration = 0.5f;
        mTweenLevelColor.enabled = true;
        var mTweenNextColor = mSprNextExp.transform.GetComponent<TweenColor>();
        mTweenNextColor.Reset();
        mTweenNextColor.from = new Color(1, 1, 1, 1);
        mTweenNextColor.to = new Color(1, 1, 1, 1);
        mTweenNextColor.duration = 0.5f;
        mTweenNextColor.enabled = true;

        mLabAddBingLi.text = string.Empty;
        mLabAddFangYu.text = string.Empty;
        mLabAddMinJie.text = string.Empty;
        mLabAddRen.text = string.Empty;
        mLabAddWu.text = string.Empty;
        mLabAddZhiLi.text = string.Empty;
        mLabGetExp.text = string.Empty;
        mTotalExp = 0;
        mCurWJExp = 0;
        mLabGetExp.text = string.Empty;
        mLabFullNeedExp.text = string.Empty;
        mLabCostJinBi.text = string.Empty;
        mTipFullNeedExp.SetActive(false);
        mTipCostJB.SetActive(false);
        mTipWillGetExp.SetActive(false);

    }
    /// <summary>
    /// 选择武将的返回
    /// </summary>
    /// <param name="Data"></param>
    private void SelectArmsResult(List<object> Data)
    {

        // When several ArmObject entries come back, the last one becomes the target. Card entries
        // are only logged.
        foreach (var card in Data)
        {
            if (card is ArmObject)
            {
                var armobj = (ArmObject)card;
                Debug.Log("选择了武将:" + armobj.Card.name + "(" + armobj.id + ")");
                mSelectedWJID = armobj.id;
                mCurrArmObj = armobj;
            }
            if (card is CardItemObj)
            {
                var cardobj = (CardItemObj)card;
                Debug.Log("选择了卡:" + cardobj.Record.name);
            }
        }
        _data = new List<object>(Data); //赋值所有的吞噬武将
        ShowSelectedWJInfo();
    }
    /// <summary>
    /// 显示选择的武将
    /// </summary>
    private void ShowSelectedWJInfo()
    {
        // The previous target's card and labels are cleared before the new one is drawn.
        ReSelectWJClear();
        //默认升级武将那玩意关闭
        mLabSJwj.SetActive(false);
        mWJCard = ObjPool.TransformOne(mShengJiWJParent, UI.XJWJHeadItem);
        mWJCard.name = mSelectedWJID.ToString();
        //头像文件
        var _headpic = mWJCard.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        _headpic.url = IDSE.me.GetIDString(mCurrArmObj.Card.id) + ".jpg";
        _headpic.Load();
        //名称
        mCurrentWJXinJi = (int)mCurrArmObj.Record.xin;
        mCurrentWJLevel = (int)mCurrArmObj.Record.level;
        var _name = mCurrArmObj.Card.name;
        mWJCard.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mCurrArmObj.Card.PinZhiID.ToString();
        mWJCard.transform.FindChild("Name").GetComponent<UILabel>().text = _name;
        //职业
        var _zhiye = mCurrArmObj.Card.zhiYe;
        mWJCard.transform.FindChild("Zhiye").GetComponent<UILabel>().text = _zhiye;
        //兵种
        var _bingzhong = bzName[mCurrArmObj.Card.bingZhong - 1].ToString();
        mWJCard.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = _bingzhong;
        //品质
        var _pinzhi = mCurrArmObj.Card.pinZhi;
        mWJCard.transform.FindChild("Pinzhi").GetComponent<UILabel>().text = _pinzhi;
        //属性名
        mLabWu.text = mCurrArmObj.Record.wu.ToString();
        mLabFangYu.text = mCurrArmObj.Record.fang.ToString();
        mLabMinJie.text = mCurrArmObj.Record.minjie.ToString();
        mLabZhiLi.text = mCurrArmObj.Record.zhi.ToString();
        mLabRen.text = mCurrArmObj.Record.ren.ToString();
        mLabMaxBingLi.text = mCurrArmObj.Record.binglizhi.ToString();
        mLabDengji.text = mCurrArmObj.Record.level.ToString();
        //武将星.星级  得到本级经验和下级经验
        var _pinzhiid = mCurrArmObj.Card.PinZhiID.ToString();
        var _nexrLevel = ((int)mCurrArmObj.Record.level + 1).ToString();
        var _curLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiid + "," + (mCurrArmObj.Record.level)].exp;
        var _nexLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiid + "," + (_nexrLevel)].exp;
        var _curChaZhi = _nexLevelExp - _curLevelExp;
        var _meLevelExp = (int)mCurrArmObj.Record.exp - _curLevelExp;
        mSprCurExp.fillAmount = (float)_meLevelExp / (float)_curChaZhi;
        // The preview bar is emptied until feed is chosen.
        mSprNextExp.fillAmount = 0;

        mSelfShuXingBG.SetActive(true);

        if (IsMatch())
        {
            ShowOtherInfo();
        }
        else
        {
            var mTweenColor = mLabDengji.transform.GetComponent<TweenColor>();
            mTweenColor.Reset();
            mTweenColor.from = new Color(1, 1, 1, 1);
            mTweenColor.to = new Color(1, 1, 1, 1);
            mTweenColor.duration = 0.5f;
            mTweenColor.enabled = true;

            mSprNextExp.transform.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// 选择完升级卡和吞噬卡显示武将所需要的经验
    /// </summary>
    private void ShowOtherInfo()
    {

        // Nothing runs until both a target card and a feed list exist.
        if (mWJCard != null && _tunshidata != null)
        {
            //找出全部武将并储存在一个List中
            mArmList = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.All));
            //计算出升级武将是第几等级
            var curLevel = (int)mCurrArmObj.Record.level;

            var tunleveExp = 0;             //计算出当前等级升级所需要的经验
            var CanLevel = 0;               //可以升级等级
            //品质
            var _pinzhiid = mCurrArmObj.Card.PinZhiID;
            string _pinzhiAsicii = _pinzhiid.ToString();
            //得到武将星
            var mWJStarLevel = mCurrArmObj.Record.xin;
            var _findAsciiLevel = string.Empty;
            // The cap is 15 per star, kept as a string because it goes into the table key. A star
            // outside 1 to 5 leaves it empty.
            switch (mWJStarLevel)
            {
                case 1:
                    _findAsciiLevel = "15";
                    break;
                case 2:
                    _findAsciiLevel = "30";
                    break;
                case 3:
                    _findAsciiLevel = "45";
                    break;
                case 4:
                    _findAsciiLevel = "60";
                    break;
                case 5:
                    _findAsciiLevel = "75";
                    break;
            }
            //升到满级所需要的经验 减去拥有的经验 = 升满级所需要的经验
            var tunFullNeedExp1 = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + _findAsciiLevel].exp;
            var tunFullNeedExp2 = (uint)tunFullNeedExp1 - mCurrArmObj.Record.exp;
            mLabFullNeedExp.text = tunFullNeedExp2.ToString();
            mTipFullNeedExp.SetActive(true);

            //判断本次升级后武将是否可以破星并得到可升级等级
            if (mTotalExp >= tunFullNeedExp1)
            {
                Debug.Log("会冲击过");
                CanLevel = int.Parse(_findAsciiLevel);
                switch (mWJStarLevel)
                {
                    case 1:
                        CanLevel = 15;
                        break;

                    case 2:
                        CanLevel = 30;
                        break;


                    case 3:
                        CanLevel = 45;
                        break;


                    case 4:
                        CanLevel = 60;
                        break;


                    case 5:
                        CanLevel = 75;
                        break;


                }
            }
            else
            {
                // The outer loops repeat the same scan once per owned general and once per
                // matching quality name. mLevelLock lets only the first hit set CanLevel. For
                // example, with starts of 0, 100 and 250 and a combined 180 exp: k=1 reaches 100,
                // and k=2 misses 250, giving nextLevel 1, which is less than 2, so CanLevel
                // becomes 2.
                for (int i = 0; i < mArmList.Count; i++)
                {
                    for (int j = 0; j < mPinZhiName.Length; j++)
                    {
                        if (mPinZhiName[j] == mCurrArmObj.Card.pinZhi)
                        {
                            for (int k = 0; k < 75; k++)
                            {
                                //计算总共提供的经验-所有等级升级满足的范围
                                var totalNeedExp = mTotalExp + (int)mCurrArmObj.Record.exp;
                                var bb = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (k + 1)].exp;


                                //满足当前等级
                                var aa = totalNeedExp - bb;
                                var nextLevel = 0;
                                if (aa < 0)
                                {
                                    // A miss sets nextLevel below k, which marks k as the highest
                                    // level the experience reaches. A miss at k=0 gives CanLevel
                                    // 0.
                                    nextLevel = k - 1;
                                }
                                else
                                {
                                    //满足下一级
                                    nextLevel = k + 1;
                                }
                                //吞噬以后满足最大等级强制定位
                                if (nextLevel != 75)
                                {
                                    if (mLevelLock == true)
                                    {
                                        if (nextLevel < k)
                                        {
                                            CanLevel = k;
                                            // The reached level is clamped to the star cap, so the
                                            // preview stops at 15 per star.
                                            switch (mWJStarLevel)
                                            {
                                                case 1:
                                                    if (CanLevel >= 15)
                                                    {
                                                        CanLevel = 15;
                                                    }
                                                    break;

                                                case 2:
                                                    if (CanLevel >= 30)
                                                    {
                                                        CanLevel = 30;
                                                    }
                                                    break;


                                                case 3:
                                                    if (CanLevel >= 45)
                                                    {
                                                        CanLevel = 45;
                                                    }
                                                    break;


                                                case 4:
                                                    if (CanLevel >= 60)
                                                    {
                                                        CanLevel = 60;
                                                    }
                                                    break;


                                                case 5:
                                                    if (CanLevel >= 75)
                                                    {
                                                        CanLevel = 75;
                                                    }
                                                    break;
                                            }
                                            mLevelLock = false;
                                        }
                                    }
                                }
                                else
                                {
                                    CanLevel = 75;
                                    mLevelLock = false;
                                }



                            }


                        }

                    }
                }
            }

            //消耗的JB
            mLabCostJinBi.text = (ConfigController.me.LoadConfig<ShengxingConfig>().uplevelGoldDict[curLevel].gold * (_tunshidata.Count)).ToString();
            mTipCostJB.SetActive(true);
            //升到的级数
            var mTweenColor = mLabDengji.transform.GetComponent<TweenColor>();
            if (mTweenColor == null)
            {
                mLabDengji.gameObject.AddComponent<TweenColor>();
            }
            // The level label now shows the predicted level instead of the current one, and it
            // pulses from transparent to opaque.
            mLabDengji.text = CanLevel.ToString();

            mTweenColor.from = new Color(1, 1, 1, 0);
            mTweenColor.to = new Color(1, 1, 1, 1);
            mTweenColor.style = UITweener.Style.PingPong;
            mTweenColor.enabled = true;
            //级数变化则播放级数后面的进度条特效
            if (CanLevel > mCurrArmObj.Record.level)
            {
                mSprCurExp.fillAmount = 0;
                //本级经验 = 拥有的经验+吞噬可提供的经验
                //已经满级的武将无法计算下一级经验百分比

                var _meLevelExp1 = (int)mCurrArmObj.Record.exp + mTotalExp;

                var _curLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + CanLevel].exp;
                var _nexLevelExp = 0;
                var _curChaZhi = 0;



                // At level 75 there is no next entry, so a ratio of 1 over 1 fills the bar.
                if (CanLevel == 75)
                {
                    _nexLevelExp = _curLevelExp;
                    _curChaZhi = 1;
                    _meLevelExp1 = 1;
                }
                else
                {
                    _nexLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (CanLevel + 1)].exp;
                    _curChaZhi = _nexLevelExp - _curLevelExp;
                    _meLevelExp1 = _meLevelExp1 - _curLevelExp;
                }


                mSprNextExp.depth = 8;
                mSprNextExp.transform.GetComponent<TweenColor>().duration = 0.5f;
                // Reaching the star cap sets the progress to 0, so the final fill below is 0. The
                // assignment inside each case is replaced by that final fill.
                switch (mWJStarLevel)
                {
                    case 1:
                        if (CanLevel == 15)
                        {
                            _meLevelExp1 = 0;
                            mSprNextExp.fillAmount = (0f / _curChaZhi);
                        }
                        break;
                    case 2:
                        if (CanLevel == 30)
                        {
                            _meLevelExp1 = 0;
                            mSprNextExp.fillAmount = (0f / _curChaZhi);
                        }
                        break;
                    case 3:
                        if (CanLevel == 45)
                        {
                            _meLevelExp1 = 0;
                            mSprNextExp.fillAmount = (0f / _curChaZhi);
                        }
                        break;
                    case 4:
                        if (CanLevel == 60)
                        {
                            _meLevelExp1 = 0;
                            mSprNextExp.fillAmount = (0f / _curChaZhi);
                        }
                        break;
                    case 5:
                        if (CanLevel == 75)
                        {
                            _meLevelExp1 = 0;
                            mSprNextExp.fillAmount = (0f / _curChaZhi);
                        }
                        break;
                }
                mSprNextExp.fillAmount = (float)_meLevelExp1 / (float)_curChaZhi;
                mSprNextExp.transform.GetComponent<TweenColor>().enabled = true;
            }
            else
            {
                //本级经验 = 拥有的经验+吞噬可提供的经验

                var _meLevelExp1 = (int)mCurrArmObj.Record.exp + mTotalExp;
                // With no level gain, both bars measure the same level span. The preview uses own
                // plus feed experience, and the current bar uses own experience only. For example,
                // with starts of 100 and 250, 160 own and 60 feed exp, the preview is 120 / 150 =
                // 0.8 and the current bar is 0.4.
                var _curLevel = (int)mCurrArmObj.Record.level;
                var _curLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (_curLevel)].exp;
                var _nexLevelExp = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (_curLevel + 1)].exp;
                var _curChaZhi = _nexLevelExp - _curLevelExp;
                var _meLevelExp2 = _meLevelExp1 - _curLevelExp;
                mSprNextExp.fillAmount = (float)_meLevelExp2 / (float)_curChaZhi;
                mSprNextExp.depth = 8;
                mSprNextExp.transform.GetComponent<TweenColor>().enabled = true;
                mSprNextExp.transform.GetComponent<TweenColor>().duration = 0.5f;

                var _curLevelExp1 = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (_curLevel)].exp;
                var _nexLevelExp1 = ConfigController.me.LoadConfig<ShengxingConfig>().leveltoexpDict[_pinzhiAsicii + "," + (_curLevel + 1)].exp;
                var _curChaZhi1 = _nexLevelExp1 - _curLevelExp1;
                var _meLevelExp3 = ((int)mCurrArmObj.Record.exp) - _curLevelExp1;
              
                // The current bar gets depth 10 over the preview's 8, so the shorter bar is drawn
                // on top and the gained part shows beside it.
                mSprCurExp.depth = 10;
                mSprCurExp.fillAmount = (float)_meLevelExp3 / (float)_curChaZhi1;

            }
            // The preview bar is shown again here after IsMatch may have hidden it, and it pulses.
            mSprNextExp.transform.gameObject.SetActive(true);
            var mTweenNextColor = mSprNextExp.transform.GetComponent<TweenColor>();
            if (mTweenNextColor == null)
            {
                mSprNextExp.gameObject.AddComponent<TweenColor>();

            }
            mTweenNextColor.Reset();
            mTweenNextColor.from = new Color(1, 1, 1, 0);
            mTweenNextColor.to = new Color(1, 1, 1, 1);
            mTweenNextColor.style = UITweener.Style.PingPong;
            mTweenNextColor.enabled = true;


            //属性加减
            //基础加成值
            var changA = 0;
            var changB = 0;
            var changC = 0;
            var changD = 0;
            var changE = 0;
            var changSround = "+";
            //武力加成值
            //武力提升種類
            //武、防、敏、智、忍
            for (int i = 0; i < mAssciiList.Length; i++)
            {

                if (mAssciiList[i] == mCurrArmObj.Card.wuLvlupKind)
                {
                    switch (i)
                    {
                        case 0:
                            changA = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_A - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_A);
                            if (changA < 0)
                            {
                                changA = 0;
                            }
                            mLabAddWu.text = changSround + changA.ToString();
                            break;
                        case 1:
                            changB = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_B - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_B);
                            if (changB < 0)
                            {
                                changB = 0;
                            }
                            mLabAddWu.text = changSround + changB.ToString();
                            break;
                        case 2:
                            changC = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_C - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_C);
                            if (changC < 0)
                            {
                                changC = 0;
                            }
                            mLabAddWu.text = changSround + changC.ToString();
                            break;
                        case 3:
                            changD = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_D - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_D);
                            if (changD < 0)
                            {
                                changD = 0;
                            }
                            mLabAddWu.text = changSround + changD.ToString();
                            break;
                        case 4:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_E - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_E);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddWu.text = changSround + changE.ToString();
                            break;
                        case 5:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_S - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_S);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddWu.text = changSround + changE.ToString();
                            break;
                    }
                }
                //防御属性 基础值变化
                if (mAssciiList[i] == mCurrArmObj.Card.fangLvlupKind)
                {
                    switch (i)
                    {
                        case 0:
                            changA = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_A - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_A);
                            if (changA < 0)
                            {
                                changA = 0;
                            }
                            mLabAddFangYu.text = changSround + changA.ToString();
                            break;
                        case 1:
                            changB = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_B - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_B);
                            if (changB < 0)
                            {
                                changB = 0;
                            }
                            mLabAddFangYu.text = changSround + changB.ToString();
                            break;
                        case 2:
                            changC = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_C - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_C);
                            if (changC < 0)
                            {
                                changC = 0;
                            }
                            mLabAddFangYu.text = changSround + changC.ToString();
                            break;
                        case 3:
                            changD = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_D - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_D);
                            if (changD < 0)
                            {
                                changD = 0;
                            }
                            mLabAddFangYu.text = changSround + changD.ToString();
                            break;
                        case 4:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_E - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_E);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddFangYu.text = changSround + changE.ToString();
                            break;
                        case 5:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_S - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_S);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddFangYu.text = changSround + changE.ToString();
                            break;
                    }
                }
                if (mAssciiList[i] == mCurrArmObj.Card.minLvlupKind)
                {
                    switch (i)
                    {
                        case 0:
                            changA = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_A - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_A);
                            if (changA < 0)
                            {
                                changA = 0;
                            }
                            mLabAddMinJie.text = changSround + changA.ToString();
                            break;
                        case 1:
                            changB = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_B - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_B);
                            if (changB < 0)
                            {
                                changB = 0;
                            }
                            mLabAddMinJie.text = changSround + changB.ToString();
                            break;
                        case 2:
                            changC = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_C - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_C);
                            if (changC < 0)
                            {
                                changC = 0;
                            }
                            mLabAddMinJie.text = changSround + changC.ToString();
                            break;
                        case 3:
                            changD = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_D - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_D);
                            if (changD < 0)
                            {
                                changD = 0;
                            }
                            mLabAddMinJie.text = changSround + changD.ToString();
                            break;
                        case 4:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_E - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_E);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddMinJie.text = changSround + changE.ToString();
                            break;
                        case 5:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_S - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_S);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddMinJie.text = changSround + changE.ToString();
                            break;
                    }
                }
                //智力
                if (mAssciiList[i] == mCurrArmObj.Card.zhiLvlupKind)
                {
                    // For intelligence a negative gain returns from the whole method, so in that
                    // call the later patience gain and the troop gain are not written.
                    switch (i)
                    {
                        case 0:
                            changA = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_A - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_A);
                            if (changA < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changA.ToString();
                            break;
                        case 1:
                            changB = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_B - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_B);
                            if (changB < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changB.ToString();
                            break;
                        case 2:
                            changC = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_C - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_C);
                            if (changC < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changC.ToString();
                            break;
                        case 3:
                            changD = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_D - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_D);
                            if (changD < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changD.ToString();
                            break;
                        case 4:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_E - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_E);
                            if (changE < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changE.ToString();
                            break;
                        case 5:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_S - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_S);
                            if (changE < 0)
                            {
                                return;
                            }
                            mLabAddZhiLi.text = changSround + changE.ToString();
                            break;
                    }
                }
                //忍添加
                if (mAssciiList[i] == mCurrArmObj.Card.renLvlupKind)
                {
                    switch (i)
                    {
                        case 0:
                            changA = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_A - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_A);
                            if (changA < 0)
                            {
                                changA = 0;
                            }
                            mLabAddRen.text = changSround + changA.ToString();
                            break;
                        case 1:
                            changB = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_B - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_B);
                            if (changB < 0)
                            {
                                changB = 0;
                            }
                            mLabAddRen.text = changSround + changB.ToString();
                            break;
                        case 2:
                            changC = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_C - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_C);
                            if (changC < 0)
                            {
                                changC = 0;
                            }
                            mLabAddRen.text = changSround + changC.ToString();
                            break;
                        case 3:
                            changD = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_D - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_D);
                            if (changD < 0)
                            {
                                changD = 0;
                            }
                            mLabAddRen.text = changSround + changD.ToString();
                            break;
                        case 4:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_E - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_E);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddRen.text = changSround + changE.ToString();
                            break;
                        case 5:
                            changE = (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].base_S - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].base_S);
                            if (changE < 0)
                            {
                                changE = 0;
                            }
                            mLabAddRen.text = changSround + changE.ToString();
                            break;
                    }
                }
            }
            //兵力加成值
            mLabAddBingLi.text = changSround + (ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[CanLevel].binglizhi - ConfigController.me.LoadConfig<ShengxingConfig>().proprivyDict[curLevel].binglizhi).ToString();


        }

    }
    /// <summary>
    /// 武将升级的协议返回
    /// </summary>
    /// <param name="evt"></param>
    private void onArmUpgradeAck(ReviceEvent evt)
    {
        // When ErrorCode accepts err_no, the slots are cleared and the feed list is dropped, so
        // another upgrade needs a new feed selection. The target's labels are refreshed by
        // onArmAndSkllChange rather than here.
        var Ack = evt.GetMsg<ArmUpgradeAck>();
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(Ack.err_no))
        {
            Warn("恭喜您,升级成功!");
            ClearTempTunShiWJ();
            if (_tunshidata != null)
            {
                _tunshidata.Clear();
                _tunshidata = null;
            }
        }
        else
        {
            Warn("升级异常,请重试!");
        }
    }
    /// <summary>
    /// 武将升级的协议到发送
    /// </summary>
    private void onArmUpgradeReq()
    {
        // Feed generals go into tunshi_arm and feed cards into tunshi_card, both by id. The target
        // goes in arm_id.
        var req = new ArmUpgradeReq();
        req.arm_id = mSelectedWJID;
        foreach (var wj in _tunshidata)
        {
            if (wj is ArmObject)
            {
                var armobj = (ArmObject)wj;
                req.tunshi_arm.Add(armobj.id);
            }
            if (wj is CardItemObj)
            {
                var cardobj = (CardItemObj)wj;
                req.tunshi_card.Add(cardobj.Id);
            }
        }

        this.Send(ProtocType.ArmUpgradeReq, req);
    }

    #endregion
    #region 升星

    private void onArmShengXingAck(ReviceEvent evt)
    {
        // On success the greying effect fades from opaque to transparent over half a second. On
        // failure only the loading indicator is closed.
        var Ack = evt.GetMsg<ArmShengXingAck>();
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(Ack.err_no))
        {
            Warn("恭喜您,升星成功!");
            //播放特效变灰
            _FxColor = mShengXingFxObj.GetComponent<TweenColor>();
            _FxColor.Reset();
            _FxColor.from = new Color(1, 1, 1, 1);
            _FxColor.to = new Color(1, 1, 1, 0);
            _FxColor.duration = 0.5f;
            _FxColor.enabled = true;
        }
    }
    private void onArmShengXingReq()
    {
        // The request carries only the general id. The items and duplicates shown in the panel are
        // not listed in it.
        var req = new ArmShengXingReq();
        req.arm_id = mSXCurrWJID;


        this.Send(ProtocType.ArmShengXingReq, req);
    }
    #endregion

    /// <summary>
    /// 清空所有选择的武将
    /// </summary>
    private void ReSelectWJClear()
    {
        // Both branches reset the same labels, tips and mLevelLock; only returning the pooled card
        // depends on one being shown. mCurrArmObj and mSelectedWJID are kept.
        if (mWJCard != null)
        {
            ObjPool.ReturnObj(UI.XJWJHeadItem, mWJCard);
            mWJCard = null;
            //属性
            mLabWu.text = null;
            mLabFangYu.text = null;
            mLabMinJie.text = null;
            mLabZhiLi.text = null;
            mLabRen.text = null;
            mLabMaxBingLi.text = null;
            mLabDengji.text = null;
            mSprCurExp.fillAmount = 0;
            mSelfShuXingBG.SetActive(false);
            //解锁等级
            mLevelLock = true;
            //属性加减值
            mLabAddBingLi.text = string.Empty;
            mLabAddFangYu.text = string.Empty;
            mLabAddMinJie.text = string.Empty;
            mLabAddRen.text = string.Empty;
            mLabAddWu.text = string.Empty;
            mLabAddZhiLi.text = string.Empty;
            mLabFullNeedExp.text = string.Empty;
            mTipFullNeedExp.SetActive(false);
            mLabCostJinBi.text = string.Empty;
            mTipCostJB.SetActive(false);
        }
        else
        {
            //属性
            mLabWu.text = null;
            mLabFangYu.text = null;
            mLabMinJie.text = null;
            mLabZhiLi.text = null;
            mLabRen.text = null;
            mLabMaxBingLi.text = null;
            mLabDengji.text = null;
            mSprCurExp.fillAmount = 0;
            mSelfShuXingBG.SetActive(false);
            //解锁等级
            mLevelLock = true;
            //属性加减值
            mLabAddBingLi.text = string.Empty;
            mLabAddFangYu.text = string.Empty;
            mLabAddMinJie.text = string.Empty;
            mLabAddRen.text = string.Empty;
            mLabAddWu.text = string.Empty;
            mLabAddZhiLi.text = string.Empty;
            mLabFullNeedExp.text = string.Empty;
            mTipFullNeedExp.SetActive(false);
            mLabCostJinBi.text = string.Empty;
            mTipCostJB.SetActive(false);
        }

    }



}
