/// <summary>
/// What XiangXiUI shows: a card or a general.
/// </summary>
public enum WJ_TYPE
{
	Card,
	Wujiang
}
