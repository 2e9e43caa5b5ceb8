/*
 * Keeps today's per-item purchase limits from the server in shopLimitDic, keyed by item id.
 */
using UnityEngine;
using protoc.gameproto;
using System.Collections.Generic;
using protoc;
public class ShopSE : BaseCommand {
    public static readonly ShopSE me = new ShopSE();

    /// <summary>
    /// Entries are only added or overwritten; ids missing from a later message keep their earlier
    /// number.
    /// </summary>
    public Dictionary<uint, int> shopLimitDic = new Dictionary<uint, int>();
    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.TodayBuyItemLimitNtf, onTodayBuyItemLimitNtf);
       
    }


    void onTodayBuyItemLimitNtf(ReviceEvent evt) 
    {
        Debug.Log("收到商品限购数量数据包+++++++++++++++++++++");
        TodayBuyItemLimitNtf MianNtf = evt.GetMsg<TodayBuyItemLimitNtf>();
        // Each entry overwrites its item id, so a later duplicate wins.
        for (int i = 0; i < MianNtf.limit_buy.Count; i++)
        {
            LimitBuyItem item = MianNtf.limit_buy[i];
           shopLimitDic[(uint)item.item_id] = item.number;
        }
    }

}
