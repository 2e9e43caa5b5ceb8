/*
 * Parses skill definitions from XML text into a dictionary keyed by skill id, held on one shared
 * static instance. LoadXml takes the first string of its list, builds an XmlDocument with external
 * resolution switched off, and hands it to Loadskill, which turns each /root/skills/skill element
 * into a skillItem. Attributes are read by name, so their order inside an element does not matter.
 * The dictionary is filled in place and never cleared, so it keeps whatever earlier loads added.
 */
using System.Collections.Generic;
using pEntitys.Base;
using System.Xml;

namespace pEntitys.xml
{
    public class SkillConfig:BaseXmlConfig
    {
        /// <summary>
        /// Shared instance; its skillDict is what the loader fills and callers read.
        /// </summary>
        public static readonly SkillConfig me = new SkillConfig();

        /// <summary>
        /// Keyed by the id attribute. Dictionary.Add throws on a repeated id, so a file with two
        /// skills of the same id, or a second load into the same instance, stops partway with the
        /// entries added before it kept.
        /// </summary>
        public Dictionary<int, skillItem> skillDict = new Dictionary<int, skillItem>();
        /// <summary>
        /// Only xmlStr[0] is read and any further strings are ignored; an empty list throws
        /// ArgumentOutOfRangeException before any parsing.
        /// </summary>
        public override void LoadXml(List<string> xmlStr)
        {
            string xmlStr1 = xmlStr[0];
            XmlDocument xd1 = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the text are not fetched.
            xd1.XmlResolver = null;
            xd1.LoadXml(xmlStr1);
            Loadskill(xd1);
        }
        public void Loadskill(XmlDocument xd)
        {
            // An absolute path: skill elements anywhere else, or a root element with another name,
            // give an empty list and nothing is added.
            XmlNodeList xt = xd.SelectNodes("/root/skills/skill");

            for (int i = 0; i < xt.Count; i++)
            {
                skillItem si = new skillItem();
                // The attributes from enable through desc are required: GetNamedItem returns null
                // for a missing one and reading .Value then throws. int.Parse uses the current
                // culture and throws on empty or non-numeric text or on values outside the int
                // range.
                si.enable = int.Parse(xt.Item(i).Attributes.GetNamedItem("enable").Value);
                si.skill_class = int.Parse(xt.Item(i).Attributes.GetNamedItem("skill_class").Value);
                si.id = int.Parse(xt.Item(i).Attributes.GetNamedItem("id").Value);
                si.name = xt.Item(i).Attributes.GetNamedItem("name").Value;
                si.zhiye = int.Parse(xt.Item(i).Attributes.GetNamedItem("zhiye").Value);
                si.kind = int.Parse(xt.Item(i).Attributes.GetNamedItem("kind").Value);
                si.arm_kind = int.Parse(xt.Item(i).Attributes.GetNamedItem("arm_kind").Value);
                si.effect_kind = int.Parse(xt.Item(i).Attributes.GetNamedItem("effect_kind").Value);
                si.zhudong = int.Parse(xt.Item(i).Attributes.GetNamedItem("zhudong").Value);
                si.pinzhi = int.Parse(xt.Item(i).Attributes.GetNamedItem("pinzhi").Value);
                si.level = int.Parse(xt.Item(i).Attributes.GetNamedItem("level").Value);
                si.range = int.Parse(xt.Item(i).Attributes.GetNamedItem("range").Value);
                si.desc = xt.Item(i).Attributes.GetNamedItem("desc").Value;
                // From here on each attribute is optional and reads as 0 when absent; one that is
                // present but empty still throws in int.Parse.
                si.ji_mou_base_hurt = xt.Item(i).Attributes.GetNamedItem("ji_mou_base_hurt") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("ji_mou_base_hurt").Value) : 0;
                si.turn_times = xt.Item(i).Attributes.GetNamedItem("turn_times") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("turn_times").Value) : 0;
                si.binglizhi = xt.Item(i).Attributes.GetNamedItem("binglizhi") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("binglizhi").Value) : 0;
                si.all_proprity_percent = xt.Item(i).Attributes.GetNamedItem("all_proprity_percent") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("all_proprity_percent").Value) : 0;
                si.add_food = xt.Item(i).Attributes.GetNamedItem("add_food") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("add_food").Value) : 0;
                si.gailv = xt.Item(i).Attributes.GetNamedItem("gailv") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("gailv").Value) : 0;
                si.add_all_proprity = xt.Item(i).Attributes.GetNamedItem("add_all_proprity") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("add_all_proprity").Value) : 0;
                si.normal_hurt = xt.Item(i).Attributes.GetNamedItem("normal_hurt") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("normal_hurt").Value) : 0;
                si.item_times = xt.Item(i).Attributes.GetNamedItem("item_times") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("item_times").Value) : 0;
                si.arm_main = xt.Item(i).Attributes.GetNamedItem("arm_main") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("arm_main").Value) : 0;
                si.alter_base_gailv = xt.Item(i).Attributes.GetNamedItem("alter_base_gailv") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("alter_base_gailv").Value) : 0;
                si.add_hurt_percent = xt.Item(i).Attributes.GetNamedItem("add_hurt_percent") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("add_hurt_percent").Value) : 0;
                si.wu_add = xt.Item(i).Attributes.GetNamedItem("wu_add") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("wu_add").Value) : 0;
                si.fang_add = xt.Item(i).Attributes.GetNamedItem("fang_add") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("fang_add").Value) : 0;
                si.min_add = xt.Item(i).Attributes.GetNamedItem("min_add") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("min_add").Value) : 0;
                si.zhi_add = xt.Item(i).Attributes.GetNamedItem("zhi_add") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("zhi_add").Value) : 0;
                si.ren_add = xt.Item(i).Attributes.GetNamedItem("ren_add") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("ren_add").Value) : 0;
                si.dec_ji_moou_hurt_percent = xt.Item(i).Attributes.GetNamedItem("dec_ji_moou_hurt_percent") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("dec_ji_moou_hurt_percent").Value) : 0;
                si.add_shibi_percent = xt.Item(i).Attributes.GetNamedItem("add_shibi_percent") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("add_shibi_percent").Value) : 0;
                si.add_binglizhi_percent = xt.Item(i).Attributes.GetNamedItem("add_binglizhi_percent") != null ? int.Parse(xt.Item(i).Attributes.GetNamedItem("add_binglizhi_percent").Value) : 0;
                // itemvector is kept as raw text and becomes an empty string when the attribute is
                // absent.
                si.itemvector = xt.Item(i).Attributes.GetNamedItem("itemvector") != null ? xt.Item(i).Attributes.GetNamedItem("itemvector").Value : string.Empty;
                // float.Parse uses the invariant culture, so "0.5" reads as one half in every
                // locale.
                si.normal_hurt_percent = xt.Item(i).Attributes.GetNamedItem("normal_hurt_percent") != null ? float.Parse(xt.Item(i).Attributes.GetNamedItem("normal_hurt_percent").Value, System.Globalization.CultureInfo.InvariantCulture) : 0;

                // The item is added only after every attribute has parsed, so a failing element
                // leaves no partial entry, while the elements before it stay in the dictionary.
                skillDict.Add(si.id, si);
            }
        }
        /// <summary>
        /// Plain data holder, one per skill element. Each field carries the attribute of the same
        /// name, and the optional ones hold 0 or an empty string when that attribute was missing.
        /// </summary>
        public class skillItem
        {
            public int enable;
            public int skill_class;
            public int id;
            public string name;
            public int zhiye;
            public int kind;
            public int arm_kind;
            public int effect_kind;
            public int zhudong;
            public int pinzhi;
            public int level;
            public int range;
            public string desc;
            public int ji_mou_base_hurt;
            public int turn_times;
            public int binglizhi;
            public int all_proprity_percent;
            public int add_food;
            public int gailv;
            public int add_all_proprity;
            public int normal_hurt;
            public int item_times;
            public int arm_main;
            public int alter_base_gailv;
            public int add_hurt_percent;
            public int wu_add;
            public int fang_add;
            public int min_add;
            public int zhi_add;
            public int ren_add;
            public int dec_ji_moou_hurt_percent;
            public int add_shibi_percent;
            public int add_binglizhi_percent;
            public string itemvector;
            public float normal_hurt_percent;
        }
    }
}
