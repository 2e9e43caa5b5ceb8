using UnityEngine;
using protoc.gameproto;

/// <summary>
/// Faction-battle ranks: the 五虎, 八龙 and 百炼 lists of each camp and the player's own rank, as
/// HZMainUI's four rank requests left them in HuizhanSE before opening this view.
/// </summary>
public class HuiZhanPaiMinUI : BaseView
{
    public override void onRegister()
    {
        base.onRegister();

        foreach (GetWuHuRankAck.CampWuHuRank camp in HuizhanSE.me.wuHuRank)
        {
            foreach (GetWuHuRankAck.WuHuRank rank in camp.wuhu)
            {
                addItem("WuHu", camp.color, UI.HZWuFuItem, rank.ridx, rank.name, rank.score);
            }
        }
        foreach (GetBaLongRankAck.CampBailongRank camp in HuizhanSE.me.bailongRank)
        {
            foreach (GetBaLongRankAck.BalongRank rank in camp.balong)
            {
                addItem("BaLong", camp.color, UI.HZBaLongItem, rank.ridx, rank.name, rank.score);
            }
        }
        foreach (GetBaiLianRankAck.CampBaiLianRank camp in HuizhanSE.me.baiLianRank)
        {
            foreach (GetBaiLianRankAck.BaiLianRank rank in camp.bailian)
            {
                addItem("BaiLian", camp.color, UI.HZBaiLianItem, rank.ridx, rank.name, rank.score);
            }
        }
        transform.FindChild("MyRank").GetComponent<UILabel>().text = HuizhanSE.me.myBattleAck.total_rank.ToString();
    }

    /// <summary>
    /// One row of a list, in its camp's grid: Red for color -1 (as HZMainUI reads the camps), Blue
    /// otherwise.
    /// </summary>
    void addItem(string list, int color, string itemName, int ridx, string name, long score)
    {
        Transform grid = transform.FindChild(list).FindChild(color == -1 ? "Red" : "Blue").FindChild("UiGrid");
        GameObject item = ObjPool.TransformOne(grid, itemName);
        item.transform.FindChild("number").GetComponent<UILabel>().text = ridx.ToString();
        item.transform.FindChild("name").GetComponent<UILabel>().text = name;
        item.transform.FindChild("score").GetComponent<UILabel>().text = score.ToString();
        grid.GetComponent<UIGrid>().Reposition();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (evt.Targert.name == "btnQuit")
        {
            Close();
        }
    }
}
