using UnityEngine;
/// <summary>
/// 闯关关卡信息脚本；
/// </summary>
public class LevelObj : MonoBehaviour
{
    /// <summary>
    /// 关卡配置信息
    /// </summary>
    public pEntitys.xml.TuituConfig.StepItem stepItem;
    /// <summary>
    /// 地图推进最大步骤倍率
    /// </summary>
    public int totalBinLi;
    /// <summary>
    /// 是否最后一个
    /// </summary>
    public bool isLast;
    /// <summary>
    /// Counter paired with maxCount. It defaults to three.
    /// </summary>
    public int curCount;
    public int maxCount = 3;
}
/// <summary>
/// 闯关地图配置脚本
/// </summary>
public class TueiMapObj : MonoBehaviour
{
    /// <summary>
    /// Identifies the map this object configures.
    /// </summary>
    public int mapId;
}
