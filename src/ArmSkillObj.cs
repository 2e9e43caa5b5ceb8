/*
 * Pairs one skill row from the skill table with the training kind and level that unlock it, taken
 * from a card's WillLearnSkill entry.
 */
using protoc.tableconfig;
using pEntitys.Config;
using pEntitys.xml;

public class ArmSkillObj
{
    public SkillConfig.skillItem SkillItemConfig;
    public LEARN_KIND Kind;
    public uint Level;

    public ArmSkillObj(WillLearnSkill willLearnSkill)
    {
        // The skill id is not checked here; CardRecordObject skips ids absent from skillDict
        // before it constructs this object.
        this.SkillItemConfig = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)willLearnSkill.skill_id];
        this.Kind = willLearnSkill.prt_id;
        // A Level of 0 marks an innate skill for CardRecordObject.HaveSkills and
        // ArmObject.XiuLianSkills.
        this.Level = willLearnSkill.level;
    }
}
