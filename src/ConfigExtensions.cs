/*
 * Extension methods that resolve a config row to a related record: a city to its camp record from
 * the city list config, and a shop item to its normal item record from the item config. Each
 * returns null when the id is not a key.
 */
using protoc.tableconfig;
using protoc.gameproto;

using pEntitys.Config;
using pEntitys.xml;
using protoc;

/// <summary>
/// 加载表格中的参数，或者加载表格外添加的扩展
/// 为表格中的类 gameshopDJDItem添加表格外的扩展。
/// </summary>
public static class ConfigExtensions
{
    /// <summary>
    /// 读取阵营
    /// </summary>
    /// <param name="city"></param>
    /// <returns></returns>
    public static CampIDNameRecord Camp(this CityRecord city)
    {
        // The int id is cast to uint because the dictionaries are keyed by uint. LoadConfig is
        // called once for the check and again for the read.
        if (ConfigController.me.LoadConfig<CityListConfig>().CampDict.ContainsKey((uint)city.campid))
        {
            return ConfigController.me.LoadConfig<CityListConfig>().CampDict[(uint)city.campid];
        }
        return null;
    }


    /// <summary>
    /// 获取商城道具配表
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static NormalItemRecord NormalItem(this GameShopConfig.gameshopDJDItem item)
    {
        // Same lookup pattern as Camp, but on the item config, keyed by the shop item's id.
        if (ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords.ContainsKey((uint)item.id))
        {
            return ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[(uint)item.id];
        }
        return null;
    }
}
