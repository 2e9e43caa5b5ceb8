/// <summary>
/// The answer a tip dialog gives (TipOption.option).
/// </summary>
public enum TipOptions
{
	Yes,
	No,
	TimeOut,
	Select
}
