/*
 * Describes a load pack as a tree: each node holds a lowercased bundle name, a description, child
 * nodes it depends on, and the UI names that use it. Needs flattens the tree into "name,desc"
 * entries, with dependencies listed before the node itself and duplicates from children skipped.
 * Next moves Postion through that list, and CurrentPack, CurrentDesc and BiLi read the entry at
 * Postion to report progress. Needs is built on first read and cached, so reset must be called
 * after refData changes.
 */
using System;
using System.Collections.Generic;


public class AssetData
{
	public ViewEvent LoadUI;
	public string DataName;
	public string Descript;
	public List<AssetData> refData;
	public List<string> UIList;
	public bool isExport;
    public bool isShared;
	private List<string> needs;
	public int Postion;
	public bool isSkill = true;
	public AssetData(string dataName)
	{
		this.DataName = dataName.ToLower();
		this.Descript = string.Empty;
		refData = new List<AssetData>();
		UIList = new List<string>();
	}

	public AssetData(string dataName, string descript)
	{
		this.DataName = dataName.ToLower();
		this.Descript = descript;
		refData = new List<AssetData>();
		UIList = new List<string>();
	}
    /// <summary>
    /// Copies the name, description, UIList and a deep copy of refData; Postion, the flags and the
    /// cached needs are not carried over.
    /// </summary>
    public AssetData Clone()
    {
        var ass=new AssetData(this.DataName, this.Descript);
        
        foreach(var item in this.UIList)
        {
            ass.UIList.Add(item);
        }
       
        foreach(var item in this.refData)
        {
            var d2=item.Clone();
            ass.refData.Add(d2);
        }
        return ass;
    }
	public bool Only(string ui)
	{
		// True only when the lowercased ui is the single entry in UIList.
		return UIList.Contains(ui.ToLower()) && UIList.Count == 1;
	}
	public static AssetData CreatePack(string dataName)
	{
		return new AssetData(dataName.ToLower());
	}
	public AssetData UI(string ui)
	{
		UIList.Add(ui.ToLower());
		return this;
	}
	private AssetData Add(string dataName)
	{
		return Add(dataName, string.Empty);
	}
	public AssetData Add(string dataName, string descript)
	{
		var data = new AssetData(dataName, descript);
        refData.Add(data);
		return this;
	}
    public AssetData AddSub(AssetData sub)
    {
        refData.Add(sub);
        return this;
    }
	public LoadEvent BiLi()
	{
		return BiLi(1);
	}
	public LoadEvent BiLi(float pF)
	{
		return BiLi(pF, string.Empty);
	}
	public LoadEvent BiLi(float pF,string descript)
	{
		// Counts finished entries plus pF of the current one, capped at 1. Example: Postion 2, pF
		// 0.5, TotalCount 5 gives 2.5 / 5 = 0.5.
		float perValue = ((Postion * 1.0f + pF) * 1.0f / TotalCount);
		if (perValue > 1)
		{
			perValue = 1;
		}
		if (!string.IsNullOrEmpty(descript))
		{
			return LoadEvent.OnSliderChange(TotalCount, Postion, perValue, descript);
		}
		else
		{
			return LoadEvent.OnSliderChange(TotalCount, Postion, perValue, CurrentDesc);
		}
	}
	public List<string> Needs
	{
		get
		{
			if (needs == null)
			{
				reset();
			}
			return needs;
		}
	}
	/// <summary>
	/// Calls reset on every child, so the cache of each descendant is rebuilt as well.
	/// </summary>
	public List<string> reset()
	{
        needs = new List<string>();
		foreach (var item in refData)
		{
            var subs=item.reset();
			foreach(var subitem in subs)
			{
				if (!needs.Contains(subitem))
				{
					needs.Add(subitem);
				}
			}
		}

		// The node's own entry comes last, so reading Needs in order reaches dependencies first.
		// CurrentDesc expects exactly two comma-separated parts, so a comma inside Descript yields
		// an empty description.
		needs.Add(DataName + "," + Descript);

		return needs;
	}
	public string CurrentDesc
	{
		get
		{
			if (Postion <= TotalCount - 1 && Postion >= 0)
			{ 
				var rs = Needs[Postion].Split(new char[] { ',' });
				if (rs.Length == 2)
				{ return rs[1]; }
				else
				{ return string.Empty; }

			}
			else
			{
				return string.Empty;
			}
		}
	}
	public string CurrentPack
	{
		get
		{
			if (Postion <= TotalCount - 1 && Postion >= 0)
                return Needs[Postion].Split(new char[] { ',' })[0];
			else
				return null;
		}
	}
	public string Next()
	{
		// Advances before reading, so starting from Postion 0 the first call returns the second
		// entry. On the last entry it moves to TotalCount and returns null.
		if (!EOF)
		{
			Postion++;
			return CurrentPack;
		}
		return string.Empty;
	}
	public bool EOF
	{
		get
		{
			return Postion >= TotalCount;
		}
	}
	public int TotalCount
	{
		get
		{
			return Needs.Count;

		}
	}
}
