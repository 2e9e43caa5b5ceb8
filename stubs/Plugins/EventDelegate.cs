// Stand-in for NGUI's EventDelegate: a callback kept in an event list (UIInput.onSubmit), given in
// code or, as the inspector sets it, as a component's method by name (kept when the view is cloned).
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	MonoBehaviour mTarget;
	string mMethodName;
	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	/// <summary>The inspector's entry: the method of that name on the target component.</summary>
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

	/// <summary>Runs each delegate of the list, in order.</summary>
	internal static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
		{
			if (del == null) continue;
			if (del.mCallback == null && del.mTarget != null) del.mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), del.mTarget, del.mMethodName);
			if (del.mCallback == null) continue;
			// As the Unity player does with a script's exception: it is logged and the game goes on.
			try { del.mCallback(); }
			catch (Exception e) { Debug.LogException(e); }
		}
	}
}
