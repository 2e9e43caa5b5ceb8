/*
 * Loads prefabs from Resources, by default under "Prefab/", instantiates them and attaches them
 * under a parent with unit scale. A missing prefab or parent throws an exception naming what was
 * asked for.
 */
using UnityEngine;

public class PrefabHepler {

	private static Vector3 vector3 = new Vector3(0f, 0f, 0f);
	private static Quaternion quaternion = new Quaternion(0f, 0f, 0f, 1f);
	private static Vector3 vectorScal = new Vector3(1f, 1f, 1);
	/// <summary>
	/// Shared by all calls: each TransformChild with an explicit path places its object at this z
	/// and then lowers it by 2, so successive objects get 0, -2, -4 and so on.
	/// </summary>
	private static int z = 0;
	public static GameObject Clone(string name)
	{
		return Clone( "Prefab/",name);
	}
	public static GameObject Clone(string path,string name)
	{
		Object prefab = Resources.Load(path + name);
        if (prefab == null)
        {
            throw new System.Exception("找不到 ui=" + path + name + "的预制对象");
        }
		// Instantiated at the origin with no rotation, while Clone(Transform, string) keeps the
		// prefab's own transform.
		GameObject obj = Object.Instantiate (prefab, vector3, quaternion) as GameObject;
		return obj;
	}

	public static GameObject Clone(Transform parent,string name)
	{
		Object prefab = Resources.Load("Prefab/" + name);
		if (prefab == null)
        {
            throw new System.Exception("找不到 ui=" + name + "的预制对象");
        }
        GameObject obj = Object.Instantiate(prefab) as GameObject;
		obj.transform.parent = parent;
		return obj;
	}
	//创建并设置其父级
	public static GameObject TransformChild(Transform parent,string path,string name)
	{
		GameObject obj = Clone(path,name);
        obj.transform.parent = parent;
        obj.transform.localScale = vectorScal;
		//自动设置一个
        obj.transform.localPosition = new Vector3(0,0,z);
        z-=2;
		return obj;
	}
	//创建并设置其父级，使用默认路径
	public static GameObject TransformChild(Transform parent,string name)
	{
		GameObject obj = Clone("Prefab/",name);
		obj.transform.parent = parent;
		obj.transform.localScale = vectorScal;
		// Unlike the path overload, z is always 0 and the shared counter is untouched.
		obj.transform.localPosition = new Vector3(0,0,0);
		return obj;
	}
	//给指定的对象加上一个子
	public static void AttachedToParent(string parent,GameObject gobj)
	{
		// parent is a tag here; Unity throws if no such tag is defined.
		GameObject parentobj = GameObject.FindWithTag(parent);
		if(parentobj == null)
		{
			throw new System.Exception("找不到 ui 的附加对象"+parent);
		}
		Transform parentT = parentobj.transform;
		AttachedToTransform (parentT, gobj);
	}

	public static GameObject AddChild(string parent,string name)
	{
		return AddChild(parent,"Prefab/",name);
	}

	public static GameObject AddChild(string parent,string path,string name)
	{
		GameObject parentobj=GameObject.FindWithTag(parent);
		if(parentobj == null)
		{
			throw new System.Exception("找不到 ui 的附加对象"+parent);
		}
		return TransformChild(parentobj.transform,path,name);
	}

	internal static void AttachedToTransform (Transform parentT, GameObject gobj)
	{
		gobj.transform.parent = parentT;
		gobj.transform.localScale = vectorScal;
		gobj.transform.localPosition = new Vector3(0,0,0);
		// Activates the object, so an inactive pooled object becomes visible when attached.
		gobj.SetActive(true);
	}
}
