/// <summary>
/// Holds fixed resource paths used by fight effects and the tip font.
/// </summary>
public class FightRes
{
    public static string XiaoShiSP = "shunyi/xiaoshiSp";
    public static string ChuXianSP = "shunyi/chuxianSp";
    public static string ReleaseSP = "shunyi/ReleaseSP";
    public static string TipFont = "Fight/TipFont";
}
