/*
 * Lists the cards that can be exchanged for the player's yaoHun and sends an exchange request for
 * the selected one. onRegister sets up a pager of 8 cards per page and requests the list. The info
 * reply fills mPyChangeArmCardList and the pager, whose fill callback is onFillItem. Clicking a
 * card stores its id and cost, btnDuiHuan checks that cost locally before sending, and the card
 * reply shows a message and closes the loading indicator. Center events from the pager change the
 * page, the arrows and the page label.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class YaoHunDuiHuanUI : BaseView
{
    private PageHepler pageHepler;
    /// <summary>
    /// Each info reply appends to this list and nothing clears it; the whole list is the pager's
    /// data.
    /// </summary>
    private List<protoc.gameproto.PyChangeArmCard> mPyChangeArmCardList = new List<protoc.gameproto.PyChangeArmCard>();
    private UILabel mLabMyYaoHun;
    private GameObject left;
    private GameObject right;
    private UILabel pageNumber;

    /// <summary>
    /// The selected card id and its cost; a mCurCardID of 0 means no card has been picked yet.
    /// </summary>
    private int mCurCardID;
    private int mCurCostYaoHun;


    public override void onRegister()
    {
        base.onRegister();
        pageNumber = transform.FindChild("Label2").GetComponent<UILabel>();
        addEventListener(HelpEvent.Center, new EventDispatcher.EventCallback(onCenterChange));
        addEventListener(DataChangeEvent.PlayerChange, new EventDispatcher.EventCallback(onPlayerChange));
        PySend(protoc.PythonMsgType.PyChangeArmInfoReq, null);
        recivePyListener(protoc.PythonMsgType.PyChangeArmInfoAck, onPyChangeArmInfoAck);
        recivePyListener(protoc.PythonMsgType.PyChangeArmCardAck, onPyChangeArmCardAck);

        left = transform.FindChild("Arrow").FindChild("left").gameObject;
        right = transform.FindChild("Arrow").FindChild("right").gameObject;

        // The view starts on page 0, so the left arrow is hidden.
        NGUITools.SetActive(left, false);
        pageHepler = this.CreateHelper<PageHepler>(this.gameObject);
        pageHepler.pagePanel = transform.FindChild("WujiangList").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("WujiangList").FindChild("WuJiangGrid").GetComponent<UIGrid>();
        pageHepler.AniLocal = new Vector3(-52, 0, 0);
        pageHepler.CellWidth = 178;
        pageHepler.CellHeigth = 210;
        pageHepler.MaxPerLine = 4;
        // 8 cards per page, in rows of 4.
        pageHepler.PageSize = 8;
        pageHepler.PageWidth = 770;
        pageHepler.CacheLength = 1;
        pageHepler.BoxCenter = new Vector3(0, 0, -2);
        pageHepler.BoxSize = new Vector3(850, 400, 1);
        pageHepler.itemName = UI.YaoHunArmUI;
        pageHepler.onFillItem += onFillItem;
        pageHepler.onRegister();

        mLabMyYaoHun = transform.FindChild("YaoHun").FindChild("Label").GetComponent<UILabel>();
        mLabMyYaoHun.text = "[fffce7]" + PlayerSE.me.yaoHun.ToString() + "[-]";
    }
    private void onCenterChange(CEvent e)
    {
        var go = e.toEvent<HelpEvent>().go;
        if (pageHepler.PageIndex == int.Parse(go.name))
        {
            return;
        }
        ChangeIndex(int.Parse(go.name));
    }

    /// <summary>
    /// Example with PageCount 3: index 0 hides left and shows right, and index 2 shows left, hides
    /// right and sets the label to "&lt;3/3&gt;".
    /// </summary>
    private void ChangeIndex(int index)
    {
        pageHepler.PageIndex = index;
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

        pageHepler.ChangePage();
        pageNumber.text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }

    private void onPlayerChange(CEvent e)
    {
        DataChangeEvent change = e.toEvent<DataChangeEvent>();
         mLabMyYaoHun.text = "[fffce7]" + PlayerSE.me.yaoHun.ToString() + "[-]";
    }

    private void onPyChangeArmCardAck(PyEvent e)
    {
        var msg = e.GetMsg<protoc.gameproto.PyChangeArmCardAck>();
        // The success message shows only when ErrorCode returns true, but the loading indicator is
        // closed in every case.
        if (ErrorCode(msg.errorCode))
        {
            Warn("兑换武将成功");
        }
        AppContext.me.CloseXiaoJuHua();
    }

    private void onPyChangeArmInfoAck(PyEvent evt)
    {
        var msg = evt.GetMsg<protoc.gameproto.PyChangeArmInfoAck>();
        foreach (var card in msg.cards)
        {
            mPyChangeArmCardList.Add(card);
        }
        Debug.Log("Y妖魂兑换的武将有===========" + mPyChangeArmCardList.Count);
        // InitList receives the whole accumulated list, then the current page is rebuilt and the
        // label is set.
        pageHepler.InitList<protoc.gameproto.PyChangeArmCard>(mPyChangeArmCardList);
        pageHepler.ChangePage();
        pageNumber.text = "<" + (pageHepler.PageIndex + 1) + "/" + pageHepler.PageCount + ">";
    }

    private void onFillItem(object dataitem, GameObject pageitem)
    {
        protoc.gameproto.PyChangeArmCard card = (protoc.gameproto.PyChangeArmCard)dataitem;
        // Display data comes from the config record for cardid; only the cost shown in Info comes
        // from the server entry.
        CardRecordObject card1 = MyCardConfig.me.Cards[card.cardid];

        var contents = pageitem.GetComponent<NBDragPanelContents>();

        // The component is added only when missing, so refilling an item never adds a second one.
        if (contents == null)
        {
            pageitem.AddComponent<NBDragPanelContents>();
        }

        // The background sprite is "b" plus PinZhiID, e.g. PinZhiID 3 gives "b3".
        pageitem.transform.FindChild("fix").FindChild("Background").GetComponent<UISprite>().spriteName = "b" + card1.PinZhiID;
        pageitem.transform.FindChild("fix").FindChild("Bingli").GetComponent<UISlider>().sliderValue = card1.bingLiZhi * 1f / card1.bingLiZhi;
        pageitem.transform.FindChild("fix").FindChild("labBingLi").GetComponent<UILabel>().text = card1.bingLiZhi.ToString();
        pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = card1.name;
        pageitem.transform.FindChild("fix").FindChild("Info").gameObject.SetActive(true);
        pageitem.transform.FindChild("fix").FindChild("Info").GetComponent<UILabel>().text = "[fffce7]" + card.yaohun.ToString()+"[-]";
        WaitLoadHelper wjhelper = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        string cid = IDSE.me.GetIDString(card1.id);
        wjhelper.url = cid + ".jpg";
        wjhelper.Load();
    }
	public override void UI_OnClick(NGUIEvent evt)
	{
		base.UI_OnClick(evt);
        var go = evt.Targert;
        // Card items are named "<index>_YaoHunArmCrd", and the index picks the pager data, e.g.
        // "5_YaoHunArmCrd" reads entry 5.
        if (go.name.EndsWith("_YaoHunArmCrd"))
        {
            int clickedArm = int.Parse(go.name.Replace("_YaoHunArmCrd", string.Empty));
            var data = pageHepler.GetData(clickedArm);
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            mCurCardID = (int)((protoc.gameproto.PyChangeArmCard)data).cardid;
            mCurCostYaoHun = (int)((protoc.gameproto.PyChangeArmCard)data).yaohun;
            // Select is cleared on every item the pager holds before the clicked one is marked, so
            // one card is highlighted at a time.
            foreach (GameObject item in pageHepler.Items())
            {
                item.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(false);
            }
            go.transform.FindChild("fix").FindChild("Select").gameObject.SetActive(true);
        }
        else if (go.name == "btnRm")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // btnRm sits two levels under the card item, so its grandparent carries the indexed
            // name.
            go = go.transform.parent.parent.gameObject;
            int clickedArm = int.Parse(go.name.Replace("_YaoHunArmCrd", string.Empty));
            var data = pageHepler.GetData(clickedArm);
            uint cId = ((protoc.gameproto.PyChangeArmCard)data).cardid;
            CardRecordObject cardObj = MyCardConfig.me.Cards[cId];
            var obj = new CardItemObj(cardObj);
            dEvent(new WuJiangEvent(WuJiangEvent.XiangXi,obj,this.gameObject));
            // This view is pushed onto AppContext before the detail opens; btnQuit pops once
            // before closing.
            AppContext.me.PushObj(this.gameObject);
        }
		// go may be the card item by now; the switch matches only the two button names.
		switch (go.name)
		{
			case "btnDuiHuan":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (mCurCardID == 0)
                {
                    Warn("选择为空,无法兑换");
                    return;
                }
                // The check is local only, e.g. a balance of 120 against a cost of 100 sends the
                // request. The reply's error code is checked in onPyChangeArmCardAck.
                if (PlayerSE.me.yaoHun >= mCurCostYaoHun)
                {
                    AppContext.me.ShowXiaoJuHua("兑换请求中...");
                    var msg = new protoc.gameproto.PyChangeArmCardReq();
                    msg.cardid = mCurCardID;
                    PySend(protoc.PythonMsgType.PyChangeArmCardReq, msg);

                }
                else
                {
                    Warn("妖魂不够");
                }
				break;
			case "btnQuit":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
				Close();
				break;
		}
	}
}
