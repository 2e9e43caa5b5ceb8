/*
 * Trading event: three static factories each return an event of one kind with search left null,
 * while the two-argument constructor sets search, for instance for _SelectSX, which has no
 * factory.
 */
using NbLab.U3D.Event;

public class DealEvent:CEvent
{
	/// <summary>
	/// Values drop the field's leading underscore, for example _MarketShow holds
	/// "DealEvent.MarketShow".
	/// </summary>
	public static readonly string _MarketShow="DealEvent.MarketShow";
	public static readonly string _SellShow="DealEvent.SellShow";
	public static readonly string _FinishShow="DealEvent.FinishShow";
	
	public static readonly string _SelectSX="DealEvent.SelectSX";
	public string search;
	
	public static DealEvent MarketShow()
	{
		return new DealEvent(_MarketShow);
	}
	public static DealEvent SellShow()
	{
		return new DealEvent(_SellShow);
	}
	public static DealEvent FinishShow()
	{
		return new DealEvent(_FinishShow);
	}
	
	public  DealEvent(string type):base(type)
	{
	}
	public  DealEvent(string type,string str):base(type)
	{
		this.search=str;
	}
}
