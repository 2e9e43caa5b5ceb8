/// <summary>
/// A unit's facing. BaseBing uses the value as the model's Y rotation in degrees; keep means no
/// change of facing.
/// </summary>
public enum Way
{
	keep = 0,
	rt = 45,
	rb = 135,
	lb = 225,
	lt = 315
}
