/*
 * Opens and closes UI views in response to events. views maps each parent tag to its open views,
 * keyed by LayerID (the ui name plus a per-parent counter); closing, lookup and duplicate checks
 * all search this map. onShow either reuses an existing view (when _onlyone is set) or creates
 * one. If LoadM.me.LoadCheck reports that assets are needed, the request is parked in WaitLoaded
 * until onLoaded receives the object; otherwise the prefab is instantiated at once. Both creation
 * paths set up the record, place the view in front of the parent's active children and dispatch
 * ViewEvent.Loaded. Show requests queued in WaitFight are replayed when the fight result ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
public class ViewController:BaseView
{

	public List<ViewEvent> WaitFight = new List<ViewEvent>();
	
	private Dictionary<string, Dictionary<string, UIRecord>> views = new Dictionary<string, Dictionary<string, UIRecord>>();
	
	private Dictionary<string, int> parentIDCount = new Dictionary<string, int>();

	private Dictionary<string, float> zDict = new Dictionary<string, float>();

	private Dictionary<string, ViewEvent> WaitLoaded = new Dictionary<string, ViewEvent>();

	public override void onRegister()
	{
		addEventListener(ViewEvent.Show, onShow);
		addEventListener(ViewEvent.CloseByID, onCloseByID);
		addEventListener(LoadEvent.Loaded, onLoaded);
		addEventListener(ViewEvent.ShowWaitFight, onShowWaitFight);
		addEventListener(FightEvent.ResultEnd, onResultEnd);
	}

	private void onResultEnd(CEvent e)
	{
		// Each queued request is sent again as a Show event, but is dropped while
		// AppContext.me.GuidUI.isRunging is true; the queue is cleared either way.
		if (WaitFight.Count>0)
		{
			lock(WaitFight)
			{
				for(var k=0;k<WaitFight.Count;k++)
				{
					ViewEvent ve=ViewEvent.Copy(ViewEvent.Show,WaitFight[k]);
					if (!AppContext.me.GuidUI.isRunging)
					{
						onShow(ve);
					}
				}
				WaitFight.Clear();
			}
		}
	}

	private void onShowWaitFight(CEvent eCEvent)
	{
		var ev=eCEvent.toEvent<ViewEvent>();
		lock(WaitFight)
		{
			WaitFight.Add(ev);
		}
	}

	public int GetCount(string path)
	{
		var dict=GetParents(path);
		return dict.Count;
	}

	#region utils
	void Start()
	{
	}
	/// <summary>
	/// The counter starts at 1, is shared by all UIs under a parent and is never reset. Example:
	/// "Bag" then "Shop" under the same parent get "Bag_1" and "Shop_2".
	/// </summary>
	private int GetParentID(string parent)
	{
		if (parentIDCount.ContainsKey(parent))
		{
			parentIDCount[parent]++;
			return parentIDCount[parent];
		}
		parentIDCount[parent] = 1;
		return 1;
	}

	/// <summary>
	/// Creates and stores an empty map for an unknown parent, so callers never receive null.
	/// </summary>
	private Dictionary<string, UIRecord> GetParents(string parent)
	{
		Dictionary<string, UIRecord> parents;

		if (views.ContainsKey(parent))
		{
			parents = views[parent];
		}
		else
		{
            parents = new Dictionary<string, UIRecord>();
            views.Add(parent, parents);
		}
        return parents;
	}

	private UIRecord getUI(string parent, string ui)
	{
		if (GetParents(parent).ContainsKey(ui))
		{
			return GetParents(parent)[ui];
		}
		return null;
	}
	private List<UIRecord> UIList(string ui)
	{
        List<UIRecord> uis = new List<UIRecord>();
		foreach (var parent in views)
		{
			foreach (var rec in parent.Value)
			{
				if (rec.Value.ui == ui)
				{
					uis.Add(rec.Value);
				}
			}
		}
		return uis;
	}
    #region addz

	private int TotalUI(string ui)
	{
		int total = 0;
		foreach (var parent in views)
		{
			foreach (var rec in parent.Value)
			{
				if (rec.Value.ui == ui)
				{
					total++;
				}
			}

		}
		return total;
	}
	private void setOldz(string parent, float z)
	{
		if (!zDict.ContainsKey(parent))
		{
			zDict.Add(parent, z);
		}
		else
		{
			zDict[parent] = z;
		}
	}
	private float getOldz(string parent)
	{
		if (!zDict.ContainsKey(parent))
		{
			zDict.Add(parent, 0);
		}
		return zDict[parent];
	}

	/// <summary>
	/// Finds the parent by tag and throws if it is missing. Returns the smallest local z among its
	/// active children, or 0 if none is below 0; onShow adds ev.FixZ to this value.
	/// </summary>
	private float TopLayerZ(string parent)
	{
		var obj = GameObject.FindWithTag(parent);
		if (obj == null)
		{
			throw new Exception("找不到 ui 的附加对象" + parent);
		}

		float topZ = 0;
		for (int i = 0; i < obj.transform.childCount; i++)
		{
			var item = obj.transform.GetChild(i).localPosition.z;
			if (item < topZ && obj.transform.GetChild(i).gameObject.activeSelf)
			{
				topZ = item;
			}
		}
		return topZ;
	}
    #endregion
	private void onCloseByID(CEvent evt)
	{
		var ev = evt.toEvent<ViewEvent>();
		foreach (var item in views)
		{
			foreach (var item2 in item.Value)
			{
				// The return right after Remove means the enumeration is never resumed once the
				// map has changed.
				if (item2.Value.LayerID == ev.ID)
				{
					var gameobj = item.Value[item2.Value.LayerID].
                        gameObject;
					item.Value.Remove(item2.Value.LayerID);
					// The fight root's record sits on its "UI" child, so the child's parent, the
					// whole instantiated prefab, is destroyed.
					if (item2.Value.ui == FightUIName.FightRoot)
					{
                        UnityEngine.Object.Destroy(gameobj.transform.parent.gameObject);
					}
					else
					{
                        UnityEngine.Object.Destroy(gameobj);
					}
					gameobj = null;
                    dEvent(new ViewEvent(ViewEvent.Closed, item2.Value.ui));
					return;
				}
			}
		}
	}

    public void CloseUI(string ui)
    {
		bool change=false;
		foreach (var item in views)
		{
			// Matches are collected first and removed after the inner loop, because a Dictionary
			// cannot change while it is being enumerated. Closed is sent once for all matches, and
			// not at all if none was open.
			var hasClose=new List<UIRecord>();
			var keys=new List<string>();
			foreach (var item2 in item.Value)
			{
				if (item2.Value.ui == ui)
				{
					keys.Add(item2.Key);
					hasClose.Add(item2.Value);
				}
			}
			foreach(var key in keys)
			{
				item.Value.Remove(key);
			}
			foreach(var rec in hasClose)
			{
				var gameobj =rec.gameObject;
				if (rec.ui == FightUIName.FightRoot)
				{
					UnityEngine.Object.Destroy(gameobj.transform.parent.gameObject);
				}
				else
				{
					UnityEngine.Object.Destroy(gameobj);
				}
				change = true;
				gameobj = null;
			}
		}
		if (change)
		{
			dEvent(new ViewEvent(ViewEvent.Closed, ui));
		}
    }

    /// <summary>
    /// When several views share the name, the first one in dictionary order is returned.
    /// </summary>
    public UIRecord GetUI(string ui)
    {
		foreach (var item in views)
		{
			
			foreach (var item2 in item.Value)
			{
				if (item2.Value.ui == ui)
				{
					
					return item2.Value;
				}
			}
		}
		return null;
    }

	private void onLoaded(CEvent evt)
	{
		var ev = evt.toEvent<LoadEvent>();

		foreach(var item in ev.loadData)
		{
			// Only loaded items that a pending Show request is waiting for are handled here; the
			// rest are ignored.
			if (WaitLoaded.ContainsKey(item.Key))
			{
				ViewEvent waitEvent = WaitLoaded[item.Key];
				string parent = waitEvent.Parent;
				string ui = item.Key;
				WaitLoaded.Remove(ui);
				GameObject view = item.Value;
				// The whole loaded object is attached to the parent before the switch to the fight
				// root's "UI" child.
				PrefabHepler.AttachedToParent(parent, view);
				int id = GetParentID(parent);
				if (waitEvent.UI == FightUIName.FightRoot)
				{
					view = view.transform.Find("UI").gameObject;
				}
                BaseView baseview = view.GetComponent<BaseView>();
				UIRecord rec = view.GetComponent<UIRecord>();
				if (rec == null)
				{
					rec = view.AddComponent<UIRecord>();
				}
                rec.LayerID = ui + "_" + id;
				rec.ui = ui;
				if (baseview != null)
				{
					baseview.Record = rec;
				}
                view.name = ui.Replace("_1920", string.Empty);
				GetParents(parent).Add(rec.LayerID, rec);
                view.transform.localPosition = new Vector3(0, 0, waitEvent.Z);
                view.transform.localScale = waitEvent.localScal;
				// For this SDK type a named background child is scaled up. If the child is
				// missing, FindChild returns null, and the resulting exception is caught and
				// logged.
				if (AppContext.me.sdkType == SDKType.xm小米)
				{
					try
					{
						Transform bg= view.transform.FindChild("Win9Ultimate").FindChild("BG").FindChild("bg40");
						bg.localScale=new Vector3(1.2f,1.2f,1.2f);
					}
					catch(Exception)
					{
						Debug.LogError("找不到："+view.name+"的背景");
					}
					if (view.name=="HuiZhanMainUI")
					{
						view.transform.localScale=new Vector3(1.2f,1f,1f);
					}
				}
				view.SetActive(true);
                // Views named UI.RonghunUI are not registered on this path.
                if(baseview != null && ui != UI.RonghunUI && !baseview.RegisterState)
				{
                    baseview.RegisterState = true;
					baseview.onRegister();
				}
				// Views shown with "params" need a BaseView, since baseview is used here without a
				// null check.
				if (waitEvent.Data.ContainsKey("params"))
				{
					baseview.InitData(waitEvent.Data["params"] as Dictionary<string, object>);
				}

				ViewEvent vev = new ViewEvent(ViewEvent.Loaded, ui);
				vev.mKeepLoad = waitEvent.mKeepLoad;
				vev.GameObject = view;
                dEvent(vev);
			}
			
		}

	}
	private void onShow(CEvent evt)
	{
		ViewEvent ev = evt.toEvent<ViewEvent>();
		// WaitLoaded holds one request per UI name, so another Show for a UI that is still loading
		// is ignored.
		if (WaitLoaded.ContainsKey(ev.UI))
		{
			return;
		}
		string parent = ev.Parent;
		string ui = ev.UI;
		// z is worked out and stored before the reuse check, so even a reused view updates the
		// stored z.
		ev.Z = TopLayerZ(parent) + ev.FixZ;
		setOldz(parent, ev.Z);
       
		// An existing view of this UI under the same parent is reused: it is registered if needed
		// and given the new params. No new object is created and no Loaded event is sent.
		if(ev._onlyone)
		{
            foreach (var viewRec in GetParents(parent).Values)
            {

                if (viewRec.ui == ui )
                {
					
					BaseView baseview = viewRec.GetComponent<BaseView>();
                    if (baseview != null )
                    {
						if (!baseview.RegisterState)
						{
                            baseview.RegisterState = true;
							baseview.onRegister();
						}
						if (ev.Data.ContainsKey("params"))
						{
							baseview.InitData(ev.Data["params"] as Dictionary<string, object>);
						}
                    }
                    else
                    {
						Error("找不到ui=" + viewRec.ui + " 对应的baseview");
                    }
					AppContext.me.CloseXiaoJuHua();
                    return;
                }
            }
		}
   
		// When loading is needed, the request waits in WaitLoaded and WaitLoad is dispatched;
		// onLoaded finishes the setup.
		if (LoadM.me.LoadCheck(ev))
		{
			WaitLoaded.Add(ui, ev);
			dEvent(new ViewEvent(ViewEvent.WaitLoad, ev.UI));
			return;
		}

		var obj = PrefabHepler.AddChild(parent, ui);
		if (ui == FightUIName.FightRoot)
		{
			// As in onLoaded, the fight root's record goes on its "UI" child.
			obj = obj.transform.Find("UI").gameObject;
		}
		
		int id = GetParentID(parent);

		BaseView baseview1 = obj.GetComponent<BaseView>();
		UIRecord rec = obj.GetComponent<UIRecord>();
		if (rec == null)
		{
			rec = obj.AddComponent<UIRecord>();
		}
		rec.LayerID = ui + "_" + id;
		rec.ui = ui;
        obj.name = ui.Replace("_1920", string.Empty);
		if (baseview1 != null)
		{
			baseview1.Record = rec;
		}
		
		GetParents(parent).Add(rec.LayerID, rec);
		
		obj.transform.localPosition = new Vector3(0, 0, ev.Z);
        obj.transform.localScale = ev.localScal;
		if (AppContext.me.sdkType == SDKType.xm小米)
		{
			try
			{
				Transform bg= obj.transform.FindChild("Win9Ultimate").FindChild("BG").FindChild("bg40");
				bg.localScale=new Vector3(1.2f,1.2f,1.2f);
			}
			catch(Exception)
			{
				Debug.LogError("找不到："+obj.name+"的背景");
			}
			if (obj.name=="HuiZhanMainUI")
			{
				obj.transform.localScale=new Vector3(1.2f,1f,1f);
			}
		}
        if (baseview1 != null && !baseview1.RegisterState)
		{
            baseview1.RegisterState = true;
			baseview1.onRegister();
		}

		if (ev.Data.ContainsKey("params"))
		{
			baseview1.InitData(ev.Data["params"] as Dictionary<string, object>);
		}

		ViewEvent vev = new ViewEvent(ViewEvent.Loaded, ev.UI);
		vev.mKeepLoad = ev.mKeepLoad;
		vev.GameObject = obj;
		dEvent(vev);
	}

    /// <summary>
    /// Searches only the given parent, whereas GetUI searches every parent.
    /// </summary>
    public bool CheckView(string ui, string parent)
    {
        foreach (var record in GetParents(parent).Values)
        {
            if (record.ui == ui )
            {
                return true;
            }
        }
        return false;
    }
	#endregion
}
