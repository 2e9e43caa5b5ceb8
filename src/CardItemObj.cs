/*
 * CardItemObj is a card the player owns, built from a goods entry or from a table card, and it
 * reaches its table data through Record. CardRecordObject wraps one CardRecord row. It exposes the
 * row's fields, turns the row's skill list into ArmSkillObj entries, and resolves index fields
 * into names through the CardConfig tables. It also works out tunshiexp: the table value when
 * positive, otherwise a value derived from quality, level and star.
 */
using pEntitys.Config;
using protoc.gameproto;
using protoc.tableconfig;
using System.Collections.Generic;
using UnityEngine;

//玩家拥有的卡牌
public class CardItemObj
{
    /// <summary>
    /// Goods entry this card came from; null for cards built from a table record.
    /// </summary>
    public goods_base _goods;
    //卡牌编号
    public uint cardId;
    /// <summary>
    /// Instance id taken from goods.qwID; the record constructor leaves it at 0.
    /// </summary>
    public ulong Id;
    public int index;
    public int Kind;
    public int bind;
    public uint number;
    public bool isNew;
    public int card_star;
    public int card_level;

    public List<CardItemObj> tk摊开 = new List<CardItemObj>();

    /// <summary>
    /// Looks the card up on every read; a missing id logs a warning and returns null, so callers
    /// must check for null.
    /// </summary>
    public CardRecordObject Record
    {
        get
        {
            if (MyCardConfig.me.Cards.ContainsKey(this.cardId))
            {
                return MyCardConfig.me.Cards[cardId];
            }

            Debug.LogWarning("找不到编号为:" + cardId + "的卡片");
            return null;
        }
    }

    //根据card构造
    public CardItemObj(CardRecordObject record)
    {
        // Only cardId is set; goods fields, star and level keep their defaults.
        this.cardId = (uint)record.id;
    }


    //根据goodId构造
    public CardItemObj(goods_base goods, int i1, int i2)
    {
        this._goods = goods;
        this.Id = goods.qwID;
        this.Kind = (int)goods.goods_kind;
        this.bind = (int)goods.bind;
        this.number = goods.number;

        this.cardId = goods.goods_id;

        // i1 is stored as card_star and i2 as card_level.
        this.card_star = i1;
        this.card_level = i2;
    }
}

//卡牌在表格里的记录
public class CardRecordObject
{
    /// <summary>
    /// Quality ids in order. TempGetExp uses each id's 1-based position as a multiplier; for
    /// example, pin_zhi 1 sits at index 3 and gives 4.
    /// </summary>
    private int[] mExpPinzhi = new int[] { 4, 3, 2, 1, 5  };
    
    /// <summary>
    /// Wrapped row; the xin and level setters write into it.
    /// </summary>
    private CardRecord cardrecord;

    //卡牌技能
    public List<ArmSkillObj> Skills = new List<ArmSkillObj>();

    /// <summary>
    /// Skill ids absent from the skill table are skipped with a warning, so ArmSkillObj is never
    /// built with a missing id.
    /// </summary>
    public CardRecordObject(CardRecord cr)
    {
        this.cardrecord = cr;
        foreach (WillLearnSkill wls in cardrecord.skills)
        {
            if (!ConfigController.me.LoadConfig<pEntitys.xml.SkillConfig>().skillDict.ContainsKey((int)wls.skill_id))
            {
                Debug.LogWarning("找不到卡号为：" + (int)wls.skill_id + "的技能");
                continue;
            }
            Skills.Add(new ArmSkillObj(wls));
        }
    }

    //初始技能，可以继承
    public IEnumerable<ArmSkillObj> HaveSkills
    {
        get
        {
            // Yields only the level-0 skills, in the order they appear in Skills.
            foreach (ArmSkillObj skill in this.Skills)
            {
                if (skill.Level == 0)
                {
                    yield return skill;
                }
            }
        }
    }

    /// <summary>
    /// Raw quality id; pinZhi and TempGetExp key on it.
    /// </summary>
    public int PinZhiID
    {
        get { return this.cardrecord.pin_zhi; }
    }

    //表格id
    public int id
    {
        get { return this.cardrecord.id; }
    }

    //类型
    public int kind
    {
        get { return this.cardrecord.kind; }
    }

    //名字
    public string name
    {
        get { return this.cardrecord.name; }
    }

    //牌子个数
    public int limitNumber
    {
        get { return this.cardrecord.limit_number; }
    }

    //描述
    public string desc
    {
        get { return this.cardrecord.desc; }
    }

    //兵种
    public int bingZhong
    {
        get { return this.cardrecord.bing_zhong; }
    }

    //消耗
    public float fcost
    {
        get { return this.cardrecord.fcost; }
    }

    //武
    public int wu
    {
        get { return (int)this.cardrecord.wu; }
    }

    //武提升定义
    public int wuLvlupKind
    {
        get { return (int)this.cardrecord.wu_lvlup_kind; }
    }

    //防
    public int fang
    {
        get { return (int)this.cardrecord.fang; }
    }

    //防提升定义
    public int fangLvlupKind
    {
        get { return (int)this.cardrecord.fang_lvlup_kind; }
    }

    //敏
    public int min
    {
        get { return (int)this.cardrecord.minjie; }
    }

    //敏捷提升定义
    public int minLvlupKind
    {
        get { return (int)this.cardrecord.min_lvlup_kind; }
    }

    //智
    public int zhi
    {
        get { return (int)this.cardrecord.zhi; }
    }
    //智力提升定义
    public int zhiLvlupKind
    {
        get { return (int)this.cardrecord.zhi_lvlup_kind; }
    }

    //人
    public int ren
    {
        get { return (int)this.cardrecord.ren; }
    }

    //人品提升定义
    public int renLvlupKind
    {
        get { return (int)this.cardrecord.ren_lvlup_kind; }
    }

    //字
    public string ziName
    {
        get { return this.cardrecord.zi_name; }
    }

    //头像
    public int headPicId
    {
        get { return this.cardrecord.head_pic_id; }
    }

    public int dogKindId
    {
        get { return this.cardrecord.dogkindid; }
    }

    //兵历值
    public int bingLiZhi
    {
        get { return this.cardrecord.bing_li_zhi; }
    }

    //星（升星有关）
    public int xin
    {
        // Writes go to the wrapped CardRecord as a uint.
        get { return (int)this.cardrecord.xin; }
        set { this.cardrecord.xin = (uint)value; }
    }

    //等级
    public int level
    {
        get { return (int)this.cardrecord.level; }
        set { this.cardrecord.level = (uint)value; }
    }

    //职业
    public int zhiYeindex
    {
        get { return this.cardrecord.zhi_ye; }
    }

    //职业
    public string zhiYe
    {
        get
        {
            // The name lookups index the CardConfig tables by the row's stored id, with no check
            // that the id exists.
            return ConfigController.me.LoadConfig<CardConfig>().ZhiyeRecords[this.cardrecord.zhi_ye].name;
        }
    }

    //品质
    public string pinZhi
    {
        get { return ConfigController.me.LoadConfig<CardConfig>().PinzhiRecords[this.cardrecord.pin_zhi].name; }
    }

    //性格
    public string xingGe
    {
        get
        {
            return ConfigController.me.LoadConfig<CardConfig>().XinggeRecords[this.cardrecord.xing_ge].name;
        }
    }

    //阵营
    public string zhenYing
    {
        get { return ConfigController.me.LoadConfig<CardConfig>().ZhenyingRecords[this.cardrecord.zhen_ying].name; }
    }

    //教学值
    public int tunshiexp
    {
        get
        {
            // The card table is looked up by this row's id; a positive tongshi_exp there is used
            // before any derived value.
            if (ConfigController.me.LoadConfig<CardConfig>().CardRecords[this.cardrecord.id].tongshi_exp > 0)
            {
                return (int)ConfigController.me.LoadConfig<CardConfig>().CardRecords[this.cardrecord.id].tongshi_exp;
            }
            else
            {
                return TempGetExp(this.cardrecord);
            }
        }
    }
    /// <summary>
    /// Computes 200 × quality position × level × 2^(xin-1). Example: pin_zhi 1 (position 4), level
    /// 2 and xin 3 give 200*4*2*4 = 6400. An unlisted pin_zhi gives 0, and xin 0 also gives 0,
    /// because Pow returns 0.5 before the int cast.
    /// </summary>
    private int TempGetExp(CardRecord card)
    {
        int Number = 0;
        int level = (int)card.level;
        int xin = (int)card.xin;

        for (int index = 0; index < mExpPinzhi.Length; index++)
        {
            if (card.pin_zhi == mExpPinzhi[index])
            {
                Number = index + 1;
            }
        }
        return 200 * Number * level * (int)Mathf.Pow(2, xin - 1);
    }
}
