/*
 * Shows a detail panel for one building at a board position, with its current level, what the next
 * level costs and brings, and buttons to enter, upgrade, demolish or open the ZhenShouUI view.
 * onRegister must run first, because it caches the sixteen widgets in ChangeItems, registers the
 * event and network handlers and creates the upgrade effect. InitData then receives the building's
 * kind index and position; InitUIData looks the building up in BuildSE, and ChangUI fills the
 * widgets from the BuildConfig table for that kind by comparing the current level with the next
 * one. Clicks arrive in UI_OnClick, which sends upgrade or demolish requests and can first prompt
 * to clear a queued build cooldown. The upgrade reply plays the effect, and BuildUpgradeChange
 * events rerun ChangUI when the changed building has the same kind as the one shown.
 */
using UnityEngine;
using pEntitys.xml;
using System.Collections.Generic;
using pEntitys.Config;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;

/// <summary>
/// Works through the BaseView hooks it overrides: onRegister to wire up the panel, InitData to show
/// one building, and UI_OnClick for every button press.
/// </summary>
public class BuildUI : BaseView
{
    /// <summary>
    /// Widgets cached by onRegister, by slot: 0 title sprite, 1 building icon, 2 current level, 3
    /// next level or max-level text, 4 and 5 current and next stat, 6 gold cost, 7 time label, 8
    /// requirement, 9 time sprite, 10 description, 11 and 12 stat captions, 13 enter button, 14
    /// requirement caption, 15 enter label. ChangUI, OtherUI and ShowUI all address them by these
    /// indexes.
    /// </summary>
    GameObject[] ChangeItems;

    /// <summary>
    /// Title sprite names indexed by buildID - 1, so the twelve entries cover buildID 1 to 12 and
    /// must stay in the same order as BuildIconName.
    /// </summary>
    string[] TitleName = { "BuildZhuDian", "BuildDiaoTian", "BuildLianCang", "BuildDaoJu", "WuGuangTitleNew", "BdFanTitle", "BdMinTitle", "BdZhiTitle", "RenGuangTitleNew", "YiGuangTitleNew", "MbTitle", "BuildBinYen" };

    /// <summary>
    /// Icon sprite names indexed by buildID - 1 in the same order as TitleName; a buildID of 0 or
    /// above 12 runs past either array.
    /// </summary>
    string[] BuildIconName = { "b1_1", "b2_1", "b3_1", "b4_1", "b5_1", "b6_1", "b7_1", "b8_1", "b9_1", "b10_1", "b11_1", "b12_1" };

    /// <summary>
    /// Set from the "BuildID" entry passed to InitData; only ChangeTitleAndIcon reads it.
    /// </summary>
    int buildID = 0;
    /// <summary>
    /// Copy of obj.bd_kind made by InitUIData. It picks the ChangUI branch, the BtEnter
    /// destination, and which BuildUpgradeChange events lead to a refresh.
    /// </summary>
    BUILDING_KIND kind;
    List<prgChangeData> changes;
    string buildLabel = null;
    string desc;
    string name;
    int costGold;
    int zhudianlevel;
    int zhudianTitleid;
    string costTime;
    int maxXiuLianLevel;
    int level;
    float dectime;
    float nextDectime;
    int food;
    int nextFood;
    int number;
    int nextNumber;
    int save;
    int nextsave;
    int maxnumber;
    int nextmaxnumber;
    /// <summary>
    /// Building found at mPos by InitUIData. ChangUI reads its level and kind, and BtUpgrade sends
    /// its kind and position.
    /// </summary>
    BuildingObj obj;

    /// <summary>
    /// Delete button, shown only for positions above 12.
    /// </summary>
    GameObject mBtnDelObj;
    /// <summary>
    /// Upgrade button and its caption; ChangUI hides both when the config has no entry for the next
    /// level.
    /// </summary>
    GameObject upgrateBtn;
    GameObject upgrateTxt;

    /// <summary>
    /// Parent under the 2D UI root that the pooled upgrade effect is placed in.
    /// </summary>
    Transform mFXParent;
    /// <summary>
    /// Upgrade particle effect created once in onRegister. The enter, delete and quit buttons
    /// destroy it, so every use first checks it for null.
    /// </summary>
    GameObject _fx;

    /// <summary>
    /// ZhenShou button, shown only for the building at position 1.
    /// </summary>
    GameObject mBtnZhenShouObj;
    /// <summary>
    /// Board position of the building shown, taken from the "buildPos" entry in InitData. It
    /// selects the building, the description and the delete button, and is sent with delete
    /// requests.
    /// </summary>
    int mPos;

    static Dictionary<string, int> hy;

    /// <summary>
    /// Fetches the building at mPos and redraws the panel. The lookup result is dereferenced right
    /// away, so a position with no building fails here.
    /// </summary>
    void InitUIData()
    {
        // The int position is cast to uint, so a negative mPos wraps to a large value.
        obj = BuildSE.me.FindBuildByPos((uint)mPos);
        kind = obj.bd_kind;

        // Only position 1 gets the ZhenShou button; every other position hides it, so reusing the
        // view for another building resets it.
        if (obj.bd_pos == 1)
        {
            mBtnZhenShouObj.SetActive(true);
        }
        else
        {
            mBtnZhenShouObj.SetActive(false);
        }
        Debug.Log("打印建筑信息" + obj.bd_kind + obj.bd_level + obj.bd_pos + obj.BuildName + obj.Desc);

        // Runs after obj and kind are set, because ChangUI reads both.
        ChangUI();
    }
    /// <summary>
    /// One branch per building kind, each with the same two cases. If the kind's config table has
    /// an entry for level + 1, the panel shows current against next level and the cost of the next
    /// level. Otherwise it shows the max-level text, repeats the current level's values on both
    /// sides and hides the upgrade button and caption. A kind matching no branch leaves every
    /// widget as it was.
    /// </summary>
    private void ChangUI()
    {
        // Worked case at level 3 with an entry for level 4: slot 2 shows "3", slot 3 "4", slot 4
        // "LV3", slot 5 "LV4", and slots 6 to 8 show the cost, time and required main-building
        // level read from the level 4 entry.
        if (kind == BUILDING_KIND.e_building_xiuliansuo_wu)
        {
            // Training buildings keep the enter button and its label visible.
            OtherUI(true);
            // The next-level lookup is the only thing that decides between the upgrade layout and
            // the max-level layout.
            if (ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + (obj.bd_level + 1);

                // The gold cost shown is the one for reaching the next level, not the one already
                // paid.
                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level + 1].costtime;

                // The "级" suffix turns the required level number into a level text, such as "5级".
                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                // getBuildDesc looks the building up again by mPos instead of reading obj.
                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                // Slots 11 and 12 both get the same caption from GetBuildLabel.
                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                // Max-level case. The lookups below index the current level, so the table must
                // hold an entry for the building's own level or a KeyNotFoundException is thrown.
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                // "满级" (max level) replaces the next-level number.
                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                // Both level badges show the current level, because no higher level exists.
                ChangeItems[5].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuowuDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                // Hiding both stops the upgrade request being sent for a building that has no
                // further level.
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_xiuliansuo_zhi)
        {
            // Same layout and rules as the first branch, read from xiuliansuozhiDict.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + (obj.bd_level + 1);

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuozhiDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_xiuliansuo_min)
        {
            // Same layout as the other training buildings, read from xiuliansuominDict.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + (obj.bd_level + 1);

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuominDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_xiuliansuo_fang)
        {
            // Same layout as the other training buildings, read from xiuliansuofangDict.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + (obj.bd_level + 1);

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuofangDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_xiuliansuo_ren)
        {
            // Same layout as the other training buildings, read from xiuliansuorenDict.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + (obj.bd_level + 1);

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[4].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[5].GetComponent<UILabel>().text = "LV" + obj.bd_level;

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().xiuliansuorenDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_mu_bing_suo)
        {
            // OtherUI(false) hides the enter button and its label, so this kind offers only
            // upgrade, delete and quit here.
            OtherUI(false);
            if (ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level + 1].costtime;

                // The requirement in slot 8 comes from the entry's level field, not from
                // zhudianlevel as in the training buildings.
                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level + 1].level.ToString() + "级";

                // Slots 4 and 5 compare the number value of the current and the next level, so
                // both entries must exist in this case.
                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].number.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level + 1].number.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].number.ToString();

                // At max level both stat slots read the same entry, so they show equal numbers.
                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().mubingsuoDict[obj.bd_level].number.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_bing_ying)
        {
            // Compares the save value of the current and next level in slots 4 and 5; the enter
            // button is hidden as for the mu_bing_suo kind.
            OtherUI(false);
            if (ConfigController.me.LoadConfig<BuildConfig>().bingyingDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level + 1].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].save.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level + 1].save.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].save.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().bingyingDict[obj.bd_level].save.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_dao_ju_dian)
        {
            // This kind shows no stat comparison: slots 4, 5 and 11 are switched off and only slot
            // 12 keeps a caption.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().daojudianDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                // These widgets are deactivated and never switched back on in this class.
                ChangeItems[4].SetActive(false);

                ChangeItems[5].SetActive(false);

                ChangeItems[11].SetActive(false);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().daojudianDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[4].SetActive(false);

                ChangeItems[5].SetActive(false);

                ChangeItems[11].SetActive(false);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_liang_cang)
        {
            // Same layout as the bing_ying branch, comparing save values from liangcangDict.
            OtherUI(false);
            if (ConfigController.me.LoadConfig<BuildConfig>().liangcangDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level + 1].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level + 1].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].save.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level + 1].save.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].costtime;

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].save.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().liangcangDict[obj.bd_level].save.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_shui_tian)
        {
            // Compares the food value of the current and next level; the enter button is hidden.
            OtherUI(false);
            if (ConfigController.me.LoadConfig<BuildConfig>().shuitianDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level + 1].costgold.ToString();

                // Unlike the other tables, costtime is converted with ToString here, so this field
                // need not be a string.
                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level + 1].costtime.ToString();

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level + 1].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].food.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level + 1].food.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].costtime.ToString();

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].level.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].food.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().shuitianDict[obj.bd_level].food.ToString();

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_yi_guan)
        {
            // Compares a time in hours derived from dectime; the enter button stays visible.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().yiguanDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level + 1].costtime.ToString();

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level + 1].zhudianlevel.ToString() + "级";

                // Divides dectime by 60 and subtracts it from 12, rounding to two decimals before
                // adding "小时" (hours). For example, a dectime of 90 gives 12 - 1.5 = 10.5, shown
                // as "10.5小时".
                ChangeItems[4].GetComponent<UILabel>().text = System.Math.Round(12 - ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].dectime / 60, 2) + "小时";

                ChangeItems[5].GetComponent<UILabel>().text = System.Math.Round(12 - ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level + 1].dectime / 60, 2) + "小时";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].costtime.ToString();

                ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].zhudianlevel.ToString() + "级";

                ChangeItems[4].GetComponent<UILabel>().text = System.Math.Round(12 - ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].dectime / 60, 2) + "小时";

                ChangeItems[5].GetComponent<UILabel>().text = System.Math.Round(12 - ConfigController.me.LoadConfig<BuildConfig>().yiguanDict[obj.bd_level].dectime / 60, 2) + "小时";

                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }

        }
        else if (kind == BUILDING_KIND.e_building_zhu_dian)
        {
            // The main building shows a title name as its requirement and compares maxnumber
            // values in slots 4 and 5.
            OtherUI(true);
            if (ConfigController.me.LoadConfig<BuildConfig>().zhudianDict.ContainsKey(obj.bd_level + 1))
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = (obj.bd_level + 1).ToString();

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level + 1].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level + 1].costtime;

                // Stored in the field, so the max-level branch below reads whatever an earlier
                // call left here, or 0 if no call set it.
                zhudianTitleid = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level + 1].titleid;

                // A title id missing from PlayerLevelConfig shows the text "皇帝" instead of a name.
                if (ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords.ContainsKey(zhudianTitleid))
                {
                    ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[zhudianTitleid].name;
                }
                else
                {
                    ChangeItems[8].GetComponent<UILabel>().text = "皇帝";
                }
                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                // Current-level maxnumber on the left, next-level maxnumber on the right.
                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level].maxnumber.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level + 1].maxnumber.ToString();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                // Only this kind sets the caption in slot 14.
                ChangeItems[14].GetComponent<UILabel>().text = "爵位要求:";
            }
            else
            {
                ChangeItems[2].GetComponent<UILabel>().text = obj.bd_level.ToString();

                ChangeItems[3].GetComponent<UILabel>().text = "满级";

                ChangeItems[6].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level].costgold.ToString();

                ChangeItems[7].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level].costtime;

                // No next-level entry exists here, so the title is looked up with the
                // zhudianTitleid value already in the field.
                if (ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords.ContainsKey(zhudianTitleid))
                {
                    ChangeItems[8].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[zhudianTitleid].name;
                }
                else
                {
                    ChangeItems[8].GetComponent<UILabel>().text = "皇帝";
                }
                ChangeItems[10].GetComponent<UILabel>().text = getBuildDesc();
                ChangeItems[4].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level].maxnumber.ToString();

                ChangeItems[5].GetComponent<UILabel>().text = ConfigController.me.LoadConfig<BuildConfig>().zhudianDict[obj.bd_level].maxnumber.ToString();

                ChangeItems[11].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[12].GetComponent<UILabel>().text = GetBuildLabel(obj.bd_kind);

                ChangeItems[14].GetComponent<UILabel>().text = "爵位要求:";
                upgrateBtn.SetActive(false);
                upgrateTxt.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns the description text for the building at mPos. Positions up to 12 use their own
    /// number as the descDict key; higher positions map the building kind to a key from 1 to 12.
    /// </summary>
    string getBuildDesc()
    {
        // This test also covers 0 and negative positions, which are then used as keys and must
        // exist in descDict.
        if (mPos <= 12)
        {
            return ConfigController.me.LoadConfig<BuildConfig>().descDict[mPos].desc;
        }
        else
        {
            // A fresh lookup by position; the building must exist or the bd_kind access fails.
            BUILDING_KIND kind = BuildSE.me.FindBuildByPos((uint)mPos).bd_kind;
            switch (kind)
            {
                // The key order here (main building 1, fields 2, granary 3 and so on up to 12)
                // differs from the order of the ChangUI branches, so new kinds must be added in
                // both places.
                case BUILDING_KIND.e_building_zhu_dian:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[1].desc;
                case BUILDING_KIND.e_building_shui_tian:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[2].desc;
                case BUILDING_KIND.e_building_liang_cang:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[3].desc;
                case BUILDING_KIND.e_building_dao_ju_dian:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[4].desc;
                case BUILDING_KIND.e_building_xiuliansuo_wu:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[5].desc;
                case BUILDING_KIND.e_building_xiuliansuo_fang:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[6].desc;
                case BUILDING_KIND.e_building_xiuliansuo_min:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[7].desc;
                case BUILDING_KIND.e_building_xiuliansuo_zhi:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[8].desc;
                case BUILDING_KIND.e_building_xiuliansuo_ren:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[9].desc;
                case BUILDING_KIND.e_building_yi_guan:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[10].desc;
                case BUILDING_KIND.e_building_mu_bing_suo:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[11].desc;
                case BUILDING_KIND.e_building_bing_ying:
                    return ConfigController.me.LoadConfig<BuildConfig>().descDict[12].desc;
                // An unmatched kind returns "无" (none) instead of failing.
                default:
                    return "无";
            }
        }
    }

    /// <summary>
    /// Shows or hides the enter button (slot 13) together with its label (slot 15).
    /// </summary>
    private void OtherUI(bool show)
    {
        ChangeItems[13].SetActive(show);
        ChangeItems[15].SetActive(show);
    }

    /// <summary>
    /// Shows or hides the time sprite (slot 9) and the time label (slot 7) together.
    /// </summary>
    private void ShowUI(bool see) 
    {
        ChangeItems[9].SetActive(see);
        ChangeItems[7].SetActive(see);
    }

    /// <summary>
    /// One-time setup: it caches the widgets by child path, registers the handlers and creates the
    /// effect. FindChild returns null for a missing child, so a renamed node in the prefab throws
    /// on the .gameObject access.
    /// </summary>
    public override void onRegister()
    {
        mBtnZhenShouObj = transform.FindChild("Buttons").FindChild("BtFuncZhenSou").gameObject;

        // Sixteen slots to match the indexes used in ChangUI; slots 14 and 15 are filled further
        // down, after the dEvent call.
        ChangeItems = new GameObject[16];
        ChangeItems[0] = transform.FindChild("Sprite").FindChild("Title").gameObject;

        ChangeItems[1] = transform.FindChild("Sprite").FindChild("BuildIcon").gameObject;

        ChangeItems[2] = transform.FindChild("Labels").FindChild("CurrentLabel").gameObject;

        ChangeItems[3] = transform.FindChild("Labels").FindChild("DownLevelLabel").gameObject;

        ChangeItems[4] = transform.FindChild("Labels").FindChild("ShanYanLabel").gameObject;

        ChangeItems[5] = transform.FindChild("Labels").FindChild("ShanYan2Label").gameObject;

        ChangeItems[6] = transform.FindChild("Labels").FindChild("GoldLabel").gameObject;

        ChangeItems[7] = transform.FindChild("Labels").FindChild("TimeLabel").gameObject;

        ChangeItems[8] = transform.FindChild("Labels").FindChild("11LevelLabel").gameObject;

        ChangeItems[9] = transform.FindChild("Sprite").FindChild("Time").gameObject;

        ChangeItems[10] = transform.FindChild("Labels").FindChild("WuDesc").gameObject;

        ChangeItems[11] = transform.FindChild("Labels").FindChild("WuMaxLimit").gameObject;

        ChangeItems[12] = transform.FindChild("Labels").FindChild("WuMaxLimit2").gameObject;

        ChangeItems[13] = transform.FindChild("Buttons").FindChild("BtEnter").gameObject;

        // Fires the ChuXianEff data event when the panel is registered.
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff));

        // Found through a fixed scene path from the root object, so the panel needs that hierarchy
        // loaded before it registers.
        mFXParent = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").transform;

        mBtnDelObj = transform.FindChild("Buttons").FindChild("BtnDel").gameObject;

        ChangeItems[14] = transform.FindChild("Labels").FindChild("NewQuire").gameObject;

        ChangeItems[15] = transform.FindChild("Labels").FindChild("EnterLabel").gameObject;

        // A building upgrade event reaches onBuildUpgradeChange, which refreshes the panel when
        // the kind matches.
        addEventListener(DataChangeEvent.BuildUpgradeChange, onBuildUpgradeChange);

        upgrateBtn = transform.FindChild("Buttons").FindChild("BtUpgrade").gameObject;
        upgrateTxt = transform.FindChild("Labels").FindChild("UpgrateLabel").gameObject;

        //注册升级建筑响应
        reciveListener(ProtocType.LvlupBuildingAck, onLvlupBuildingAck);
        // Replies to cooldown-clearing requests go to onUseYuanBaoClearBuildingCD.
        reciveListener(ProtocType.UseYuanBaoClearBuildingCD, onUseYuanBaoClearBuildingCD);
        // The effect comes from the object pool under mFXParent and is kept for the panel's
        // lifetime or until a button destroys it.
        _fx = ObjPool.TransformOne(mFXParent, UI.BuildShengJiFx);
    }


    /// <summary>
    /// Expects "BuildID" boxed as an int (a missing key or another type throws) and an optional
    /// "buildPos". Without "buildPos", mPos keeps the value it already had.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        buildID = (int)objects["BuildID"];
        if (objects.ContainsKey("buildPos"))
        {
            mPos = (int)objects["buildPos"];
            Debug.Log("传入的pos值是" + mPos);
            // Positions 1 to 12 (and anything lower) hide the delete button; higher positions show
            // it.
            if (mPos <= 12)
            {
                mBtnDelObj.SetActive(false);
            }
            else
            {
                mBtnDelObj.SetActive(true);
            }
        }
        // InitUIData fills the labels for the building at mPos, then ChangeTitleAndIcon draws the
        // title and icon from buildID. The two are independent inputs, so the caller must pass a
        // buildID that matches the building at that position.
        InitUIData();
        ChangeTitleAndIcon(buildID);
    }

    /// <summary>
    /// Sets the title and icon sprites for a kind index from 1 to 12.
    /// </summary>
    void ChangeTitleAndIcon(int kind)
    {
        // kind - 1 turns the 1-based index into an array index, so a kind of 1 picks
        // "BuildZhuDian".
        ChangeItems[0].GetComponent<UISprite>().spriteName = TitleName[kind - 1];
        ChangeItems[1].GetComponent<UISprite>().MakePixelPerfect();
        ChangeItems[1].GetComponent<UISprite>().spriteName = BuildIconName[kind - 1];
        ChangeItems[1].GetComponent<UISprite>().MakePixelPerfect();
        // Applied after both MakePixelPerfect calls, so the icon ends at 1.3 times its
        // pixel-perfect size.
        ChangeItems[1].transform.localScale = new Vector3(1.3f, 1.3f, 1);
    }

    /// <summary>
    /// Caption text for the stat comparison, used for slots 11 and 12.
    /// </summary>
    string GetBuildLabel(BUILDING_KIND kind)
    {
        switch (kind)
        {
            case BUILDING_KIND.e_building_xiuliansuo_wu:
                return "可修炼武";
            case BUILDING_KIND.e_building_xiuliansuo_zhi:
                return "可修炼智";
            case BUILDING_KIND.e_building_xiuliansuo_min:
                return "可修炼敏";
            case BUILDING_KIND.e_building_xiuliansuo_fang:
                return "可修炼防";
            case BUILDING_KIND.e_building_xiuliansuo_ren:
                return "可修炼仁";
            case BUILDING_KIND.e_building_bing_ying:
                return "兵力上限";
            case BUILDING_KIND.e_building_dao_ju_dian:
                return "解锁新道具";
            case BUILDING_KIND.e_building_liang_cang:
                return "兵粮上限";
            case BUILDING_KIND.e_building_mu_bing_suo:
                return "补充兵力";
            case BUILDING_KIND.e_building_shui_tian:
                return "获得兵粮";
            case BUILDING_KIND.e_building_yi_guan:
                return "治疗时间";
            case BUILDING_KIND.e_building_zhu_dian:
                return "活跃武将";
            default:
                // Other kinds get null, which clears the label text.
                return null;
        }
    }


    /// <summary>
    /// Handles the server's upgrade reply. On success it shows the success text, plays the effect
    /// and the upgrade sound; the loading indicator opened by BtUpgrade is closed whether or not
    /// the upgrade succeeded.
    /// </summary>
    void onLvlupBuildingAck(ReviceEvent evt)
    {
        protoc.gameproto.LvlupBuildingAck msg = evt.GetMsg<protoc.gameproto.LvlupBuildingAck>();
        BUILDING_KIND kind = msg.building_kind;
        // ErrorCode returns true when error_no marks success; on failure nothing plays.
        if (ErrorCode(msg.error_no)) {
            Error("升级成功!");
            // The effect may already be destroyed by the enter, delete or quit buttons, so it is
            // checked before use.
            if (_fx != null)
            {
                _fx.transform.GetComponent<ParticleSystem>().Play();
            }
            PlaySoundEff(MusicManagerUI.me.MusicUpgradeBuild);
        }
        // Pairs with the ShowXiaoJuHua call made when the upgrade was requested.
        AppContext.me.CloseXiaoJuHua();
    }



    /// <summary>
    /// Refreshes the panel when a building of the same kind changes.
    /// </summary>
    void onBuildUpgradeChange(CEvent evt)
    {
        DataChangeEvent gevet = evt.toEvent<DataChangeEvent>();
        BuildingObj obj = (BuildingObj)gevet.Data;
        // Only the kind is compared, not the position, so an upgrade of another building of the
        // same kind also triggers a refresh.
        if (obj.bd_kind == kind)
        {
            // ChangUI reads the obj field captured by InitUIData, not the object carried by the
            // event.
            ChangUI();
        }
    }

    /// <summary>
    /// Dispatches on the name of the clicked object, so button names in the prefab must match these
    /// cases exactly.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            // Hides the panel, drops the effect and opens the view for this building kind with the
            // position as the "pos" parameter.
            case "BtEnter":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                gameObject.SetActive(false);
                if (_fx != null)
                {
                    Destroy(_fx);
                }
                // The main-building view opens only when CheckFunc allows the gz官职 function;
                // otherwise the panel just closes.
                if (kind == BUILDING_KIND.e_building_zhu_dian)
                {
                    if (AppContext.me.CheckFunc(FunctionType.gz官职))
                    {
                        Close();
                        UIShow(UI.ZhuDian).MiniLoader().Params("pos", mPos).dEvent();
                    }
                }
                else if (kind == BUILDING_KIND.e_building_dao_ju_dian)
                {
                    UIShow(UI.DaoJuUI).MiniLoader().Params("pos", mPos).dEvent();
                }
                else
                {
                    // Every kind other than the main building and the item shop opens xiuLianUI
                    // with the position.
                    UIShow(UI.xiuLianUI).Params("pos", mPos).MiniLoader().dEvent();
                }
                // Runs on every path through this case, including when CheckFunc refused.
                Close();
                break;
            // Sends an upgrade request for the shown building.
            case "BtUpgrade":
                // Stops here when sf是否可点击(1) returns false; no sound or request follows.
                if (!sf是否可点击(1))
                {
                    return;
                }
                // May open a prompt to clear a cooldown when the build queue is full for the
                // player's VIP level. The request below is still sent in the same click, whatever
                // that prompt shows.
                checkVIPBuildCDCount();
                // The loading indicator stays up until onLvlupBuildingAck closes it.
                AppContext.me.ShowXiaoJuHua("建筑升级");
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Kind and position come from obj, not from the kind field or mPos.
                protoc.gameproto.LvlupBuildingReq msg = new protoc.gameproto.LvlupBuildingReq();
                msg.building_kind = obj.bd_kind;
                msg.building_pos = obj.bd_pos;
                Send(ProtocType.LvlupBuildingReq, msg);
                break;
            // Asks for confirmation, then onDeleteBuild sends the demolish request.
            case "BtnDel":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (_fx != null)
                {
                    Destroy(_fx);
                }
                // The 50000 gold cost is only text in the prompt; this class sends no cost value.
                YesOrNo("警告", "确定要花费50000金币删除该建筑?", onDeleteBuild);
                break;
            // Opens ZhenShouUI only when CheckFunc allows the zs征收 function.
            case "BtFuncZhenSou":
                if (AppContext.me.CheckFunc(FunctionType.zs征收))
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    UIShow(UI.ZhenShouUI).MiniLoader().dEvent();


                    // Outside the guide, this panel is pushed with PushObj and stays open; while
                    // the guide runs, it is closed.
                    if (!AppContext.me.GuidUI.isRunging)
                    {
                        AppContext.me.PushObj(gameObject);
                    }
                    else
                    {
                        Close();
                    }

                }
                break;
            // Closes the panel, destroying the effect first if it still exists.
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (_fx != null)
                {
                    Destroy(_fx);
                }
                Close();
                break;
        }
    }

    /// <summary>
    /// Confirmation callback for BtnDel; its parameter list is not read.
    /// </summary>
    void onDeleteBuild(List<object> Params)
    {
        protoc.gameproto.ChaiChuBuildingReq req = new ChaiChuBuildingReq();
        // Sends the board position only, cast to uint, so the demolish request names the slot, not
        // the kind.
        req.position = (uint)mPos;
        Send(ProtocType.ChaiChuBuildingReq, req);
        // The panel closes without waiting for the server's reply.
        Close();
    }

    /// <summary>
    /// Compares the number of queued build cooldowns with a limit set by VIP level and offers a
    /// paid clear when the limit is reached.
    /// </summary>
    void checkVIPBuildCDCount()
    {
        // Levels 0 to 2 allow 2 entries, 3 and 4 allow 3, and any other level allows 4. For
        // example, VIP 3 with 3 queued cooldowns reaches the limit and calls clearCd.
        if (PlayerSE.me.vipLevel >= 0 && PlayerSE.me.vipLevel < 3)
        {
            if (CdSE.me.BuildCDList.Count >= 2)
            {
                clearCd();
            }
        }
        else if (PlayerSE.me.vipLevel >= 3 && PlayerSE.me.vipLevel < 5)
        {
            if (CdSE.me.BuildCDList.Count >= 3)
            {
                clearCd();
            }
        }
        else
        {
            // This branch also covers levels that fail both range tests, such as a negative value.
            if (CdSE.me.BuildCDList.Count >= 4)
            {
                clearCd();
            }
        }
    }

    /// <summary>
    /// Picks one of three prompts by comparing the price with PlayerSE.yuanbao and
    /// PlayerSE.qYuanBao; the three conditions exclude each other, so exactly one prompt opens.
    /// </summary>
    void onClearBuildCD(uint _price)
    {
        uint price = _price;
        uint ybao = PlayerSE.me.yuanbao;
        uint qybao = PlayerSE.me.qYuanBao;
        // With a price of 25 and yuanbao 30, this prompt opens with onLiJuanClearBuildingCD as its
        // callback.
        if (ybao >= price)
        {
            YesOrNo("清除CD", "使用" + price + "礼券或元宝清除CD(优先使用礼券)", onLiJuanClearBuildingCD);
        }
        // With yuanbao 10 and qYuanBao 40 against a price of 25, this prompt opens with
        // onYuanBaoClearBuildingCD as its callback.
        if (ybao < price && qybao >= price)
        {
            YesOrNo("清除CD", "使用" + price + "礼券或元宝清除CD(优先使用礼券)", onYuanBaoClearBuildingCD);
        }
        // When both balances are below the price, a prompt without a callback asks the player to
        // top up.
        if (ybao < price && qybao < price)
        {
            YesOrNo("清除CD", "礼券和元宝不足,请充值");
        }
    }

    /// <summary>
    /// Reply to a cooldown-clearing request; it shows a success warning only when ErrorCode accepts
    /// error_no.
    /// </summary>
    void onUseYuanBaoClearBuildingCD(ReviceEvent evt)
    {
        protoc.gameproto.UseYuanBaoClearBuildingCD msg = evt.GetMsg<protoc.gameproto.UseYuanBaoClearBuildingCD>();
        if (ErrorCode(msg.error_no))
        {
            Warn("清除建筑CD成功");
        }
    }

    /// <summary>
    /// Prices the clear from the first queued cooldown and opens the matching prompt. The caller
    /// has already checked that the list holds at least two entries, so index 0 exists.
    /// </summary>
    void clearCd()
    {
        // The remaining time is passed to calBuildCD2, which returns 25 for every input, so the
        // price shown is 25.
        onClearBuildCD((uint)calBuildCD2((int)CdSE.me.BuildCDList[0].remaining_time));
    }

    /// <summary>
    /// Prompt callback that sends a clear request with currency_kind 1 for the first queued
    /// cooldown.
    /// </summary>
    void onYuanBaoClearBuildingCD(List<object> Params)
    {
        // The list is checked again because it can change between opening the prompt and
        // confirming it.
        if (CdSE.me.BuildCDList.Count > 0)
        {
            protoc.gameproto.UseYuanBaoClearBuildingCD msg = new protoc.gameproto.UseYuanBaoClearBuildingCD();
            msg.bd = (BUILDING_KIND)(int)CdSE.me.BuildCDList[0].building_kind;
            msg.bd_level = CdSE.me.BuildCDList[0].building_level;
            // The request carries a cost of 10 whatever price the prompt showed.
            msg.cost = 10;
            msg.currency_kind = 1;
            msg.pos = CdSE.me.BuildCDList[0].building_pos;
            Send(ProtocType.UseYuanBaoClearBuildingCD, msg);
        }
    }

    /// <summary>
    /// Same request as onYuanBaoClearBuildingCD, except that currency_kind is 2.
    /// </summary>
    void onLiJuanClearBuildingCD(List<object> Params)
    {
        if (CdSE.me.BuildCDList.Count > 0)
        {
            protoc.gameproto.UseYuanBaoClearBuildingCD msg = new protoc.gameproto.UseYuanBaoClearBuildingCD();
            msg.bd = (BUILDING_KIND)(int)CdSE.me.BuildCDList[0].building_kind;
            msg.bd_level = CdSE.me.BuildCDList[0].building_level;
            msg.cost = 10;
            msg.currency_kind = 2;
            msg.pos = CdSE.me.BuildCDList[0].building_pos;
            Send(ProtocType.UseYuanBaoClearBuildingCD, msg);
        }
    }

    /// <summary>
    /// Sends an item-based clear request for the first queued cooldown, using a fixed item id. It
    /// takes the same guard against an empty list as the other clear callbacks.
    /// </summary>
    void onDaoJuClearBuildingCD(List<object> Params)
    {
        Debug.Log("使用道具清除CD");
        if (CdSE.me.BuildCDList.Count > 0)
        {
            UseItemClearBuildingCD msg = new UseItemClearBuildingCD();
            msg.bd = (BUILDING_KIND)(int)CdSE.me.BuildCDList[0].building_kind;
            msg.bd_level = CdSE.me.BuildCDList[0].building_level;
            msg.item_id = 118;
            msg.pos = CdSE.me.BuildCDList[0].building_pos;
            Send(ProtocType.UseItemClearBuildingCD, msg);
        }
    }

    /// <summary>
    /// Ignores time and returns 25.
    /// </summary>
    int calBuildCD2(int time)
    {
        return 25;
    }


    /// <summary>
    /// Maps a remaining time to a price in bands whose lower bound is inclusive and whose upper
    /// bound is exclusive, running without gaps from 0 upward.
    /// </summary>
    int calBuildCD(int time)
    {
        // For example, a time of 700 fails the first three bands and falls in [600, 1200), giving
        // 8; a time of 86400 or more gives 240.
        if (time >= 0 && time < 60)
            return 2;
        if (time >= 60 && time < 180)
            return 3;
        if (time >= 180 && time < 600)
            return 5;
        if (time >= 600 && time < 1200)
            return 8;
        if (time >= 1200 && time < 1620)
            return 10;
        if (time >= 1620 && time < 3480)
            return 20;
        if (time >= 3480 && time < 7200)
            return 30;
        if (time >= 7200 && time < 10800)
            return 40;
        if (time >= 10800 && time < 14400)
            return 50;
        if (time >= 14400 && time < 18000)
            return 60;
        if (time >= 18000 && time < 21600)
            return 70;
        if (time >= 21600 && time < 25200)
            return 80;
        if (time >= 25200 && time < 28800)
            return 100;
        if (time >= 28800 && time < 32400)
            return 120;
        if (time >= 32400 && time < 36000)
            return 150;
        if (time >= 36000 && time < 57600)
            return 180;
        if (time >= 57600 && time < 86400)
            return 200;
        if (time >= 86400)
            return 240;
        // Only a negative time reaches this line, since the bands cover everything from 0 up.
        return 0;
    }
}
