/*
 * Fills a card detail panel either from an owned ArmObject or from a CardItemObj template. Each
 * property setter resets the skill list and looks up the three skill labels. It then puts a local
 * picture for the card's quality, starts a remote load of the picture through WaitLoadHelper, and
 * writes names, office, exploit, trade state, level, job, description, skills and five stat
 * levels. An arm supplies its own record values, while a card alone gets fixed defaults such as no
 * office, zero exploit, level 0/15 and Lv0 stats. Skill names are coloured by their quality
 * through mSkillColor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;

public class FMwjCardUI : BaseView
{
    private object mObj;

    /// <summary>
    /// If both are set, GetPinzhiIndex and GetCardID use the arm, and ShowFMCardData writes the
    /// arm's values first and then the card's values over them.
    /// </summary>
    private CardItemObj mCard = null;
    private ArmObject mArm = null;
    List<ArmSkillObj> cardSkills;
    List<pEntitys.xml.SkillConfig.skillItem> armSkills;
    public FMwjCardUI()
    {
    }

    /// <summary>
    /// Filled by each setter from Jineng/Skill1 to Skill3; its length caps how many skills both
    /// branches of ShowFMCardData can show.
    /// </summary>
    private UILabel[] mFMSkillLab = new UILabel[3];
    string[] mPinZhiName = { "极", "稀", "珍", "普", "无双" };
    /// <summary>
    /// Indexed by skill quality minus one, so quality 1 takes the first, near-white colour and
    /// quality 5 the last; skill qualities are expected to lie in 1 to 5.
    /// </summary>
    Color[] mSkillColor = new Color[]{
        new Color(254f/255f, 254f/255f, 254f/255f),
        new Color(85f/255f, 245f/255f, 81f/255f),
        new Color(100f/255f, 172f/255f, 254f/255f),
        new Color(200f/255f, 66f/255f, 245f/255f),
        new Color(254f/255f, 129f/255f, 55f/255f)
    };

    //卡背
    string[] bzName = { "_CardIcon3", "_CardIcon2", "_CardIcon1" };
    public override void onRegister()
    {
        base.onRegister();
    }

    /// <summary>
    /// Setting this runs the whole display; the skill labels are found inside the setter, so
    /// ShowFMCardData relies on a setter having run first.
    /// </summary>
    public ArmObject Arm
    {
        set
        {
            mArm = value;
            cardSkills = new List<ArmSkillObj>();
            for (int i = 0; i < mFMSkillLab.Length; i++) {
                mFMSkillLab[i] = transform.FindChild("Jineng").FindChild("Skill" + (i + 1)).GetComponent<UILabel>();
            }
            ShowCardImgFromLocal();
            ShowCardImgFromWWW();
            ShowFMCardData();
        }
    }

    /// <summary>
    /// Same steps as Arm, with getSkill filling cardSkills from the card record during
    /// ShowFMCardData.
    /// </summary>
    public CardItemObj Card
    {
        set
        {
            mCard = value;
            cardSkills = new List<ArmSkillObj>();
            for (int i = 0; i < mFMSkillLab.Length; i++) {
                mFMSkillLab[i] = transform.FindChild("Jineng").FindChild("Skill" + (i + 1)).GetComponent<UILabel>();
            }
            ShowCardImgFromLocal();
            ShowCardImgFromWWW();
            ShowFMCardData();
        }
    }

    void ShowCardImgFromLocal()
    {
        // The resource path is card/<quality>_1, so quality 3 loads card/3_1.
        Texture tcard = Resources.Load("card/"+GetPinzhiIndex().ToString()+"_1") as Texture;
        ((UITexture)transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>()).mainTexture = tcard;
    }

    void ShowCardImgFromWWW()
    {
		WaitLoadHelper helper = transform.FindChild ("WaitPicBG").GetComponent<WaitLoadHelper>();
		// Only the file name <quality>_1.jpg is given, matching the key of the local resource
		// above.
		helper.url = GetPinzhiIndex ()+"_1.jpg";
		helper.Load ();
    }

    /// <summary>
    /// Returns 0 when neither arm nor card is set, which selects card/0_1 and 0_1.jpg.
    /// </summary>
    int GetPinzhiIndex()
    {
        if (mArm != null)
        {
            print("当前卡片品质ID是:" + mArm.Card.PinZhiID);
            return (mArm.Card.PinZhiID);
        }
        else if (mCard != null)
        {
            print("当前卡片品质ID是:" + mCard.Record.PinZhiID);
            return (mCard.Record.PinZhiID);
        }
        return 0;
    }

    /// <summary>
    /// Returns the arm's card id, else the card template id, else 0.
    /// </summary>
    int GetCardID(){

        if (mArm != null) {
            print("当前卡片品质ID是:" + mArm.Card.id);
            return (mArm.Card.id);
        }
        else if (mCard != null){
            print("当前卡片品质ID是:" + mCard.cardId);
            return (int)(mCard.cardId);
        }
        return 0;
    }

    void ShowFMCardData()
    {
        if (mArm != null)
        {
            // A new list built from the arm's skills, read by the label loop below.
            armSkills = new List<pEntitys.xml.SkillConfig.skillItem>(mArm.HaveSkills);
            transform.FindChild("Name_zi").GetComponent<UILabel>().text = mArm.Card.ziName.ToString();
            transform.FindChild("Name").GetComponent<UILabel>().text = mArm.Card.name;
            if (mArm.Office != null)
            {
                transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = mArm.Office.offical_name;
            }
            else
            {
                transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
            }
            transform.FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = mArm.Record.exploit.ToString();
            // A bind value of 1 shows as not tradeable; any other value shows as tradeable.
            transform.FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = (mArm.Record.bind == 1 ? "不可交易" : "可交易");
            // Shows XiuLianLevel over Record.xiu_lian_dian, e.g. 3/15.
            transform.FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = mArm.XiuLianLevel + "/" + mArm.Record.xiu_lian_dian;
            transform.FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.zhiYe;
            transform.FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mArm.Card.desc;

            // All three labels are cleared first so a shorter skill list leaves no names from an
            // earlier display.
            for (int i = 0; i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = string.Empty;
            }
            // There are only three skill labels, so skills past the third are not shown.
            for (int i = 0; i < armSkills.Count && i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = armSkills[i].name;
                mFMSkillLab[i].color = mSkillColor[armSkills[i].pinzhi - 1];
            }
            
			transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.fang_level.ToString();
			transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.minjie_level.ToString();
			transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.ren_level.ToString();
			transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.zhi_level.ToString();
			transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv " + mArm.Record.wu_level.ToString();
        }
        if (mCard != null)
        {
            // Refills cardSkills from the card record before the label loop below reads it.
            getSkill (mCard);

			transform.FindChild("Name").GetComponent<UILabel>().text = mCard.Record.name;
            transform.FindChild("Name_zi").GetComponent<UILabel>().text = mCard.Record.ziName.ToString(); 
			transform.FindChild("Guanzhi").FindChild("Text").GetComponent<UILabel>().text = "无";
			transform.FindChild("Gongxun").FindChild("Number").GetComponent<UILabel>().text = "0";
			transform.FindChild("Jiaoyi").FindChild("Label").GetComponent<UILabel>().text = (mCard.bind == 1 ? "不可交易" : "可交易");
			transform.FindChild("Lv").FindChild("Label").GetComponent<UILabel>().text = "0/15";
			transform.FindChild("Zhiye").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.zhiYe;
			transform.FindChild("Chuanyuezhi").FindChild("Context").GetComponent<UILabel>().text = mCard.Record.desc;

            for (int i = 0; i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = string.Empty;
            }
            for (int i = 0; i < cardSkills.Count && i < mFMSkillLab.Length; i++)
            {
                mFMSkillLab[i].text = cardSkills[i].SkillItemConfig.name;
                mFMSkillLab[i].color = mSkillColor[cardSkills[i].SkillItemConfig.pinzhi - 1];
            }

            transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
            transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = "Lv0";
        }
    }

    void getSkill(CardItemObj card)
    {
        // cardSkills must already exist; both setters create it before ShowFMCardData calls this.
        if ((cardSkills != null) && (cardSkills.Count > 0)) {
            cardSkills.Clear ();
        }
		foreach (ArmSkillObj ask in card.Record.HaveSkills) {
			cardSkills.Add (ask);	
		}
    }

	/// <summary>
	/// Same refill for an arm's skills; armSkills has to be non-null before this runs.
	/// </summary>
	void getSkill(ArmObject arm){
		if ((armSkills != null) && (armSkills.Count > 0)) {
			armSkills.Clear ();
		}
		IEnumerable<pEntitys.xml.SkillConfig.skillItem> list = arm.HaveSkills;
		foreach (pEntitys.xml.SkillConfig.skillItem ask in list) {
			armSkills.Add (ask);	
		}
	}

}
