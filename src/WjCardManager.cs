/*
 * Shows one general's card record in a view with two faces: the front shows stats, stars, icons,
 * grade letters and up to six skill slots, and the back shows name, description, fixed placeholder
 * values and up to three skill names. InitData reads the record from the "data" entry, draws the
 * front, fills a pooled skill list and the skill slots, and sets the sale button from an optional
 * "isShow" flag. Clicking either face flips mShowModel and redraws through SwitchZF. Pressing a
 * skill slot shows its tooltip until release. The armSkills list is shared state that getSkill
 * refills before each face draws and before getZhanliSum adds its skill bonuses.
 */
using UnityEngine;
using System.Collections;
using pEntitys.xml;
using System.Collections.Generic;

public class WjCardManager : BaseView {
	private GameObject mZMObj;
	private GameObject mFMObj;
	private GameObject mBtnSale;

	private UILabel[] mFMSkillLab;

	/// <summary>
	/// Stays at -1 until InitData sets it to 0; after that, clicks only switch it between 0 and 1.
	/// </summary>
	private int mShowModel = -1; 													//0 正面 1 反面
    /// <summary>
    /// Indexed with PinZhiID - 1 in ShowZMCardData, so PinZhiID must be 1 to 5; 0 or 6 would go out
    /// of range.
    /// </summary>
    private string[] mCardZhenYinStr = new string[] { "ic_ji", "ic_xi", "ic_zhen", "ic_pu","ic_ws"}; 	//阵营
    /// <summary>
    /// Indexed the same way as mCardZhenYinStr, with PinZhiID - 1.
    /// </summary>
    private string[] mCardPinZhiStr = new string[] { "_CardJi", "_CardXi", "_CardZhen", "_CardPu", "_CardWShuang" }; 		//品质

	private GameObject ParentObj;
	private object mObj;
	private CardRecordObject mArm;
	
	private string[] mPinZhiName = new string[] { "极", "稀", "珍", "普", "无双" };
	/// <summary>
	/// Indexed with bingZhong - 1, so the order is reversed: bingZhong 1 picks "_CardIcon3" and
	/// bingZhong 3 picks "_CardIcon1".
	/// </summary>
	private string[] bzName = new string[] { "_CardIcon3", "_CardIcon2", "_CardIcon1" };
	/// <summary>
	/// Indexed with a skill's kind - 1, so kind must run from 1 to 6.
	/// </summary>
	private string[] skillKind = new string[] { "武技", "伤害计谋", "妨害计谋", "自身辅助", "己方辅助" ,"特殊"};
	/// <summary>
	/// Indexed directly by a skill's zhiye, with no offset, so zhiye runs from 0 to 6.
	/// </summary>
	private string[] zhiYeName = new string[] { "全职业", "帝", "君", "将", "勇", "谋", "姬" };
	/// <summary>
	/// Indexed directly by a skill's arm_kind, from 0 to 3.
	/// </summary>
	private string[] bzCNname = new string[] { "全兵种", "骑兵", "枪兵", "弓兵" };

	/// <summary>
	/// Refilled by getSkill and read by ShowSkillInfo, ShowFMCardData and getZhanliSum, so it
	/// always reflects the most recent getSkill call.
	/// </summary>
	private List<ArmSkillObj> armSkills;

	private Transform mSkillPraentTran;
	private GameObject FMSkillObj;

	private GameObject ZMShuXingObj;
	
	/// <summary>
	/// Children named "0_SkillItem" to "5_SkillItem"; UI_OnPress parses the number back out of that
	/// name to pick the matching tooltip in mZMTipObj.
	/// </summary>
	private GameObject[] ZMSkillObj = new GameObject[6];
	/// <summary>
	/// Indexed with pinzhi - 1, so a skill's pinzhi must be 1 to 5.
	/// </summary>
	private Color[] mSkillColor = new Color[]{
		new Color(254f/255f, 254f/255f, 254f/255f), 
		new Color(85f/255f, 245f/255f, 81f/255f),
		new Color(100f/255f, 172f/255f, 254f/255f),
		new Color(200f/255f, 66f/255f, 245f/255f),
		new Color(254f/255f, 129f/255f, 55f/255f) };
	/// <summary>
	/// One grade row per attribute, in the order wu, fang, min, zhi, ren, to match the
	/// AssciiToString cases 0 to 4.
	/// </summary>
	private GameObject[] ZMInfoLevel = new GameObject[5];
	private GameObject[] mZMTipObj = new GameObject[6];

	/// <summary>
	/// Indexed with a skill's Kind value - 1, and used only when that value is 1 to 5.
	/// </summary>
	private string[] xiulianStr = new string[]{ "武", "防", "敏", "智", "仁" };
	private string[] mProprivyLevel = new string[]{"A","B","C","D","E","S"};
	/// <summary>
	/// Parallel to mProprivyLevel: a stored value equal to mAssciiList[j] is shown as
	/// mProprivyLevel[j].
	/// </summary>
	private int[] mAssciiList = new int[]{ 65, 66, 67, 68, 69, 83 };
	/// <summary>
	/// Bonus per skill, indexed with pinzhi - 1; getZhanliSum adds one entry for each skill in
	/// armSkills.
	/// </summary>
	private int[] mZhanlis = new int[] { 10, 50, 100, 200, 400 };
	
	public override void onRegister ()
	{
		mArm = null;
		armSkills = new List<ArmSkillObj> ();
		// All child lookups happen once here; later methods assume these paths exist, and a
		// missing child would fail at the first use of the cached object.
		mZMObj = transform.FindChild("CardZMUI").gameObject;
		mFMObj = transform.FindChild("CardFMUI").gameObject;
		mFMSkillLab = new UILabel[3];

		for (int i = 0; i < mFMSkillLab.Length;i ++ )
		{
			mFMSkillLab[i] = transform.FindChild("CardFMUI").FindChild("Jineng").FindChild("Skill" + (i + 1) ).GetComponent<UILabel>();
		}

		mSkillPraentTran = transform.FindChild("posfix").FindChild("SkillList").FindChild("Grid");
		mBtnSale = transform.FindChild("BtnGroups").FindChild("btnSale").gameObject;
		FMSkillObj = transform.FindChild("posfix").gameObject;
		ZMShuXingObj = transform.FindChild("Info").gameObject;
		// Fills the slots and their tooltips in one loop, so mZMTipObj[i] is always the tooltip
		// inside ZMSkillObj[i].
		for(int i = 0;i<ZMSkillObj.Length;i++)
		{
			ZMSkillObj[i] = ZMShuXingObj.transform.FindChild("Skills").FindChild("SkillGroup").FindChild(i.ToString() + "_SkillItem").gameObject;
			mZMTipObj[i] = ZMSkillObj[i].transform.FindChild("WJSkillItem").gameObject;
		}
		for(int i = 0;i<ZMInfoLevel.Length;i++)
		{
			ZMInfoLevel[i] = ZMShuXingObj.transform.FindChild("Shuxing").FindChild("ShuXingJiBie").FindChild(i.ToString()).gameObject;
		}
	}

	public override void InitData (Dictionary<string, object> objects)
	{
		mArm = null;
		// Reading "data" by indexer throws if the key is missing; a value of any other type leaves
		// mArm null and every face shows no record data.
		mObj = objects["data"];

		if (mObj != null && mObj is CardRecordObject)
		{
			mArm = (CardRecordObject)mObj;
		}
		// Forces the front face, so the following guard always passes.
		mShowModel = 0;
		if (mShowModel >= 0)
		{
			// Order matters: the front draw hides FMSkillObj, ShowSkillInfo turns it back on to
			// fill the list, and the last step hides it again.
			ShowCardImgFromLocal();
			ShowCardImgFromWWW();
			ShowSkillInfo();
			ShowShuXingInfo();
			FMSkillObj.SetActive(false);
		}
		// When "isShow" is absent the sale button keeps whatever state it had before.
		if (objects.ContainsKey("isShow"))
		{
			bool flag = (bool)objects["isShow"];
			mBtnSale.SetActive(true);
			if (!flag)
			{
				mBtnSale.SetActive(false);
			} 
		}
	}
	
    /// <summary>
    /// 展示卡片从本地
    /// </summary>
    private void ShowCardImgFromLocal()
    {
        if (mShowModel == 0)
        {
			// The placeholder is loaded only while no texture is set, so it is not reloaded after
			// the first display of this face.
			if ( mZMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture == null)
			{
				// For example, PinZhiID 2 gives the resource path "card/2_0"; with no record the
				// path is "card/0_0".
				string path = "card/" + GetPinzhiIndex().ToString() + "_0";
                // Resources.Load returns null when nothing exists at the path, and the as-cast
                // gives null for an asset that is not a Texture.
                Texture _tex = (Resources.Load(path) as Texture);
				mZMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = _tex;
				mZMObj.transform.FindChild("WaitPicBG").localPosition = new Vector3(-6.5f,0,0);
				mZMObj.transform.FindChild("WaitPicBG").localScale = new Vector3(1.1f,1.1f,0);
			}
			ShowZMCardData();
        }
        else
        {
			if (mFMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture == null)
			{
				string path = "card/" + GetPinzhiIndex().ToString() + "_1";
                Texture _tex = (Resources.Load(path) as Texture);
				mFMObj.transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = _tex;
			}
			ShowFMCardData();
        }
    }
	
	/// <summary>
	/// 展示Icon、卡片大图
	/// </summary>
	private void ShowCardImgFromWWW()
	{
		if(mShowModel == 0)
		{
			// The front requests both the quality background, for example "2_0.jpg", and the
			// general's portrait named from the card id; the back requests only its background.
			WaitLoadHelper _Loader = mZMObj.transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
			_Loader.url = GetPinzhiIndex().ToString() + "_0.jpg";
			_Loader.Load();

			WaitLoadHelper _LoaderArm = mZMObj.transform.FindChild("WaitPicArm").GetComponent<WaitLoadHelper>();
            _LoaderArm.url = IDSE.me.GetIDString(GetCardID()) + ".jpg";
			_LoaderArm.Load();
		}
		else
		{
			WaitLoadHelper _Loader = mFMObj.transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
			_Loader.url = GetPinzhiIndex().ToString() + "_1.jpg";
			_Loader.Load();
		}
	}
	
	private void ShowSkillInfo()
	{
		FMSkillObj.SetActive(true);
		//清空技能列表
		if (mSkillPraentTran.childCount > 0)
		{
			// Each pooled child is handed back to ObjPool before new items are taken, so the grid
			// is rebuilt and does not keep items from a previous card.
			for (int i = 0; i < mSkillPraentTran.childCount; i ++)
			{
				ObjPool.ReturnObj(UI.WjSkillItemUI, mSkillPraentTran.GetChild(i).gameObject);
			}
		}

		//根据武将信息获取技能
		if (mArm != null )
		{
			getSkill(mArm);
			for (int i = 0;i<armSkills.Count ;i++ )
			{
				GameObject GetObj = ObjPool.TransformOne(mSkillPraentTran, UI.WjSkillItemUI);
				GetObj.transform.FindChild("SkillDesc").GetComponent<UILabel>().text = armSkills[i].SkillItemConfig.desc;
				// Shares its index rules with the front tooltips: kind and pinzhi are 1-based,
				// while zhiye and arm_kind are used directly.
				GetObj.transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[armSkills[i].SkillItemConfig.kind - 1];
				GetObj.transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[armSkills[i].SkillItemConfig.zhiye] + "  " + bzCNname[armSkills[i].SkillItemConfig.arm_kind];
				GetObj.transform.FindChild("SkillName").GetComponent<UILabel>().text = armSkills[i].SkillItemConfig.name;
				GetObj.transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[armSkills[i].SkillItemConfig.pinzhi - 1];
			}
		}
	}
	private void ShowShuXingInfo()
	{
		ZMShuXingObj.SetActive(true);
		// All six slots are hidden first, so a card with fewer skills leaves the unused slots
		// hidden.
		for(int i = 0; i < ZMSkillObj.Length; i ++)
		{
			ZMSkillObj[i].SetActive(false);
		}

		if (mArm != null)
		{
			// Built from mArm.Skills rather than HaveSkills; each index becomes a slot index, so
			// the list must hold at most six entries.
			List<SkillConfig.skillItem> _armSkill = new List<SkillConfig.skillItem>();
			for (int i = 0;i<mArm.Skills.Count;i++)
			{
				_armSkill.Add(mArm.Skills[i].SkillItemConfig);
			}
			
			for(int i = 0; i < _armSkill.Count; i ++)
			{
				ZMSkillObj[i].SetActive(true);
				ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().text = _armSkill[i].name;
				ZMSkillObj[i].transform.FindChild("Label").GetComponent<UILabel>().color = mSkillColor[_armSkill[i].pinzhi - 1];

				mZMTipObj[i].transform.FindChild("SkillDesc").GetComponent<UILabel>().text = _armSkill[i].desc;
				mZMTipObj[i].transform.FindChild("SkillCategory").GetComponent<UILabel>().text = skillKind[_armSkill[i].kind - 1];
				mZMTipObj[i].transform.FindChild("SkillObject").GetComponent<UILabel>().text = zhiYeName[_armSkill[i].zhiye] + "  " + bzCNname[_armSkill[i].arm_kind];
				mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().text = _armSkill[i].name;
				mZMTipObj[i].transform.FindChild("SkillName").GetComponent<UILabel>().color = mSkillColor[_armSkill[i].pinzhi - 1];

				// Finds the record entry with the same skill id to read its level and kind.
				foreach(var a in mArm.Skills)
				{
					if (a.SkillItemConfig.id == _armSkill[i].id)
					{
						// Level 0 shows the fixed talent text; otherwise a Kind value of 2 with
						// Level 3 shows the second xiulianStr entry followed by "Lv3". Any other
						// Kind leaves the label as it was.
						if (a.Level == 0)
						{
							ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = "天赋技能";
						}
						else if(a.Kind.GetHashCode() >= 1 && a.Kind.GetHashCode() <= 5)
						{
							ZMSkillObj[i].transform.FindChild("Level").GetComponent<UILabel>().text = xiulianStr[a.Kind.GetHashCode() - 1] + "Lv" + a.Level;
						}
						break;
					}
				}
			}

			// Rows 0 to 4 map to the five LvlupKind fields through AssciiToString.
			for(int i = 0;i < ZMInfoLevel.Length; i ++)
			{
				ZMInfoLevel[i].transform.FindChild("Label").GetComponent<UILabel>().text = AssciiToString(true, i);
			}
		}
	}
	/// <summary>
	/// Selects one LvlupKind field by index (0 wu, 1 fang, 2 min, 3 zhi, 4 ren) and returns the
	/// letter at the matching position; a field equal to 66, the second mAssciiList entry, gives
	/// "B". It returns null when flag is false, the index is outside 0 to 4, or the value is not in
	/// the list, and it needs mArm to be non-null.
	/// </summary>
	string AssciiToString(bool flag ,int index)
	{
		switch (index)
		{
			case 0:
				if (flag)
				{
					for (int j = 0; j < mAssciiList.Length; j++)
					{
						if (mAssciiList[j] == mArm.wuLvlupKind)
                        {
							return mProprivyLevel[j];
						}
					}
				}
				break;
			case 1:
				if (flag)
				{
					for (int j = 0; j < mAssciiList.Length; j++)
					{
						if (mAssciiList[j] == mArm.fangLvlupKind)
                        {
							return mProprivyLevel[j];
						}
					}
				}
				break;
			case 2:
				if (flag)
				{
					for (int j = 0; j < mAssciiList.Length; j++)
					{
						if (mAssciiList[j] == mArm.minLvlupKind)
                        {
							return mProprivyLevel[j];
						}
					}
				}
				break;
			case 3:
				if (flag)
				{
					for (int j = 0; j < mAssciiList.Length; j++)
					{
						if (mAssciiList[j] == mArm.zhiLvlupKind)
                        {
							return mProprivyLevel[j];
						}
					}
				}
				break;
			case 4:
				if (flag)
				{
					for (int j = 0; j < mAssciiList.Length; j++)
					{
						if (mAssciiList[j] == mArm.renLvlupKind)
                        {
							return mProprivyLevel[j];
						}
					}
				}
				break;
			default:
				
				break;
		}
		return null;
	}
	
	#region 通用数据（卡片）
	//获取品质索引
	private int GetPinzhiIndex()
	{
		// With no record both helpers return 0, which still builds image paths such as "0_0.jpg".
		if (mArm != null)
		{
			return mArm.PinZhiID;
		}
		return 0;
	}
	private int GetCardID()
	{
		if (mArm != null)
		{
			return mArm.id;
		}
		return 0;
	}
	#endregion


	#region 展示武将正面信息
	private void ShowZMCardData()
	{
		ZMShuXingObj.SetActive(true);
		FMSkillObj.SetActive(false);
		if (mArm != null)
		{
			// Refilled here because getZhanliSum below reads armSkills.
			getSkill(mArm);
			mZMObj.transform.FindChild("Name_xm").GetComponent<UILabel>().text = mArm.name.ToString();
			mZMObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mArm.bingZhong - 1];
			mZMObj.transform.FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mArm.fcost.ToString();
			mZMObj.transform.FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mArm.bingLiZhi.ToString();
			mZMObj.transform.FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + mArm.zhenYing.ToString()+ "[-]";;
            mZMObj.transform.FindChild("Zhenying").FindChild("Icon").GetComponent<UISprite>().spriteName = mCardZhenYinStr[mArm.PinZhiID - 1];
			mZMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = mArm.fang.ToString();
			mZMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = mArm.min.ToString();
			mZMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = mArm.ren.ToString();
			mZMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = mArm.wu.ToString();
			mZMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = mArm.zhi.ToString();
			// Hides all five star children and then shows the first xin of them, so xin must be 0
			// to 5.
			for(int i = 0;i < 5;i ++)
			{
				mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
			}
			for(int i = 0; i < mArm.xin; i ++)
			{
				mZMObj.transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
			}
			mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().spriteName = mCardPinZhiStr[mArm.PinZhiID - 1];
			mZMObj.transform.FindChild("Pinzhi").GetComponent<UISprite>().MakePixelPerfect();;
			mZMObj.transform.FindChild("Level").FindChild("Label").GetComponent<UILabel>().text = mArm.level.ToString();
			int zhanliSum = mArm.wu + mArm.fang + mArm.min + mArm.zhi + mArm.ren;

			// For example, attributes that add up to 300 plus two skills with pinzhi 1 and 3 give
			// 300 + 10 + 100 = 410.
			mZMObj.transform.FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text = "[fffce7]"+getZhanliSum(mArm)+"[-]";	
			mZMObj.transform.FindChild("WaitPicArm").localScale = new Vector3(1.1f,1.1f,1f);
			mZMObj.transform.FindChild("WaitPicArm").localPosition = new Vector3(-6.5f,0f,0f);
		}
	}
	#endregion

	#region 展示武将反面信息
	private void ShowFMCardData()
	{
		ZMShuXingObj.SetActive(false);
		FMSkillObj.SetActive(true);
		if (mArm != null)
		{
			getSkill(mArm);
			mFMObj.transform.FindChild("Name").GetComponent<UILabel>().text = mArm.name;
			mFMObj.transform.FindChild("Name_zi").GetComponent<UILabel>().text = mArm.ziName.ToString();
			mFMObj.transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
			mFMObj.transform.FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = "0";
			mFMObj.transform.FindChild("Jiaoyi").FindChild("Kefou").gameObject.SetActive(false);
			mFMObj.transform.FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = "0/15";
			mFMObj.transform.FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mArm.zhiYe;
			mFMObj.transform.FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mArm.desc;
			// Clears all three labels first so that a card with fewer skills shows blanks instead
			// of an earlier card's names.
			for(int i = 0; i < mFMSkillLab.Length; i ++)
			{
				mFMSkillLab[i].text = string.Empty;
			}
			
			// Only three labels exist, so skills past the third are not shown.
			for (int i = 0; i < armSkills.Count && i < mFMSkillLab.Length; i ++)
			{
				mFMSkillLab[i].text = armSkills[i].SkillItemConfig.name;
				mFMSkillLab[i].color = mSkillColor[armSkills[i].SkillItemConfig.pinzhi - 1];
			}
			mFMObj.transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
			mFMObj.transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
			mFMObj.transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
			mFMObj.transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
			mFMObj.transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
		}
	}
	#endregion
	#region 获取技能
	/// <summary>
	/// 获取技能
	/// </summary>
	private void getSkill(CardRecordObject arm)
	{
		armSkills.Clear();
		// Copies the record's skills into the shared list after clearing it, so repeated calls do
		// not add duplicates.
		IEnumerable<ArmSkillObj> Skills = arm.HaveSkills;
		foreach(var skill in Skills)
		{
			armSkills.Add(skill);	
		}
	}

	#endregion

	public override void UI_OnClick(NGUIEvent evt)
	{
		switch (evt.Targert.name)
		{
			// Clicking the front shows the back, and clicking the back shows the front.
			case "CardZMUI":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				mShowModel = 1;
				SwitchZF(mShowModel);
				break;

			case "CardFMUI":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				mShowModel = 0;
				SwitchZF(mShowModel);
				break;

			case "btnQuit":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				// Clears the record before popping the context and closing, so no stale card is
				// kept after the view closes.
				mArm = null;
				AppContext.me.PopObj();
				Close();
				break;

			default:
				break;
		}
    }

    public override void UI_OnPress(NGUIEvent evt)
    {
        base.UI_OnPress(evt);
        // evt.Data is true on press and false on release; a release hides all six tooltips,
        // whichever slot was pressed.
        if ((bool)evt.Data)
        {
            if (evt.Targert.name.EndsWith("_SkillItem"))
            {
                string _name = evt.Targert.name.Replace("_SkillItem", string.Empty);
                // "3_SkillItem" gives index 3; a name whose prefix is not a number makes int.Parse
                // throw.
                int index = int.Parse(_name);
                mZMTipObj[index].SetActive(true);
            }

        }
        else
        {
            for (int i = 0; i < mZMTipObj.Length; i++)
            {
                mZMTipObj[i].SetActive(false);
            }
        }
    }

	/// <summary>
	/// 切换正反面
	/// </summary>
	/// <param name="model">Model.</param>
	private void SwitchZF(int model)
	{
		// This background piece is shown only while the front is active.
		GameObject _trans = transform.FindChild("Win9Ultimate").FindChild("BG").FindChild("bg50").gameObject;
		if (model == 0)
		{
			mFMObj.SetActive(false);
			mZMObj.SetActive(true);
			_trans.SetActive(true);
			
		}
		else if (model == 1)
		{
			mFMObj.SetActive(true);
			mZMObj.SetActive(false);
			_trans.SetActive(false);
			
		}
		// Redraws the newly active face; the placeholder texture for each face is still loaded
		// only once.
		ShowCardImgFromLocal();
		ShowCardImgFromWWW();	
	}

	/// <summary>
	/// Adds the five attributes of mArm to one mZhanlis bonus per skill, so getSkill must fill
	/// armSkills first and mArm must not be null.
	/// </summary>
	int getZhanliSum(CardRecordObject card)
	{
		    int sum = mArm.wu + mArm.fang + mArm.min + mArm.zhi + mArm.ren;
			
			for(int i=0;i<armSkills.Count ;i++ )
			{
				sum += mZhanlis[armSkills[i].SkillItemConfig.pinzhi - 1];
			}
			return sum;
	}
}
