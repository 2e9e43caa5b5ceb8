/*
 * Keeps a client-side copy of the player's inventory, filled and patched from the server messages
 * bound in onRegister. Cards holds one CardItemObj per card record, and each card owns a tk摊开 list
 * of single copies (number = 1) whose size follows the card's number. The shared tk摊开卡牌 list holds
 * the copies of every card, so each add or remove of a copy touches both lists. Normal items go to
 * Daojus when Record.min_kind is 0 and to WuPins otherwise. onPlayerPackage rebuilds everything,
 * while the other handlers update entries by Id and raise DataChangeEvent notifications; one
 * shared instance is exposed through me.
 */
using protoc;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CangKuSE : BaseCommand
{
    
    /// <summary>
    /// Card entries, sorted by index after a full package or a position ack; cards from
    /// onAddCardItem are appended at the end unsorted.
    /// </summary>
    public List<CardItemObj> Cards = new List<CardItemObj>();
    public List<NormalItemObj> Daojus = new List<NormalItemObj>();
    public List<NormalItemObj> WuPins = new List<NormalItemObj>();
    /// <summary>
    /// Flat list of the single copies from every card's tk摊开 list; each handler that resizes a tk摊开
    /// list adds or removes the same objects here to keep the two in step.
    /// </summary>
    public List<CardItemObj> tk摊开卡牌 = new List<CardItemObj>();
    /// <summary>
    /// Current and max counts as last sent in JinRiBuChongCiShu; only overwritten, never counted
    /// locally.
    /// </summary>
    public int JinRiAddFood = 0;
    public int JinRiAddFoodMax = 0;

    /// <summary>
    /// Current and max counts from ZhenCheLingCountNtf, cast from the message values to int.
    /// </summary>
    public int bagAddCarCount = 0;
    public int bagAddCarMax = 0;



    /// <summary>
    /// Single shared instance; its lists and counters are public and mutable, so every caller
    /// reading me sees the same state.
    /// </summary>
    public static readonly CangKuSE me = new CangKuSE();
    /// <summary>
    /// Empties Cards, Daojus and WuPins only; tk摊开卡牌 and the four counters keep their values.
    /// </summary>
    public void Clear()
    {
        Cards.Clear();
        Daojus.Clear();
        WuPins.Clear();
    }

    /// <summary>
    /// Binds each server message type to the handler below that updates this inventory copy.
    /// </summary>
    public override void onRegister()
    {
        reciveListener(ProtocType.PlayerPackage, onPlayerPackage);
        
        reciveListener(ProtocType.AddNormalItem, onAddNormalItem);
        reciveListener(ProtocType.AddCardItem, onAddCardItem);
        reciveListener(ProtocType.ChangeArmCardPositionAck, onChangeArmCardPositionAck);
        reciveListener(ProtocType.UpdateCardItemNumber, onUpdateCardItemNumber);
        reciveListener(ProtocType.UpdateNormalItemNumber, onUpdateNormalItemNumber);
        reciveListener(ProtocType.UpdateCardItem, onUpdateCardItem);

        reciveListener(ProtocType.JinRiBuChongCiShu,onJinRiBuChongCiShu);
        reciveListener(ProtocType.ZhenCheLingCountNtf,onZhenCheLingCountNtf);


        reciveListener(ProtocType.UseGoodsAck, onUseGoodsAck);
        reciveListener(ProtocType.SellGoodsAck, onSellGoodsAck);
    }

    private void onUseGoodsAck(ReviceEvent e)
    {
        var msg = e.GetMsg<UseGoodsAck>();
        if (ErrorCode(msg.error_no))
        {
        }
    }

    /// <summary>
    /// Overwrites the fields of the card whose Id matches the message, then resizes its tk摊开 list
    /// to the new number. Surplus copies are taken from the front of the list and also removed from
    /// tk摊开卡牌; missing ones are appended as new single copies. Example: number going from 3 to 1
    /// removes the two oldest copies. A message for an Id not in Cards changes nothing and does not
    /// add a card; no event is raised.
    /// </summary>
    private void onUpdateCardItem(ReviceEvent e)
    {
        var updateCard = e.GetMsg<UpdateCardItem>();
        foreach (CardItemObj cardObj in Cards)
        {
            if (cardObj.Id == updateCard.card.@base.qwID)
            {
                cardObj.Id = updateCard.card.@base.qwID;
                cardObj.Kind = (int)updateCard.card.@base.goods_kind;
                cardObj.bind = (int)updateCard.card.@base.bind ;
                cardObj.number = updateCard.card.@base.number;
                cardObj.cardId = updateCard.card.@base.goods_id;
                
                while (cardObj.tk摊开.Count > cardObj.number)
                {
                    CardItemObj ti = cardObj.tk摊开[0];
                    cardObj.tk摊开.RemoveAt(0);
                    tk摊开卡牌.Remove(ti);
                }

                while (cardObj.tk摊开.Count < cardObj.number)
                {
                    // Star and level come from the stored card, because this handler reads only
                    // the message's base fields and never updates them.
                    CardItemObj tt = new CardItemObj(cardObj._goods, cardObj.card_star, cardObj.card_level);
                    Debug.Log("卡卡 " + tt.card_level + "xingxinging" + tt.card_star);
                    tt.number = 1;
                    cardObj.tk摊开.Add(tt);
                    tk摊开卡牌.Add(tt);
                }


            }
        }
    }

  
  

    /// <summary>
    /// Linear search on the card's Id; returns the first match or null.
    /// </summary>
    public CardItemObj FindCard(ulong id)
    {
        foreach (CardItemObj obj in Cards)
        {
            if (obj.Id == id)
            {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// Searches Daojus on itemId, not Id, so with several stacks of one item it returns the first
    /// in list order; null if none. WuPins is not searched.
    /// </summary>
    public NormalItemObj FindDaoju(ulong id)
    {
        foreach (NormalItemObj obj in Daojus)
        {
            if (obj.itemId == id)
            {
                return obj;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as FindDaoju but matching the entry's Id instead of itemId.
    /// </summary>
    public NormalItemObj FindDaoJu2(ulong id)
    {
        foreach (NormalItemObj obj in Daojus)
        {
            if (obj.Id == id)
            {
                return obj;
            }
        }
        return null;
    }

    /// <summary>
    /// Sums number over every Daojus entry with this itemId, so split stacks add up: stacks of 5
    /// and 3 give 8. Returns 0 when none match.
    /// </summary>
    public int GetDaojuCount(ulong id)
    {
        int count = 0;
        foreach (NormalItemObj obj in Daojus)
        {
            if (obj.itemId == id)
            {
                count += (int)obj.number;
            }
        }
        return count;
    }

    /// <summary>
    /// Same summing as GetDaojuCount, over WuPins.
    /// </summary>
    public int GetWuPinCount(ulong id)
    {
        int count = 0;
        foreach (NormalItemObj obj in WuPins)
        {
            if (obj.itemId == id)
            {
                count += (int)obj.number;
            }
        }
        return count;
    }


    /// <summary>
    /// Returns the Id of the first Daojus entry whose itemId matches, or 0 when none does, so
    /// callers must read 0 as not found.
    /// </summary>
    public ulong GetDaoJuOnlyID(ulong id)
    {
        foreach (NormalItemObj obj in Daojus)
        {
            if (obj.itemId == id)
            {
                return obj.Id;
            }
        }
        return 0;
    }

    /// <summary>
    /// Searches WuPins on itemId and returns the first match or null.
    /// </summary>
    public NormalItemObj FindWuPin(ulong id)
    {
        foreach (NormalItemObj obj in WuPins)
        {
            if (obj.itemId == id)
            {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// Matches on Record.id and reads Record on each entry it passes, so every entry in WuPins
    /// needs a Record; onPlayerPackage skips entries without one.
    /// </summary>
    internal NormalItemObj FindWuPinByRecordID(uint _itemid)
    {
        foreach (NormalItemObj obj in WuPins)
        {
            if (obj.Record.id == _itemid)
            {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// Builds an armid-to-idx map (a repeated armid keeps its last idx), sets index on each card
    /// found in it, then re-sorts Cards ascending by index. Cards absent from the message keep
    /// their old index. The comparison subtracts indices, so index 2 against 5 gives -3 and 2 sorts
    /// first.
    /// </summary>
    private void onChangeArmCardPositionAck(ReviceEvent evt)
    {
        
        ChangeArmCardPositionAck msg = evt.GetMsg<ChangeArmCardPositionAck>();

        Dictionary<ulong, int> idIdxDic = new Dictionary<ulong, int>();
        foreach (ChangeArmPositionData dt in msg.armcard_data)
        {
            idIdxDic[dt.armid] = dt.idx;
        }
        foreach (CardItemObj cardObj in Cards)
        {
            if (idIdxDic.ContainsKey(cardObj.Id))
            {
                cardObj.index = idIdxDic[cardObj.Id];
            }
        }
        Cards.Sort(delegate(CardItemObj a, CardItemObj b)
        {
            return a.index - b.index;
        });
    }
    /// <summary>
    /// A card_number of 0 removes the first card with that Id, drops its copies from tk摊开卡牌 and
    /// raises RemoveCard; any other count resizes tk摊开 the same way as onUpdateCardItem and raises
    /// ChangeCardNumber. ChangeCard is raised in every case, even when no card matched.
    /// </summary>
    private void onUpdateCardItemNumber(ReviceEvent evt)
    {
        UpdateCardItemNumber msg = evt.GetMsg<UpdateCardItemNumber>();
        if (msg.card_number == 0)
        {
            int tempIndex = -1;
            for (int i = 0; i < Cards.Count; i++)
            {
                if (Cards[i].Id == msg.card_id)
                {
                    tempIndex = i;
                    break;
                }
            }
            if (tempIndex != -1)
            {
                CardItemObj cc = Cards[tempIndex];
                // Set to 0 before removal so any reference still held elsewhere reads an empty
                // card.
                cc.number = 0;
                foreach (CardItemObj ti in cc.tk摊开)
                {
                    tk摊开卡牌.Remove(ti);
                }
                
                Cards.RemoveAt(tempIndex);
                this.dEvent(new DataChangeEvent(DataChangeEvent.RemoveCard, msg.card_id, "UpdateCardItemNumber"));
            }

        }
        else
        {
            foreach (CardItemObj BOX in Cards)
            {
                if (BOX.Id == msg.card_id)
                {
                    BOX.number = msg.card_number;
                    while (BOX.tk摊开.Count > BOX.number)
                    {
                        CardItemObj ti = BOX.tk摊开[0];
                        BOX.tk摊开.RemoveAt(0);
                        tk摊开卡牌.Remove(ti);
                    }

                    while (BOX.tk摊开.Count < BOX.number)
                    {
                        CardItemObj tt = new CardItemObj(BOX._goods, BOX.card_star, BOX.card_level);
                        tt.number = 1;
                        BOX.tk摊开.Add(tt);
                        tk摊开卡牌.Add(tt);
                    }

                    this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeCardNumber, msg.card_id, msg.card_number));
                    break;
                }
            }

        }
        this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeCard));
    }
    /// <summary>
    /// Searches both Daojus and WuPins by Id, since the message does not say which list holds the
    /// item. On a zero count each match is removed and RemoveGoods is raised with its itemId;
    /// otherwise number is overwritten and ChangeGoodsNumber is raised with the message's Id.
    /// ChangeGoods is raised at the end whether or not anything matched.
    /// </summary>
    private void onUpdateNormalItemNumber(ReviceEvent evt)
    {
        NormalItemObj result = null;
        UpdateNormalItemNumber msg = evt.GetMsg<UpdateNormalItemNumber>();
        if (msg.item_number == 0)
        {
            int tempIndex = -1;
            for (int i = 0; i < Daojus.Count; i++)
            {
                if (Daojus[i].Id == msg.item_id)
                {
                    tempIndex = i;
                    break;
                }
            }
            if (tempIndex != -1)
            {
                Warn("消耗:" + Daojus[tempIndex].Record.name);
                result = Daojus[tempIndex];
                result.number = 0;
                Daojus.RemoveAt(tempIndex);
                this.dEvent(new DataChangeEvent(DataChangeEvent.RemoveGoods, result.itemId, "UpdateGoodsItemNumber"));
            }
            tempIndex = -1;
            for (int i = 0; i < WuPins.Count; i++)
            {
                if (WuPins[i].Id == msg.item_id)
                {
                    tempIndex = i;
                    break;
                }
            }
            if (tempIndex != -1)
            {
                Warn("消耗:" + WuPins[tempIndex].Record.name);
                result = WuPins[tempIndex];
                
                WuPins.RemoveAt(tempIndex);
                result.number = 0;
                this.dEvent(new DataChangeEvent(DataChangeEvent.RemoveGoods, result.itemId, "UpdateGoodsItemNumber"));
            }

        }
        else
        {
            foreach (NormalItemObj BOX in Daojus)
            {
                if (BOX.Id == msg.item_id)
                {
                    // Warn fires only when the new count is exactly one above the stored one, e.g.
                    // stored 4 and message 5.
                    if (BOX.number + 1 == msg.item_number)
                    {
                        Warn("消耗:" + BOX.Record.name);
                    }
                    BOX.number = msg.item_number;
                    result = BOX;
                    this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeGoodsNumber, msg.item_id, msg.item_number));
                    break;
                }
            }
            foreach (NormalItemObj BOX in WuPins)
            {
                if (BOX.Id == msg.item_id)
                {
                    if (BOX.number + 1 == msg.item_number)
                    {
                        Warn("消耗:" + BOX.Record.name);
                    }
                    BOX.number = msg.item_number;
                    result = BOX;
                    this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeGoodsNumber, msg.item_id, msg.item_number));
                    break;
                }
            }
        }

        
        this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeGoods));
    }

    
    /// <summary>
    /// Stores the counts straight from the message; no event is raised.
    /// </summary>
    private void onJinRiBuChongCiShu(ReviceEvent evt) {
        JinRiBuChongCiShu msg = evt.GetMsg<JinRiBuChongCiShu>();
        JinRiAddFood = msg.cur_count;
        JinRiAddFoodMax = msg.max_count;
    }

    /// <summary>
    /// Stores the counts cast to int; no event is raised.
    /// </summary>
    private void onZhenCheLingCountNtf(ReviceEvent evt) {
        ZhenCheLingCountNtf msg = evt.GetMsg<ZhenCheLingCountNtf>();
        bagAddCarCount = (int)msg.cur_count;
        bagAddCarMax = (int)msg.max_count;
    }

    private void onSellGoodsAck(ReviceEvent evt)
    {
        
        SellGoodsAck msg = evt.GetMsg<SellGoodsAck>();
        if (!ErrorCode(msg.error_no))
        {
            return;
        }
        
    }
    /// <summary>
    /// Builds the card plus one single copy per unit of number, each flagged isNew and added to
    /// both tk摊开 and tk摊开卡牌. The card is appended without sorting or checking for an existing entry
    /// with the same Id, and no event is raised.
    /// </summary>
    private void onAddCardItem(ReviceEvent evt)
    {
        AddCardItem msg = evt.GetMsg<AddCardItem>();

        CardItemObj cardObj = new CardItemObj(msg.card.@base, msg.card.card_star, msg.card.card_level);
        
        for (int i = 0; i < cardObj.number; i++)
        {
            CardItemObj ti = new CardItemObj(msg.card.@base, msg.card.card_star, msg.card.card_level);
            ti.number = 1;
            cardObj.tk摊开.Add(ti);
            tk摊开卡牌.Add(ti);
            ti.isNew = true;
        }
        Cards.Add(cardObj);
        cardObj.isNew = true;
    }

    /// <summary>
    /// After adding the item, sorts both lists by index and rebuilds each so entries flagged isNew
    /// come first in their sorted order, then the rest. isNew is not cleared here, so earlier
    /// additions also stay in front: sorted [A, B(new), C] becomes [B, A, C]. Both fields are then
    /// replaced by the new lists before ChangeGoodsNumber is raised.
    /// </summary>
    private void onAddNormalItem(ReviceEvent evt)
    {
        AddNormalItem msg = evt.GetMsg<AddNormalItem>();

        NormalItemObj ItemObj = new NormalItemObj(msg.item.@base);

        // min_kind 0 sends the item to Daojus, any other value to WuPins.
        if (ItemObj.Record.min_kind == 0)
        {
            ItemObj.isNew = true;
            
            Daojus.Add(ItemObj);
        }
        else
        {
            ItemObj.isNew = true;
            WuPins.Add(ItemObj);
        }

        Daojus.Sort(delegate(NormalItemObj a, NormalItemObj b)
        {
            return  a.index - b.index; 
        });
        WuPins.Sort(delegate(NormalItemObj a, NormalItemObj b)
        {
            return a.index - b.index;
        });
        List<NormalItemObj> DaojusNew = new List<NormalItemObj>();

        foreach (NormalItemObj New in Daojus)
        {
            if (New.isNew)
            {
                DaojusNew.Add(New);
            }
        }

        foreach (NormalItemObj cu in Daojus)
        {
            if (!DaojusNew.Contains(cu))
            {
                DaojusNew.Add(cu);
            }
        }

        // Empties the old list object before the field is replaced, so any reference to the old
        // Daojus taken earlier sees an empty list.
        Daojus.Clear();
        Daojus = DaojusNew;

        List<NormalItemObj> WuPinsNew = new List<NormalItemObj>();

        foreach (NormalItemObj New in WuPins)
        {
            if (New.isNew)
            {
                WuPinsNew.Add(New);
            }
        }

        foreach (NormalItemObj cu in WuPins)
        {
            if (!WuPinsNew.Contains(cu))
            {
                WuPinsNew.Add(cu);
            }
        }

        WuPins.Clear();
        WuPins = WuPinsNew;

        this.dEvent(new DataChangeEvent(DataChangeEvent.ChangeGoodsNumber, ItemObj.itemId, ItemObj.number));
    }
    /// <summary>
    /// Full rebuild: clears cards and copies, recreates each card with one single copy per unit of
    /// number, and sorts Cards by index; then rebuilds and sorts Daojus and WuPins. isNew is left
    /// unset on everything here, and the counters are untouched.
    /// </summary>
    private void onPlayerPackage(ReviceEvent evt)
    {
        //全新的背包信息

        PlayerPackage msg = evt.GetMsg<PlayerPackage>();
        tk摊开卡牌.Clear();
        Cards.Clear();
        foreach (var item in msg.CardItemPkg)
        {
            CardItemObj cardObj = new CardItemObj(item.@base, item.card_star,item.card_level);
            Cards.Add(cardObj);

            for (int i = 0; i < cardObj.number; i++)
            {
                CardItemObj ti = new CardItemObj(item.@base, item.card_star, item.card_level);
                ti.number = 1;
                tk摊开卡牌.Add(ti);
                cardObj.tk摊开.Add(ti);
            }
        }

        Cards.Sort(delegate(CardItemObj a, CardItemObj b)
        {
            return a.index - b.index;
        });

        Daojus.Clear();
        WuPins.Clear();
        foreach (var item in msg.NormalItemPkg)
        {
            NormalItemObj ItemObj = new NormalItemObj(item.@base);
            // Skips any item without a Record; later items in the package are still kept.
            if (ItemObj.Record == null)
            {
                continue;
            }
            if (ItemObj.Record.min_kind == 0)
            {
                Daojus.Add(ItemObj);
            }
            else
            {
                
                WuPins.Add(ItemObj);
            }
        }

       

        Daojus.Sort(delegate(NormalItemObj a, NormalItemObj b)
        {
            return a.index - b.index;
        });
        WuPins.Sort(delegate(NormalItemObj a, NormalItemObj b)
        {
            return a.index - b.index;
        });
    }



}
