/*
 * Pairs a pending skill's config item with the hero waiting to learn it, as yielded by
 * ArmSE.WaitLearnSkills.
 */
using pEntitys.xml;

public class WaitLearnSkill
{
    public SkillConfig.skillItem skillItem;
    public ArmObject armObject;
    public WaitLearnSkill(SkillConfig.skillItem skillItem, ArmObject armObject)
    {
        this.skillItem = skillItem;
        this.armObject = armObject;
    }
}
