/*
 * Fills a card detail view from either an ArmObject or a CardItemObj. Setting either property runs
 * the same three steps. First it shows a local placeholder texture chosen by quality, then it
 * starts web loads for the background and portrait, then it draws all text, icons and stars. An
 * ArmObject, when present, decides the images. For the data both branches run, and the card branch
 * draws last. Lookup arrays are indexed by ID minus one, so quality IDs must be 1 to 5 and troop
 * types 1 to 3.
 */
using System.Collections.Generic;

using UnityEngine;
using protoc;
using pEntitys.Config;
using skillItem = pEntitys.xml.SkillConfig.skillItem;


public class ZMwjCardUI : BaseView
{
    private object mObj;
    private CardItemObj mCard;
    private ArmObject mArm;
    /// <summary>
    /// Faction icon sprites, indexed by PinZhiID minus one in ShowZMCardData.
    /// </summary>
    private string[] mCardZhenYinStr = new string[] { "ic_ji", "ic_xi", "ic_zhen", "ic_pu", "ic_ws" };
    /// <summary>
    /// Quality frame sprites, five entries matching quality IDs 1 to 5.
    /// </summary>
    private string[] mCardPinZhiStr = new string[] { "_CardJi", "_CardXi", "_CardZhen", "_CardPu", "_CardWShuang" };
    private string[] mPinZhiName = new string[] { "极", "稀", "珍", "普", "无双" };
    /// <summary>
    /// 步,弓,骑
    /// </summary>
    private string[] bzName = new string[] { "_CardIcon3", "_CardIcon2", "_CardIcon1" };

    /// <summary>
    /// Power bonus per skill by skill quality: quality 1 adds 10 and quality 5 adds 400.
    /// </summary>
    private int[] mZhanlis = new int[] { 10, 50, 100, 200, 400 };

    /// <summary>
    /// Write-only; each assignment redraws the whole card immediately.
    /// </summary>
    public ArmObject Arm
    {
        set
        {
            mArm = value;
            ShowCardImgFromLocal();
            ShowCardImgFromWWW();
            ShowZMCardData();
        }
    }

    public CardItemObj Card
    {
        set
        {
            mCard = value;
            ShowCardImgFromLocal();
            ShowCardImgFromWWW();
            ShowZMCardData();
        }
    }

    private void ShowCardImgFromLocal()
    {
        // The path is "card/<quality>_0", e.g. quality 2 loads card/2_0; quality 0 is used when
        // nothing is set.
        Texture texture = Resources.Load("card/" + GetPinzhiIndex().ToString() + "_0") as Texture;
        transform.FindChild("WaitPicBG").FindChild("Texture").GetComponent<UITexture>().mainTexture = texture;
    }

    private void ShowCardImgFromWWW()
    {
        // The background uses the same quality-based name with .jpg, and the portrait name comes
        // from IDSE for the card id.
        WaitLoadHelper wd = transform.FindChild("WaitPicBG").GetComponent<WaitLoadHelper>();
        wd.url = GetPinzhiIndex().ToString() + "_0.jpg";
        wd.Load();

        WaitLoadHelper wh = transform.FindChild("WaitPicArm").GetComponent<WaitLoadHelper>();
        wh.url = IDSE.me.GetIDString(GetCardID()) + ".jpg";
        wh.Load();
    }

    /// <summary>
    /// ArmObject takes priority over CardItemObj, and the result is 0 when neither is set.
    /// </summary>
    private int GetPinzhiIndex()
    {
        if (mArm != null)
        {
            print("当前卡片品质ID是:" + mArm.Card.PinZhiID);
            return mArm.Card.PinZhiID;
        }

        if (mCard != null)
        {
            print("当前卡片品质ID是:" + mCard.Record.PinZhiID);
            return mCard.Record.PinZhiID;
        }

        return 0;
    }

    /// <summary>
    /// Same priority and fallback as GetPinzhiIndex, applied to the card id.
    /// </summary>
    private int GetCardID()
    {
        if (mArm != null)
        {
            print("当前卡片品质ID是:" + mArm.Card.id);
            return mArm.Card.id;
        }

        if (mCard != null)
        {
            print("当前卡片品质ID是:" + mCard.cardId);
            return (int)mCard.cardId;
        }

        return 0;
    }

    private void ShowZMCardData()
    {
        // The arm branch reads the name and cost from mArm.Card and the stats from mArm.Record;
        // bzName and both sprite arrays are indexed by value minus one.
        if (mArm != null)
        {
            //名字
            transform.FindChild("Name_xm").GetComponent<UILabel>().text = mArm.Card.name.ToString(); 
            //兵种
            transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mArm.Card.bingZhong -1];
            //费用
            transform.FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mArm.Card.fcost.ToString();
            //兵力
            transform.FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mArm.Record.max_binglizhi.ToString();
            //阵营 
            transform.FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text =
                "[fffce7]" + mArm.Card.zhenYing.ToString() + "[-]";
            //方
            transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.fang.ToString();
            //敏
            transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.minjie.ToString();
            //仁
            transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.ren.ToString();
            //武
            transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.wu.ToString();
            //知
            transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.zhi.ToString();
            //阵营图标
            transform.FindChild("Zhenying").FindChild("Icon").GetComponent<UISprite>().spriteName =
                mCardZhenYinStr[mArm.Card.PinZhiID - 1];
            //品质
            transform.FindChild("Pinzhi").GetComponent<UISprite>().spriteName =
                mCardPinZhiStr[mArm.Card.PinZhiID - 1];
            // Resizes the sprite to its native pixel size after the sprite changes.
            transform.FindChild("Pinzhi").GetComponent<UISprite>().MakePixelPerfect();

            //稀有度
            for (int i = 0; i < 5; i++)
            {
                // All five stars are hidden first so a lower count leaves no stale stars; then the
                // first xin stars are shown, so xin must not exceed 5.
                transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
            }
            for (int i = 0; i < (int)mArm.Record.xin; i++)
            {
                transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(true);
            }

            //等级
            transform.FindChild("Level").FindChild("Label").GetComponent<UILabel>().text =
                mArm.Record.level.ToString();

            //战力
            int sum = (int)(mArm.Record.wu + mArm.Record.fang + mArm.Record.minjie + mArm.Record.zhi + mArm.Record.ren);
            // Power is the sum of the five stats, e.g. 30+20+25+15+10 shows 100, wrapped in NGUI
            // color markup.
            transform.FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text =
                "[fffce7]" + sum.ToString() + "[-]";

            // Only the arm branch shifts and enlarges the portrait; the card branch leaves its
            // transform unchanged.
            transform.FindChild("WaitPicArm").localPosition = new Vector3(-6.5f, 0, 0);
            transform.FindChild("WaitPicArm").localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }

        // The card branch reads everything from mCard.Record; because it runs after the arm
        // branch, it overwrites those labels when both are set.
        if (mCard != null)
        {
            //名字
            transform.FindChild("Name_xm").GetComponent<UILabel>().text = mCard.Record.name.ToString();
            //兵种
            transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[mCard.Record.bingZhong - 1];
            //费用
            transform.FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.fcost.ToString();
            //兵力
            transform.FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = mCard.Record.bingLiZhi.ToString();
            //阵营 
            transform.FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text =
                "[fffce7]" + mCard.Record.zhenYing.ToString() + "[-]";
            //方
            transform.FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.fang.ToString();
            //敏
            transform.FindChild("Min").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.min.ToString();
            //仁
            transform.FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.ren.ToString();
            //武
            transform.FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.wu.ToString();
            //知
            transform.FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.zhi.ToString();
            //阵营图标
            transform.FindChild("Zhenying").FindChild("Icon").GetComponent<UISprite>().spriteName =
                mCardZhenYinStr[mCard.Record.PinZhiID - 1];
            //品质
            transform.FindChild("Pinzhi").GetComponent<UISprite>().spriteName =
                mCardPinZhiStr[mCard.Record.PinZhiID - 1];
            transform.FindChild("Pinzhi").GetComponent<UISprite>().MakePixelPerfect();

            //稀有度
            for (int i = 0; i < 5; i++)
            {
                transform.FindChild("XinGroup").FindChild(i.ToString()).gameObject.SetActive(false);
            }
            // The card view always shows exactly one star.
            transform.FindChild("XinGroup").FindChild("0").gameObject.SetActive(true);

            //等级
            transform.FindChild("Level").FindChild("Label").GetComponent<UILabel>().text =
                mCard.Record.level.ToString();

            //战力
            int sum = mCard.Record.wu + mCard.Record.fang + mCard.Record.min + mCard.Record.zhi + mCard.Record.ren;
            transform.FindChild("zhanli").FindChild("Label").GetComponent<UILabel>().text =
                "[fffce7]" + sum.ToString() + "[-]";
        }
    }

    /// <summary>
    /// Adds a bonus from mZhanlis for each skill, picked by skill quality. For example, stats
    /// totalling 100 with skills of quality 1 and 3 give 100 + 10 + 100 = 210.
    /// </summary>
    private int getZhanliSum(CardItemObj card)
    {
        List<ArmSkillObj> mSkills = new List<ArmSkillObj>();
        foreach (var item in card.Record.HaveSkills)
        {
            mSkills.Add(item);
        }

        int zhanli = mCard.Record.wu + mCard.Record.fang + mCard.Record.min + mCard.Record.zhi + mCard.Record.ren;
        for (int i = 0; i < mSkills.Count; i++)
        {
            zhanli += mZhanlis[mSkills[i].SkillItemConfig.pinzhi - 1];
        }

        return zhanli;
    }

    /// <summary>
    /// Same rule over an ArmObject's HaveSkills; each skill's pinzhi must be 1 to 5 to index
    /// mZhanlis.
    /// </summary>
    private int getZhanliSum(ArmObject arm)
    {
        List<skillItem> mSkills = new List<skillItem>();
        mSkills.Clear();
        IEnumerable<skillItem> HasSkills = arm.HaveSkills;
        foreach (var item in HasSkills)
        {
            mSkills.Add(item);
        }
        int zhanli = (int)(mArm.Record.wu + mArm.Record.fang + mArm.Record.minjie + mArm.Record.zhi + mArm.Record.ren);
        for (int i = 0; i < mSkills.Count; i++)
        {
            zhanli += mZhanlis[mSkills[i].pinzhi - 1];
        }
        return zhanli;
    }
}
