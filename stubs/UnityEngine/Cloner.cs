// Engine-internal: Object.Instantiate. Clones the whole tree of a GameObject (or of a component's
// GameObject) into the scene, named "<name>(Clone)". Each component is a new instance whose
// serialized state is copied as Unity copies it: public fields (and the stand-ins' own fields) of
// plain value types, strings, engine objects and arrays of them, lists of strings and of the stand-ins'
// own serializable classes (NGUI's EventDelegate), references into the cloned tree pointing at the
// clones. Awake and OnEnable then run on the active clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			EngineHost.roots.Add(clone);
			if (clone.activeInHierarchy) EngineHost.ActivityChanged(clone, true);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, true);
			go.tag = source.tag;
			go.layer = source.layer;
			go.lenient = source.lenient;
			go.activeSelfFlag = source.activeSelfFlag;
			Transform t = go.transform;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = t;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				if (c is Behaviour b) ((Behaviour)copy).enabledFlag = b.enabledFlag;
				go.components.Add(copy);
				map[c] = copy;
			}
			if (parent != null) { t.parent = parent; }
			foreach (Transform child in source.transform.children)
				if (!child.gameObject.destroyed) CloneTree(child.gameObject, t, map);
			go.isAsset = false;
			return go;
		}

		static bool Own(Type t)
		{
			return t.Assembly == typeof(Object).Assembly || t.Assembly.GetName().Name == "Plugins";
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool own = Own(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && !own)) continue;
					Type ft = f.FieldType;
					object value = f.GetValue(from);
					if (typeof(Object).IsAssignableFrom(ft))
					{
						Object mapped;
						if (value != null && map.TryGetValue((Object)value, out mapped)) value = mapped;
						f.SetValue(to, value);
					}
					else if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || (ft.IsValueType && ft.Namespace == "UnityEngine"))
						f.SetValue(to, value);
					else if (ft.IsArray && value != null)
					{
						Array copy = (Array)((Array)value).Clone();
						Object mapped;
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object o && map.TryGetValue(o, out mapped)) copy.SetValue(mapped, i);
						f.SetValue(to, copy);
					}
					else if (ft == typeof(List<string>) && value != null)
						f.SetValue(to, new List<string>((List<string>)value));
					else if (value is IList list && ft.IsGenericType && Own(ft.GetGenericArguments()[0]) && ft.GetGenericArguments()[0].IsSerializable)
					{
						IList copy = (IList)Activator.CreateInstance(ft);
						foreach (object item in list)
						{
							object element = item == null ? null : FormatterServices.GetUninitializedObject(item.GetType());
							if (item != null) CopyFields(item, element, map);
							copy.Add(element);
						}
						f.SetValue(to, copy);
					}
				}
			}
		}
	}
}
