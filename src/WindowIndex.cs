/// <summary>
/// Tabs of the task window, by position (RenWuP: Qiyue, Renwu, Wending, Minxin).
/// </summary>
public enum WindowIndex
{
	Renwu = 1
}
