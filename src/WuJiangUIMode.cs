/// <summary>
/// The general picker's mode (BaseView.SelectWuJiang).
/// </summary>
public enum WuJiangUIMode
{
	Default,
	/// <summary>
	/// Normal has the same value as Default, so the two compare equal and Empty takes the value 1.
	/// </summary>
	Normal = Default,
	Empty,
	EmptyAndGuan,
	DangGuan,
	XiuLian,
	YiLiao,
	ShengJi,
	ShengXing,
	JiaoYi,
	NoBuffer,
	SelectJingJiBianDui,
	SelectZhenTaoBianDui,
	ChuanShouZhiDao,
	ShengJiZhiDao,
	LianHunZhidao,
	ShengJiQiangHua,
	LianHunQiangHua,
	RecordAll,
	RecordWu,
	RecordFang,
	RecordMin,
	RecordZhi,
	RecordRen
}
