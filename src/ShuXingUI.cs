/*
 * Fills an office-attribute panel. onRegister caches the "Labels" child, and InitData relies on
 * that cache to write five labels: the office name, the general's name, the positive stat bonuses
 * and the troop bonus, with the fifth label left empty. GuanZhiObj and ExploitSave carry the arm
 * and office data passed in. A btnQuit click closes the view.
 */
using System;
using System.Collections.Generic;
using protoc;
using protoc.tableconfig;
using UnityEngine;

public class ZhuDianObj
{
    public ArmObject arm;
    public SOfficialRecord office;
}


/// <summary>
/// Holds an exploit value, an office id and the office record; InitData reads only its office
/// field.
/// </summary>
public class ExploitSave : MonoBehaviour
{
    public int exploitInt;
    public int officeID;
    public SOfficialRecord office;
}



public class GuanZhiObj : MonoBehaviour
{
    public ArmObject arm;
}


public class ShuXingUI : BaseView
{
    private Transform labels;
    public ShuXingUI()
        : base()
    { }

    public override void onRegister()
    {
        // InitData looks labels up through this field, so it stays null until onRegister has run.
        labels = transform.FindChild("Labels");
    }
    /// <summary>
    /// 初始化官职属性信息
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        // Without a "GuanZhiObj" key nothing is written; with it, a "save" entry must also be
        // present or the lookup throws.
        if (objects.ContainsKey("GuanZhiObj"))
        {
            GuanZhiObj guanzhiObj = (GuanZhiObj)objects["GuanZhiObj"];
            ExploitSave save = (ExploitSave)objects["save"];
            // The presence check is on the arm's own Office, but every value shown comes from
            // save.office.
            if (guanzhiObj.arm != null && guanzhiObj.arm.Office != null)//当前英雄已经有了官职
            {
                labels.FindChild("Label1").GetComponent<UILabel>().text = save.office.offical_name;//官职名称
                labels.FindChild("Label2").GetComponent<UILabel>().text = guanzhiObj.arm.Card.name;          //将领的名称
                //武
                string wu = save.office.wu > 0 ? "武+" + save.office.wu : string.Empty;
                //智
                string zhi = save.office.zhi > 0 ? "智+" + save.office.zhi : string.Empty;
                //敏
                string min = save.office.min_jie > 0 ? "敏+" + save.office.min_jie : string.Empty;
                //防
                string fang = save.office.fang > 0 ? "防+" + save.office.fang : string.Empty;
                //仁
                string ren = save.office.ren > 0 ? "仁+" + save.office.ren : string.Empty;

                //计谋基础值
                string jimou = save.office.inc_jimoushanghai > 0 ? "伤害计谋基础值:+" + save.office.inc_jimoushanghai : string.Empty;

                //回复技能基础值
                string huifu = save.office.inc_basc_recover > 0 ? "回复技能基础值:+" + save.office.inc_basc_recover : string.Empty;

                //受到所有伤害
                string shouhai = save.office.inc_hurt_per > 0 ? "受到所有伤害:+" + save.office.inc_hurt_per : string.Empty;

                // Stats at zero or below become empty strings, yet their separators stay, so inner
                // gaps can hold several spaces; Trim only strips the ends.
                labels.FindChild("Label3").GetComponent<UILabel>().text = (wu + " " + zhi + " " + min + " " + fang + " " + ren
                    + " " + jimou + " " + huifu + " " + shouhai).Trim();
                // Troop bonus is shown above a base of 1000: 1250 gives "+250", and 1000 or less
                // gives "+0".
                if(save.office.inc_bing_li_zhi-1000<=0){
                    labels.FindChild("Label4").GetComponent<UILabel>().text = 
                        "+0";

                }
                else{
                    labels.FindChild("Label4").GetComponent<UILabel>().text =
                    "+" + (save.office.inc_bing_li_zhi - 1000).ToString();

                }
                //兵力值
                labels.FindChild("Label5").GetComponent<UILabel>().text = string.Empty;


            }

        }

    }



    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit": //关闭界面
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;



            default:
                break;
        }

    }


}
