using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

public class TuJianManager : BaseView
{
	private PageHepler pageHepler;

	private TabHelper mTabHelper;

	private int mCategoryIndex;

	private UIPopupList mListPinZhi;

	private UIPopupList mListCost;

	private UIPopupList mListZhuangTai;

	private UIInput mInputName;

	private UIInput mInputSkill;

	private GameObject left;

	private GameObject right;

	public Dictionary<string, CardRecordObject> cards = new Dictionary<string, CardRecordObject>();

	private GameObject TopObj;

	private float cost;

	private int pinzhi;

	private Transform pageNumber;

	private static List<CardRecordObject> m_arms = new List<CardRecordObject>();

	private GameObject[] mMenuObj = new GameObject[3];

	private string mName = "武将搜索";

	private int isliang = 2;

	private string mskill = "技能搜索";

	public List<CardRecordObject> allArms
	{
		get
		{
			// m_arms is static, so it is filled once per process and shared by every instance. The
			// cards dictionary on later instances stays empty once m_arms has entries.
			if (TuJianManager.m_arms.Count == 0)
			{
				List<uint> list = this.StringTowjIdList();
				foreach (uint current in list)
				{
					// Only the generals of the card table are shown.
					if (!MyCardConfig.me.Cards.ContainsKey(current))
					{
						continue;
					}
					CardRecordObject cardRecordObject = MyCardConfig.me.Cards[current];
					string text = cardRecordObject.name + "_" + cardRecordObject.PinZhiID;
					// Cards are de-duplicated by name plus PinZhiID. This is the same key used for
					// the liangList lookups, so only the first id for each name and quality pair
					// is kept.
					if (!this.cards.ContainsKey(text))
					{
						this.cards.Add(text, cardRecordObject);
						TuJianManager.m_arms.Add(cardRecordObject);
					}
				}
			}
			return TuJianManager.m_arms;
		}
	}

	public override void onRegister()
	{
		base.onRegister();
		this.addEventListener(TuJianEvent.SetDianLiangData, new EventDispatcher.EventCallback(this.onSetDianLiangData));
		this.addEventListener(HelpEvent.Center, new EventDispatcher.EventCallback(this.onCenterChange));
		this.addEventListener(HelpEvent.PageShow, new EventDispatcher.EventCallback(this.onPageShow));
		this.mMenuObj[0] = base.transform.FindChild("Tabs").FindChild("btnTuJian").gameObject;
		this.mMenuObj[1] = base.transform.FindChild("Tabs").FindChild("btnTuJian").gameObject;
		this.mMenuObj[2] = base.transform.FindChild("Tabs").FindChild("btnTuJian").gameObject;
		this.mTabHelper = base.CreateHelper<TabHelper>(base.gameObject);
		this.mTabHelper.Enabled = true;
		this.mTabHelper.addEventListener(HelpEvent.TabChanged, new EventDispatcher.EventCallback(this.onTabChanged));
		this.mTabHelper.objects = this.mMenuObj;
		this.mTabHelper.SelectIndex = 0;
		this.mListZhuangTai = base.transform.FindChild("ButtonGroups").FindChild("All").GetComponent<UIPopupList>();
		this.mInputName = base.transform.FindChild("ButtonGroups").FindChild("WJSearch").GetComponent<UIInput>();
		this.mInputSkill = base.transform.FindChild("ButtonGroups").FindChild("SkillSearch").GetComponent<UIInput>();
		this.mListPinZhi = base.transform.FindChild("ButtonGroups").FindChild("PinZhi").GetComponent<UIPopupList>();
		this.mListCost = base.transform.FindChild("ButtonGroups").FindChild("Cost").GetComponent<UIPopupList>();
		this.left = base.transform.FindChild("Arrow").FindChild("left").gameObject;
		this.right = base.transform.FindChild("Arrow").FindChild("right").gameObject;
		this.pageNumber = base.transform.FindChild("Label");
		// The first page has nothing to its left, so the left arrow starts hidden.
		NGUITools.SetActive(this.left, false);
		this.pageHepler = base.CreateHelper<PageHepler>(base.gameObject);
		this.pageHepler.pagePanel = base.transform.FindChild("WujiangList").GetComponent<UIPanel>();
		this.pageHepler.rootGrid = base.transform.FindChild("WujiangList").FindChild("WuJiangGrid").GetComponent<UIGrid>();
		// The layout is 5 per row and 10 per page, so there are 2 rows of 175x180 cells on an
		// 860-wide page.
		this.pageHepler.AniLocal = new Vector3(-48f, 0f, 0f);
		this.pageHepler.CellWidth = 175;
		this.pageHepler.CellHeigth = 180;
		this.pageHepler.MaxPerLine = 5;
		this.pageHepler.PageSize = 10;
		this.pageHepler.CacheLength = 1;
		this.pageHepler.itemName = UI.TuJianArmUI;
		this.pageHepler.onFillItem += new PageHepler.ChangeItem(this.onFillItem);
		this.pageHepler.PageWidth = 860;
		this.pageHepler.BoxCenter = new Vector3(3f, -72f, 0f);
		this.pageHepler.BoxSize = new Vector3(820f, 352f, 1f);
		this.pageHepler.onRegister();
		// The grid's centring component needs the helper so that centring can raise
		// HelpEvent.Center, which onCenterChange handles.
		this.pageHepler.rootGrid.GetComponent<MyCenterOnChild>().Hepler = this.pageHepler;
		// The loading indicator is closed in onSetDianLiangData, and also whenever a page is
		// shown.
		AppContext.me.ShowXiaoJuHua("载入数据中...");
		TuJianEvent tuJianEvent = new TuJianEvent(TuJianEvent.GetDianLiangData);
		this.dEvent(tuJianEvent);
		this.mListPinZhi.onSelectionChange += new UIPopupList.LegacyEvent(this.onSelect);
		this.mListCost.onSelectionChange += new UIPopupList.LegacyEvent(this.onSelect);
		this.mListZhuangTai.onSelectionChange += new UIPopupList.LegacyEvent(this.onSelect);
		this.mInputName.onSubmit.Add(new EventDelegate(new EventDelegate.Callback(this.MonSubmit)));
		this.mInputSkill.onSubmit.Add(new EventDelegate(new EventDelegate.Callback(this.MonSubmit)));
	}

	public void MonSubmit()
	{
		this.Serach();
	}

	private void onPageShow(CEvent e)
	{
		AppContext.me.CloseXiaoJuHua();
	}

	public void onSelect(string name)
	{
		// Each popup that has a selection runs Serach again. One change can therefore trigger up
		// to three searches, and each one reads the current state of all the filters.
		string selection = this.mListZhuangTai.selection;
		if (selection != null)
		{
			// An unrecognised label leaves the previous filter value in place and does not search.
			if (!(selection == "状态:全"))
			{
				if (!(selection == "点亮"))
				{
					if (selection == "未亮")
					{
						this.isliang = 1;
						this.Serach();
					}
				}
				else
				{
					this.isliang = 0;
					this.Serach();
				}
			}
			else
			{
				this.isliang = 2;
				this.Serach();
			}
		}
		selection = this.mListPinZhi.selection;
		if (selection != null)
		{
			if (!(selection == "品质:全"))
			{
				if (!(selection == "普"))
				{
					if (!(selection == "珍"))
					{
						if (!(selection == "稀"))
						{
							if (!(selection == "极"))
							{
								if (selection == "无双")
								{
									this.pinzhi = 5;
									this.Serach();
								}
							}
							else
							{
								this.pinzhi = 1;
								this.Serach();
							}
						}
						else
						{
							this.pinzhi = 2;
							this.Serach();
						}
					}
					else
					{
						this.pinzhi = 3;
						this.Serach();
					}
				}
				else
				{
					this.pinzhi = 4;
					this.Serach();
				}
			}
			else
			{
				this.pinzhi = 0;
				this.Serach();
			}
		}
		selection = this.mListCost.selection;
		if (selection != null)
		{
			if (!(selection == "Cost:全"))
			{
				if (!(selection == "1"))
				{
					if (!(selection == "1.5"))
					{
						if (!(selection == "2"))
						{
							if (!(selection == "2.5"))
							{
								if (selection == "3")
								{
									this.cost = 3f;
									this.Serach();
								}
							}
							else
							{
								this.cost = 2.5f;
								this.Serach();
							}
						}
						else
						{
							this.cost = 2f;
							this.Serach();
						}
					}
					else
					{
						this.cost = 1.5f;
						this.Serach();
					}
				}
				else
				{
					this.cost = 1f;
					this.Serach();
				}
			}
			else
			{
				this.cost = 0f;
				this.Serach();
			}
		}
	}

	public void Serach()
	{
		// This indicator is closed by onPageShow once a page is displayed.
		AppContext.me.ShowXiaoJuHua("搜索中");
		// Each filter copies the current survivors into list and rebuilds list2 from them, so the
		// filters combine with AND. The filters run in this order: name, skill, lit state,
		// quality, cost.
		List<CardRecordObject> list = new List<CardRecordObject>(this.allArms);
		List<CardRecordObject> list2 = new List<CardRecordObject>(this.allArms);
		this.mName = this.mInputName.value;
		this.mskill = this.mInputSkill.value;
		// A null or empty search text skips that filter. The field starts with placeholder text,
		// but it is overwritten from the input on every search.
		if (!string.IsNullOrEmpty(this.mName))
		{
			list2.Clear();
			foreach (CardRecordObject current in list)
			{
				if (current.name.Contains(this.mName))
				{
					list2.Add(current);
				}
			}
		}
		if (!string.IsNullOrEmpty(this.mskill))
		{
			list = new List<CardRecordObject>(list2);
			list2.Clear();
			foreach (CardRecordObject current2 in list)
			{
				foreach (ArmSkillObj current3 in current2.Skills)
				{
					if (current3.SkillItemConfig.name.Contains(this.mskill))
					{
						list2.Add(current2);
						// The break adds a card at most once, even when several of its skills
						// match.
						break;
					}
				}
			}
		}
		// isliang values: 2 is all, 0 is lit only (the key is in liangList), 1 is unlit only.
		if (this.isliang != 2)
		{
			list = new List<CardRecordObject>(list2);
			list2.Clear();
			foreach (CardRecordObject current4 in list)
			{
				string item = current4.name + "_" + current4.PinZhiID;
				if (this.isliang == 0)
				{
					if (TuJianSE.me.liangList.Contains(item))
					{
						list2.Add(current4);
					}
				}
				else if (!TuJianSE.me.liangList.Contains(item))
				{
					list2.Add(current4);
				}
			}
		}
		// A pinzhi of 0 means no quality filter. Otherwise it is compared to PinZhiID as set in
		// onSelect.
		if (this.pinzhi != 0)
		{
			list = new List<CardRecordObject>(list2);
			list2.Clear();
			foreach (CardRecordObject current5 in list)
			{
				if (current5.PinZhiID == this.pinzhi)
				{
					list2.Add(current5);
				}
			}
		}
		// A cost of 0 means no cost filter. Costs are compared with exact float equality. Values
		// like 1.5 and 2.5 are exact in binary, so they match when the config stores the same
		// literal.
		if (this.cost != 0f)
		{
			list = new List<CardRecordObject>(list2);
			list2.Clear();
			foreach (CardRecordObject current6 in list)
			{
				if (current6.fcost == this.cost)
				{
					list2.Add(current6);
				}
			}
		}
		this.pageHepler.InitList<CardRecordObject>(list2);
		// Every new search restarts at the first page, so the counter shows 1/PageCount.
		this.pageHepler.PageIndex = 0;
		this.pageNumber.GetComponent<UILabel>().text = string.Concat(new object[]
		{
			"<",
			this.pageHepler.PageIndex + 1,
			"/",
			this.pageHepler.PageCount,
			">"
		});
		this.pageHepler.ChangePage2();
	}

	public override void UI_OnClick(NGUIEvent evt)
	{
		base.UI_OnClick(evt);
		if (evt.Targert.name.EndsWith("_ArmItem"))
		{
			// The item name before "_ArmItem" must be an integer index into the helper's data. If
			// it is not, int.Parse throws.
			int pageIndex = int.Parse(evt.Targert.name.Replace("_ArmItem", string.Empty));
			object data = this.pageHepler.GetData(pageIndex);
			CardRecordObject data2 = (CardRecordObject)data;
			this.dEvent(new WuJiangEvent(WuJiangEvent.TuJiangXiangXi, data2, this.gameObject));
			// The view is pushed so that it can be returned to after the detail screen closes.
			// btnQuit pops it again.
			AppContext.me.PushObj(base.gameObject);
		}
		string name = evt.Targert.name;
		if (name != null)
		{
			if (name == "btnQuit")
			{
				AppContext.me.PopObj();
				this.Close();
			}
		}
	}

	private void onCenterChange(CEvent evt)
	{
		try
		{
			GameObject go = evt.toEvent<HelpEvent>().go;
			// The centred child's name is its page index. Only a real change of page updates the
			// label, the arrows and the page contents.
			if (this.pageHepler.PageIndex != int.Parse(go.name))
			{
				this.pageHepler.PageIndex = int.Parse(go.name);
				this.pageNumber.GetComponent<UILabel>().text = string.Concat(new object[]
				{
					"<",
					this.pageHepler.PageIndex + 1,
					"/",
					this.pageHepler.PageCount,
					">"
				});
				if (this.pageHepler.PageIndex == 0)
				{
					NGUITools.SetActive(this.left, false);
				}
				else
				{
					NGUITools.SetActive(this.left, true);
				}
				// On a single page, index 0 equals PageCount - 1, so both arrows are hidden.
				if (this.pageHepler.PageIndex == this.pageHepler.PageCount - 1)
				{
					NGUITools.SetActive(this.right, false);
				}
				else
				{
					NGUITools.SetActive(this.right, true);
				}
				this.pageHepler.ChangePage2();
			}
		}
		catch (Exception)
		{
		}
	}

	private void onSetDianLiangData(CEvent e)
	{
		TuJianEvent tuJianEvent = e.toEvent<TuJianEvent>();
		AppContext.me.CloseXiaoJuHua();
		// The search runs only after the lit data arrives, so the lit filter and the grey state
		// never read a list that has not been loaded yet.
		this.Serach();
	}

	private void onFillItem(object dataitem, GameObject pageitem)
	{
		CardRecordObject cardRecordObject = (CardRecordObject)dataitem;
		NBDragPanelContents nBDragPanelContents = pageitem.GetComponent<NBDragPanelContents>();
		// Adds the drag component once per reused cell so that the cell can still drag the paged
		// panel.
		if (nBDragPanelContents == null)
		{
			pageitem.AddComponent<NBDragPanelContents>();
		}
		// The background sprite name is built from the quality, for example PinZhiID 3 gives "b3".
		pageitem.transform.FindChild("fix").FindChild("Background").GetComponent<UISprite>().spriteName = "b" + cardRecordObject.PinZhiID;
		pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = cardRecordObject.name;
		WaitLoadHelper component = pageitem.transform.FindChild("fix").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
		string url = IDSE.me.GetIDString(cardRecordObject.id) + ".jpg";
		pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = cardRecordObject.name;
		pageitem.transform.FindChild("fix").FindChild("Name").GetComponent<UILabel>().text = cardRecordObject.name;
		string key = cardRecordObject.name + "_" + cardRecordObject.PinZhiID;
		// Cards whose name_quality key is missing from liangList are drawn grey.
		if (!TuJianSE.me.liangList.Contains(key))
		{
			component.isGray = true;
		}
		else
		{
			component.isGray = false;
		}
		// The gray flag is set before Load so the loaded picture uses the state for this card.
		// Cells are reused across pages.
		component.url = url;
		component.Load();
	}

	private void onTabChanged(CEvent e)
	{
		this.mCategoryIndex = e.toEvent<HelpEvent>().TabIndex;
		for (int i = 0; i < this.mMenuObj.Length; i++)
		{
		}
	}

	private void tabChangeState(GameObject obj, bool flag)
	{
		if (flag)
		{
			obj.GetComponent<BoxCollider>().enabled = false;
			obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_liang";
		}
		else
		{
			obj.GetComponent<BoxCollider>().enabled = true;
			obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_hui";
		}
	}

	private string mAllWJIDs = "261,212,236,241,237,275,276,210,252,217,175,188,259,257,271,248,250,267,256,268,251,218,228,260,184,254,229,244,263,219,230,231,266,242,226,225,182,151,265,264,255,249,247,246,245,227,220,199,198,197,196,195,194,193,192,191,190,189,187,186,185,183,181,180,179,178,177,176,174,173,172,171,170,169,168,167,166,165,6161,160,6159,6158,157,156,154,153,152,6150,144,142,140,6139,6138,137,6136,6135,6134,133,132,131,6130,6129,6128,127,6126,125,6124,6123,6122,6121,6120,6119,6118,117,116,115,6114,113,6112,111,110,6109,108,107,106,105,104,103,102,6101,6100,6099,6098,6097,96,6095,94,93,6092,6091,6090,6089,88,6087,86,6085,6084,6083,82,81,6080,6079,6078,6077,6076,6075,74,73,72,71,6070,6069,6068,6067,6066,6065,64,6063,62,6061,60,59,6058,6057,6056,55,6054,6053,6052,51,50,6049,48,6047,6046,45,6044,6043,42,6041,6040,39,38,37,6036,6035,34,33,6032,6031,30,29,6028,6027,6026,6025,6024,6023,6022,5021,6020,19,6018,6017,6016,6015,6014,13,12,11,10,6009,8,7,6,6005,4,3,2,1,209,208,207,206,200";

	private List<uint> StringTowjIdList()
	{
		string[] array = this.mAllWJIDs.Split(new char[]
		{
			','
		});
		List<uint> list = new List<uint>();
		for (int i = 0; i < array.Length; i++)
		{
			// Each comma-separated entry must parse as an unsigned integer, or this throws. An
			// empty entry, for example from a trailing comma, also throws.
			uint item = uint.Parse(array[i]);
			list.Add(item);
		}
		return list;
	}
}
