/// <summary>
/// Holds a 2D coordinate pair with its associated Way value.
/// </summary>
public class MoveNode
{
	public float x;
	public float y;
	public Way Way;
	public MoveNode(float _x, float _y, Way _way)
	{
		x = _x;
		y = _y;
		Way = _way;
	}
}
