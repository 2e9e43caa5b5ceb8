// Engine-internal: calls a message method (Awake, Start, Update, OnDestroy, an Invoke or
// SendMessage target, ...) by name, as Unity does: the most-derived declaration whatever its
// access, with no argument or with the one value given.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal static MethodInfo Find(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(flags))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
					{
						found = m;
						if (m.GetParameters().Length == 0) break;
					}
			cache[key] = found;
			return found;
		}

		/// <summary>Calls the method if the component has it; returns what it returns.</summary>
		internal static object Call(Component target, string name, object value)
		{
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static void Send(Component target, string name, object value) { Call(target, name, value); }
	}
}
