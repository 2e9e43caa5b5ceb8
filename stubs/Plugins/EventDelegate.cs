// Stand-in for NGUI's EventDelegate: a callback kept in an event list (UIInput.onSubmit).
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	/// <summary>Runs each delegate of the list, in order.</summary>
	internal static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
			if (del != null && del.mCallback != null) del.mCallback();
	}
}
