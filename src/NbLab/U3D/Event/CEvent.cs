namespace NbLab.U3D.Event
{
	/// <summary>
	/// An event on the bus, keyed by its type string. Listeners get the object that was dispatched,
	/// so toEvent gives back the concrete event class.
	/// </summary>
	public class CEvent
	{
		private readonly string _type;

		public CEvent(string type)
		{
			_type = type;
		}

		/// <summary>
		/// Bubbling and cancelling are not part of the bus; the flags are accepted and not kept.
		/// </summary>
		public CEvent(string type, bool bubbles, bool cancelable) : this(type)
		{
		}

		public string type
		{
			get { return _type; }
		}

		public T toEvent<T>() where T : CEvent
		{
			return (T)this;
		}
	}
}
