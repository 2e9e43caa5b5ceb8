/*
 * Builds a tabbed, paged picker over ArmObject and CardItemObj entries. The tab set, list contents
 * and selection limits depend on the WuJiangUIMode passed in. onRegister has to run before
 * InitData, because it creates the three PageHepler lists that the tabs built by InitBtnMode point
 * at. After that, InitData reads the parameter dictionary and calls InitBtnMode, whose WuJiangTab
 * fill delegates query ArmSE or CangKuSE, and Show turns the tabs into buttons. Picking a tab runs
 * ShowTab, which clears all three lists, refills the tab's own list and redraws the page label,
 * title and buttons; if the object is inactive, Update does this later. Item clicks edit the
 * shared SelectList under the current tab's limit, and the commit button hands that list to the
 * caller's ClickCommit callback and then closes the view.
 */
using pEntitys.xml;
using protoc.gameproto;
using System.Collections.Generic;
using UnityEngine;

public class WuJiangUI : BaseView
{
    /// <summary>
    /// Optional caller hook for the multi-select counter. When set, its returned string replaces
    /// the default "选中:n/最大:m" text, and it receives the live SelectList and the current
    /// maxSelectCount.
    /// </summary>
    public WuJiangUI.ShowCount onShowCount;
    /// <summary>
    /// Caller callback run by the commit button with the selection. If it is null, pressing commit
    /// only plays the button sound and the view stays open.
    /// </summary>
    public WuJiangUI.ClickCommit Commit;

    /// <summary>
    /// Arm list under WujiangList0, with 5 cells per line and 10 per page. It is assigned only to
    /// the three Normal-mode arm tabs, so onFillItem0 renders only in that mode.
    /// </summary>
    private PageHepler pageHepler0;
    /// <summary>
    /// Card list under WujiangList, filled with CardItemObj entries. It is used by the Normal-mode
    /// 保管 tab and the EmptyAndGuan 保管 tab, and onCardChange refreshes only while this helper is the
    /// current one.
    /// </summary>
    private PageHepler pageHepler1;
    /// <summary>
    /// Arm list under WujiangList2, shared by every tab built outside Normal mode except the
    /// EmptyAndGuan card tab.
    /// </summary>
    private PageHepler pageHepler2;
    /// <summary>
    /// The helper of the tab most recently shown by ShowTab. Click, paging and refresh handlers all
    /// read it, so it stays null until the first tab has actually been displayed.
    /// </summary>
    private PageHepler CurrentPageHelper;//武将列表

    /// <summary>
    /// Page label written by ShowPage as "current/total", 1-based when there is at least one page.
    /// </summary>
    private UILabel Page;//页码
    private UnityEngine.GameObject leftArrow;
    private UnityEngine.GameObject rightArrow;
    private UILabel labTitle;
    private UnityEngine.GameObject btnUse;
    private UnityEngine.GameObject btnHelp;
    private UnityEngine.GameObject btnCommit;
    private UILabel labCount;


    /// <summary>
    /// Created in Show. Its TabChanged event drives onMenuChanged, which keeps tabIndex and the
    /// button states in step.
    /// </summary>
    private TabHelper menuHelper;     //菜单帮助类
    /// <summary>
    /// Index into tabs and btnList of the selected tab, set only from the TabHelper event in
    /// onMenuChanged.
    /// </summary>
    private int tabIndex;
    /// <summary>
    /// Tab button objects in the same order as tabs, each named by its index so the TabHelper index
    /// maps directly onto tabs.
    /// </summary>
    private List<UnityEngine.GameObject> btnList = new List<UnityEngine.GameObject>();   //菜单列表，上侧的菜单

    private bool RemoveSelected;
    /// <summary>
    /// Capacity label, filled only in Normal mode for the 空闲 and 保管 tabs and cleared for the other
    /// tabs.
    /// </summary>
    private UILabel mLabMaxEmpty;
    /// <summary>
    /// Number of stored cards flagged isNew when Normal mode was set up. It feeds the badge drawn
    /// on the fourth tab button in Show.
    /// </summary>
    private int mNewWJCount;
    /// <summary>
    /// Animation on the fourth tab button, cached when the Normal 保管 tab is first shown and played
    /// by onUseGoodsAck after a successful use.
    /// </summary>
    private UnityEngine.Animation btnAnimObj;
    private UnityEngine.GameObject mAnimObj;

    private const int BLWIDTH = 91;

    private List<WuJiangTab> tabs = new List<WuJiangTab>();

    /// <summary>
    /// Chosen from the "mode" entry in InitData. It decides which tabs InitBtnMode builds and which
    /// Info text the fill callbacks write.
    /// </summary>
    private WuJiangUIMode UIMode;
    /// <summary>
    /// Arm ids supplied under "hide". They are removed from the formation-selection tabs, the
    /// general ShengJi tab and the EmptyAndGuan idle-arm tab.
    /// </summary>
    private List<ulong> hideids = new List<ulong>();
    private WuJiangTab CurrentTab;

    private BianDuiObj mBianduiObj = new BianDuiObj();
    /// <summary>
    /// Replaced by the "build" parameter when given. Its bd_kind selects the stat level shown in
    /// XiuLian mode and enables the 功勋 label in DangGuan mode.
    /// </summary>
    private BuildingObj buildingObj = new BuildingObj();//建筑物对象

    /// <summary>
    /// Tab whose display was requested while the view was inactive. Update replays it, with
    /// waitpageindex as the page, once the object is active.
    /// </summary>
    private WuJiangTab waitTab;
    private int waitpageindex;

    private int mNormalMax = 60;//5*12
    /// <summary>
    /// The caller's own list when "Selected" is passed, so items added or removed here also change
    /// the caller's list. Contains and Remove match the same object references that the fill
    /// delegates put into the page lists.
    /// </summary>
    private List<object> SelectList = new List<object>();//选中列表
    /// <summary>
    /// Selection limit. A value given under "maxCount" is read only when the EmptyAndGuan tabs are
    /// built, because ShowTab then overwrites this field with the shown tab's MaxSelectCount. Above
    /// 1 clicks toggle items, 1 replaces the selection, and any other value makes a click open the
    /// detail view.
    /// </summary>
    private int maxSelectCount; //最大选择数量

    /// <summary>
    /// Appends the tabs for the current UIMode to tabs, without clearing it first, and then calls
    /// Show. Each tab's onFillData runs only when ShowTab displays that tab, so the lists are read
    /// fresh from ArmSE or CangKuSE every time a tab is shown or refreshed.
    /// </summary>
    public void InitBtnMode()  //初始化按那个模式来
    {
        if (UIMode == WuJiangUIMode.Normal)//普通模式
        {
            WuJiangTab tbAll = new WuJiangTab();//布阵
            tbAll.PageHepler = pageHepler0;
            List<CardItemObj> playerCards = new List<CardItemObj>(CangKuSE.me.Cards);
            List<CardItemObj> AllUnreadCard = new List<CardItemObj>();
            // Counts the new cards once at setup. Opening the 保管 tab later clears isNew on the
            // cards but does not update this count.
            foreach (CardItemObj item in playerCards)
            {
                if (item.isNew)
                {
                    AllUnreadCard.Add(item);
                }
            }
            mNewWJCount = AllUnreadCard.Count;
            // Builds the 全部 list in three stages: every arm of formation 0, then arms of formation
            // 1 not already listed, then the remaining arms from ArmViewMode.All grouped by
            // PinZhiID in the order 5, 1, 2, 3, 4. For example, members A and B in formation 0, B
            // and C in formation 1, and idle D(PinZhiID 1) and E(5) give A, B, C, E, D. A
            // remaining arm whose PinZhiID is not one of those five values is not listed.
            tbAll.onFillData = () =>
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.All));
                BianDuiObj biDui = ArmSE.me.BianDuiDict[0u];
                BianDuiObj jingji = ArmSE.me.BianDuiDict[1u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = biDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                using (List<ArmObject>.Enumerator enumerator = jingji.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        if (!armobjes.Contains(current))
                        {
                            armobjes.Add(current);
                        }
                    }
                }
                // Each quality value takes a full pass over the list, so arms with the same
                // PinZhiID keep the order that ShowList returned them in.
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!biDui.sf是否包含(current.id) && !jingji.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "全部";
            this.tabs.Add(tbAll);//添加tab页

            // Lists exactly the members of formation 0, in formation order.
            WuJiangTab tbFight = new WuJiangTab();
            tbFight.PageHepler = pageHepler0;
            tbFight.onFillData = delegate
            {
                tbFight.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.GetBiandui(0u).Arms));
            };
            tbFight.name = "战斗";
            this.tabs.Add(tbFight);//添加第2页

            WuJiangTab tbEmpty = new WuJiangTab();
            tbEmpty.PageHepler = pageHepler0;
            tbEmpty.onFillData = delegate
            {
                tbEmpty.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty)));
            };
            tbEmpty.name = "空闲";
            this.tabs.Add(tbEmpty);//添加第3个页

            // Stored-card tab on pageHepler1. It is the only tab with CanUse set, so the use
            // button appears only while it is shown, and its limit of 1 makes a click select a
            // single card.
            WuJiangTab tbGropGuan = new WuJiangTab();
            tbGropGuan.MaxSelectCount = 1;
            tbGropGuan.PageHepler = pageHepler1;
            tbGropGuan.onFillData = () =>
            {
                List<CardItemObj> list = new List<CardItemObj>(CangKuSE.me.Cards);
                List<CardItemObj> unreadCard = new List<CardItemObj>();
                // Outside the guide, new cards come first, followed by the rest grouped by
                // PinZhiID 5, 1, 2, 3, 4. The Contains check stops a new card from being added
                // again in its quality pass, so a new card of PinZhiID 2 appears only once, at the
                // front.
                if (!AppContext.me.GuidUI.isRunging)
                {
                    foreach (CardItemObj item in list)
                    {
                        if (item.isNew)
                        {
                            unreadCard.Add(item);
                        }
                    }
                    int[] array = new int[]
					{
						5,
						1,
						2,
						3,
						4
					};
                    for (int j = 0; j < array.Length; j++)
                    {
                        using (List<CardItemObj>.Enumerator enumerator = list.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                CardItemObj current = enumerator.Current;
                                if (!unreadCard.Contains(current) && current.Record.PinZhiID == array[j])
                                {
                                    unreadCard.Add(current);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // While the guide runs, only cards whose record name equals either of the two
                    // fixed names are listed, in stored order.
                    using (List<CardItemObj>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            CardItemObj current = enumerator.Current;
                            if (current.Record.name == "刘虞" || current.Record.name == "貂蝉")
                            {
                                unreadCard.Add(current);
                            }
                        }
                    }
                }
                tbGropGuan.PageHepler.InitList<CardItemObj>(unreadCard);
            };
            tbGropGuan.name = "保管";
            tbGropGuan.CanUse = true;
            this.tabs.Add(tbGropGuan);
            this.Show();  //显示当前武将

        }
        else if (this.UIMode == WuJiangUIMode.RecordAll)//记录所有
        {
            // Single-select list of arms from ArmViewMode.Recordall, grouped only by PinZhiID 5,
            // 1, 2, 3, 4, with no formation members placed first. The other Record modes below
            // repeat this and differ only in the ArmViewMode they query.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordall));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.RecordWu)//记录武
        {
            // Same as the RecordAll tab, except that the source is ArmViewMode.Recordwu.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordwu));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.RecordFang)//记录防御
        {
            // Same as the RecordAll tab, except that the source is ArmViewMode.Recordfang.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordfang));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.RecordMin)//记录敏捷
        {
            // Same as the RecordAll tab, except that the source is ArmViewMode.Recordmin.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordmin));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.RecordZhi)//记录智力
        {
            // Same as the RecordAll tab, except that the source is ArmViewMode.Recordzhi.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordzhi));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.RecordRen)//记录仁
        {
            // Same as the RecordAll tab, except that the source is ArmViewMode.Recordren.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Recordren));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择归零";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.SelectZhenTaoBianDui)//选择征讨编队
        {
            // Multi-select tab for filling formation 0, allowing up to 5 picks. Current members
            // come first, then the other ArmViewMode.Biandui arms by quality. Ids in hideids are
            // removed last, so a hidden id disappears even when it is already a member.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Biandui));
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                // Matches are collected first and removed in a second loop, so removing an arm
                // never shifts the indexes that the scan is still walking.
                List<ArmObject> source = new List<ArmObject>();
                for (int j = 0; j < armobjes.Count; j++)
                {
                    if (this.hideids.Contains(armobjes[j].id))
                    {
                        source.Add(armobjes[j]);
                    }
                }
                using (List<ArmObject>.Enumerator enumerator = source.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Remove(current);
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择征讨";
            tbAll.MaxSelectCount = 5;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.SelectJingJiBianDui)//选择竞技编队
        {
            // Same layout as the formation 0 selector, but built around formation 1 and labelled
            // 选择竞技.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Biandui));
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[1u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                List<ArmObject> source = new List<ArmObject>();
                for (int j = 0; j < armobjes.Count; j++)
                {
                    if (this.hideids.Contains(armobjes[j].id))
                    {
                        source.Add(armobjes[j]);
                    }
                }
                using (List<ArmObject>.Enumerator enumerator = source.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Remove(current);
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择竞技";
            tbAll.MaxSelectCount = 5;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.EmptyAndGuan)//空闲和保管
        {
            // Two tabs are built: stored cards on pageHepler1 and idle arms without buffers on
            // pageHepler2. Both use the caller's "maxCount" when it is positive and 8 otherwise,
            // and both can commit.
            WuJiangTab tbGuan = new WuJiangTab();
            tbGuan.PageHepler = pageHepler1;
            tbGuan.onFillData = delegate
            {
                List<CardItemObj> list = new List<CardItemObj>(CangKuSE.me.tk摊开卡牌);
                // Sorts the cards in descending order of tunshiexp × card_level × 2^(card_star−1),
                // the same value onFillItem1 shows as 经验. For example, tunshiexp 100, level 3 and
                // star 2 give 100×3×2 = 600, so this card comes before one worth 400.
                list.Sort((CardItemObj a, CardItemObj b) => b.Record.tunshiexp * b.card_level * (int)Mathf.Pow(2f, (float)(b.card_star - 1)) - a.Record.tunshiexp * (int)Mathf.Pow(2f, (float)(a.card_star - 1)) * a.card_level);
                tbGuan.PageHepler.InitList<CardItemObj>(list);
            };
            tbGuan.name = "保管";
            tbGuan.CanCommit = true;
            if (this.maxSelectCount > 0)
            {
                tbGuan.MaxSelectCount = maxSelectCount;
            }
            else
            {
                tbGuan.MaxSelectCount = 8;
            }
            this.tabs.Add(tbGuan);
            WuJiangTab tbEmpty = new WuJiangTab();
            tbEmpty.PageHepler = pageHepler2;
            tbEmpty.onFillData = delegate
            {
                // Drops any arm whose id is in hideids, then sorts the rest by tunshiexp, largest
                // first.
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.EmptyWithoutAnyBuffer));
                List<ArmObject> list2 = new List<ArmObject>();
                using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        if (!this.hideids.Contains(current.id))
                        {
                            list2.Add(current);
                        }
                    }
                }
                list2.Sort((ArmObject a, ArmObject b) => b.tunshiexp - a.tunshiexp);
                tbEmpty.PageHepler.InitList<ArmObject>(list2);
            };
            tbEmpty.name = "空闲";
            tbEmpty.CanCommit = true;
            if (this.maxSelectCount > 0)
            {
                tbEmpty.MaxSelectCount = maxSelectCount;
            }
            else
            {
                tbEmpty.MaxSelectCount = 8;
            }
            this.tabs.Add(tbEmpty);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.XiuLian)//修炼
        {
            // Three single-select tabs on the shared pageHepler2: all arms with formation 0 first,
            // formation 0 alone, and idle arms. onFillItem2 then labels each arm with the stat
            // level matching buildingObj.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.All));
                List<ArmObject> armobjes = new List<ArmObject>();
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "全部";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            WuJiangTab tbFight = new WuJiangTab();
            tbFight.PageHepler = pageHepler2;
            tbFight.onFillData = delegate
            {
                tbFight.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.GetBiandui(0u).Arms));
            };
            tbFight.name = "战斗";
            tbFight.MaxSelectCount = 1;
            tbFight.CanCommit = true;
            this.tabs.Add(tbFight);
            WuJiangTab tbEmpty = new WuJiangTab();
            tbEmpty.PageHepler = pageHepler2;
            tbEmpty.onFillData = delegate
            {
                tbEmpty.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty)));
            };
            tbEmpty.name = "空闲";
            tbEmpty.MaxSelectCount = 1;
            tbEmpty.CanCommit = true;
            this.tabs.Add(tbEmpty);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.DangGuan)//当官
        {
            // Same three tabs as XiuLian. onFillItem2 shows 功勋 only when the building is
            // e_building_zhu_dian.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.All));
                List<ArmObject> armobjes = new List<ArmObject>();
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "全部";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            WuJiangTab tbFight = new WuJiangTab();
            tbFight.PageHepler = pageHepler2;
            tbFight.onFillData = delegate
            {
                tbFight.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.GetBiandui(0u).Arms));
            };
            tbFight.name = "战斗";
            tbFight.MaxSelectCount = 1;
            tbFight.CanCommit = true;
            this.tabs.Add(tbFight);
            WuJiangTab tbEmpty = new WuJiangTab();
            tbEmpty.PageHepler = pageHepler2;
            tbEmpty.onFillData = delegate
            {
                tbEmpty.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty)));
            };
            tbEmpty.name = "空闲";
            tbEmpty.MaxSelectCount = 1;
            tbEmpty.CanCommit = true;
            this.tabs.Add(tbEmpty);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.YiLiao)//医疗
        {
            // One single-select tab listing the arms returned by ArmViewMode.ShouShang, unsorted.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                tbAll.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ShouShang)));
            };
            tbAll.name = "受伤";
            tbAll.CanCommit = true;
            tbAll.MaxSelectCount = 1;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.NoBuffer)//无增益状态
        {
            // Formation 0 members first, then the other ArmViewMode.NoBuffer arms grouped by
            // PinZhiID 5, 1, 2, 3, 4. One arm can be picked.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.NoBuffer));
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择升级";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.ShengJi)
        {
            // While the guide is on either of the two task ids checked here, the only tab lists
            // the NoBuffer arms whose card name equals the fixed name. The return stops the
            // general tab from being added as well.
            if (AppContext.me.GuidUI.isRunging)
            {
                if (AppContext.me.GuidUI.CurrentSet.Taskid == 662 || AppContext.me.GuidUI.CurrentSet.Taskid == 768)
                {
                    WuJiangTab tbAll = new WuJiangTab();
                    tbAll.PageHepler = pageHepler2;
                    tbAll.onFillData = delegate
                    {
                        List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.NoBuffer));
                        List<ArmObject> list2 = new List<ArmObject>();
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].Card.name == "赵云")
                            {
                                list2.Add(list[i]);
                            }
                        }
                        tbAll.PageHepler.InitList<ArmObject>(list2);
                    };
                    tbAll.name = "选择升级";
                    tbAll.MaxSelectCount = 1;
                    tbAll.CanCommit = true;
                    this.tabs.Add(tbAll);
                    this.Show();
                    return;
                }
            }
            WuJiangTab tbAll2 = new WuJiangTab();
            tbAll2.PageHepler = pageHepler2;
            tbAll2.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.NoBuffer));
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            // Besides formation 0 members, this pass also leaves out arms whose
                            // card id appears in the list from sf包含经验卡. That list is rebuilt for
                            // each arm checked.
                            if (!bianDui.sf是否包含(current.id) && !this.sf包含经验卡().Contains(current.Card.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                List<ArmObject> source = new List<ArmObject>();
                for (int j = 0; j < armobjes.Count; j++)
                {
                    if (this.hideids.Contains(armobjes[j].id))
                    {
                        source.Add(armobjes[j]);
                    }
                }
                using (List<ArmObject>.Enumerator enumerator = source.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Remove(current);
                    }
                }
                tbAll2.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll2.name = "选择升级";
            tbAll2.MaxSelectCount = 1;
            tbAll2.CanCommit = true;
            this.tabs.Add(tbAll2);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.ShengXing)
        {
            // While the guide runs and EndTasks lacks task 768, the tab shows only the ShengXing
            // arms with the fixed card name. Otherwise the full ShengXing list is shown unsorted.
            if (AppContext.me.GuidUI.isRunging && !AppContext.me.EndTasks.Contains(768u))
            {
                WuJiangTab tbAll = new WuJiangTab();
                tbAll.PageHepler = pageHepler2;
                tbAll.onFillData = delegate
                {
                    List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ShengXing));
                    List<ArmObject> list2 = new List<ArmObject>();
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].Card.name == "赵云")
                        {
                            list2.Add(list[j]);
                        }
                    }
                    tbAll.PageHepler.InitList<ArmObject>(list2);
                };
                tbAll.name = "选择升星";
                tbAll.MaxSelectCount = 1;
                tbAll.CanCommit = true;
                this.tabs.Add(tbAll);
                this.Show();
                return;
            }
            WuJiangTab tbAll2 = new WuJiangTab();
            tbAll2.PageHepler = pageHepler2;
            tbAll2.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ShengXing));
                tbAll2.PageHepler.InitList<ArmObject>(list);
            };
            tbAll2.name = "选择升星";
            tbAll2.MaxSelectCount = 1;
            tbAll2.CanCommit = true;
            this.tabs.Add(tbAll2);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.ChuanShouZhiDao)
        {
            // Lists ArmViewMode.ChuanShouZhiDao arms as returned, with one pick and commit
            // enabled.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ChuanShouZhiDao));
                tbAll.PageHepler.InitList<ArmObject>(list);
            };
            tbAll.name = "选择指导";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.LianHunZhidao)
        {
            // Uses the order 4, 3, 2, 1, 5 for PinZhiID grouping, unlike the other tabs, and does
            // not place formation members first.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.LianHunZD));
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					4,
					3,
					2,
					1,
					5
                };
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择指导";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.LianHunQiangHua)
        {
            // Builds the same list as the NoBuffer tab. onFillItem2 labels each arm with
            // xiu_lian_dian.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.NoBuffer));
                BianDuiObj bianDui = ArmSE.me.BianDuiDict[0u];
                List<ArmObject> armobjes = new List<ArmObject>();
                int[] array = new int[]
                {
					5,
					1,
					2,
					3,
					4
                };
                using (List<ArmObject>.Enumerator enumerator = bianDui.Arms.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ArmObject current = enumerator.Current;
                        armobjes.Add(current);
                    }
                }
                for (int i = 0; i < array.Length; i++)
                {
                    using (List<ArmObject>.Enumerator enumerator = list.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ArmObject current = enumerator.Current;
                            if (!bianDui.sf是否包含(current.id) && current.Card.PinZhiID == array[i])
                            {
                                armobjes.Add(current);
                            }
                        }
                    }
                }
                tbAll.PageHepler.InitList<ArmObject>(armobjes);
            };
            tbAll.name = "选择强化";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.ShengJiZhiDao)
        {
            // Lists ArmViewMode.ShengJiZhidao arms as returned by ArmSE, with one pick.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ShengJiZhidao));
                tbAll.PageHepler.InitList<ArmObject>(list);
            };
            tbAll.name = "选择指导";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.ShengJiQiangHua)
        {
            // Lists ArmViewMode.ShengJiQiangHua arms as returned by ArmSE, with one pick.
            WuJiangTab tbAll = new WuJiangTab();
            tbAll.PageHepler = pageHepler2;
            tbAll.onFillData = delegate
            {
                List<ArmObject> list = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.ShengJiQiangHua));
                tbAll.PageHepler.InitList<ArmObject>(list);
            };
            tbAll.name = "选择强化";
            tbAll.MaxSelectCount = 1;
            tbAll.CanCommit = true;
            this.tabs.Add(tbAll);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.Empty)
        {
            // Sets neither MaxSelectCount nor CanCommit, so the commit button stays hidden and the
            // click behaviour depends on WuJiangTab's own default limit.
            WuJiangTab tbEmpty = new WuJiangTab();
            tbEmpty.PageHepler = pageHepler2;
            tbEmpty.onFillData = delegate
            {
                tbEmpty.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty)));
            };
            tbEmpty.name = "空闲";
            this.tabs.Add(tbEmpty);
            this.Show();
        }
        else if (this.UIMode == WuJiangUIMode.JiaoYi)
        {
            // Lists arms from ArmViewMode.NoBind with one pick and commit enabled.
            WuJiangTab tbJiaoyi = new WuJiangTab();
            tbJiaoyi.PageHepler = pageHepler2;
            tbJiaoyi.onFillData = delegate
            {
                tbJiaoyi.PageHepler.InitList<ArmObject>(new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.NoBind)));
            };
            tbJiaoyi.name = "交易";
            tbJiaoyi.MaxSelectCount = 1;
            tbJiaoyi.CanCommit = true;
            this.tabs.Add(tbJiaoyi);
            this.Show();
        }
    }

    /// <summary>
    /// Returns a new list of fixed card ids on every call. Only the general ShengJi tab reads it,
    /// to exclude those cards.
    /// </summary>
    private List<int> sf包含经验卡()
    {
        List<int> result = new List<int>();
        result.Add(233);
        result.Add(234);
        result.Add(235);
        result.Add(6234);
        result.Add(6235);
        return result;
    }

    /// <summary>
    /// Reads the caller's parameters and builds the tabs. If the dictionary is empty, nothing is
    /// set and no tabs are created.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        this.mBianduiObj = null;
        if (objects.Count > 0)
        {
            // "mode" is required whenever any parameter is passed. A missing key throws
            // KeyNotFoundException, and a value that is not a boxed int throws
            // InvalidCastException.
            this.UIMode = (WuJiangUIMode)((int)objects["mode"]);
            if (objects.ContainsKey("ClickCommit"))
            {
                this.Commit = (WuJiangUI.ClickCommit)objects["ClickCommit"];
            }
            if (objects.ContainsKey("ShowCount"))
            {
                this.onShowCount = (WuJiangUI.ShowCount)objects["ShowCount"];
            }
            if (objects.ContainsKey("maxCount"))
            {
                this.maxSelectCount = (int)objects["maxCount"];
            }
            if (objects.ContainsKey("Selected"))
            {
                this.SelectList = (List<object>)objects["Selected"];
            }
            if (objects.ContainsKey("hide"))
            {
                this.hideids = (List<ulong>)objects["hide"];
            }
            if (objects.ContainsKey("biandui"))
            {
                this.mBianduiObj = (BianDuiObj)objects["biandui"];
            }
            if (objects.ContainsKey("build"))
            {
                this.buildingObj = (BuildingObj)objects["build"];
            }
            // Runs last, so the fill delegates and tab limits see the maxCount, hide list and
            // building supplied above.
            this.InitBtnMode();
        }
    }

    //显示
    private void Show()
    {
        // Turns tabs into pooled tab buttons, sets up the TabHelper and selects tab 0.
        this.btnList.Clear(); //按钮列表
        UIGrid component = transform.FindChild("LTabBar").GetComponent<UIGrid>();
        // Returns earlier pooled tab buttons under LTabBar to ObjPool before new ones are taken,
        // so the bar holds one button per tab.
        ObjPool.ReturnCollect("WuJiangTab", component.transform);
        for (int i = 0; i < this.tabs.Count; i++)
        {
            UnityEngine.GameObject gameObject = ObjPool.TransformOne(component.transform, "WuJiangTab");
            // The index as the name ties each button to its position in tabs and btnList.
            gameObject.name = i.ToString();
            gameObject.transform.FindChild("label").GetComponent<UILabel>().text = this.tabs[i].name;
            this.btnList.Add(gameObject);
        }
        if (this.btnList.Count == 0)
        {
            transform.FindChild("LTabBar").gameObject.SetActive(false);
        }
        else
        {
            component.Reposition();
            this.menuHelper = base.gameObject.AddComponent<TabHelper>();
            this.menuHelper.Enabled = true;//激活
            this.menuHelper.addEventListener(HelpEvent.TabChanged, new NbLab.U3D.Event.EventDispatcher.EventCallback(onMenuChanged));
            this.menuHelper.objects = this.btnList.ToArray();
            // Setting SelectIndex fires TabChanged, which sets tabIndex and runs ShowTab. The
            // tab check below reads tabIndex, which is set even when ShowTab only queues the tab.
            this.menuHelper.SelectIndex = 0;  //初始化第0个
            // The badge goes on btnList[3], the fourth Normal tab (保管). It appears only if new
            // cards were counted and the first tab is selected. For example, 4 new cards show "4"
            // on that button.
            if (this.UIMode == WuJiangUIMode.Normal && this.mNewWJCount > 0 && this.tabs[this.tabIndex].name == "全部")
            {
                this.btnList[3].transform.FindChild("InfoFlag").gameObject.SetActive(true);
                this.btnList[3].transform.FindChild("Count").gameObject.SetActive(true);
                this.btnList[3].transform.FindChild("Count").GetComponent<UILabel>().text = this.mNewWJCount.ToString();
            }
            // With a single tab the bar is hidden, but that tab has already been selected and
            // shown.
            if (this.btnList.Count == 1)
            {
                base.transform.FindChild("LTabBar").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The selected tab gets the btn_light sprite and a disabled collider, so it cannot be clicked
    /// again. Every other tab gets btn_dark and an active collider.
    /// </summary>
    private void MenuChangeState(UnityEngine.GameObject obj, bool Enabled, int spriteIndex)  //切换菜单状态
    {
        if (Enabled)
        {
            ((BoxCollider)obj.GetComponent(typeof(BoxCollider))).enabled = false;
            obj.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "btn_light";
            return;
        }
        ((BoxCollider)obj.GetComponent(typeof(BoxCollider))).enabled = true;
        obj.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "btn_dark";
    }

    /// <summary>
    /// Handles TabChanged: stores the new index, restyles every button, and shows the chosen tab
    /// from page 0. Switching tabs therefore always starts at the first page.
    /// </summary>
    private void onMenuChanged(NbLab.U3D.Event.CEvent evt) //菜单改变事件
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < this.btnList.Count; i++)
        {
            this.MenuChangeState(this.btnList[i], i == this.tabIndex, i);
        }
        this.ShowTab(this.tabs[this.tabIndex], 0);

    }

    /// <summary>
    /// Capacity of the stored-card area. It is 60 at level 0 and 60+40+(level−1)×10 for levels
    /// 1–10, with higher levels clamped to 10. For example, level 1 gives 100, level 3 gives 120
    /// and level 15 gives 190, while a negative level gives 0.
    /// </summary>
    private int GetBaoGuanWuJiangMaxCount(int viplevel)
    {
        if (viplevel > 10)
        {
            viplevel = 10;
        }
        if (viplevel == 0)
        {
            return this.mNormalMax;
        }
        if (viplevel > 0 && viplevel <= 10)
        {
            return this.mNormalMax + 40 + (viplevel - 1) * 10;
        }
        return 0;
    }

    public override void Update()
    {
        base.Update();
        // Replays a display request that ShowTab deferred while the view was inactive. The pending
        // tab is cleared before ShowTab runs, so it is consumed exactly once.
        if (this.waitTab != null && base.gameObject.activeSelf)
        {
            WuJiangTab tab = this.waitTab;
            this.waitTab = null;
            this.ShowTab(tab, this.waitpageindex);
            this.waitpageindex = 0;
        }
    }

    /// <summary>
    /// While the object is inactive, only the tab and page are remembered. Otherwise the lists are
    /// rebuilt, the page is selected and the labels and buttons are updated for the tab.
    /// </summary>
    private void ShowTab(WuJiangTab tab, int pageindex) //显示标签页
    {
        if (!base.gameObject.activeSelf)
        {
            this.waitTab = tab;
            this.waitpageindex = pageindex;
        }
        else
        {
            this.CurrentTab = tab;
            // All three helpers are cleared because the tabs share them and only one of them
            // belongs to the new tab. Without this, another list's items would stay on screen.
            this.pageHepler0.Clear();
            this.pageHepler1.Clear();
            this.pageHepler2.Clear();
            // From here on the tab's own limit governs clicks, replacing any value that came from
            // InitData.
            this.maxSelectCount = this.CurrentTab.MaxSelectCount;
            this.CurrentPageHelper = this.CurrentTab.PageHepler;
            // Points the grid's MyCenterOnChild at this helper, so centring events from the grid
            // refer to the list actually shown.
            CurrentPageHelper.rootGrid.GetComponent<MyCenterOnChild>().Hepler = this.CurrentPageHelper;//设置帮助类
            // The data is loaded before the page index is set and ShowPage reads PageCount, so the
            // label and arrows describe the freshly filled list.
            this.CurrentTab.onFillData.Invoke();//填充数据
            this.CurrentPageHelper.PageIndex = pageindex;
            this.ShowPage();//显示页码
            this.CurrentPageHelper.ChangePage2();//更新样式

            if (this.UIMode == WuJiangUIMode.Normal)
            {
                // Idle count is the idle arms plus formation 0 members. The limit is the maxnumber
                // entry of zhudianDict for the level of the building at position 1. For example, 7
                // idle arms, 5 members and a limit of 20 give "空闲武将:12/20".
                if (this.CurrentTab.name == "空闲")
                {
                    int bd_level = BuildSE.me.FindBuildByPos(1u).bd_level;
                    int num = 0;
                    List<ArmObject> source = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.Empty));
                    num += source.Count;
                    BianDuiObj biandui = ArmSE.me.GetBiandui(0u);
                    num += biandui.Arms.Count;
                    int maxnumber = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[bd_level].maxnumber;
                    this.mLabMaxEmpty.text = "空闲武将:" + num.ToString() + "/" + maxnumber.ToString();
                }
                else if (this.CurrentTab.name == "保管")
                {
                    // Shows the stored count against GetBaoGuanWuJiangMaxCount for the VIP level.
                    // It also hides the badge and caches the fourth button's Anim child and
                    // Animation, which onUseGoodsAck uses later.
                    this.mLabMaxEmpty.text = "保管武将:" + CangKuSE.me.Cards.Count.ToString() + "/" + this.GetBaoGuanWuJiangMaxCount((int)PlayerSE.me.vipLevel).ToString();
                    this.btnList[3].transform.FindChild("InfoFlag").gameObject.SetActive(false);
                    this.btnList[3].transform.FindChild("Count").gameObject.SetActive(false);
                    this.mAnimObj = this.btnList[3].transform.FindChild("Anim").gameObject;
                    this.btnAnimObj = this.btnList[3].GetComponent<UnityEngine.Animation>();
                    List<CardItemObj> cards = new List<CardItemObj>(CangKuSE.me.Cards);
                    // Clears isNew on every stored card once the tab has been opened. Later fills
                    // of this tab then stop putting those cards first or flagging them as new.
                    using (List<CardItemObj>.Enumerator enumerator = cards.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            CardItemObj current = enumerator.Current;
                            if (current.isNew)
                            {
                                current.isNew = false;
                            }
                        }
                    }
                }
                else
                {
                    this.mLabMaxEmpty.text = string.Empty;
                }
            }
            // Falls back to the tab name followed by 武将 when the tab has no title of its own.
            if (string.IsNullOrEmpty(this.CurrentTab.title))
            {
                this.labTitle.text = this.CurrentTab.name + "武将";
            }
            else
            {
                this.labTitle.text = this.CurrentTab.title;
            }
            // The commit and use buttons follow the flags of the shown tab, so they change with
            // each tab switch.
            this.btnCommit.SetActive(this.CurrentTab.CanCommit);
            this.btnUse.SetActive(this.CurrentTab.CanUse);
        }
    }

    /// <summary>
    /// Finds the fixed child objects, creates and configures the three page helpers, and subscribes
    /// to the view's events and to UseGoodsAck. It must run before InitData so that the tabs get
    /// non-null helpers.
    /// </summary>
    public override void onRegister()
    {
        Page = transform.FindChild("UIGroup").FindChild("Title").FindChild("Page").GetComponent<UILabel>(); //页码
        leftArrow = transform.FindChild("UIGroup").FindChild("Tips").FindChild("Left").gameObject;
        rightArrow = transform.FindChild("UIGroup").FindChild("Tips").FindChild("Right").gameObject;
        labTitle = transform.FindChild("UIGroup").FindChild("labTitle").GetComponent<UILabel>();
        btnUse = transform.FindChild("UIGroup").FindChild("btn0shiyong").gameObject;
        btnUse.SetActive(false);
        btnHelp = transform.FindChild("UIGroup").FindChild("BtnHelp").gameObject;
        btnCommit = transform.FindChild("UIGroup").FindChild("BtnCommit").gameObject;
        btnCommit.SetActive(false);
        labCount = transform.FindChild("labCount").GetComponent<UILabel>();
        pageHepler0 = CreateHelper<PageHepler>(gameObject);//帮助类
        pageHepler0.pagePanel = this.transform.FindChild("WujiangList0").GetComponent<UIPanel>();
        pageHepler0.rootGrid = this.transform.FindChild("WujiangList0").FindChild("WuJiangGrid").GetComponent<UIGrid>();
        pageHepler0.AniLocal = new UnityEngine.Vector3(0f, 0f, 0f);
        // 5 cells of 166 per line with 10 per page gives two lines of five. The fill callback is
        // onFillItem0.
        pageHepler0.CellWidth = 166;
        pageHepler0.CellHeigth = 190;
        pageHepler0.MaxPerLine = 5;
        pageHepler0.PageSize = 10;
        pageHepler0.CacheLength = 1;
        pageHepler0.itemName = "ArmHeadIitem0";
        pageHepler0.onFillItem += this.onFillItem0;
        pageHepler0.PageWidth = 913;
        pageHepler0.BoxCenter = new UnityEngine.Vector3(0f, 0f, -2f);
        pageHepler0.BoxSize = new UnityEngine.Vector3(850f, 400f, 1f);
        pageHepler0.onRegister();

        pageHepler1 = CreateHelper<PageHepler>(gameObject);
        pageHepler1.pagePanel = this.transform.FindChild("WujiangList").GetComponent<UIPanel>();
        pageHepler1.rootGrid = this.transform.FindChild("WujiangList").FindChild("WuJiangGrid").GetComponent<UIGrid>();
        pageHepler1.AniLocal = new UnityEngine.Vector3(0f, 0f, 0f);
        // 4 cells of 210 per line with 8 per page gives two lines of four, using the ArmHeadIitem1
        // item and onFillItem1 for cards.
        pageHepler1.CellWidth = 210;
        pageHepler1.CellHeigth = 190;
        pageHepler1.MaxPerLine = 4;
        pageHepler1.PageSize = 8;
        pageHepler1.PageWidth = 913;
        pageHepler1.CacheLength = 1;
        pageHepler1.BoxCenter = new UnityEngine.Vector3(0f, 0f, -2f);
        pageHepler1.BoxSize = new UnityEngine.Vector3(850f, 400f, 1f);
        pageHepler1.itemName = "ArmHeadIitem1";
        pageHepler1.onFillItem += this.onFillItem1;
        pageHepler1.onRegister();


        // Configured like pageHepler1 but under WujiangList2, with onFillItem2 filling ArmObject
        // entries.
        this.pageHepler2 = base.CreateHelper<PageHepler>(base.gameObject);
        this.pageHepler2.pagePanel = base.transform.FindChild("WujiangList2").GetComponent<UIPanel>();
        this.pageHepler2.rootGrid = base.transform.FindChild("WujiangList2").FindChild("WuJiangGrid").GetComponent<UIGrid>();
        this.pageHepler2.AniLocal = new UnityEngine.Vector3(0f, 0f, 0f);
        this.pageHepler2.CellWidth = 210;
        this.pageHepler2.CellHeigth = 190;
        this.pageHepler2.MaxPerLine = 4;
        this.pageHepler2.PageSize = 8;
        this.pageHepler2.PageWidth = 913;
        this.pageHepler2.CacheLength = 1;
        this.pageHepler2.BoxCenter = new UnityEngine.Vector3(0f, 0f, -2f);
        this.pageHepler2.BoxSize = new UnityEngine.Vector3(850f, 400f, 1f);
        this.pageHepler2.itemName = "ArmHeadIitem1";
        this.pageHepler2.onFillItem += this.onFillItem2;
        this.pageHepler2.onRegister();

        this.labCount.text = string.Empty;
        // Centring events change the page, arm deletions and card changes refill the current list,
        // and UseGoodsAck reports the result of the use button.
        base.addEventListener(HelpEvent.Center, onCenterChange);
        this.mLabMaxEmpty = base.transform.FindChild("EmptyLab").GetComponent<UILabel>();
        this.mLabMaxEmpty.text = string.Empty;
        base.addEventListener(DataChangeEvent.ArmAndSkllChange, this.onArmAndSkllChange);
        base.addEventListener(DataChangeEvent.ChangeCard, this.onCardChange);
        base.addEventListener(DataChangeEvent.RemoveCard, this.onCardChange);
        reciveListener(protoc.ProtocType.UseGoodsAck, onUseGoodsAck);
    }

    /// <summary>
    /// Reports a successful use. ErrorCode decides success from error_no. In Normal mode it also
    /// plays the button animation that was cached when the 保管 tab was shown.
    /// </summary>
    private void onUseGoodsAck(ReviceEvent evt)
    {
        protoc.gameproto.UseGoodsAck msg = evt.GetMsg<protoc.gameproto.UseGoodsAck>();
        if (this.ErrorCode(msg.error_no))
        {
            this.Warn("使用武将成功!");
            if (this.UIMode == WuJiangUIMode.Normal)
            {
                this.mAnimObj.SetActive(true);
                this.btnAnimObj.Play();
            }
        }
    }

    /// <summary>
    /// Refills the current tab at its current page, but only when the card list is on screen.
    /// </summary>
    private void onCardChange(NbLab.U3D.Event.CEvent evt)
    {
        DataChangeEvent dataChangeEvent = evt.toEvent<DataChangeEvent>();
        if (this.CurrentPageHelper == this.pageHepler1)
        {
            int pageIndex = this.CurrentPageHelper.PageIndex;
            this.ShowTab(this.CurrentTab, pageIndex);
        }
    }

    private void onArmAndSkllChange(NbLab.U3D.Event.CEvent evt)
    {
        DataChangeEvent dataChangeEvent = evt.toEvent<DataChangeEvent>();
        // Refills only for a "DelArm" change and only while one of the arm lists is shown, keeping
        // the page the user was on.
        if (dataChangeEvent.ChangeObj == (object)"DelArm" && (this.CurrentPageHelper == this.pageHepler0 || this.CurrentPageHelper == this.pageHepler2))
        {
            int pageIndex = this.CurrentPageHelper.PageIndex;
            this.ShowTab(this.CurrentTab, pageIndex);
        }
    }

    /// <summary>
    /// Writes the page label and arrow states. With no pages it shows "0/0"; otherwise PageIndex is
    /// shown 1-based. For example, index 0 of 3 shows "1/3" with only the right arrow, and index 2
    /// of 3 shows "3/3" with only the left arrow.
    /// </summary>
    private void ShowPage()//显示页面
    {
        if (this.CurrentPageHelper.PageCount == 0)
        {
            this.Page.text = this.CurrentPageHelper.PageIndex + "/" + this.CurrentPageHelper.PageCount;
        }
        else
        {
            this.Page.text = this.CurrentPageHelper.PageIndex + 1 + "/" + this.CurrentPageHelper.PageCount;
        }
        this.leftArrow.SetActive((this.CurrentPageHelper.PageIndex > 0 && this.CurrentPageHelper.PageCount > 1));
        this.rightArrow.SetActive((this.CurrentPageHelper.PageIndex < this.CurrentPageHelper.PageCount - 1));
    }

    /// <summary>
    /// Uses the centred object's name as the new page index. A name that is not an integer throws
    /// during parsing and is ignored by the empty catch, and the same page causes no redraw.
    /// </summary>
    private void onCenterChange(NbLab.U3D.Event.CEvent evt)
    {
        UnityEngine.GameObject go = evt.toEvent<HelpEvent>().go;
        try
        {
            int num = int.Parse(go.gameObject.name); //整数类型转换
            if (num == this.CurrentPageHelper.PageIndex)
            {
                return;
            }
            this.CurrentPageHelper.PageIndex = num;//切换下标
            this.ShowPage();
            this.CurrentPageHelper.ChangePage2();
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Draws one ArmObject cell in the Normal-mode list: quality background, troop bar and value,
    /// name and icon. It also draws the formation 0 and 1 markers, the selection mark, the state
    /// flag, and an Info text that depends on the mode.
    /// </summary>
    private void onFillItem0(object dataitem, UnityEngine.GameObject pageitem)//填充数据
    {
        ArmObject arm = (ArmObject)dataitem;
        NBDragPanelContents nBDragPanelContents = pageitem.GetComponent<NBDragPanelContents>();
        // The drag component is added only if it is missing, so refilling the same cell does not
        // stack copies.
        if (nBDragPanelContents == null)
        {
            pageitem.AddComponent<NBDragPanelContents>();
        }
        // The background sprite name is "b" followed by the card's PinZhiID, for example "b3".
        pageitem.transform.FindChild("fix").FindChild("Background").GetComponent<UISprite>().spriteName = "b" + arm.Card.PinZhiID;
        // Fills the bar with binglizhi divided by max_binglizhi. For example, 300 of 1000 gives
        // 0.3.
        pageitem.transform.FindChild("fix").FindChild("Bingli").GetComponent<UISlider>().sliderValue = (float)(arm.Record.binglizhi * 1) / (float)(arm.Record.max_binglizhi * 1);
        pageitem.transform.FindChild("fix").FindChild("labBingLi").GetComponent<UILabel>().text = (arm.Record.binglizhi * 1).ToString();
        pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = arm.Card.name;
        WaitLoadHelper component = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        string text = IDSE.me.GetIDString(arm.Card.id) + ".jpg";
        component.url = text;
        component.Load();
        pageitem.transform.FindChild("fix").FindChild("State_Zz").gameObject.SetActive(ArmSE.me.GetBiandui(0u).sf是否包含(arm.id));
        pageitem.transform.FindChild("fix").FindChild("State_Jj").gameObject.SetActive(ArmSE.me.GetBiandui(1u).sf是否包含(arm.id));
        // The selection mark is redrawn from SelectList, so a selected item keeps its mark when
        // its page is rebuilt.
        pageitem.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(this.SelectList.Contains(arm));
        pageitem.transform.FindChild("fix").FindChild("Flag").gameObject.SetActive(this.CheckState(arm));
        pageitem.transform.FindChild("fix").FindChild("Flag").GetComponent<UISprite>().spriteName = this.GetArmState(arm);
        // Each mode branch returns after writing Info. Modes with no branch leave the Info object
        // as it is.
        if (this.UIMode == WuJiangUIMode.DangGuan)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = ("功勋 " + arm.Record.exploit.ToString());
            return;
        }
        if (this.UIMode == WuJiangUIMode.EmptyAndGuan)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = arm.tunshiexp.ToString() + "经验";
            return;
        }
        if (this.UIMode == WuJiangUIMode.XiuLian)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = string.Empty;
            return;
        }
        if (this.UIMode == WuJiangUIMode.SelectZhenTaoBianDui || this.UIMode == WuJiangUIMode.SelectJingJiBianDui)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = arm.Card.fcost.ToString() + "cost";
        }
    }

    /// <summary>
    /// Draws one stored-card cell. The troop bar is fixed at full and "1000", and both formation
    /// markers are hidden because a stored card cannot be a formation member.
    /// </summary>
    private void onFillItem1(object dataitem, UnityEngine.GameObject pageitem)//填充item 
    {
        CardItemObj cardItemObj = (CardItemObj)dataitem;
        NBDragPanelContents nBDragPanelContents = pageitem.GetComponent<NBDragPanelContents>();
        if (nBDragPanelContents == null)
        {
            pageitem.AddComponent<NBDragPanelContents>();
        }
        pageitem.transform.FindChild("fix").FindChild("Background").GetComponent<UISprite>().spriteName = "b" + cardItemObj.Record.PinZhiID;
        pageitem.transform.FindChild("fix").FindChild("Bingli").GetComponent<UISlider>().sliderValue = 1f;
        pageitem.transform.FindChild("fix").FindChild("labBingLi").GetComponent<UILabel>().text = "1000";
        WaitLoadHelper component2 = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        string text = IDSE.me.GetIDString(cardItemObj.Record.id) + ".jpg";
        component2.url = text;
        component2.Load();
        if (this.UIMode == WuJiangUIMode.EmptyAndGuan)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            // Shows the same value the card sort uses: tunshiexp × card_level × 2^(card_star−1).
            // For example, tunshiexp 50, level 2 and star 3 give 50×2×4 = 400, shown as "400经验".
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = ((int)(cardItemObj.Record.tunshiexp * cardItemObj.card_level * (int)Mathf.Pow(2f, (float)(cardItemObj.card_star - 1)))).ToString() + "经验";
            pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = cardItemObj.Record.name;
        }
        else
        {
            // Outside EmptyAndGuan the name carries the stack count, for example a count of 3
            // gives "name(3)".
            pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = cardItemObj.Record.name + "(" + cardItemObj.number + ")";
            if (this.UIMode == WuJiangUIMode.Normal)
            {
                // The flag is hidden first so that it shows only for a card whose isNew is still
                // set.
                pageitem.transform.FindChild("fix").FindChild("Flag").gameObject.SetActive(false);
                if (cardItemObj.isNew)
                {
                    pageitem.transform.FindChild("fix").FindChild("Flag").GetComponent<UISprite>().spriteName = "ic_new";
                    pageitem.transform.FindChild("fix").FindChild("Flag").gameObject.SetActive(true);
                }
            }
        }
        pageitem.transform.FindChild("fix").FindChild("State_Zz").gameObject.SetActive(false);
        pageitem.transform.FindChild("fix").FindChild("State_Jj").gameObject.SetActive(false);
        pageitem.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(this.SelectList.Contains(cardItemObj));
    }

    /// <summary>
    /// Draws one ArmObject cell in the shared arm list. The Info text is chosen by UIMode, and the
    /// formation markers and selection mark are drawn after it.
    /// </summary>
    private void onFillItem2(object dataitem, UnityEngine.GameObject pageitem)
    {
        ArmObject arm = (ArmObject)dataitem;
        NBDragPanelContents nBDragPanelContents = pageitem.GetComponent<NBDragPanelContents>();
        if (nBDragPanelContents == null)
        {
            pageitem.AddComponent<NBDragPanelContents>();
        }
        pageitem.transform.FindChild("fix").FindChild("Background").GetComponent<UISprite>().spriteName = "b" + arm.Card.PinZhiID;
        pageitem.transform.FindChild("fix").FindChild("Bingli").GetComponent<UISlider>().sliderValue = (float)(arm.Record.binglizhi * 1) / (float)(arm.Record.max_binglizhi * 1);
        pageitem.transform.FindChild("fix").FindChild("labBingLi").GetComponent<UILabel>().text = (arm.Record.binglizhi * 1).ToString();
        pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = arm.Card.name;
        pageitem.transform.FindChild("fix").FindChild("Flag").gameObject.SetActive(this.CheckState(arm));
        pageitem.transform.FindChild("fix").FindChild("Flag").GetComponent<UISprite>().spriteName = this.GetArmState(arm);
        WaitLoadHelper component = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        string text = IDSE.me.GetIDString(arm.Card.id) + ".jpg";
        component.url = text;
        component.Load();
        if (this.UIMode == WuJiangUIMode.EmptyAndGuan)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = arm.tunshiexp.ToString() + "经验";
        }
        else if (this.UIMode == WuJiangUIMode.ShengJi)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "等级Lv" + arm.Record.level.ToString();
        }
        else if (this.UIMode == WuJiangUIMode.XiuLian)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            // Each kind of training building shows its own stat level. Any other building kind
            // leaves the Info text unchanged.
            switch (this.buildingObj.bd_kind)
            {                
                case protoc.gameproto.BUILDING_KIND.e_building_xiuliansuo_wu:
                    pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "武Lv" + arm.Record.wu_level.ToString();
                    break;
                case protoc.gameproto.BUILDING_KIND.e_building_xiuliansuo_fang:
                    pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "防Lv" + arm.Record.fang_level.ToString();
                    break;
                case protoc.gameproto.BUILDING_KIND.e_building_xiuliansuo_min:
                    pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "敏Lv" + arm.Record.minjie_level.ToString();
                    break;
                case protoc.gameproto.BUILDING_KIND.e_building_xiuliansuo_zhi:
                    pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "智Lv" + arm.Record.zhi_level.ToString();
                    break;
                case protoc.gameproto.BUILDING_KIND.e_building_xiuliansuo_ren:
                    pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "仁Lv" + arm.Record.ren_level.ToString();
                    break;
            }

        }
        else if (this.UIMode == WuJiangUIMode.SelectZhenTaoBianDui || this.UIMode == WuJiangUIMode.SelectJingJiBianDui)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = arm.Card.fcost.ToString() + "cost";
        }
        else if (this.UIMode == WuJiangUIMode.DangGuan)
        {
            // DangGuan writes 功勋 only for the e_building_zhu_dian building. For any other building
            // the Info object is left unchanged.
            if (this.buildingObj.bd_kind == protoc.gameproto.BUILDING_KIND.e_building_zhu_dian)
            {
                pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
                pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "功勋:" + arm.Record.exploit.ToString();
            }
        }
        else if (this.UIMode == WuJiangUIMode.LianHunQiangHua)
        {
            pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
            pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "修炼总和:" + arm.Record.xiu_lian_dian.ToString();
        }

        pageitem.transform.FindChild("fix").FindChild("State_Zz").gameObject.SetActive(ArmSE.me.GetBiandui(0u).sf是否包含(arm.id));
        pageitem.transform.FindChild("fix").FindChild("State_Jj").gameObject.SetActive(ArmSE.me.GetBiandui(1u).sf是否包含(arm.id));
        pageitem.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(this.SelectList.Contains(arm));
    }

    /// <summary>
    /// True when the arm is hurt (is_in_hurt equals 1), is in the e_arm_in_sell position, or has
    /// any buffer. This decides whether the Flag sprite is visible.
    /// </summary>
    private bool CheckState(ArmObject arm)//检查状态
    {
        if (arm.Record.is_in_hurt == 1)
        {
            return true;
        }
        if (arm.Record.position == protoc.gameproto.ARM_POSITION.e_arm_in_sell)
        {
            return true;
        }
        if (arm.BufferList.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the Flag sprite name. An arm with buffers gets "zhiliao" when ArmSE reports it in the
    /// hospital and "xiulian" otherwise. An arm without buffers gets "hurt" before "chushou", so a
    /// hurt arm on sale shows "hurt". An arm with no state gets an empty name.
    /// </summary>
    private string GetArmState(ArmObject armobj)//获取武将状态
    {
        if (this.CheckState(armobj))
        {
            if (armobj.BufferList.Count > 0)
            {
                bool flag = ArmSE.me.IsInHospetal(armobj);
                UnityEngine.Debug.Log("是否在医馆:" + flag);
                if (flag)
                {
                    return "zhiliao";
                }
            }
            else
            {
                if (armobj.Record.is_in_hurt == 1)
                {
                    return "hurt";
                }
                if (armobj.Record.position == protoc.gameproto.ARM_POSITION.e_arm_in_sell)
                {
                    return "chushou";
                }
            }
            if (armobj.BufferList.Count > 0)
            {
                return "xiulian";
            }
            return string.Empty;
        }
        return string.Empty;
    }

    /// <summary>
    /// Routes clicks by the target object's name: commit, detail button, list item, help, and the
    /// named buttons handled in the final switch.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)//UI点击事件
    {
        UnityEngine.GameObject gameObject = evt.Targert;
        string name = gameObject.name;
        if (name == this.btnCommit.name)
        {
            this.PlaySoundEff(MusicManagerUI.me.MusicButton);
            if (this.Commit != null)
            {
                // An empty selection only warns and keeps the view open.
                if (this.SelectList.Count == 0)
                {
                    this.Warn("选择为空,请重新选择.");
                }
                else
                {
                    // In the formation modes the fcost of the selected arms is summed first. For
                    // example, 3+4+5 = 12 against a MaxCost of 10 warns and stops before the
                    // commit.
                    if (this.UIMode == WuJiangUIMode.SelectZhenTaoBianDui || this.UIMode == WuJiangUIMode.SelectJingJiBianDui)
                    {
                        float num = 0f;
                        using (List<object>.Enumerator enumerator = this.SelectList.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                object current = enumerator.Current;
                                if (current is ArmObject)
                                {
                                    ArmObject armObject = (ArmObject)current;
                                    num += armObject.Card.fcost;
                                }
                            }
                        }
                        if (num > AppContext.me.MaxCost)
                        {
                            this.Warn("Cost值超过上限");
                            return;
                        }
                    }
                    // The callback gets the same list object, which is cleared right after it
                    // returns, so a callback that keeps the list has to copy it. The view then
                    // pops itself from the AppContext stack and closes.
                    this.Commit(this.SelectList);
                    this.SelectList.Clear();
                    AppContext.me.PopObj();
                    this.Close();
                }
            }
        }
        else if (name == "btnRm")
        {
            this.PlaySoundEff(MusicManagerUI.me.MusicButton);
            // btnRm sits two levels below the item root, whose name carries the data index.
            gameObject = gameObject.transform.parent.parent.gameObject;
            // The item name is the index plus a suffix. For example, "3_ArmHeadIitem1" becomes
            // "3", which fetches entry 3 of the current list for the detail event.
            int index = int.Parse(gameObject.name.Replace("_ArmHeadIitem1", string.Empty).Replace("_ArmHeadIitem0", string.Empty));
            object data = this.CurrentPageHelper.GetData(index);
            this.dEvent(new WuJiangEvent(WuJiangEvent.XiangXi, data, base.gameObject));
            AppContext.me.PushObj(base.gameObject);
        }
        else if (name.EndsWith("ArmHeadIitem1") || name.EndsWith("ArmHeadIitem0"))
        {
            this.PlaySoundEff(MusicManagerUI.me.MusicButton);
            // The clicked object is the item root itself, so its name gives the data index
            // directly, in the same way as for btnRm.
            int index2 = int.Parse(evt.Targert.name.Replace("_ArmHeadIitem1", string.Empty).Replace("_ArmHeadIitem0", string.Empty));
            object data2 = this.CurrentPageHelper.GetData(index2);
            // In multi-select a click toggles the item. Adding is refused once the count reaches
            // the limit, and in formation modes also when an arm with the same card name is
            // already selected.
            if (this.maxSelectCount > 1)
            {
                if (this.SelectList.Contains(data2))
                {
                    gameObject.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(false);
                    this.SelectList.Remove(data2);
                }
                else
                {
                    if (this.SelectList.Count < this.maxSelectCount)
                    {
                        if (this.UIMode == WuJiangUIMode.SelectZhenTaoBianDui || this.UIMode == WuJiangUIMode.SelectJingJiBianDui)
                        {
                            ArmObject armObject = (ArmObject)data2;
                            List<string> list = new List<string>();
                            list.Clear();
                            using (List<object>.Enumerator enumerator = this.SelectList.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    object current = enumerator.Current;
                                    if (current is ArmObject)
                                    {
                                        ArmObject armObject2 = (ArmObject)current;
                                        list.Add(armObject2.Card.name);
                                    }
                                }
                            }
                            if (list.Contains(armObject.Card.name))
                            {
                                this.Warn("存在同名武将");
                                return;
                            }
                        }
                        this.SelectList.Add(data2);
                        gameObject.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(true);
                    }
                    else if (this.SelectList.Count == this.maxSelectCount)
                    {
                        this.Error("已经达到最大数量");
                    }
                }
                // The counter is redrawn after every toggle, including refused ones, with the
                // caller's format when one was given.
                if (this.onShowCount != null)
                {
                    this.labCount.text = this.onShowCount(this.SelectList, this.maxSelectCount);
                }
                else
                {
                    this.labCount.text = "选中:" + this.SelectList.Count + "/最大:" + this.maxSelectCount;
                }
                this.labCount.gameObject.SetActive(true);
            }
            else
            {
                // With a limit of 1, every visible item loses its mark and the list is replaced by
                // this item, so exactly one entry stays selected.
                if (this.maxSelectCount == 1)
                {
                    using (IEnumerator<UnityEngine.GameObject> enumerator2 = this.CurrentPageHelper.Items().GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            UnityEngine.GameObject current2 = enumerator2.Current;
                            current2.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(false);
                        }
                    }
                    this.SelectList.Clear();
                    this.SelectList.Add(data2);
                    gameObject.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(true);
                    return;
                }
                // Any other limit opens the detail view and pushes this view onto the AppContext
                // stack.
                this.dEvent(new WuJiangEvent(WuJiangEvent.XiangXi, data2, base.gameObject));
                AppContext.me.PushObj(base.gameObject);
            }
        }
        else if (name == "BtnHelp")
        {
            this.PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Pushes this view before opening HelpUI as a child of the top0 layer.
            AppContext.me.PushObj(base.gameObject);
            this.UIShow(UI.HelpUI).Params("winname", UI.WujiangUI).MiniLoader().SetParent(UILayer.top0).dEvent();
        }
        else
        {
            switch (evt.Targert.name)
            {
                case "btn_xiulian":
                    this.PlaySoundEff(MusicManagerUI.me.MusicButton);
                    this.ShowUI(UI.xiuLianUI);
                    break;
                case "btn0shiyong":
                    this.PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // Gives up early when sf是否可点击(1) returns false.
                    if (!this.sf是否可点击(1))
                    {
                        return;
                    }
                    if (this.SelectList.Count < 1)
                    {
                        this.Error("请先选择一个需要使用的武将");
                        return;
                    }
                    // The first selected entry is cast to CardItemObj, so this button only works
                    // with a selection from the card tab.
                    CardItemObj cardItemObj = (CardItemObj)this.SelectList[0];
                    // Cards with cardId 997 or 998 are refused with a warning. Any other card is
                    // sent as a UseGoodsReq of kind 1 with its Id, and onUseGoodsAck handles the
                    // reply.
                    if (cardItemObj.cardId != 997u && cardItemObj.cardId != 998u)
                    {
                        protoc.gameproto.UseGoodsReq msg = new protoc.gameproto.UseGoodsReq();
                        msg.kind = 1u;
                        msg.id = cardItemObj.Id;
                        this.Send(protoc.ProtocType.UseGoodsReq, msg);
                    }
                    else
                    {
                        this.Warn("特别奖励卡,无法使用");
                    }
                    break;
                // Pops this view from the AppContext stack and closes it without calling Commit.
                case "btnQuit":
                    this.PlaySoundEff(MusicManagerUI.me.MusicButton);
                    AppContext.me.PopObj();
                    this.Close();
                    break;
            }
        }


    }

    /// <summary>
    /// Commit callback type. It receives the selected ArmObject or CardItemObj entries, which are
    /// cleared after it returns.
    /// </summary>
    public delegate void ClickCommit(List<object> Data);

    /// <summary>
    /// Counter-format callback type. It receives the selection and the limit and returns the text
    /// for labCount.
    /// </summary>
    public delegate string ShowCount(List<object> Data, int maxCount);
}
