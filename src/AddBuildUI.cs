/*
 * Shows a paged grid of buildings that can go on an empty slot and sends the build request for the
 * one the player picks. onRegister configures the PageHepler and binds onFillItem. InitData loads
 * the building list and the target slot index. An item click stores the selection, and the commit
 * button then checks it and sends it. Page changes come in through the HelpEvent.Center listener
 * and pass through ShowPage, which updates the page label and the arrows.
 */
using System;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;
using NbLab.U3D.Event;

public class AddBuildUI : BaseView
{
    //分页
    private UILabel Page;
    private GameObject leftArrow;
    private GameObject rightArrow;
    private PageHepler pageHepler;

    /// <summary>
    /// Slot that the new building goes into; it is set from the "emptyindex" entry in InitData and
    /// stays 0 if that entry is absent.
    /// </summary>
    int mEmtpyPosIndex;

    /// <summary>
    /// These three arrays are parallel: index i in mKindName picks the display name and the sprite
    /// at the same index in the other two, so all three must keep the same order and length.
    /// </summary>
    string[] mBuildNameStr = new string[] { "武修馆", "防修馆", "敏修馆", "智修馆", "仁修馆", "医馆" };
    string[] mKindName = new string[] { "e_building_xiuliansuo_wu", "e_building_xiuliansuo_fang", "e_building_xiuliansuo_min", "e_building_xiuliansuo_zhi", "e_building_xiuliansuo_ren", "e_building_yi_guan" };
    string[] mBuildTextureNameStr = new string[] { "b5_1", "b6_1", "b7_1", "b8_1", "b9_1", "b10_1" };
    // 放在设置类型的时候做一下判空操作,默认为-1,
    int mBuildType = -1;
    /// <summary>
    /// Entry chosen by the last item click; its costGold is checked against the player's gold on
    /// commit.
    /// </summary>
    BuilingMsg mSelectedBuild;

    public override void onRegister()
    {
        base.onRegister();

        // All layout fields below must be set before pageHepler.onRegister() is called, and the
        // grid's MyCenterOnChild only gets the helper after that call.
        pageHepler = CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("BuildsItems").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("BuildsItems").FindChild("Grid").GetComponent<UIGrid>();
        pageHepler.itemName = "BuildItem";
        // 动画坐标
        pageHepler.AniLocal = new UnityEngine.Vector3(-61f, -16f, -3f);
        pageHepler.BoxSize = new UnityEngine.Vector3(700f,  300f, 1f);
        pageHepler.BoxCenter = new Vector3(0f, -54, -3f); ;
        //每行几个格子
        pageHepler.MaxPerLine = 4;
        //每个格子的宽度
        pageHepler.CellWidth = 168;
        //每个格子的高度
        pageHepler.CellHeigth = 190;
        pageHepler.PageHeight = 0;

        pageHepler.PageWidth = 730;
        //缓存数量还是1
        pageHepler.CacheLength = 1;

        pageHepler.PageSize = 4;//每页显示格子的数量。
        pageHepler.onFillItem += onFillItem;
        pageHepler.onRegister();
        pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = pageHepler;

        Page = transform.FindChild("Jm_gx").FindChild("PageTips").FindChild("Label").GetComponent<UILabel>();
        leftArrow = transform.FindChild("leftArrow").gameObject;
        rightArrow = transform.FindChild("rightArrow").gameObject;
        addEventListener(HelpEvent.Center, onCenter);
    }
    /// <summary>
    /// 格子点击的回调
    /// </summary>
    /// <param name="evt"></param>
    private void onCenter(CEvent evt)
    {
        var go = evt.toEvent<HelpEvent>().go;

        // The centered page object's name is its page index, so an object named "2" moves to the
        // third page.
        int nextIndex = int.Parse(go.name);
        if (nextIndex == pageHepler.PageIndex)
        {
            // 点击已经选中的页，什么都不做
            return;
        }
        pageHepler.PageIndex = nextIndex;

        pageHepler.ChangePage();
        ShowPage();
    }


    /// <summary>
    /// 显示页码
    /// </summary>
    private void ShowPage()
    {
        // For example, PageIndex 1 with PageCount 3 gives "2/3" with both arrows shown; on the
        // last page the right arrow hides, and with a single page both arrows hide.
        Page.text = (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount;
        leftArrow.SetActive(pageHepler.PageIndex > 0 && pageHepler.PageCount > 1);
        rightArrow.SetActive(pageHepler.PageIndex < pageHepler.PageCount - 1);
    }

    /// <summary>
    /// pagehepler注入param表到界面上
    /// </summary>
    /// <param name="data"></param>
    /// <param name="pageitem"></param>
    private void onFillItem(object data, GameObject pageitem)
    {
        BuilingMsg info = (BuilingMsg)data;


        // Finds the kind's string form in mKindName and fills the item from the same index, so a
        // kind whose string is "e_building_xiuliansuo_min" (index 2) gets sprite "b7_1" and name
        // "敏修馆"; a kind not in the list leaves the item unchanged.
        for (int i = 0; i < mKindName.Length; i++)
        {
            if (mKindName[i] == info.kind.ToString())
            {
                pageitem.transform.FindChild("fix").FindChild("Build").GetComponent<UISprite>().spriteName = mBuildTextureNameStr[i].ToString();
                pageitem.transform.FindChild("fix").FindChild("Money").GetComponent<UILabel>().text = info.costGold.ToString();
                pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = mBuildNameStr[i];
            }
        }
    }

    public override void InitData(System.Collections.Generic.Dictionary<string, object> objects)
    {
        base.InitData(objects);

        //初始化分页解析数据。
        if (objects.ContainsKey("data"))
        {
            // The "data" value must be a List<BuilingMsg>; it is loaded into the helper, the
            // current page is redrawn and the page label is refreshed.
            List<BuilingMsg> dataList = (List<BuilingMsg>)objects["data"];
            pageHepler.InitList<BuilingMsg>(dataList);
            pageHepler.ChangePage();
            ShowPage();
        }
        if (objects.ContainsKey("emptyindex"))
        {
            mEmtpyPosIndex = (int)objects["emptyindex"];
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        BuilingMsg build = new BuilingMsg();
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            // 确认建造
            case "btnCommit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);

                if (build != null)
                {
                    // mBuildType stays at -1 until an item has been clicked, so this rejects a
                    // commit with no selection.
                    if (mBuildType < 0)
                    {
                        Warn("选择为空");
                        return;
                    }
                    // The gold check uses the selected building's costGold.
                    if (PlayerSE.me.gold < mSelectedBuild.costGold)
                    {
                        Warn("金币不足,无法新建");
                        return;

                    }
                    BuildingInSpaceReq request = new BuildingInSpaceReq();
                    request.position = (uint)mEmtpyPosIndex;
                    request.type = (uint)mBuildType;

                    //通知城池场景
                    this.dEvent(new BuildEvent(BuildEvent.AddBuiling, request));
                    Send(ProtocType.BuildingInSpaceReq, request);
                    AppContext.me.ShowXiaoJuHua("等待服务器返回请求结果");
                    Close();
                }
                else
                {
                    Debug.Log("请您选择任一建筑再确定!");
                }
                break;
            // 关闭界面
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
        }
        // Runs after the switch, so a clicked grid item is handled here rather than by the button
        // cases.
        if (evt.Targert.name.EndsWith(pageHepler.itemName))
        {
             PlaySoundEff(MusicManagerUI.me.MusicButton);
            GameObject grid = evt.Targert;
            // Item names have the form index_itemName, so "3_BuildItem" becomes "3" and is used as
            // the data index.
            int id = int.Parse(evt.Targert.name.Replace("_" + pageHepler.itemName, string.Empty));
            build = pageHepler.GetData<BuilingMsg>(id);
            mSelectedBuild = build;
            // Clears the selection marker on every cached item before setting it on the clicked
            // one, so only one item shows as selected.
            foreach (GameObject item in pageHepler.Items())
            {
                item.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(false);
            }
            grid.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(true);
            mBuildType = build.kind.GetHashCode();
        }
    }
}
