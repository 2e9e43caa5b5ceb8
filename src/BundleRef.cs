/*
 * Wraps a loaded AssetBundle with a use count: live UIRecord instances plus explicit pack
 * references. When the count reaches zero, ClearTime is set a timeout ahead (300 seconds for
 * shared packs, AppContext.me.AssetTimeOut otherwise). Removed becomes true once that time passes,
 * and any new reference resets ClearTime to MaxValue. Create and AddTmpRef also add a pack
 * reference to each dependency in dataReadme.refData, found in LoadM.me.Bundles. Return and
 * ReturnTmpRef release those references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class BundleRef
{


	public string Name;
	private UnityEngine.AssetBundle _bundle;
	private int _PackRef;

	public DateTime ClearTime;

	public List<UIRecord> Records = new List<UIRecord>();

	public BundleRef(AssetBundle bundle, string packName)
	{
		_bundle = bundle;
		this.Name = packName;
		ClearTime = DateTime.MaxValue;
	}

	public void PackRefAdd()
	{
		_PackRef++;
		ClearTime = DateTime.MaxValue;
	}

	public void PackDec()
	{
		_PackRef--;
		// UseCount includes Records, which is why Return removes the record before calling
		// PackDec.
		if (UseCount == 0)
		{
			if (dataReadme != null)
			{
                if (dataReadme.isShared)
                {
                    ClearTime = DateTime.Now.AddSeconds(300);
                }
                else
                {
                    ClearTime = DateTime.Now.AddSeconds(AppContext.me.AssetTimeOut);
                }
			}
			else
			{
				ClearTime = DateTime.Now.AddSeconds(AppContext.me.AssetTimeOut);
			}
		}
	}

	public int UseCount { get { return Records.Count + _PackRef; } }


	public UnityEngine.AssetBundle Bundle
	{
		get
		{
			return _bundle;
		}
		set
		{
			_bundle = value;
			ClearTime = DateTime.MaxValue;
		}
	}

	public bool Removed { get { return UseCount == 0 && ClearTime <= DateTime.Now; } }

	public AssetData dataReadme;

	public void AddTmpRef()
	{
		PackRefAdd();
		if (dataReadme != null)
		{
			foreach (var item in dataReadme.refData)
			{
				// Every dependency must already be in LoadM.me.Bundles, because a missing key
				// throws here; Create checks with ContainsKey instead.
				LoadM.me.Bundles[item.DataName].PackRefAdd();
			}
		}
	}

	public void ReturnTmpRef()
	{
		PackDec();
		if (dataReadme != null)
		{
			foreach (var item in dataReadme.refData)
			{
				LoadM.me.Bundles[item.DataName].PackDec();
			}
		}

	}

	public GameObject Create(string name)
	{
		UnityEngine.Object obj = Bundle.Load(name) as GameObject;
		if (obj != null)
		{
			UnityEngine.GameObject newObj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(obj);
			newObj.SetActive(false);
			// A "_1920" suffix is dropped from both the instance name and the record's ui.
			if (name.EndsWith("_1920"))
			{
				newObj.name = name.Replace("_1920", string.Empty);
			}

			UIRecord recr = newObj.AddComponent<UIRecord>();
			recr.Ref = this;
			recr.ui = name.Replace("_1920", string.Empty);
			Records.Add(recr);
			ClearTime = DateTime.MaxValue;
			PackRefAdd();
			if (dataReadme != null)
			{
				foreach (var item in dataReadme.refData)
				{
					if (LoadM.me.Bundles.ContainsKey(item.DataName))
					{
						LoadM.me.Bundles[item.DataName].PackRefAdd();
					}
				}
			}
			return newObj;
		}
		else
		{
			throw new Exception("资源包:" + this.Name + "中载入对象" + name + "失败");
		}
	}

	internal void Return(UIRecord uIRecord)
	{
		if (Records.Contains(uIRecord))
		{
			Records.Remove(uIRecord);
			if (dataReadme != null)
			{
				foreach (var item in dataReadme.refData)
				{
					if (LoadM.me.Bundles.ContainsKey(item.DataName))
					{
						LoadM.me.Bundles[item.DataName].PackDec();
					}
				}
			}
			PackDec();
		}

	}

	/// <summary>
	/// Setting Bundle to null also resets ClearTime to MaxValue.
	/// </summary>
	internal void Unload(bool p)
	{
		Bundle.Unload(p);
		Bundle = null;
		dataReadme = null;
	}
}
