/*
 * Keeps reusable GameObjects in free lists (objDict) and in-use lists (useDict), both keyed by a
 * string the caller picks, usually a prefab name. TransformOne and GetOne take a free object when
 * there is one, otherwise they create one, and then record it as in use. The return methods call
 * onUnRegister on any BaseView and move objects from the in-use list back to the free list; most
 * of them also deactivate and move the objects. An object must be returned under the key it was
 * taken under, or it lands in another list. The shared instance is me.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PoolHelper {

	//对象池中的
	public Dictionary<string,List<GameObject>> objDict = new Dictionary<string, List<GameObject>>();
	//以创建的对象还在使用中的
	public Dictionary<string,List<GameObject>> useDict = new Dictionary<string, List<GameObject>>();
	public static PoolHelper me = new PoolHelper();


	/// <summary>
	/// Destroys every free object; objects still in use are only forgotten by clearing useDict, not
	/// destroyed.
	/// </summary>
	public void onDestory()
	{
        foreach (KeyValuePair<string, List<GameObject>> kp in objDict)
		{
			List<GameObject> list = objList(kp.Key);
			while(list.Count>0)
			{
				GameObject obj = list[0];
				list.RemoveAt(0);
				GameObject.Destroy(obj);
				obj = null;
			}
		}
		useDict.Clear();
	}

    internal void ReturnAll(string name)
    {
        var uselist = useList(name);
        var objlist = objList(name);
        // Walks backwards because entries are removed from uselist inside the loop.
        for (int i = uselist.Count - 1; i >= 0; i--)
        {
            var obj = uselist[i];
            obj.SetActive(false);
            BaseView bs = obj.GetComponent<BaseView>();
            if (bs)
            {
                bs.onUnRegister();
            }
            if (!objlist.Contains(obj))
            {
                objlist.Add(obj);
            }
            if (uselist.Contains(obj))
            {
                uselist.Remove(obj);
            }
            // Leaves the inactive object at the scene root with no parent.
            obj.transform.parent = null;
        }
    }

	//为路径分配列表
	public List<GameObject> objList(string key)
	{
		// Creates an empty list the first time a key is used, so callers never get null.
		if(!objDict.ContainsKey(key))
		{
			objDict.Add(key,new List<GameObject>());
		}
		return objDict[key];
	}

    public List<GameObject> useList(string key)
    {
        if (!useDict.ContainsKey(key))
        {
            useDict.Add(key, new List<GameObject>());
        }
        return useDict[key];
    }

	//添加一个对象到
	public GameObject AddOne(string parent,string path,string name)
	{
		// parent is looked up by GameObject name, not by tag as in PrefabHepler.AddChild.
		GameObject parentobj = GameObject.Find(parent);
		if(parentobj == null)
		{
			throw new Exception("找不到 ui 的附加对象"+parent);
		}
		GameObject obj = TransformOne(parentobj.transform, path,name);
		return obj;
	}

    public GameObject AddOne(string parent, string name)
    {
        GameObject parentobj = GameObject.Find(parent);
        if (parentobj == null)
        {
            throw new Exception("找不到 ui 的附加对象" + parent);
        }
        GameObject obj = TransformOne( parentobj.transform,name);
        useList(name).Add(obj);
        return obj;

    }

    public GameObject TransformOne(Transform transform, string name)
    {
        List<GameObject> list = objList(name);
        GameObject obj = null;
        if (list.Count > 0)
        {
            obj = list[0];
            list.RemoveAt(0);
            // A free object is deactivated before it is reparented and reactivated after its scale
            // and position are reset to 1 and 0, so it starts at the parent's origin.
            obj.SetActive(false);
            obj.transform.parent = transform;

            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.SetActive(true);
        }
        else
        {
            // With no free object, a name known to AssetSE.me is created from its bundle, which
            // must already be loaded or an exception is thrown; any other name is loaded from
            // Resources under "Prefab/".
            var info = AssetSE.me.Check(name);
            if (info != null)
            {
                BundleRef bundleRef = LoadM.me.Check(info.DataName);
                if (bundleRef == null)
                {
                    throw new Exception("还未载入ui对应的资源模块:" + info.DataName);
                }
                obj = bundleRef.Create(name);
                PrefabHepler.AttachedToTransform(transform, obj);

            }
            else
            {
                obj = PrefabHepler.TransformChild(transform,name);
            }
        }
        // The Contains check keeps a reused object from being listed twice as in use.
        if (!useList(name).Contains(obj))
        {
            useList(name).Add(obj);
        }
        return obj;
    }

	//从路径下取一个对象出来
	public GameObject TransformOne(Transform transform, string path, string name)
	{
        
		// Free objects are looked up and tracked in use under path, so returning must use path.
		List<GameObject> list = objList(path);
        GameObject obj;
		if(list.Count >0)
		{
			// Unlike the two-argument overload, a reused object keeps its previous local scale and
			// position.
			obj = list[0];
			list.RemoveAt(0);            
			obj.transform.parent = transform;
			obj.SetActive(true);
		}
		else
        {

            // New objects are loaded by name; path only selects the lists.
            var info = AssetSE.me.Check(name);
            if (info != null)
            {
                BundleRef bundleRef = LoadM.me.Check(info.DataName);
                if (bundleRef == null)
                {
                    throw new Exception("还未载入ui对应的资源模块:" + info.DataName);
                }
                obj = bundleRef.Create(name);
                PrefabHepler.AttachedToTransform(transform, obj);
            }else{
                obj = PrefabHepler.TransformChild(transform,name);
            }
		}
		if(!useList(path).Contains(obj))
		{
            useList(path).Add(obj);
		}
		return obj;
	}
	//得到一个对象，放在useDict的名下，以后返回再传会来
	public GameObject GetOne(string name)
	{
		// The object gets no parent, and a new one is cloned from Resources "Prefab/" at the
		// origin.
		List<GameObject> list = objList(name);
		GameObject obj;
		if(list.Count >0)
		{
			obj = list[0];
			list.RemoveAt(0);
		}else
		{
			obj = PrefabHepler.Clone(name);
		}
		useList(name).Add(obj);
		return obj;
	}

    //只还回指定目录下显示中的对象
    public void ReturnVisable(string path,Transform transform)
    {
        List<GameObject> list = objList(path);
        List<GameObject> del = new List<GameObject>();
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject obj = transform.GetChild(i).gameObject;
            // Only active children are returned; inactive ones stay where they are and in their
            // lists.
            if (obj.active)
            {
                obj.SetActive(false);
                BaseView bs = obj.GetComponent<BaseView>();
                if(bs)
                {
                    bs.onUnRegister();
                }
                if (!list.Contains(obj))
                {
                    list.Add(obj);
                }
                del.Add(obj);
                if (useList(path).Contains(obj))
                {
                    useList(path).Remove(obj);
                }
            }
        }
        // Reparenting is done after the loop because it removes children from transform and would
        // shift the indices being walked.
        for (int i = 0; i < del.Count; i++)
        {
            del[i].transform.parent =AppContext.me.HuiShouZhan;
        }
    }


    /// <summary>
    /// 还回这个载体上的所有内容，并将内容放在回收站，如果用_name等临时占位，可能会影响，需要用tag才比较好
    /// </summary>
    /// <param name="path"></param>
    /// <param name="transform"></param>
    public void ReturnCollect(string path, Transform transform)
    {
        List<GameObject> list = objList(path);
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject obj = transform.GetChild(i).gameObject;
            obj.SetActive(false);
            BaseView bs = obj.GetComponent<BaseView>();
            if (bs)
            {
                bs.onUnRegister();
            }
            if (!list.Contains(obj))
            {
                list.Add(obj);
            }
            if (useList(path).Contains(obj))
            {
                useList(path).Remove(obj);
            }
        }
        //换TransFrom一定要后删除
        while (transform.childCount > 0)
        {
            // Always taking child 0 drains the transform, since each reparented child leaves it.
            transform.GetChild(0).parent = AppContext.me.HuiShouZhan;
        }

    }


	//还回单个对象
  public void ReturnObj(string path,GameObject obj)
   {
     List<GameObject> list = objList(path);
    // An object without a parent is neither moved nor deactivated here.
    if (obj.transform.parent)
    {
        obj.transform.parent = AppContext.me.HuiShouZhan;
        obj.SetActive(false);
    }
    BaseView bs = obj.GetComponent<BaseView>();
     if (bs)
     {
         bs.onUnRegister();
     }
     if (!list.Contains(obj))
     {
         list. Add(obj);
         objDict[path] = list;
     }
     if (useList(path).Contains(obj))
     {
         useList(path).Remove(obj);
     }
	}
}
