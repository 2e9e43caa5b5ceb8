/*
 * Shows the server list already held in AppContext.me.Servers, in the same paged layout as
 * ServerListUI, and lets the player pick a server without starting a login. Picking an item
 * updates AppContext.me.currentServer, saves it with SetServer and dispatches
 * DataChangeEvent.ChangeServer, which dl_MainUserInfo listens for to refresh its server label.
 * Enter pops the object pushed by dl_MainUserInfo and closes this view.
 */
using UnityEngine;

public class ServerListUI2 : BaseView
{

    public PageHepler pageHepler;
    private UILabel labCurrentServer;

    private GameObject PaiDui;
    private GameObject fix;//不排队状态下隐藏的元素
    private UILabel labPaiDui;


    public override void onRegister()
    {
        base.onRegister();
        PaiDui = transform.FindChild("PaiDui").gameObject;
        fix = transform.FindChild("fix").gameObject;

        labPaiDui = PaiDui.transform.FindChild("labPaiDui").GetComponent<UILabel>();
        pageHepler = CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("fix").FindChild("Table").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("fix").FindChild("Table").FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.ServerItem;
        pageHepler.CacheLength = 2;

        pageHepler.onFillItem += this.onFillItem;
        pageHepler.AniLocal = new Vector3(-61, 0, 0);


        pageHepler.CellWidth = 540;
        pageHepler.CellHeigth = 46;
        pageHepler.MaxPerLine = 1;
        pageHepler.PageSize = 4;
        pageHepler.PageHeight = -35;
        pageHepler.BoxSize = new Vector3(550, 180, 1);
        pageHepler.BoxCenter = new Vector3(000, 000, -3);
        pageHepler.onRegister();

        // AppContext.me.Servers must already be loaded, and currentServer must be non-null because
        // its name is read just below.
        pageHepler.InitList<ServerData>(AppContext.me.Servers.Servers);//用default;
        pageHepler.PageIndex = 0;//默认让第一个服务器显示在第一位 。
        pageHepler.ChangePage();
        labCurrentServer = transform.FindChild("fix").FindChild("labCurrentServer").GetComponent<UILabel>();
        labCurrentServer.text = AppContext.me.currentServer.name;


        reciveListener(protoc.ProtocType.WaitingLoinNtf, onWaitingLoinNtf);


        PaiDui.gameObject.SetActive(false);
        fix.gameObject.SetActive(true);
    }

    void onWaitingLoinNtf(ReviceEvent e)
    {
        var d = e.GetMsg<protoc.loginclient.WaitingLoinNtf>();
        // Same queue handling as ServerListUI, except that the list comes back unconditionally
        // when the number is zero or less.
        if (d.number > 0)
        {
            fix.gameObject.SetActive(false);
            PaiDui.gameObject.SetActive(true);
            labPaiDui.text = "登陆排队中(" + d.number + ")";
        }
        else
        {
            PaiDui.gameObject.SetActive(false);
            fix.gameObject.SetActive(true);
        }
    }



    void onFillItem(object dataitem, GameObject pageitem)
    {
        ServerData s = (ServerData)dataitem;
        if (s == AppContext.me.currentServer)
        {
            pageitem.transform.FindChild("Select").gameObject.SetActive(true);
        }
        else
        {
            pageitem.transform.FindChild("Select").gameObject.SetActive(false);
        }
        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = s.name;

        //存储点击事件参数
        PageItem pitem = pageitem.GetComponent<PageItem>();
        if (pitem == null)
            pitem = pageitem.AddComponent<PageItem>();
        pitem.Data = s;
    }

    public override void Update()
    {
        base.Update();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        if (evt.Targert.name.EndsWith(pageHepler.itemName))
        {
            foreach (var p in pageHepler.Items())
            {
                p.transform.FindChild("Select").gameObject.SetActive(false);
            }
            evt.Targert.transform.FindChild("Select").gameObject.SetActive(true);
            AppContext.me.currentServer = (ServerData)evt.Targert.GetComponent<PageItem>().Data;
            AppContext.me.Servers.SetServer(AppContext.me.currentServer.name);
            labCurrentServer.text = AppContext.me.currentServer.name;
            // The event carries nulls, so listeners such as dl_MainUserInfo.onChangeServer read
            // the new server from AppContext.me.currentServer instead.
            dEvent(new DataChangeEvent(DataChangeEvent.ChangeServer, null, null));
        }
        if (evt.Targert.name == "btnEnter")
        {
            // PopObj pairs with the PushObj that dl_MainUserInfo calls before opening this view.
            AppContext.me.PopObj();
            Close();
        }
    }

}
