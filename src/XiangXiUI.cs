/*
 * Fills a general detail screen from either a CardItemObj or an ArmObject passed to InitData.
 * Stats go to front-face (CardZM) widgets and profile data to back-face (CardFM) widgets.
 * onRegister must run first: it creates the skill lists and the three-slot bm_skill array, then
 * has findObjects cache every widget the show methods write to. InitData picks a path by which key
 * is present. Its showWujiang copies that path's skills through getSkill, which calls showSkill to
 * add one Skillitem per skill under SkillGrid, then fills the labels and ends on the front face.
 * UI_OnClick flips between the faces and closes the view on btnQuit.
 */
using System;
using System.Collections.Generic;
using pEntitys.xml;
using UnityEngine;

//武将详细信息
public class XiangXiUI : BaseView
{
    /// <summary>
    /// Full width of the troop bar; the bar's x scale is this value times a ratio, with y fixed at
    /// 16.
    /// </summary>
    private const int BLWIDTH = 332; // 兵力值宽度的最大值
    /// <summary>
    /// Indexed by bingZhong - 1, so troop type 1 gives the first sprite and 3 the last; any other
    /// value throws IndexOutOfRangeException.
    /// </summary>
    string[] bzName = new string[] { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" };
    /// <summary>
    /// Indexed by a skill's kind - 1, so valid kinds run from 1 to 6.
    /// </summary>
    string[] skillKind = new string[] { "武技", "伤害计谋", "妨害计谋", "自身辅助", "己方辅助", "特殊" };
    /// <summary>
    /// Indexed directly by a skill's zhiye, so valid values run from 0 to 6 and 0 maps to the first
    /// entry.
    /// </summary>
    string[] skillZhiye = new string[] { "全", "帝", "君", "将", "勇", "谋", "姬" };
    /// <summary>
    /// Indexed directly by a skill's arm_kind, so valid values run from 0 to 3.
    /// </summary>
    string[] skillArmKind = new string[] { "全", "骑兵", "枪兵", "弓兵" };

    // 武将传入参数获取(武将 或 兵种)
    List<CardItemObj> cards = null;
    /// <summary>
    /// Each InitData call fills only one of the card/cards or arm/arms pairs; the other pair stays
    /// null.
    /// </summary>
    List<ArmObject> arms = null;
    CardItemObj card = null;
    /// <summary>
    /// Reused across openings: onRegister creates it, and getSkill clears and refills it, so
    /// InitData hits a null reference if onRegister has not run.
    /// </summary>
    List<ArmSkillObj> cardSkills = null;
    ArmObject arm = null;
    /// <summary>
    /// Holds the skills of the ArmObject path, filled the same way by getSkill(ArmObject).
    /// </summary>
    List<SkillConfig.skillItem> armSkills = null;

    // 武将技能数据
    GameObject skillGrid;

    // 武将正面(ZM)

    GameObject wjName; //武将姓名
    GameObject zi; //字
    GameObject bz; //兵种
    GameObject cost; //cost
    GameObject bl; //兵力值
    GameObject wu; //武力
    GameObject fang; //防御
    GameObject min; //敏捷
    GameObject zhi; //智力
    GameObject ren; //仁义

    // 武将反面(FM)
    GameObject bm_name; //姓名
    GameObject bm_lv; //等级
    GameObject bm_gongxun; //功勋
    GameObject bm_guanzhi; //官职
    GameObject bm_zhiye; //执业
    GameObject bm_jiaoyi; //是否可以交易
    GameObject bm_desc; //传闻志
    /// <summary>
    /// The three back-face skill label slots; onRegister allocates the array and findObjects fills
    /// it.
    /// </summary>
    GameObject[] bm_skill; //武将技能
    GameObject bm_wu_lv; //武力强化等级
    GameObject bm_fang_lv; //防御强化等级
    GameObject bm_min_lv; //敏捷强化等级
    GameObject bm_zhi_lv; //智力强化等级
    GameObject bm_ren_lv; //仁义强化等级
    // 武将来源种类(武将或兵种)
    WJ_TYPE Wj_Type;

    // 打开是第几个武将
    int index;

    /// <summary>
    /// Expects either a "card" key holding a CardItemObj or an "arm" key holding an ArmObject, plus
    /// a "list" key holding the matching list; "card" wins when both keys are present. A value of
    /// the wrong type throws InvalidCastException, and an item missing from its list leaves index
    /// at -1.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        // 初始化界面上显示的数据
        cards = null;
        // Clearing both pairs first means the path not taken stays null rather than keeping values
        // from a previous opening.
        card = null;
        arms = null;
        arm = null;
        if (objects.ContainsKey("card"))
        {
            this.Wj_Type = WJ_TYPE.Card;
            this.card = (CardItemObj)objects["card"];
            this.cards = (List<CardItemObj>)objects["list"];
            this.index = cards.IndexOf(card);
            showWujiang(card);
        }
        else if (objects.ContainsKey("arm"))
        {
            this.Wj_Type = WJ_TYPE.Wujiang;
            this.arm = (ArmObject)objects["arm"];
            this.arms = (List<ArmObject>)objects["list"];
            this.index = this.arms.IndexOf(arm);
            showWujiang(arm);
        }
        else
        {
            // With neither key present, no widget is written, so the labels keep whatever they
            // showed before; only the error is reported.
            this.Error(new Exception("缺少打开武将详细信息的必备参数card或arm"));
        }
    }

    /// <summary>
    /// Card path: all data come from card.Record. The back-face fields a card lacks (office,
    /// exploit, level, enhancement levels) are hidden by disabling their labels rather than by
    /// clearing their text.
    /// </summary>
    private void showWujiang(CardItemObj card)
    {
        //武将技能
        getSkill(card);

        //武将正面
        wjName.GetComponent<UILabel>().text = card.Record.name; //名称
        zi.GetComponent<UILabel>().text = card.Record.ziName; //字
        // Example: bingZhong 2 selects "ic_bz_qiangbing".
        bz.GetComponent<UISprite>().spriteName = bzName[card.Record.bingZhong - 1]; //兵种
        cost.GetComponent<UILabel>().text = card.Record.fcost.ToString(); //费用
        bl.transform.FindChild("Label").GetComponent<UILabel>().text = card.Record.bingLiZhi.ToString();//兵力值
        bl.transform.FindChild("Binglizhi").transform.localScale = new UnityEngine.Vector2(BLWIDTH * ((float)card.Record.bingLiZhi / (float)card.Record.bingLiZhi), 16);//兵力值长度
        wu.GetComponent<UILabel>().text = card.Record.wu.ToString(); //武
        fang.GetComponent<UILabel>().text = card.Record.fang.ToString();//防
        min.GetComponent<UILabel>().text = card.Record.min.ToString();//敏
        zhi.GetComponent<UILabel>().text = card.Record.zhi.ToString();//智
        ren.GetComponent<UILabel>().text = card.Record.ren.ToString();//仁

        //武将反面
        bm_name.GetComponent<UILabel>().text = card.Record.name; //名称
        bm_guanzhi.GetComponent<UILabel>().enabled = false; //官职(卡牌没有官职)
        bm_gongxun.GetComponent<UILabel>().enabled = false; //功勋
        // The trade sprite shows only when bind equals exactly 1; any other value hides it.
        bm_jiaoyi.GetComponent<UISprite>().enabled = (card.bind == 1 ? true : false); //可否交易
        bm_lv.GetComponent<UILabel>().enabled = false; //等级(卡牌没有等级)
        bm_zhiye.GetComponent<UILabel>().text = card.Record.zhiYe; //执业
        bm_desc.GetComponent<UILabel>().text = card.Record.desc; //传闻志
        // The back face has only three skill slots (bm_skill is sized 3 in onRegister), so skills
        // past the third are not shown.
        for (int i = 0; i < bm_skill.Length; i++) bm_skill[i].GetComponent<UILabel>().text = String.Empty;
        // Because the slots are blanked first, a general with one skill shows it in the first slot
        // and leaves the other two empty.
        for (int i = 0; i < cardSkills.Count && i < bm_skill.Length; i++) //武将技能
        {
            bm_skill[i].GetComponent<UILabel>().text = cardSkills[i].SkillItemConfig.name;
        }
        bm_fang_lv.GetComponent<UILabel>().enabled = false; //防御强化等级(卡牌没有强化等级)
        bm_min_lv.GetComponent<UILabel>().enabled = false; //敏捷
        bm_ren_lv.GetComponent<UILabel>().enabled = false; //仁义
        bm_zhi_lv.GetComponent<UILabel>().enabled = false; //智力
        bm_wu_lv.GetComponent<UILabel>().enabled = false; //武力
        // Every opening ends on the front face, whichever face was showing when the view was last
        // left.
        showZM();//背景显示正面
    }


    /// <summary>
    /// Arm path: names and base stats come from arm.Card, while exploit, bind, level, troop maximum
    /// and enhancement levels come from arm.Record. Each back-face label the card path disables is
    /// re-enabled here, so the two paths can follow each other in either order.
    /// </summary>
    private void showWujiang(ArmObject arm)
    {
        //武将技能
        getSkill(arm);

        //武将正面
        wjName.GetComponent<UILabel>().text = arm.Card.name; //姓名
        zi.GetComponent<UILabel>().text = arm.Card.ziName; //字
        bz.GetComponent<UISprite>().spriteName = bzName[arm.Card.bingZhong - 1]; //兵种
        cost.GetComponent<UILabel>().text = arm.Card.fcost.ToString(); //费用
        bl.transform.FindChild("Label").GetComponent<UILabel>().text = arm.Card.bingLiZhi.ToString();//兵力值
        // Example: bingLiZhi 500 with max_binglizhi 1000 gives 332 * 0.5 = 166. The float cast
        // keeps the division from truncating to 0 when both fields are integers.
        bl.transform.FindChild("Binglizhi").transform.localScale = new UnityEngine.Vector2(BLWIDTH * (arm.Card.bingLiZhi / (float)arm.Record.max_binglizhi), 16);//兵力值长度
        wu.GetComponent<UILabel>().text = arm.Card.wu.ToString(); //武
        fang.GetComponent<UILabel>().text = arm.Card.fang.ToString();//防
        min.GetComponent<UILabel>().text = arm.Card.min.ToString();//敏
        zhi.GetComponent<UILabel>().text = arm.Card.zhi.ToString();//智
        ren.GetComponent<UILabel>().text = arm.Card.ren.ToString();//仁

        //武将反面
        bm_name.GetComponent<UILabel>().text = arm.Card.name; //名称
        bm_guanzhi.GetComponent<UILabel>().enabled = true;
        // A general without an office shows "无" instead of a blank label.
        bm_guanzhi.GetComponent<UILabel>().text = arm.Office != null ? arm.Office.offical_name : "无"; //官职
        bm_gongxun.GetComponent<UILabel>().enabled = true;
        bm_gongxun.GetComponent<UILabel>().text = arm.Record.exploit.ToString(); //功勋
        bm_jiaoyi.GetComponent<UISprite>().enabled = (arm.Record.bind == 1 ? true : false); //可否交易
        bm_lv.GetComponent<UILabel>().enabled = true;
        // Example: level 7 shows as "7/15".
        bm_lv.GetComponent<UILabel>().text = arm.Record.level.ToString() + "/15"; //等级最大值15
        bm_zhiye.GetComponent<UILabel>().text = arm.Card.zhiYe; //执业
        bm_desc.GetComponent<UILabel>().text = arm.Card.desc; //传闻志
        // Same three-slot limit as the card path; skills past the third are not shown.
        for (int i = 0; i < bm_skill.Length; i++) bm_skill[i].GetComponent<UILabel>().text = String.Empty;
        for (int i = 0; i < armSkills.Count && i < bm_skill.Length; i++) //武将技能
        {
            bm_skill[i].GetComponent<UILabel>().text = armSkills[i].name;
        }
        bm_fang_lv.GetComponent<UILabel>().enabled = true;
        bm_min_lv.GetComponent<UILabel>().enabled = true;
        bm_ren_lv.GetComponent<UILabel>().enabled = true;
        bm_zhi_lv.GetComponent<UILabel>().enabled = true;
        bm_wu_lv.GetComponent<UILabel>().enabled = true;
        // Each enhancement level gets an "Lv " prefix; for example, level 3 shows as "Lv 3".
        bm_fang_lv.GetComponent<UILabel>().text = "Lv " + arm.Record.fang_level.ToString(); //防御强化等级
        bm_min_lv.GetComponent<UILabel>().text = "Lv " + arm.Record.minjie_level.ToString(); //敏捷
        bm_ren_lv.GetComponent<UILabel>().text = "Lv " + arm.Record.ren_level.ToString(); //仁义
        bm_zhi_lv.GetComponent<UILabel>().text = "Lv " + arm.Record.zhi_level.ToString(); //智力
        bm_wu_lv.GetComponent<UILabel>().text = "Lv " + arm.Record.wu_level.ToString(); //武力
        showZM();//背景显示正面
    }


    /// <summary>
    /// 武将或兵种技能
    /// </summary>
    /// <param name="card"></param>
    void getSkill(CardItemObj card)
    {
        //武将主技能
        this.cardSkills.Clear();
        // Copies the skills into the reused list so that showSkill and the back-face loop read
        // them in the same order.
        foreach (ArmSkillObj skill in card.Record.HaveSkills)
        {
            this.cardSkills.Add(skill);
        }
        // Kind 0 tells showSkill to read cardSkills.
        showSkill(0);
    }

    void getSkill(ArmObject arm)
    {
        //兵种主技能
        this.armSkills.Clear();
        var skills = arm.HaveSkills;
        foreach (var skill in skills)
        {
            this.armSkills.Add(skill);
        }
        // Kind 1, or any nonzero value, tells showSkill to read armSkills.
        showSkill(1);
    }

    /// <summary>
    /// 技能显示
    /// </summary>
    /// <param name="kind"></param>
    void showSkill(int kind)
    {
        GameObject item;
        // Each branch gets one item per skill from PrefabHepler.TransformChild under skillGrid and
        // names it SkillItem_0, SkillItem_1 and so on by list position.
        if (kind == 0)
        {
            for (int i = 0; i < cardSkills.Count; i++)
            {
                item = PrefabHepler.TransformChild(skillGrid.transform, UI.Skillitem);
                item.name = "SkillItem_" + i;
                item.transform.FindChild("jineng").GetComponent<UILabel>().text = cardSkills[i].SkillItemConfig.name;
                // kind is 1-based while zhiye and arm_kind are 0-based, matching how the lookup
                // arrays are indexed. For example, kind 2, zhiye 0 and arm_kind 3 give "伤害计谋" and
                // "全 弓兵".
                item.transform.FindChild("lixing1").GetComponent<UILabel>().text = skillKind[cardSkills[i].SkillItemConfig.kind - 1];
                item.transform.FindChild("tongyong1").GetComponent<UILabel>().text = skillZhiye[cardSkills[i].SkillItemConfig.zhiye] + " " + skillArmKind[cardSkills[i].SkillItemConfig.arm_kind];
                // Only arm_main == 1 marks a leader skill; any other value leaves the label empty.
                item.transform.FindChild("tongshuai1").GetComponent<UILabel>().text = ((cardSkills[i].SkillItemConfig.arm_main == 1) ? "【统帅技】" : String.Empty);
                item.transform.FindChild("miaoshu1").GetComponent<UILabel>().text = cardSkills[i].SkillItemConfig.desc;
            }
        }
        else
        {
            for (int i = 0; i < armSkills.Count; i++)
            {
                item = PrefabHepler.TransformChild(skillGrid.transform, UI.Skillitem);
                item.name = "SkillItem_" + i;
                item.transform.FindChild("jineng").GetComponent<UILabel>().text = armSkills[i].name;
                // Uses the same lookups as the card branch, but reads SkillConfig.skillItem fields
                // directly instead of going through SkillItemConfig.
                item.transform.FindChild("lixing1").GetComponent<UILabel>().text = skillKind[armSkills[i].kind - 1];
                item.transform.FindChild("tongyong1").GetComponent<UILabel>().text = skillZhiye[armSkills[i].zhiye] + " " + skillArmKind[armSkills[i].arm_kind];
                item.transform.FindChild("tongshuai1").GetComponent<UILabel>().text = ((armSkills[i].arm_main == 1) ? "【统帅技】" : String.Empty);
                item.transform.FindChild("miaoshu1").GetComponent<UILabel>().text = armSkills[i].desc;
            }
        }
    }

    // 寻找项目分支
    private void findObjects()
    {
        // 武将技能数据
        skillGrid = gameObject.transform.FindChild("SkillItems").FindChild("SkillGrid").gameObject;

        // 武将正面(ZM)

        wjName = gameObject.transform.FindChild("CardZM").FindChild("Name_xm").gameObject; //武将姓名
        // Each lookup uses FindChild with an exact name. If a node in the prefab is renamed,
        // FindChild returns null and the .gameObject access throws during onRegister.
        zi = gameObject.transform.FindChild("CardZM").FindChild("Name_zi").gameObject; //字
        bz = gameObject.transform.FindChild("CardZM").FindChild("Bingzhong").gameObject; //兵种
        cost = gameObject.transform.FindChild("CardZM").FindChild("Cost").FindChild("Label").gameObject; //cost
        bl = gameObject.transform.FindChild("CardZM").FindChild("Bingli").gameObject; //兵力值
        wu = gameObject.transform.FindChild("CardZM").FindChild("Wu").FindChild("Label").gameObject; //武力
        fang = gameObject.transform.FindChild("CardZM").FindChild("Fang").FindChild("Label").gameObject; //防御
        min = gameObject.transform.FindChild("CardZM").FindChild("Min").FindChild("Label").gameObject; //敏捷
        zhi = gameObject.transform.FindChild("CardZM").FindChild("Zhi").FindChild("Label").gameObject; //智力
        ren = gameObject.transform.FindChild("CardZM").FindChild("Ren").FindChild("Label").gameObject; //仁义

        // 武将反面(FM)

        bm_name = gameObject.transform.FindChild("CardFM").FindChild("Name").gameObject;//武将名称
        bm_guanzhi = gameObject.transform.FindChild("CardFM").FindChild("Guanzhi").FindChild("Text").gameObject;//官职
        bm_gongxun = gameObject.transform.FindChild("CardFM").FindChild("Gongxun").FindChild("Number").gameObject;//功勋
        bm_jiaoyi = gameObject.transform.FindChild("CardFM").FindChild("Jiaoyi").FindChild("Kefou").gameObject;//可否交易
        bm_lv = gameObject.transform.FindChild("CardFM").FindChild("Lv").FindChild("Label").gameObject;//等级最大值15
        bm_zhiye = gameObject.transform.FindChild("CardFM").FindChild("Zhiye").FindChild("Label").gameObject;//执业
        bm_desc = gameObject.transform.FindChild("CardFM").FindChild("Chuanyuezhi").FindChild("Context").gameObject;//描述信息
        // The three slots are Skill1 to Skill3 under Jineng. bm_skill must already be allocated,
        // which onRegister does just before calling this method.
        bm_skill[0] = gameObject.transform.FindChild("CardFM").FindChild("Jineng").FindChild("Skill1").gameObject;//技能
        bm_skill[1] = gameObject.transform.FindChild("CardFM").FindChild("Jineng").FindChild("Skill2").gameObject;//技能
        bm_skill[2] = gameObject.transform.FindChild("CardFM").FindChild("Jineng").FindChild("Skill3").gameObject;//技能
        bm_fang_lv = gameObject.transform.FindChild("CardFM").FindChild("Fang").FindChild("Label").gameObject;//防御强化等级
        bm_min_lv = gameObject.transform.FindChild("CardFM").FindChild("Min").FindChild("Label").gameObject;//敏捷
        bm_ren_lv = gameObject.transform.FindChild("CardFM").FindChild("Ren").FindChild("Label").gameObject;//仁义
        bm_zhi_lv = gameObject.transform.FindChild("CardFM").FindChild("Zhi").FindChild("Label").gameObject;//智力
        bm_wu_lv = gameObject.transform.FindChild("CardFM").FindChild("Wu").FindChild("Label").gameObject;//武力
    }

    //武将反面信息
    void showFM()
    {
        // Activating one face and deactivating the other keeps exactly one face visible.
        gameObject.transform.FindChild("CardFM").gameObject.SetActive(true);
        gameObject.transform.FindChild("CardZM").gameObject.SetActive(false);
    }

    //武将正面
    void showZM()
    {
        gameObject.transform.FindChild("CardFM").gameObject.SetActive(false);
        gameObject.transform.FindChild("CardZM").gameObject.SetActive(true);
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        // Dispatch is by the clicked object's name, so the face roots themselves act as flip
        // buttons; Btn_chushou and Btn_shiyong only play the click sound.
        switch (evt.Targert.name)
        {
            case "CardZM":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                showFM();
                break;
            case "CardFM":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                showZM();
                break;
            case "Btn_chushou":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                break;
            case "Btn_shiyong":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();//关闭武将详细信息
                break;
        }
    }

    /// <summary>
    /// Runs before InitData: it allocates the lists and the three skill slots, then caches the
    /// widgets. The order matters because findObjects writes into bm_skill.
    /// </summary>
    public override void onRegister()
    {
        this.cardSkills = new List<ArmSkillObj>();
        this.armSkills = new List<SkillConfig.skillItem>();
        this.cards = new List<CardItemObj>();
        this.arms = new List<ArmObject>();
        this.bm_skill = new GameObject[3];
        this.findObjects();
    }

    /// <summary>
    /// Drops the data references; the skill lists and cached widgets are left as they are.
    /// </summary>
    public override void OnDestroy()
    {
        cards = null;
        card = null;
        arms = null;
        arm = null;
    }
}
