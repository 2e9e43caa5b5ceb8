/*
 * Builds the scrollable mail list and highlights the selected entry. ShowItems recycles old rows,
 * creates one pooled row per MailObject, sorts the grid and hands the rows to a TabHelper. The
 * helper's TabChanged event then recolours rows by index in onTabChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;


///<summary>
///邮件控制页面
///</summary>
public class YouJianPannel : BaseView
{

    private TabHelper tabHelper;
    public int tabIndex;
    private UIGrid grid;

    public override void onRegister()
    {
        base.onRegister();
        grid = GetComponent<UIGrid>();
        tabHelper = CreateHelper<TabHelper>(gameObject);
        tabHelper.Enabled = true;
        tabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
    }

    /// <summary>
    /// Rows in the order of the mails list; this order, not the sorted grid order, is what TabIndex
    /// refers to.
    /// </summary>
    private List<GameObject> items = new List<GameObject>();

    public void ShowItems(List<MailObject> mails)
    {
        ObjPool.ReturnCollect(UI.XiaoxiItem, transform);
        items.Clear();
        for (int i = 0; i < mails.Count; i++)
        {
            var ms = ObjPool.TransformOne(transform, UI.XiaoxiItem);
            ShowItem(ms, mails[i]);
            items.Add(ms);
            // z is set to -1 on each new row.
            ms.transform.localPosition = new Vector3(0, 0, -1);

        }
        // Sorts by name in descending string order. Names are MsgIds, so "9" sorts before "10".
        grid.Reposition((a, b) => { return string.Compare(b.name, a.name); });
        var scrollView = transform.parent.GetComponent<UIDraggablePanel>();
        scrollView.ResetPosition();

        // Hands the new rows to the tab helper and selects the first one.
        tabHelper.objects = items.ToArray();
        tabHelper.SelectIndex =0;
    }

    /// <summary>
    /// The selected row's background turns light green; every other row turns white.
    /// </summary>
    private void onTabChanged(CEvent evt)
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < items.Count; i++)
        {
            if (i == tabIndex)
            {
                items[i].transform.FindChild("Background").gameObject.GetComponent<UISprite>().color = new Color(0.71f,1.00f,0.71f);
            }
            else
            {
                items[i].transform.FindChild("Background").gameObject.GetComponent<UISprite>().color = Color.white;
            }
        }
    }

    ///<summary>
    ///显示单个邮件item
    ///</summary>
    private void ShowItem(GameObject youjianItem, MailObject mailObject)
    {
        // Naming the row by MsgId is what the grid sort uses.
        youjianItem.name = mailObject.MsgId.ToString();
        // Shows an opened or closed envelope icon according to ReadState.
        youjianItem.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = mailObject.ReadState ? "ic_youjiankai" : "ic_youjianguan";
        youjianItem.transform.FindChild("Info").FindChild("Sender").GetComponent<UILabel>().text = "发送者：" + mailObject.Sender;
        youjianItem.transform.FindChild("Info").FindChild("Tips").GetComponent<UILabel>().text = "主题：" + mailObject.MailContext;
        youjianItem.transform.FindChild("Info").FindChild("Time").GetComponent<UILabel>().text = "时间：" + mailObject.TimeStr;
    }
}
