/*
 * Builds the card table once for the static me instance by wrapping each loaded card record and
 * indexing it by id.
 */
using System.Linq;
using System.Collections.Generic;
using protoc.tableconfig;



public class MyCardConfig
{
    public Dictionary<uint, CardRecordObject> Cards = new Dictionary<uint, CardRecordObject>();

    public static readonly MyCardConfig me = new MyCardConfig();

    public MyCardConfig()
    {
        CardRecord[] cards = ConfigController.me.LoadConfig<pEntitys.Config.CardConfig>().CardRecords.Values.ToArray();
        foreach (CardRecord cr in cards)
        {
            CardRecordObject obj = new CardRecordObject(cr);
            // Dictionary.Add throws on a duplicate id.
            Cards.Add((uint)obj.id, obj);
        }
    }
}
