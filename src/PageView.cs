/*
 * Orders the children of the UIGrid on the same object by the number in their names, optionally
 * after adding names to the grid's noSort list. An optional "bg" child is deactivated while the
 * grid repositions and reactivated afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageView : MonoBehaviour {
    public string ui;
    public int PageIndex;
    public SliderAni Ani;
    public UILabel label;
    public string itemName;
    public List<PageItem> items = new List<PageItem>();

    /// <summary>
    /// Adds each given name to the grid's noSort list first. The list is only appended to, so
    /// repeated calls accumulate names.
    /// </summary>
    public void Reposition_NoSort(params string [] names)
    {
        UIGrid grid = this.gameObject.GetComponent<UIGrid>();
        for (int n = 0; n <names.Length; n++)
        {
            grid.noSort.Add(names[n]);
        }
        BoxCollider hightCollider = null;
        if (grid.transform.FindChild("bg") != null)
        {
            hightCollider = grid.transform.FindChild("bg").GetComponent<BoxCollider>();
            hightCollider.gameObject.SetActive(false);
        }
        grid.Reposition((a, b) =>
        {
            // Both names must be digits followed by "_" plus itemName, or int.Parse throws. With
            // itemName "item", "3_item" against "10_item" gives 3 - 10 = -7, so 3 sorts first. Any
            // other pair compares equal.
            if (a.name.Contains(itemName) && b.name.Contains(itemName))
            {
                return int.Parse(a.name.Replace("_" + itemName, string.Empty)) - int.Parse(b.name.Replace("_" + itemName, string.Empty));
            }
            return 0;
        });
        if (hightCollider != null)
        {
            hightCollider.gameObject.SetActive(true);
        }
    }

    public void Reposition()
    {
        UIGrid grid = this.gameObject.GetComponent<UIGrid>();
        BoxCollider hightCollider = null;
        if (grid.transform.FindChild("bg") != null)
        {
            hightCollider = grid.transform.FindChild("bg").GetComponent<BoxCollider>();
            hightCollider.gameObject.SetActive(false);
        }
        grid.Reposition((a, b) =>
        {
            if (a.name.Contains(itemName) && b.name.Contains(itemName))
            {
                return int.Parse(a.name.Replace("_" + itemName, string.Empty)) - int.Parse(b.name.Replace("_" + itemName, string.Empty));
            }
            return 0;
        });
        if (hightCollider != null)
        {
            hightCollider.gameObject.SetActive(true);
        }
    }
}
