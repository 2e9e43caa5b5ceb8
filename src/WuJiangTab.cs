/*
 * Bundles one tab's title, name, page helper, selection limit, use/commit flags and fill callback.
 */
using UnityEngine;

public class WuJiangTab
{
    public delegate void FillData();

    public FillData onFillData;
    public bool CanUse;
    public bool CanCommit;
    public string title;
    public PageHepler PageHepler;
    public string name;
    public int MaxSelectCount;
}
