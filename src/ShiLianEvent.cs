/*
 * Event carrying one of five type strings plus two untyped payload objects; both payload arguments
 * are required, though either may be null.
 */
using NbLab.U3D.Event;

public class ShiLianEvent : CEvent
{
	public static readonly string ShiLianChange= "ShiLianEvent.ShiLianChange";
	public static readonly string ExerciseAward = "ShiLianEvent.ExerciseAward";
	public static readonly string ExerciseAwardTimeChange = "ShiLianEvent.ExerciseAwardTimeChange";
	public static readonly string ShiLianLength = "ShiLianEvent.ShiLianLength";
	public static readonly string ExerciseScoreChange = "ShiLianEvent.ExerciseScoreChange";

	/// <summary>
	/// Its meaning depends on the type string; listeners must cast it.
	/// </summary>
	public object Data;
	public object ChangeObj;
	public ShiLianEvent(string type, object _data,object _ChangeObj)
		:base(type)
	{
		Data = _data;
		ChangeObj = _ChangeObj;
	}

}
