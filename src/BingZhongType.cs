/// <summary>
/// A unit's arm (BaseBing.Kind).
/// </summary>
public enum BingZhongType
{
	QiangBing,
	BuBing,
	GongBing
}
