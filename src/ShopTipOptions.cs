/// <summary>
/// The answer a shop tip gives (ShopTipOption.option), as TipOptions.
/// </summary>
public enum ShopTipOptions
{
	Yes,
	No,
	TimeOut,
	Select
}
