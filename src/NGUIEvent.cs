using UnityEngine;

/// <summary>
/// An NGUI event as a view or helper gets it: the touched object and, for a press or a selection,
/// whether it went down or up (a bool); for a drag the delta, for a drop the dragged object.
/// </summary>
public class NGUIEvent
{
	public GameObject Targert;
	public object Data;
}
