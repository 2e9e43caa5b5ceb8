/*
 * A paged shop of consumable items, filtered by the level of the building it was opened from and
 * by an item kind. InitData reads the building at "pos", loads every shop entry that building
 * level allows into PageHepler and shows the first page; onFillItem then draws each cell. Page
 * changes arrive through the HelpEvent.Center event and go through ChangeIndex, which keeps the
 * page counter and arrows in step. "BtnSelect" opens a type picker whose callback refilters the
 * list and returns to page 0. Clicking a cell opens ShopBuyUI with the item's record and the price
 * shown in that cell.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;
using pEntitys.Config;
using pEntitys.xml;
using System;
using protoc.tableconfig;

public class DaoJuUINew : BaseView
{
    /// <summary>
    /// Item records keyed by id, loaded when the view object is created; used to read an entry's
    /// min_kind and to pass the record to the buy dialog.
    /// </summary>
    Dictionary<uint, NormalItemRecord> dic = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords;

    GameObject left;
    GameObject right;

    PageHepler pageHepler;
    UILabel pageNumber;
    /// <summary>
    /// Stays 0 unless InitData finds a building, in which case only entries with limit_level 0 or
    /// less are listed.
    /// </summary>
    int curBuildLevel;

    BuildingObj build;

    Dictionary<int, GameShopConfig.gameshopDJDItem> shopDic;

    UILabel btnSelectLabel;

    public override void onRegister()
    {
        base.onRegister();

        addEventListener(HelpEvent.Center, onCenterChange);

        left = transform.FindChild("Sprites").FindChild("LeftArrow").gameObject;
        right = transform.FindChild("Sprites").FindChild("RightArrow").gameObject;
        pageNumber = transform.FindChild("pageNumber").GetComponent<UILabel>();
        // Hidden at start because the view opens on page 0.
        NGUITools.SetActive(left, false);

        pageHepler = this.CreateHelper<PageHepler>(gameObject);
        pageHepler.pagePanel = transform.FindChild("Panel1").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("Panel1").FindChild("Tabel").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.DaoJuItemShop;
        pageHepler.CacheLength = 1;
        pageHepler.onFillItem += onFillItem;

        //设置翻页 UI界面的位置
        pageHepler.AniLocal = new Vector3(-50.35f, 0f, -10f);
        //设置翻页的显示 图片格子大小，显示内容的格子大小
        pageHepler.CellWidth = 165;
        // MaxPerLine 4 with PageSize 8 gives two rows of four 165x180 cells per 840-wide page.
        pageHepler.CellHeigth = 180;
        pageHepler.MaxPerLine = 4;
        pageHepler.PageSize = 8;
        pageHepler.PageWidth = 840;

        //缩放盒子的大小
        pageHepler.BoxSize = new Vector3(731f, 384.3f, 1f);
        pageHepler.BoxCenter = new Vector3(11.6f, -39.9f, -3f);
    }

    //记录道具（消耗品）
    private List<GameShopConfig.gameshopDJDItem> ReadGoodConfig(int kind)
    {
        // Rebuilds the list on each call. Kind 0 returns every entry the building level allows;
        // kinds 1 to 6 keep only entries whose item record has that min_kind. The select button's
        // label is updated to match the kind.
        shopDic = ConfigController.me.LoadConfig<GameShopConfig>().gameshopDJDDict;
        List<GameShopConfig.gameshopDJDItem> list = new List<GameShopConfig.gameshopDJDItem>();

        btnSelectLabel = transform.FindChild("Buttons").FindChild("BtnSelect").FindChild("Label").GetComponent<UILabel>();
        switch (kind)
        {
            case 1:
                btnSelectLabel.text = "武";
                break;
            case 2:
                btnSelectLabel.text = "防";
                break;
            case 3:
                btnSelectLabel.text = "敏";
                break;
            case 4:
                btnSelectLabel.text = "智";
                break;
            case 5:
                btnSelectLabel.text = "仁";
                break;
            case 6:
                btnSelectLabel.text = "特殊";
                break;
            case 0:
                btnSelectLabel.text = "全部";
                break;
            default:
                break;
        }

        // The level filter runs first, so the kind filter below only sees items the building can
        // already sell.
        foreach (GameShopConfig.gameshopDJDItem item in shopDic.Values)
        {
            if (curBuildLevel >= item.limit_level)
            {
                list.Add(item);
            }
        }

        List<GameShopConfig.gameshopDJDItem> list2 = new List<GameShopConfig.gameshopDJDItem>();
        if (kind == 0)
        {
            list2 = list;
        }
        else
        {
            foreach (GameShopConfig.gameshopDJDItem item in list)
            {
                // Every listed shop id must exist in the item config, because this indexer lookup
                // has no fallback.
                if (dic[(uint)item.id].min_kind == kind)
                {
                    if (curBuildLevel >= item.limit_level)
                    {
                        list2.Add(item);
                    }
                }
            }
        }

        return list2;
    }

    void onFillItem(object item, GameObject pageitem)
    {
        // Each page item is one shop entry; its picture file is the item id plus ".jpg", and its
        // Number label holds the price that the click handler later reads back.
        GameShopConfig.gameshopDJDItem guanggao = (GameShopConfig.gameshopDJDItem)item;
        WaitLoadHelper helper = pageitem.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        helper.url = guanggao.NormalItem().id + ".jpg";
        helper.Load();
        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = guanggao.NormalItem().name;
        pageitem.transform.FindChild("Number").GetComponent<UILabel>().text = guanggao.price.ToString();
    }

    void onCenterChange(CEvent evt)
    {
        // The centred object's name is its page index, so the name is parsed as an int; nothing
        // changes when that page is already current.
        GameObject go = evt.toEvent<HelpEvent>().go;
        if (pageHepler.PageIndex == int.Parse(go.name)) return;
        ChangeIndex(int.Parse(go.name));
    }

    /// <summary>
    /// Sets the page, then redraws the "&lt;n/m&gt;" counter. The left arrow is hidden on the first
    /// page and the right arrow on the last, so with one page both are hidden.
    /// </summary>
    private void ChangeIndex(int index)
    {
        pageHepler.PageIndex = index;
        pageNumber.text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
        if (pageHepler.PageIndex == 0)
        {
            NGUITools.SetActive(left, false);
        }
        else
        {
            NGUITools.SetActive(left, true);
        }

        if (pageHepler.PageIndex == pageHepler.PageCount - 1)
        {
            NGUITools.SetActive(right, false);
        }
        else
        {
            NGUITools.SetActive(right, true);
        }
        pageHepler.ChangePage2();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        if (evt.Targert.name.Equals("btnQuit"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            Close();
        }
        else if (evt.Targert.name.EndsWith(pageHepler.itemName))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // Cell names take the form index + "_" + itemName; stripping the suffix leaves the
            // index into the paged data, e.g. "3_" + itemName gives 3.
            int index = int.Parse(evt.Targert.name.Replace("_" + pageHepler.itemName, string.Empty));
            GameShopConfig.gameshopDJDItem good = pageHepler.GetData<GameShopConfig.gameshopDJDItem>(index);
            NormalItemRecord ovd = dic[(uint)good.id];
            // The price is parsed from the cell's Number label, which onFillItem filled from the
            // shop entry.
            UIShow(UI.ShopBuyUI).SetParent(UILayer.top).MiniLoader().Params("record", ovd).Params("price", int.Parse(evt.Targert.transform.FindChild("Number").GetComponent<UILabel>().text)).dEvent();
        }

        // This switch runs after the if/else above, whatever it matched.
        switch (evt.Targert.name)
        {
            case "BtnZhuanBei":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.ZhuanBeiUI).MiniLoader().dEvent();
                Close();
                break;
            case "BtnSelect":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                TipOption option = new TipOption("selecttype", SelectTypeCallBack);
                UIShow(UI.DaoJuSelectTYPEUI).MiniLoader().SetParent(UILayer.top).Params("callback", option).dEvent();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The list is built only when "pos" is given; the counter is written in both cases.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("pos"))
        {
            int poi = (int)objects["pos"];
            build = BuildSE.me.FindBuildByPos((uint)poi);
            if (build != null)
            {
                curBuildLevel = build.bd_level;
            }
            // The data must be set before pageHepler.onRegister and the first ChangePage2.
            pageHepler.InitList<GameShopConfig.gameshopDJDItem>(ReadGoodConfig(0));
            pageHepler.onRegister();
            pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;
            pageHepler.ChangePage2();
        }
        pageNumber.text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
        // With a single page the right arrow is also hidden; the left one is already hidden from
        // onRegister.
        if (pageHepler.PageCount == 1)
        {
            NGUITools.SetActive(right, false);
        }
    }

    void SelectTypeCallBack(List<object> Params)
    {
        // The first parameter is the kind chosen in the picker (0 for all); the refiltered list
        // starts again at page 0.
        int i = (int)Params[0];
        pageHepler.InitList<GameShopConfig.gameshopDJDItem>(ReadGoodConfig(i));
        ChangeIndex(0);
    }
}
