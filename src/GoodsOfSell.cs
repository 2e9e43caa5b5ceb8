/// <summary>
/// A goods entry on sale, carried by GoodObj.good (ShopBuyUI.cs); no member of it is read.
/// </summary>
public class GoodsOfSell
{
}
