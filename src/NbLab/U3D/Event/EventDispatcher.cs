using System.Collections.Generic;

namespace NbLab.U3D.Event
{
	/// <summary>
	/// A flat, synchronous event bus keyed by event type. me is the global bus; views, commands and
	/// helpers own private ones. Dispatches may nest, and listeners added or removed while a
	/// dispatch runs don't disturb it: it calls the listeners registered when it began. Removal is
	/// by delegate equality and takes one registration; the same callback added twice runs twice.
	/// </summary>
	public class EventDispatcher
	{
		public delegate void EventCallback(CEvent evt);

		public static readonly EventDispatcher me = new EventDispatcher();

		private readonly Dictionary<string, List<EventCallback>> listeners = new Dictionary<string, List<EventCallback>>();

		public void addEventListener(string type, EventCallback cb)
		{
			List<EventCallback> list;
			if (!listeners.TryGetValue(type, out list))
			{
				list = new List<EventCallback>();
				listeners.Add(type, list);
			}
			list.Add(cb);
		}

		public void removeEventListener(string type, EventCallback cb)
		{
			List<EventCallback> list;
			if (listeners.TryGetValue(type, out list))
			{
				list.Remove(cb);
			}
		}

		public void dispatchEvent(CEvent evt)
		{
			List<EventCallback> list;
			if (!listeners.TryGetValue(evt.type, out list) || list.Count == 0)
			{
				return;
			}
			foreach (EventCallback cb in list.ToArray())
			{
				cb(evt);
			}
		}
	}
}
