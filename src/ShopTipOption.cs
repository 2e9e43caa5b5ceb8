/*
 * Parameters for a shop prompt: either a message with a callback and its argument list, or a goods
 * entry with picture, name, description, count, price and cost type plus a callback.
 */
using System.Collections.Generic;
using UnityEngine;
public class ShopTipOption
{
    /// <summary>
    /// 回调
    /// </summary>
    public delegate void ShopTipCallback(List<object> Params);
    public string msg;
    public List<object> Params;
    public ShopTipCallback Callback;
    /// <summary>
    /// Neither constructor sets this, so callers assign it.
    /// </summary>
    public ShopTipOptions option;

    //商店
    public GameObject goodPic;
    public string goodName;
    public string gooddesc;
    public int goodNumber;
    public int goodGoldNumber;
    public int goodCostType;

    /// <summary>
    /// This form leaves all the goods fields at their defaults.
    /// </summary>
    public ShopTipOption(string _msg, ShopTipCallback _callback, List<object> _Params)
    {
        msg = _msg;
        Callback = _callback;
        Params = _Params;
    }

    //主场景的商店弹框
    public ShopTipOption(GameObject _pic, string _name,string _desc, int _Number,int _goldNumber,int _costType, ShopTipCallback _callback)
    {
        // This form leaves msg and Params null.
        goodPic = _pic;
        goodName = _name;
        gooddesc = _desc;
        goodNumber = _Number;
        goodGoldNumber = _goldNumber;
        goodCostType = _costType;
        Callback = _callback;
    }

    ~ShopTipOption()
    {
        Callback = null;
        Params = null;
    }
}
