/*
 * Shows a paged preview of general cards passed in through InitData, one card per page, with a
 * front face of stats and stars and a back face of description and skills that swap on click.
 * InitData reads the ids, the extra star and level entries, the callback, the kind and the
 * category. It turns the ids into config records and gives them to the shared PageHepler, whose
 * fill callback is ShowAllWJListInfo. Center events from the pager go to onCenterChange, which
 * updates the page label and the arrows. In category 1 the view only displays and the mask closes
 * it; the commit button runs the callback with the kind and then closes.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class RonghunXSUI : BaseView
{
    /// <summary>
    /// Set in InitData and run only by the BtnRongHun click, after mKind and true are added as its
    /// parameters.
    /// </summary>
    private TipOption getwjcallback;				//回调函数

    /// <summary>
    /// Indexed by bingZhong minus one, so bingZhong 1 picks "_CardIcon3" and 3 picks "_CardIcon1";
    /// the expected range is 1 to 3.
    /// </summary>
    private string[] bzName = { "_CardIcon3", "_CardIcon2", "_CardIcon1" };

	/// <summary>
	/// The same list instance the caller put under "wjidlist". There is one page per entry, so its
	/// count is the page total in the label. ClearData empties this instance.
	/// </summary>
	private List<uint> mParentWJlist;

	/// <summary>
	/// Matched to cards by position: the index parsed from an item name picks an entry. Items past
	/// the end of this list fall back to the config star and level.
	/// </summary>
	private List<protoc.gameproto.PyChouKaCardOtherInfo> mParentOtherInfos;

	private Transform mWJcardparent;

	private UILabel mPageLab;

	/// <summary>
	/// One-based page number for the label; starts at 1 and wjPageChange sets it from the centered
	/// item's index.
	/// </summary>
	private int mCurrentPage = 1;

	/// <summary>
	/// Kind from "rhkind", expected 1 to 3. It picks the icon from mSprNames and is passed back
	/// through the callback.
	/// </summary>
	private int mKind;

	/// <summary>
	/// Category from "categroy": 1 hides the commit button and arrows and lets a Mask click close
	/// the view, and 10 shows them. Other values leave them as they are.
	/// </summary>
	private int mCategroy;

	private GameObject mBtnCommit;

	private UISprite mIcon;

	/// <summary>
	/// Indexed by PinZhiID minus one, so the expected PinZhiID values are 1 to 5.
	/// </summary>
	private string[] mCardPinZhiStr = { "_CardJi", "_CardXi", "_CardZhen", "_CardPu", "_CardWShuang" };

    /// <summary>
    /// Holds the same Jm_gx Left and Right objects as leftArrow and rightArrow, so InitData and
    /// onCenterChange toggle the same arrows.
    /// </summary>
    private GameObject[] mLRObj;

    private string[] mSprNames = { "ic_jianghun", "ic_tianyan_s", "ic_xinyan_s" };
    /// <summary>
    /// Skill label colors indexed by the skill's pinzhi minus one, for pinzhi 1 to 5.
    /// </summary>
    private Color[] mSkillColor = new Color[] { 
        new Color(254/255.0f,254/255.0f,254/255.0f,1.0f),
        new Color(85/255.0f, 245/255.0f, 81/255.0f, 1.0f),
        new Color(100/255.0f, 172 / 255.0f, 254/255.0f, 1),
        new Color(200/255.0f,66/255.0f,245/255.0f,1.0f),
        new Color(254/255.0f,129/255.0f, 55/255.0f,1.0f)
    };

    /// <summary>
    /// Config records resolved from mParentWJlist in the same order; this is the pager's data list.
    /// </summary>
    private List<CardRecordObject> cardlist = new List<CardRecordObject>();

    /// <summary>
    /// Refilled by getSkill for each card just before that card's skill labels are written.
    /// </summary>
    private List<ArmSkillObj> cardSkills = new List<ArmSkillObj>();

    private PageHepler pageHepler;

    private GameObject leftArrow;

    private GameObject rightArrow;

	public override void onRegister()
	{
		mWJcardparent = transform.FindChild("WJList").FindChild("Page");
		mPageLab = transform.FindChild("Page").GetComponent<UILabel>();
		mIcon = transform.FindChild("BtnRongHun").FindChild("Kind").GetComponent<UISprite>();
		mBtnCommit = transform.FindChild("BtnRongHun").gameObject;

		mLRObj = new GameObject[2];
		mLRObj[0] = transform.FindChild("Jm_gx").FindChild("Left").gameObject;
		mLRObj[1] = transform.FindChild("Jm_gx").FindChild("Right").gameObject;

		// The pager is set up for one item per page, and ShowAllWJListInfo is its fill callback.
		// Its own onRegister runs only later, in InitData.
		pageHepler = CreateHelper<PageHepler>(this.gameObject);
		pageHepler.pagePanel = transform.FindChild ("WJList").GetComponent<UIPanel>();
		pageHepler.rootGrid = transform.FindChild("WJList").FindChild("Page").GetComponent<UIGrid> ();
		pageHepler.rootGrid.GetComponent<MyCenterOnChild> ().Hepler = pageHepler;
		pageHepler.AniLocal = new Vector3 (-60.21f, 60.36f, 0f);
		pageHepler.CellWidth = 0;
		pageHepler.CellHeigth = 0;
		pageHepler.MaxPerLine = 1;
		pageHepler.PageSize = 1;
		pageHepler.CacheLength = 1;
		pageHepler.itemName = UI.RonghunZMCard;
		pageHepler.onFillItem += ShowAllWJListInfo;

		pageHepler.PageWidth = 400;
		pageHepler.BoxCenter = new Vector3 (0,0,0);
		pageHepler.BoxSize = new Vector3 (382,382,1);

		leftArrow = transform.FindChild ("Jm_gx").FindChild ("Left").gameObject;
		// The left arrow starts hidden for the first page; the right arrow keeps its scene state
		// until the first center change.
		leftArrow.SetActive (false);
		rightArrow = transform.FindChild ("Jm_gx").FindChild ("Right").gameObject;

		addEventListener (HelpEvent.Center, onCenterChange);
	}


	/// <summary>
	/// The centered object's name is its page index. The method returns early when that index is
	/// already current, so repeated events for the same page do nothing.
	/// </summary>
	private void onCenterChange(CEvent evt){
		var go = evt.toEvent<HelpEvent> ().go;
		var curIndex = int.Parse(go.name);
		if(pageHepler.PageIndex == curIndex){
			return;
		}
		var parent = go.transform.parent.gameObject;
		// Only objects directly under the Page grid update the page label.
		if (parent.name.Equals ("Page")) {
			wjPageChange(go);
		}

		pageHepler.PageIndex = curIndex;
		pageHepler.ChangePage ();

		// Example with three pages: index 0 hides left and shows right, and index 2 shows left and
		// hides right. With a single page both arrows end up hidden.
		leftArrow.SetActive (pageHepler.PageIndex > 0 && pageHepler.PageCount > 1);
		rightArrow.SetActive (pageHepler.PageIndex < pageHepler.PageCount - 1);
	}

	/// <summary>
	/// Every direct child except Mask gets flag and Mask gets the opposite. WJList is then forced
	/// on, so the card list stays visible even when flag is false.
	/// </summary>
	private void RHSetActive(bool flag)
	{
		int childCount = this.transform.childCount;

		for (int i = 0; i < childCount; i++)
		{
			if (transform.GetChild(i).gameObject.name != "Mask")
			{
				transform.GetChild(i).gameObject.SetActive(flag);
			}
			else
			{
				transform.GetChild(i).gameObject.SetActive(!flag);
			}
		
			
			if (transform.GetChild(i).gameObject.name == "WJList")
			{
				transform.GetChild(i).gameObject.SetActive(true);
			
			}
		}
	}
	
	/// 传入服务器下行的武将列表;
	public override void InitData(Dictionary<string,object> objects)
	{

		// The lookups and casts throw if a key is missing or holds another type, so all five keys
		// must be present.
		mParentWJlist = (List<uint>)objects["wjidlist"];
		mParentOtherInfos = (List<protoc.gameproto.PyChouKaCardOtherInfo>)objects["other"];
		getwjcallback = (TipOption)objects["getwjidcallback"];
		mKind = (int)objects["rhkind"];
		mCategroy = (int)objects["categroy"];
		if (mCategroy == 1)
		{
			mBtnCommit.SetActive(false);

			mLRObj[0].SetActive(false);
			mLRObj[1].SetActive(false);
			// With false, only Mask and WJList stay visible.
			RHSetActive(false);
		}else if (mCategroy == 10)
		{
			mBtnCommit.SetActive(true);
			mLRObj[0].SetActive(true);
			mLRObj[1].SetActive(true);
		}

		// Ids are resolved in order, so the Nth page shows the Nth id.
		for (int i = 0; i < mParentWJlist.Count; i++)
		{
			// This stores the shared config record, so its xin and level are left untouched and
			// the "other" star and level are read when the card is drawn.
			cardlist.Add(MyCardConfig.me.Cards[mParentWJlist[i]]);
		}

		// The pager is registered only once its data exists. It is then given the list and asked
		// to change page so the current card gets filled.
		pageHepler.onRegister ();
		pageHepler.InitList<CardRecordObject> (cardlist);
		pageHepler.ChangePage ();
	}

	
	private void ShowAllWJListInfo (object data, GameObject item)
	{
		UILabel[] labobj = new UILabel[3];
		var dataitem = (CardRecordObject)data;
		// Example: an item named "2_" followed by UI.RonghunZMCard gives infoIndex 2. With two
		// entries in mParentOtherInfos, hasInfo is false and the config star and level are shown.
		int infoIndex = int.Parse(item.name.Replace("_" + UI.RonghunZMCard, string.Empty));
		bool hasInfo = infoIndex < mParentOtherInfos.Count;
		// Fills cardSkills for this card before the back-face skill labels are written below.
		getSkill(dataitem);
		item.name = "RongHunCard_" + dataitem.id.ToString();
		
		var zmobj = item.transform.FindChild ("CardZMUI").FindChild ("WaitPicBG");
		// The front background is set at once from a Resources texture named by PinZhiID, and then
		// WaitLoadHelper is pointed at the matching jpg and told to load.
		var texture = Resources.Load ("card/" + dataitem.PinZhiID.ToString () + "_0") as Texture;
		zmobj.FindChild ("Texture").GetComponent<UITexture> ().mainTexture = texture;
		WaitLoadHelper tem = (WaitLoadHelper)zmobj.GetComponent<WaitLoadHelper>();
		tem.url = dataitem.PinZhiID.ToString () + "_0.jpg";
		tem.Load ();
		string cardid = IDSE.me.GetIDString(dataitem.id);
		item.transform.FindChild("CardZMUI").FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[(int)dataitem.bingZhong-1];
		item.transform.FindChild("CardZMUI").FindChild("WaitPicArm").GetComponent<WaitLoadHelper>().url = cardid+".jpg";
		item.transform.FindChild("CardZMUI").FindChild("WaitPicArm").GetComponent<WaitLoadHelper>().Load ();
		item.transform.FindChild ("CardZMUI").FindChild ("WaitPicArm").localPosition = new Vector3 (-6.5f, 0, 0);
		item.transform.FindChild ("CardZMUI").FindChild ("WaitPicArm").localScale = new Vector3 (1.1f, 1.1f, 1);
		item.transform.FindChild("CardZMUI").FindChild("Name_xm").GetComponent<UILabel>().text = dataitem.name.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = dataitem.fcost.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = dataitem.bingLiZhi.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = dataitem.zhenYing.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = dataitem.fang.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = dataitem.min.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = dataitem.ren.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = dataitem.wu.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = dataitem.zhi.ToString();
		item.transform.FindChild("CardZMUI").FindChild("Pinzhi").GetComponent<UISprite>().spriteName = mCardPinZhiStr[dataitem.PinZhiID - 1];
		// All five star children are hidden first so a lower count leaves no stars from an earlier
		// fill. The count shown is expected to be at most 5, matching the children hidden here.
		for (int i = 0; i < 5; i++) {
			item.transform.FindChild("CardZMUI").FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
		}
		for (int i = 0; i < (hasInfo ? (int)mParentOtherInfos[infoIndex].star : (int)dataitem.xin); i++) {
			item.transform.FindChild("CardZMUI").FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
		}
		item.transform.FindChild("CardZMUI").FindChild("Level").FindChild("Label").GetComponent<UILabel>().text = hasInfo ? mParentOtherInfos[infoIndex].level.ToString() : dataitem.level.ToString();
		// Power is the plain sum of the five stats, e.g. wu 80, fang 70, min 60, zhi 50 and ren 40
		// give 300. The label wraps it in an NGUI color tag.
		int zhanli = dataitem.wu + dataitem.fang + dataitem.min + dataitem.zhi +
			dataitem.ren;
		item.transform.FindChild("CardZMUI").FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + "战力: " +
			zhanli.ToString()+"[-]";

		//计算副页面信息
		var fmobj = item.transform.FindChild ("CardFMUI").FindChild ("WaitPicBG");
		// The back background follows the same pattern with the _1 suffix.
		var fmtexture = Resources.Load ("card/" + dataitem.PinZhiID.ToString () + "_1") as Texture;
		fmobj.FindChild ("Texture").GetComponent<UITexture> ().mainTexture = fmtexture;
		WaitLoadHelper temp = (WaitLoadHelper)fmobj.GetComponent<WaitLoadHelper>();
		temp.url = dataitem.PinZhiID.ToString () + "_1.jpg";
		temp.Load ();
		
		for (int i = 0; i < labobj.Length; i++)
		{
			labobj[i] = item.transform.FindChild("CardFMUI").FindChild("Jineng").FindChild("Skill" + (i + 1).ToString()).GetComponent<UILabel>();
		}
		item.transform.FindChild("CardFMUI").FindChild("Name_zi").GetComponent<UILabel>().text = dataitem.ziName.ToString();
		item.transform.FindChild("CardFMUI").FindChild("Name").GetComponent<UILabel>().text = dataitem.name;
		
		// These back-face fields get fixed values rather than card data.
		item.transform.FindChild("CardFMUI").FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
		item.transform.FindChild("CardFMUI").FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = "0";
		item.transform.FindChild("CardFMUI").FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
		item.transform.FindChild("CardFMUI").FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = "0/15";
		item.transform.FindChild("CardFMUI").FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = dataitem.zhiYe;
		item.transform.FindChild("CardFMUI").FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = dataitem.desc;
		// Cleared first so a card with fewer than three skills leaves the extra labels empty.
		for (int i = 0; i < labobj.Length; i++)
		{
			labobj[i].text = string.Empty;
		}
		// Only three skill labels exist, so skills past the third are not shown.
		for (int z = 0; z < cardSkills.Count && z < labobj.Length; z++)
		{
			labobj[z].text = cardSkills[z].SkillItemConfig.name;
			labobj[z].color = mSkillColor[cardSkills[z].SkillItemConfig.pinzhi-1];
		}
		
		item.transform.FindChild("CardFMUI").FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		item.transform.FindChild("CardFMUI").FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		item.transform.FindChild("CardFMUI").FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		item.transform.FindChild("CardFMUI").FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		item.transform.FindChild("CardFMUI").FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		
		// Each item is set to 70% scale whenever it is filled.
		item.transform.localScale = Vector3.one * 0.7f;
		// The total is the id count because each page holds one card, e.g. the second of five
		// reads 2/5.
		mPageLab.text = "页数:" + mCurrentPage + "/" + mParentWJlist.Count;
		mIcon.spriteName = mSprNames[mKind-1];
	}

	/// <summary>
	/// Replaces the contents of the shared cardSkills list with the card's HaveSkills, in order.
	/// </summary>
	private void getSkill(CardRecordObject card)
	{
		if (cardSkills != null && cardSkills.Count > 0)
		{
			cardSkills.Clear();
		}
		var tempSkillList = card.HaveSkills;
		foreach (var item in tempSkillList)
		{
			cardSkills.Add(item);
		}
	}

	private void wjPageChange(GameObject center)
	{
		// The centered object's name is a zero-based index, so the name "0" shows page 1.
		mCurrentPage = int.Parse(center.name) + 1;
		mPageLab.text = "页数:" + mCurrentPage + "/" + mParentWJlist.Count;
	}

	public override void UI_OnClick(NGUIEvent evt)
	{
		switch (evt.Targert.name)
		{
			case "Mask":
				if ((int)mCategroy == 1)
				{
					Close();
				}
				break;
		
			// Clicking either face hides it and shows the other face under the same card parent.
			case "CardFMUI":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				evt.Targert.transform.parent.FindChild("CardFMUI").gameObject.SetActive(false);
				evt.Targert.transform.parent.FindChild("CardZMUI").gameObject.SetActive(true);
				break;
		
			case "CardZMUI":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				evt.Targert.transform.parent.FindChild("CardZMUI").gameObject.SetActive(false);
				evt.Targert.transform.parent.FindChild("CardFMUI").gameObject.SetActive(true);
				break;
			case "BtnRongHun":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				// The callback runs with the kind and true before the id list is cleared and the
				// view closes.
				getwjcallback.AddParam(mKind);
				getwjcallback.AddParam(true);
				getwjcallback.Run();
				ClearData();
				Close();
				break;

			case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                ClearData();
                Close();
				break;
		}
	}
	
	/// <summary>
	/// Called before closing from BtnRongHun and btnQuit, but not from the Mask close.
	/// </summary>
	private void ClearData()
	{
		if (mParentWJlist.Count > 0)
		{
            mParentWJlist.Clear();
		}
	}
}
