/// <summary>
/// Filter of the general list (ArmSE.ShowList).
/// </summary>
public enum ArmViewMode
{
	All,
	Fight,
	Empty,
	ShouShang,
	NoBuffer,
	ShengXing,
	NoBind,
	EmptyWithoutAnyBuffer,
	ChuanShouZhiDao,
	ShengJiZhidao,
	ShengJiQiangHua,
	LianHunZD,
	Biandui,
	Recordall,
	Recordwu,
	Recordfang,
	Recordmin,
	Recordzhi,
	Recordren
}
