/*
 * Shows three leaderboards (prestige, player combat strength and single-arm strength) in one view
 * with three tabs. A tab change dispatches a PaiHangEvent request, and the answer comes back as a
 * DataChangeEvent: its ChangeObj names the category and its Data holds the ranked list. Every
 * answer is split the same way. The first three entries go into per-category top-three fields
 * drawn by ShowNo1_3, and the rest go to a PageHepler that calls onFillItem for each row. The
 * shared category string decides which branch the reply handler, ShowNo1_3 and onFillItem take, so
 * it must match the list the pager holds.
 */
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;

/// <summary>
/// Ranking view built on BaseView. InitData writes to the labels and the pager that onRegister
/// looks up and creates, so onRegister has to have run first.
/// </summary>
public class PaiHangUI : BaseView
{
    /// <summary>
    /// The three tab buttons in the order prestige, combat strength, arms. The array index is the
    /// tab index that onTabChanged and UI_OnClick compare against.
    /// </summary>
    private GameObject[] tabObjects;
    /// <summary>
    /// The tab selected last; click handling reads it to choose between the profile view and the
    /// arm view. currentTabindex, declared further down, instead holds the tab whose list was last
    /// requested, so selecting that same tab again sends no new request. Both start at 0, matching
    /// the prestige list InitData draws.
    /// </summary>
    private int tabIndex = 0;
    private TabHelper menuHelper;

    /// <summary>
    /// Scene objects for the first, second and third podium slots; ShowNo1_3 writes their labels
    /// and loads their avatars.
    /// </summary>
    private GameObject FistPlayerGo;
    private GameObject SecondPlayerGo;
    private GameObject ThridPlayerGo;

    /// <summary>
    /// Pager for the entries ranked fourth and below. It creates the RankItem rows and calls back
    /// into onFillItem and onClearState.
    /// </summary>
    private PageHepler pageHepler;

    /// <summary>
    /// Top three of the prestige list. Each of the three field triples keeps its values until a
    /// later reply of the same category replaces them.
    /// </summary>
    private PlayerInPaiHangBang no1;
    private PlayerInPaiHangBang no2;
    private PlayerInPaiHangBang no3;

    /// <summary>
    /// Top three of the player combat-strength list, filled from "zhanli" replies.
    /// </summary>
    private PlayerInPaiHangBang zhanliNo1;
    private PlayerInPaiHangBang zhanliNo2;
    private PlayerInPaiHangBang zhanliNo3;

    /// <summary>
    /// Top three of the single-arm strength list, filled from "arm" replies.
    /// </summary>
    private ArmInPaiHangBang mArmNo1;
    private ArmInPaiHangBang mArmNo2;
    private ArmInPaiHangBang mArmNo3;

    //我的总声望
    private UILabel mLabMyProperty;
    private UILabel mLabPage;
    /// <summary>
    /// Shows "当前排名: n" with the 1-based position of the local player in the full list, or "没上榜"
    /// when the player's name is not in it.
    /// </summary>
    private UILabel mLabMyRank;
    //状元还是爵位文字
    private UILabel mLabJueWei;

    /// <summary>
    /// Category of the list on screen: "zhanli", "arm", or anything else (including empty) for
    /// prestige. onTabChanged clears it and onPaiHangChange sets it from each reply.
    /// </summary>
    string category = string.Empty;

    /// <summary>
    /// Scroll panel that holds the rows; ReSetPlanePos moves it back to the origin on every tab
    /// change.
    /// </summary>
    private GameObject mPanel;
    /// <summary>
    /// Header over the value column; ShowNo1_3 sets it to total strength, strength or prestige
    /// depending on the category.
    /// </summary>
    private UILabel mLabTips;

    //记录当前的页头
    private int currentTabindex = 0;
    /// <summary>
    /// Strength bonus per skill, indexed by the skill's pinzhi minus one. Pinzhi 1 adds 10 and
    /// pinzhi 5 adds 400. A pinzhi outside 1 to 5 makes the lookup throw.
    /// </summary>
    int[] mZhanlis = new int[] { 10,50,100,200,400};
    /// <summary>
    /// Scratch list that getSkill refills for each arm and that getZhanliSum reads right
    /// afterwards.
    /// </summary>
    List<pEntitys.xml.SkillConfig.skillItem> armSkills = new List<pEntitys.xml.SkillConfig.skillItem>();


    /// <summary>
    /// Finds the child labels and podium slots by fixed paths. It configures the pager geometry
    /// (one row per line, 700 by 40 cells, four rows per page) and subscribes to the page-centering
    /// and leaderboard-reply events.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        // The slots sit under BestGroup as Frist, Second and Third; renaming those scene objects
        // breaks these lookups.
        FistPlayerGo   = this.transform.FindChild("BestGroup").FindChild("Frist").gameObject;
        SecondPlayerGo = this.transform.FindChild("BestGroup").FindChild("Second").gameObject;
        ThridPlayerGo  = this.transform.FindChild("BestGroup").FindChild("Third").gameObject;

        mLabMyProperty = this.transform.FindChild("MyPro").GetComponent<UILabel>();
        mLabPage = this.transform.FindChild("Page").GetComponent<UILabel>();
        mLabMyRank = this.transform.FindChild("MyRank").GetComponent<UILabel>();
        mLabTips = this.transform.FindChild("Tips").FindChild("exp").GetComponent<UILabel>();
        mLabJueWei = this.transform.FindChild("Tips").FindChild("juewei").GetComponent<UILabel>();

        // The same GoodsItems object is given to the pager as its UIPanel below, and ReSetPlanePos
        // repositions it.
        mPanel = this.transform.FindChild("pfix").FindChild("GoodsItems").gameObject;

        pageHepler = this.CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = this.transform.FindChild("pfix").FindChild("GoodsItems").GetComponent<UIPanel>();
        pageHepler.rootGrid = this.transform.FindChild("pfix").FindChild("GoodsItems").FindChild("Grid").GetComponent<UIGrid>();
        pageHepler.itemName = "RankItem";
        pageHepler.AniLocal = new Vector3(-67f, -126f, 0f);
        pageHepler.BoxSize = new Vector3(700f, 230, 1);
        pageHepler.BoxCenter = new Vector3(0, 0, -3);
        pageHepler.MaxPerLine = 1;
        pageHepler.CellWidth = 700;
        pageHepler.CellHeigth = 40;
        pageHepler.PageHeight = -165;
        pageHepler.PageWidth = 0;
        pageHepler.CacheLength = 3;

        pageHepler.PageSize = 4;

        // onFillItem reads the shared category field when a row is filled, so rows follow the
        // category set by the latest reply.
        pageHepler.onFillItem += onFillItem;
        pageHepler.onDel += onClearState;
        pageHepler.onRegister();

        // The grid's MyCenterOnChild gets a reference to the pager. The chosen page number later
        // arrives through HelpEvent.Center, which onCenter handles.
        pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;

        this.addEventListener(HelpEvent.Center, this.onCenter);

        //排行榜信息返回
        this.addEventListener(DataChangeEvent.PaiHangChange, this.onPaiHangChange);

    }

    /// <summary>
    /// Linear search for the local player by name; returns the first matching index or -1. Names
    /// are compared, not IDs, so a duplicate name resolves to the earlier entry. For a list [A, Me,
    /// B] it returns 1, shown as rank 2.
    /// </summary>
    public int  CheckMyZhanLiOrExp(List<PlayerInPaiHangBang> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].name == PlayerSE.me.playername)
            {
                return i;      
            }
        }
        return -1;
    }

    /// <summary>
    /// Same search over arm entries, comparing each entry's name field with the local player's
    /// name.
    /// </summary>
    public int CheckMyArm(List<ArmInPaiHangBang> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].name == PlayerSE.me.playername)
            {
                return i;
            }
        }
        return -1;
    }


    /// <summary>
    /// Handles a leaderboard reply. Each branch copies the list so that removing the top three
    /// leaves the sender's list unchanged, and computes the local rank on the full copy before any
    /// removal. It then moves up to three leading entries into the top-three fields, draws them,
    /// and hands the rest to the pager before showing the current page. Example: a reply of 10
    /// entries fills the three podium slots and pages 7 rows, ranks 4 to 10.
    /// </summary>
    private void onPaiHangChange(NbLab.U3D.Event.CEvent evt)
    {
        var e = evt.toEvent<DataChangeEvent>();
        // Stored before anything is drawn, because ShowNo1_3 and onFillItem branch on it.
        category = (string)e.ChangeObj;       
        if (category == "zhanli")
        {
            List<PlayerInPaiHangBang> Data1 = new List<PlayerInPaiHangBang>((List<PlayerInPaiHangBang>)e.Data);
            //我的排名
            int index = CheckMyZhanLiOrExp(Data1);
            if (index != -1)
            {
                mLabMyRank.text = "当前排名: " + (index + 1).ToString();
            }
            else
            {
                mLabMyRank.text = "没上榜";
            }
            // With fewer than three entries, the later slots are not assigned and keep whatever an
            // earlier reply of this category left in them.
            if (Data1.Count > 0)
            {
                zhanliNo1 = Data1[0];
                Data1.RemoveAt(0);
            }

            if (Data1.Count > 0)
            {
                zhanliNo2 = Data1[0];
                Data1.RemoveAt(0);
            }

            if (Data1.Count > 0)
            {
                zhanliNo3 = Data1[0];
                Data1.RemoveAt(0);
            }

            ShowNo1_3();

            pageHepler.InitList<PlayerInPaiHangBang>(Data1);
            pageHepler.ChangePage();
        }
        else if (category == "arm")
        {
            // Arm replies follow the same flow, using ArmInPaiHangBang, CheckMyArm and the mArmNo
            // fields.
            List<ArmInPaiHangBang> Data2 = new List<ArmInPaiHangBang>((List<ArmInPaiHangBang>)e.Data);
            //我的排名
            int index = CheckMyArm(Data2);
            if (index != -1)
            {
                mLabMyRank.text = "当前排名: " + (index + 1).ToString();
            }
            else
            {
                mLabMyRank.text = "没上榜";
            }
            if (Data2.Count > 0)
            {
                mArmNo1 = Data2[0];
                Data2.RemoveAt(0);
            }

            if (Data2.Count > 0)
            {
                mArmNo2 = Data2[0];
                Data2.RemoveAt(0);
            }

            if (Data2.Count > 0)
            {
                mArmNo3 = Data2[0];
                Data2.RemoveAt(0);
            }

            ShowNo1_3();

            pageHepler.InitList<ArmInPaiHangBang>(Data2);
            pageHepler.ChangePage();
        }
        else
        {
            // Any other category, including empty, is read as a prestige list of
            // PlayerInPaiHangBang.
            List<PlayerInPaiHangBang> Data = new List<PlayerInPaiHangBang>((List<PlayerInPaiHangBang>)e.Data);
            //我的排名
            int index = CheckMyZhanLiOrExp(Data);
            if (index != -1)
            {
                mLabMyRank.text = "当前排名: " + (index + 1).ToString();
            }
            else
            {
                mLabMyRank.text = "没上榜";
            }
            if (Data.Count > 0)
            {
                no1 = Data[0];
                Data.RemoveAt(0);
            }

            if (Data.Count > 0)
            {
                no2 = Data[0];
                Data.RemoveAt(0);
            }

            if (Data.Count > 0)
            {
                no3 = Data[0];
                Data.RemoveAt(0);
            }

            ShowNo1_3();

            pageHepler.InitList<PlayerInPaiHangBang>(Data);
            pageHepler.ChangePage();
        }
    }

    /// <summary>
    /// Page switch reported by the centering grid. The target object's name must be a page number,
    /// otherwise int.Parse throws. Centering on the page already shown returns without redrawing.
    /// </summary>
    private void onCenter(NbLab.U3D.Event.CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        int nextPage = int.Parse(go.name);
        if (nextPage == pageHepler.PageIndex)
        {
            return;
        }
        pageHepler.PageIndex = nextPage;
        pageHepler.ChangePage();
    }


    /// <summary>
    /// Fills one pager row for the current category. The value column shows zhanli for "zhanli" and
    /// "arm" and exp otherwise, and the ID column shows playerid or armid, which UI_OnClick later
    /// parses back. The juewei column shows a title name from PlayerLevelConfig for players and a
    /// card name from MyCardConfig for arms.
    /// </summary>
    private void onFillItem(object data, GameObject pageitem)
    {
        if (category == "zhanli")
        {
            var d = (PlayerInPaiHangBang)data;
            pageitem.transform.FindChild("fix").FindChild("exp").GetComponent<UILabel>().text = d.zhanli.ToString();
            pageitem.transform.FindChild("fix").FindChild("palyername").GetComponent<UILabel>().text = d.name;
            pageitem.transform.FindChild("fix").FindChild("ID").GetComponent<UILabel>().text = d.playerid.ToString();

            PageItem item = pageitem.GetComponent<PageItem>();

            // The rank is the number before "_RankItem" in the row's name plus 4, since the top
            // three are on the podium. A row named "0_RankItem" shows rank 4, and "5_RankItem"
            // shows 9.
            int _index = int.Parse(pageitem.name.Replace("_RankItem", string.Empty)) + 4;
            pageitem.transform.FindChild("fix").FindChild("Paiming").GetComponent<UILabel>().text = _index.ToString();

            // Title names come from PlayerLevelRecords indexed by the entry's title value.
            var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[d.title].name;
            pageitem.transform.FindChild("fix").FindChild("juewei").GetComponent<UILabel>().text = name;
        }
        else if (category == "arm")
        {
            var d = (ArmInPaiHangBang)data;
            pageitem.transform.FindChild("fix").FindChild("exp").GetComponent<UILabel>().text = d.zhanli.ToString();
            pageitem.transform.FindChild("fix").FindChild("palyername").GetComponent<UILabel>().text = d.name;
            pageitem.transform.FindChild("fix").FindChild("ID").GetComponent<UILabel>().text = d.armid.ToString();

            PageItem item = pageitem.GetComponent<PageItem>();

            int _index = int.Parse(pageitem.name.Replace("_RankItem", string.Empty)) + 4;
            pageitem.transform.FindChild("fix").FindChild("Paiming").GetComponent<UILabel>().text = _index.ToString();

            // Arm rows show the card name looked up by cardid in place of a title.
            pageitem.transform.FindChild("fix").FindChild("juewei").GetComponent<UILabel>().text = MyCardConfig.me.Cards[(uint)d.cardid].name.ToString();
        }
        else
        {
            var d = (PlayerInPaiHangBang)data;
            pageitem.transform.FindChild("fix").FindChild("exp").GetComponent<UILabel>().text = d.exp.ToString();
            pageitem.transform.FindChild("fix").FindChild("palyername").GetComponent<UILabel>().text = d.name;
            pageitem.transform.FindChild("fix").FindChild("ID").GetComponent<UILabel>().text = d.playerid.ToString();

            PageItem item = pageitem.GetComponent<PageItem>();

            int _index = int.Parse(pageitem.name.Replace("_RankItem", string.Empty)) + 4;
            pageitem.transform.FindChild("fix").FindChild("Paiming").GetComponent<UILabel>().text = _index.ToString();

            var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[d.title].name;
            pageitem.transform.FindChild("fix").FindChild("juewei").GetComponent<UILabel>().text = name;
        }
    }
    //刷新前三
    private void ShowNo1_3()
    {

        // Redraws the three podium slots from the top-three fields of the current category.
        // Backgrounds are switched on first and only the arm branch turns them off again, so their
        // state follows the category drawn last. Labels use NGUI color markup of the form
        // [fffce7]text[-]. A slot whose field is null keeps its previous text and picture.
        FistPlayerGo.transform.FindChild("BG").gameObject.SetActive(true);
        SecondPlayerGo.transform.FindChild("BG").gameObject.SetActive(true);
        ThridPlayerGo.transform.FindChild("BG").gameObject.SetActive(true);
        if (category == "zhanli")
        {
            // mLabJueWei heads the column that holds the title for player lists and the arm name
            // for the arm list.
            mLabJueWei.text = "[fffce7]爵位[-]";
            if (zhanliNo1 != null)
            {

                FistPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo1.name + "[-]";
                FistPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = zhanliNo1.playerid.ToString();
                FistPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]状元[-]";
                FistPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo1.zhanli.ToString() + "[-]";

                var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[zhanliNo1.title].name + "[-]";
                FistPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name + "[-]";

                // Player avatars load "headid.png" from mobile/player/yuan/ at a fixed offset and
                // a 110 by 110 scale.
                WaitLoadHelper loader = FistPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                loader.Respath = "mobile/player/yuan/";
                loader.url = zhanliNo1.headid + ".png";
                loader.Postion = new Vector3(0.66f, 3.51f, -3f);
                loader.Scale = new Vector3(110f, 110f, 1);
                loader.Load();
            }
            if (zhanliNo2 != null)
            {
                SecondPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo2.name + "[-]";
                SecondPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = zhanliNo2.playerid.ToString();
                SecondPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]榜眼[-]";
                SecondPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo2.zhanli.ToString() + "[-]";

                var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[zhanliNo2.title].name;
                SecondPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name + "[-]";

                WaitLoadHelper loader = SecondPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                loader.Respath = "mobile/player/yuan/";
                loader.url = zhanliNo2.headid + ".png";
                loader.Postion = new Vector3(0.66f, 3.51f, -3f);
                loader.Scale = new Vector3(110f, 110f, 1);
                loader.Load();
            }
            if (zhanliNo3 != null)
            {
                ThridPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo3.name + "[-]";
                ThridPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = zhanliNo3.playerid.ToString();
                ThridPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]探花[-]";
                ThridPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + zhanliNo3.zhanli.ToString() + "[-]";

                var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[zhanliNo3.title].name;
                ThridPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name + "[-]";
                // GetTotalZhanli runs inside the third-slot block, so the "我的总战力" label is
                // refreshed only when the list had a third entry.
                GetTotalZhanli();
                WaitLoadHelper loader = ThridPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                loader.Respath = "mobile/player/yuan/";
                loader.url = zhanliNo3.headid + ".png";
                loader.Postion = new Vector3(0.66f, 3.51f, -3f);
                loader.Scale = new Vector3(110f, 110f, 1);
                loader.Load();
            }
            mLabTips.text = "[fffce7]总战力[-]";
        }
        else if (category == "arm")
        {
            mLabJueWei.text = "[fffce7]武将[-]";

            if (mArmNo1 != null)
            {
            FistPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + mArmNo1.name + "[-]";
            FistPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = mArmNo1.armid.ToString();
            FistPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]状元[-]";
            FistPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + mArmNo1.zhanli.ToString() + "[-]";
            FistPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = MyCardConfig.me.Cards[(uint)mArmNo1.cardid].name.ToString() + "[-]";
            }

            if (mArmNo2 != null)
            {
            SecondPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + mArmNo2.name + "[-]";
            SecondPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = mArmNo2.armid.ToString();
            SecondPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]榜眼[-]";
            SecondPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + mArmNo2.zhanli.ToString() + "[-]";
            SecondPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + MyCardConfig.me.Cards[(uint)mArmNo2.cardid].name.ToString() + "[-]";
            }

            if (mArmNo3 != null)
            {
            ThridPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + mArmNo3.name + "[-]";
            ThridPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = mArmNo3.armid.ToString();
            ThridPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]探花[-]";
            ThridPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + mArmNo3.zhanli.ToString() + "[-]";
            ThridPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + MyCardConfig.me.Cards[(uint)mArmNo3.cardid].name.ToString() + "[-]";
            }

           
            // In the arm list the property label shows the highest strength among the local
            // player's own arms, not a leaderboard value.
            GetArmZhanli();
            mLabTips.text = "[fffce7]战力[-]";

            FistPlayerGo.transform.FindChild("BG").gameObject.SetActive(false);
            SecondPlayerGo.transform.FindChild("BG").gameObject.SetActive(false);
            ThridPlayerGo.transform.FindChild("BG").gameObject.SetActive(false);

            if (mArmNo1 != null)
            {
            WaitLoadHelper loader1 = FistPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            // Arm avatars load a .jpg named by IDSE.me.GetIDString(cardid) from mobile/arm/head/,
            // centred with no offset.
            loader1.Respath = "mobile/arm/head/";
            loader1.url = IDSE.me.GetIDString(mArmNo1.cardid) + ".jpg";
            loader1.Postion = new Vector3(0, 0, -3f);
            loader1.Scale = new Vector3(110f, 110f, 1);
            loader1.Load();
            }

            if (mArmNo2 != null)
            {
            WaitLoadHelper loader2 = SecondPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            loader2.Respath = "mobile/arm/head/";
            loader2.url = IDSE.me.GetIDString(mArmNo2.cardid) + ".jpg";
            loader2.Postion = new Vector3(0, 0, -3f);
            loader2.Scale = new Vector3(110f, 110f, 1);
            loader2.Load();
            }

            if (mArmNo3 != null)
            {
            WaitLoadHelper loader3 = ThridPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            loader3.Respath = "mobile/arm/head/";
            loader3.url = IDSE.me.GetIDString(mArmNo3.cardid) + ".jpg";
            loader3.Postion = new Vector3(0, 0, -3f);
            loader3.Scale = new Vector3(110f, 110f, 1);
            loader3.Load();
            }
        }               
        else
        {
            mLabJueWei.text = "[fffce7]爵位[-]";

            if (no1 != null)
            {
            FistPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + no1.name + "[-]";
            FistPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = no1.playerid.ToString();
            FistPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]状元[-]";
            FistPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + no1.exp.ToString() + "[-]";
            var name = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[no1.title].name;
            FistPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name + "[-]";
            }

            if (no2 != null)
            {
            SecondPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + no2.name + "[-]";
            SecondPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = no2.playerid.ToString();
            SecondPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]榜眼[-]";
            SecondPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + no2.exp.ToString() + "[-]";
            var name1 = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[no2.title].name;
            SecondPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name1 + "[-]";
            }

            if (no3 != null)
            {
            ThridPlayerGo.transform.FindChild("PlayerName").GetComponent<UILabel>().text = "[fffce7]" + no3.name + "[-]";
            ThridPlayerGo.transform.FindChild("ID").GetComponent<UILabel>().text = no3.playerid.ToString();
            ThridPlayerGo.transform.FindChild("RankName").GetComponent<UILabel>().text = "[fffce7]探花[-]";
            ThridPlayerGo.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + no3.exp.ToString() + "[-]";
            var name2 = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[no3.title].name;
            ThridPlayerGo.transform.FindChild("ArmName").GetComponent<UILabel>().text = "[fffce7]" + name2 + "[-]";
            }

            // The prestige list shows the local player's own exp as the property value.
            mLabMyProperty.text = "我的声望:" + PlayerSE.me.exp.ToString();
            mLabTips.text = "[fffce7]声望[-]";

            if (no1 != null)
            {
            WaitLoadHelper loader1 = FistPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            loader1.Respath = "mobile/player/yuan/";
            loader1.url = no1.headid + ".png";
            loader1.Postion = new Vector3(0.66f, 3.51f, -3f);
            loader1.Scale = new Vector3(110f, 110f, 1);
            loader1.Load();
            }

            if (no2 != null)
            {
            WaitLoadHelper loader2 = SecondPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            loader2.Respath = "mobile/player/yuan/";
            loader2.url = no2.headid + ".png";
            loader2.Postion = new Vector3(0.66f, 3.51f, -3f);
            loader2.Scale = new Vector3(110f, 110f, 1);
            loader2.Load();
            }

            if (no3 != null)
            {
            WaitLoadHelper loader3 = ThridPlayerGo.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            loader3.Respath = "mobile/player/yuan/";
            loader3.url = no3.headid + ".png";
            loader3.Postion = new Vector3(0.66f, 3.51f, -3f);
            loader3.Scale = new Vector3(110f, 110f, 1);
            loader3.Load();
            }
        }     
    }

    /// <summary>
    /// Sums getZhanliSum over the arms stored under key 1 of ArmSE.me.BianDuiDict and writes the
    /// total to the property label. Example: two arms scoring 210 and 340 give "我的总战力: 550".
    /// </summary>
    private void GetTotalZhanli()
    {
        int zhanli = 0;
        List<ArmObject> arms = new List<ArmObject>();
        arms = ArmSE.me.BianDuiDict[1].Arms;
        int[] zhanlis = new int[arms.Count];
        for (int i = 0; i < arms.Count; i++)
        {
            zhanlis[i] = getZhanliSum(arms[i]);
        }
        for (int i = 0; i < zhanlis.Length; i++)
        {
            zhanli += zhanlis[i];
        }
        mLabMyProperty.text = "我的总战力: " + zhanli.ToString();
    }

   /// <summary>
   /// Clears the shared armSkills list and copies arm.HaveSkills into it, so after each call it
   /// holds only the skills of the arm passed in.
   /// </summary>
   void getSkill(ArmObject arm)
    {
        armSkills.Clear();
        var skillsCollection = arm.HaveSkills;
        foreach (var skill in skillsCollection)
        {
            armSkills.Add(skill);
        }
    }

    /// <summary>
    /// Strength of one arm is wu, fang, minjie, zhi and ren from its Record added together, plus
    /// the mZhanlis bonus of each skill. Example: attributes 20, 30, 10, 15 and 25 give 100, and
    /// skills of pinzhi 1 and 3 add 10 and 100, for 210. getSkill must run first because the loop
    /// reads armSkills.
    /// </summary>
    int getZhanliSum(ArmObject arm)
    {
        getSkill(arm);
        int sum = (int)(arm.Record.wu + arm.Record.fang + arm.Record.minjie + arm.Record.zhi + arm.Record.ren);
        for (int i = 0; i < armSkills.Count; i++)
        {
            sum += mZhanlis[armSkills[i].pinzhi-1];
        }
        return sum;
    }

    /// <summary>
    /// Scores every arm returned by ArmSE.me.ShowList(ArmViewMode.All), sorts the scores high to
    /// low and shows the first one as "最高战力".
    /// </summary>
    void GetArmZhanli()
    {
        //单将战力排序
        List<ArmObject> arms = new List<ArmObject>(ArmSE.me.ShowList(ArmViewMode.All));
        int[] zhanlis = new int[arms.Count];
        for (int i = 0; i < arms.Count; i++)
        {
            zhanlis[i] = getZhanliSum(arms[i]);
        }
        Sort(zhanlis);
        mLabMyProperty.text = "最高战力: " + zhanlis[0].ToString();
    }

    /// <summary>
    /// In-place bubble sort, highest first. Each pass swaps neighbours where the left one is
    /// smaller, pass j stops j places before the end because the smallest values have already sunk
    /// there, and a pass with no swap ends the loop. Example: [3, 7, 5] becomes [7, 3, 5] and then
    /// [7, 5, 3] in the first pass; the second pass swaps nothing and stops. Arrays of length 0 or
    /// 1 are left unchanged.
    /// </summary>
    void Sort(int[] list)
    {
        int i, j, temp;
        bool done = false;
        j = 1;
        while ((j < list.Length) && (!done))
        {
            done = true;
            for (i = 0; i < list.Length - j; i++)
            {
                if (list[i] < list[i + 1])
                {
                    done = false;
                    temp = list[i];
                    list[i] = list[i + 1];
                    list[i + 1] = temp;
                }
            }
            j++;
        }
    }





    /// <summary>
    /// Opening data. An optional "data" entry holds a prestige list, which is drawn the same way
    /// onPaiHangChange draws a prestige reply. Then the tab helper is built over the three tab
    /// buttons and tab 0 is selected. Because currentTabindex already equals 0, selecting the first
    /// tab sends no request, so the prestige list shown first is the one passed in "data".
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);


        if (objects.ContainsKey("data"))
        {
            // The list is copied so the RemoveAt calls below do not change the caller's list.
            List<PlayerInPaiHangBang> Data = new List<PlayerInPaiHangBang>((List<PlayerInPaiHangBang>)objects["data"]);

            //我的排名
            int index = CheckMyZhanLiOrExp(Data);
            if (index != -1)
            {
                mLabMyRank.text = "当前排名: " + (index + 1).ToString();
            }
            else
            {
                mLabMyRank.text = "没上榜";
            }

            if (Data.Count > 0)
            {
                no1 = Data[0];
                Data.RemoveAt(0);
            }

            if (Data.Count > 0)
            {
                no2 = Data[0];
                Data.RemoveAt(0);
            }

            if (Data.Count > 0)
            {
                no3 = Data[0];
                Data.RemoveAt(0);
            }

            ShowNo1_3();

            pageHepler.InitList<PlayerInPaiHangBang>(Data);
            pageHepler.ChangePage();
        }

        tabObjects = new GameObject[3] {
            this.transform.FindChild("Tabs").FindChild("tabShengWang").gameObject,
            this.transform.FindChild("Tabs").FindChild("tabZhandouli").gameObject,
            this.transform.FindChild("Tabs").FindChild("tabwujiang").gameObject,
        };

        menuHelper = this.CreateHelper<TabHelper>(this.gameObject);
        // The listener is attached before SelectIndex is set, so any TabChanged raised by that
        // assignment reaches onTabChanged.
        menuHelper.addEventListener(HelpEvent.TabChanged, this.onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabObjects;
        menuHelper.SelectIndex = 0;
       
    }

    /// <summary>
    /// Handles a tab switch. It restyles all tab buttons, resets the scroll panel and, when the tab
    /// differs from the last requested one, clears category and dispatches GetExp, GetZhanLi or
    /// GetArm for tabs 0, 1 and 2. The reply arrives through onPaiHangChange, which sets category
    /// again. Selecting the tab already requested only restyles the buttons and resets the panel.
    /// </summary>
    private void onTabChanged(NbLab.U3D.Event.CEvent evt)
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }

        ReSetPlanePos();

        if (tabIndex == 0)
        {
            if (currentTabindex != tabIndex)
            {
                category = string.Empty;
                currentTabindex = tabIndex;
                //声望排行
                dEvent(new PaiHangEvent(PaiHangEvent.GetExp));
            }
        }
        else if (tabIndex == 1)
        {
            if (currentTabindex != tabIndex)
            {
                category = string.Empty;
                currentTabindex = tabIndex;
                //战力排行
                dEvent(new PaiHangEvent(PaiHangEvent.GetZhanLi));
            }
        }
        else if (tabIndex == 2)
        {
            if (currentTabindex != tabIndex)
            {
                category = string.Empty;
                currentTabindex = tabIndex;
                dEvent(new PaiHangEvent(PaiHangEvent.GetArm));
            }
        }
    }

    /// <summary>
    /// Returns the scroll panel to its origin and restores its clip rectangle (centre 0,0, size 730
    /// by 159.3). A list drawn after a tab switch therefore does not start at the previous list's
    /// scroll offset.
    /// </summary>
    private void ReSetPlanePos()
    {
        mPanel.transform.localPosition = new Vector3(0, 0, 0f);
        mPanel.GetComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 730f, 159.3f);
    }



    /// <summary>
    /// The selected tab gets the "btn_light" sprite and its collider is disabled so it cannot be
    /// clicked again. The others get "btn_dark" and stay clickable.
    /// </summary>
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }
    }

    /// <summary>
    /// Dispatches clicks by the clicked object's name. A "WaitPic" avatar and any object whose name
    /// ends in "RankItem" read an ID label and parse it as a 64-bit number; text that is not
    /// numeric throws. Unless that number equals the local PlayerID, ViewDangAn (tabs 0 and 1) or
    /// ViewArm (tab 2) is dispatched with it, and this view is stored as
    /// AppContext.me.WaitPlayerViewGameObject and pushed.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        var go = evt.Targert;

        if (evt.Targert.name == "WaitPic")
        {
            //全局ID
            string playerID = go.transform.parent.transform.FindChild("ID").GetComponent<UILabel>().text;
            ulong playerid = ulong.Parse(playerID);

            print("当前64位ID是:" + playerid);
            if (tabIndex == 0)
            {

                if (PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {
                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewDangAn);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }
            }
            else if (tabIndex == 1)
            {
                if (PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {
                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewDangAn);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }
            }
            else
            {

                if (PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {

                    // On the arm tab the ID label holds armid, and that number is sent in the
                    // event's playerid field.
                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewArm);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }
            }
        }

        if (evt.Targert.name.EndsWith("RankItem"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);

            // Only one row is marked at a time: every row's select marker is hidden before the
            // clicked row's marker is shown.
            foreach(var item in pageHepler.Items())
            {
                item.transform.FindChild("fix").FindChild("select").gameObject.SetActive(false);
            }

            Transform trans = evt.Targert.transform;

            trans.FindChild("fix").FindChild("select").gameObject.SetActive(true);

            //全局ID
            string playerID = trans.FindChild("fix").FindChild("ID").GetComponent<UILabel>().text;
            ulong playerid = ulong.Parse(playerID);

            print("当前64位ID是:" + playerid);
            if (tabIndex == 0)
            {

                if (PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {
                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewDangAn);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }
            }
            else if (tabIndex == 1)
            {
                if (PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {
                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewDangAn);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }
            }
            else
            {

                if(PlayerSE.me.PlayerID == playerid)
                {

                }
                else
                {

                    PlayerEvent eve = new PlayerEvent(PlayerEvent.ViewArm);
                    eve.playerid = playerid;
                    dEvent(eve);

                    AppContext.me.WaitPlayerViewGameObject = this.gameObject;
                    AppContext.me.PushObj(this.gameObject);
                }


            }
        }

        switch (evt.Targert.name)
        {
            case "btnQuit":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    // The view is popped from AppContext's stack before it closes.
                    AppContext.me.PopObj();
                    this.Close();
                }
                break;
        }
    }


    /// <summary>
    /// Called by the pager through onDel. It hides the select marker on every row the pager
    /// currently holds, the same reset a row click performs first.
    /// </summary>
    private void onClearState(object item, GameObject pageitem)
    {

        foreach (var _item in pageHepler.Items())
        {
            _item.transform.FindChild("fix").FindChild("select").gameObject.SetActive(false);
        }
    }
}
