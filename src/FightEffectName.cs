/// <summary>
/// Holds the string names used for fight effects, fight UI objects and fight resource packages, as
/// three classes of public static string fields with no methods. Most FightEffectName values are a
/// zero-padded three-digit number plus a suffix, FightPackage values repeat those numbers without
/// the padding, and FightUIName holds a few word-based object names. Every field is static and
/// writable rather than const or readonly, so an assignment anywhere changes the value every later
/// reader sees. The value, not the field name, is the text to match, and several values differ from
/// their field names in spelling or separators.
/// </summary>
public class FightEffectName
{
    /// <summary>
    /// A four-member set whose suffixes are the powers of two 1, 2, 4 and 8; the same pattern
    /// repeats for 002, 003, 014, 015, 016, 028, 094, 097, 098, 132, 133, 134 and 156, and for the
    /// hit_ names further down.
    /// </summary>
    public static string _001_1 = "001_1";
    public static string _001_2 = "001_2";
    public static string _001_4 = "001_4";
    public static string _001_8 = "001_8";

    public static string _002_1 = "002_1";
    public static string _002_2 = "002_2";
    public static string _002_4 = "002_4";
    public static string _002_8 = "002_8";

    public static string _003_1 = "003_1";
    public static string _003_2 = "003_2";
    public static string _003_4 = "003_4";
    public static string _003_8 = "003_8";

    /// <summary>
    /// These single entries carry the bare number with no suffix, while most later single entries
    /// end in _0.
    /// </summary>
    public static string _004 = "004";
    public static string _005 = "005";
    public static string _006 = "006";
    public static string _007 = "007";
    /// <summary>
    /// A t/b pair whose values put an underscore before the letter; _024t and _024b below store the
    /// letter with no separator.
    /// </summary>
    public static string _008t = "008_t";
    public static string _008b = "008_b";
    public static string _009 = "009";
    public static string _013 = "013";

    public static string _014_1 = "014_1";
    public static string _014_2 = "014_2";
    public static string _014_4 = "014_4";
    public static string _014_8 = "014_8";

    public static string _015_1 = "015_1";
    public static string _015_2 = "015_2";
    public static string _015_4 = "015_4";
    public static string _015_8 = "015_8";

    public static string _016_1 = "016_1";
    public static string _016_2 = "016_2";
    public static string _016_4 = "016_4";
    public static string _016_8 = "016_8";
    /// <summary>
    /// Closes the 016 set with an underscore before end; the 094 and 098 sets store their end
    /// values as 094end and 098end with none, so each has to be used exactly as stored.
    /// </summary>
    public static string _016_end = "016_end";

    public static string _017_0 = "017_0";
    
    public static string _019_0 = "019_0";
    public static string _020_0 = "020_0";
    public static string _021_0 = "021_0";
    public static string _022_0 = "022_0";

    public static string _024t = "024t";
    public static string _024b = "024b";
    public static string _025_0 = "025_0";

    public static string _028_1 = "028_1";
    public static string _028_2 = "028_2";
    public static string _028_4 = "028_4";
    public static string _028_8 = "028_8";

    public static string _029_0 = "029_0";
    public static string _030_0 = "030_0";
    public static string _031_0 = "031_0";

    public static string _037_0 = "037_0";
    public static string _038_0 = "038_0";
    public static string _039_0 = "039_0";
    public static string _040_0 = "040_0";
    public static string _041_0 = "041_0";
    public static string _042_0 = "042_0";
    public static string _043_0 = "043_0";
    public static string _044_0 = "044_0";
    public static string _046_0 = "046_0";

    public static string _061_0 = "061_0";
    public static string _062_0 = "062_0";
    public static string _117_0 = "117_0";

    /// <summary>
    /// A start/end pair for one number; 084, 115, 158 and 162 use the same pattern, each with its
    /// own spelling of the separator.
    /// </summary>
    public static string _065_start = "065_start";
    public static string _065_end = "065_end";

    public static string _068_0 = "068_0";

    /// <summary>
    /// The letter comes after _0 in these values, so the stored texts are 070_0b and 070_0t rather
    /// than 070b and 070t.
    /// </summary>
    public static string _070b = "070_0b";
    public static string _070t = "070_0t";

    public static string _076_0 = "076_0";
    public static string _077_0 = "077_0";
    public static string _078_0 = "078_0";

    public static string _084start = "084_start";
    public static string _084end = "084_end";

    public static string _094_1 = "094_1";
    public static string _094_2 = "094_2";
    public static string _094_4 = "094_4";
    public static string _094_8 = "094_8";

    /// <summary>
    /// The value has no underscore before end, even though _098_end below has one in its field name
    /// and also stores 098end.
    /// </summary>
    public static string _094end = "094end";

    public static string _097_1 = "097_1";
    public static string _097_2 = "097_2";
    public static string _097_4 = "097_4";
    public static string _097_8 = "097_8";

    public static string _098_1 = "098_1";
    public static string _098_2 = "098_2";
    public static string _098_4 = "098_4";
    public static string _098_8 = "098_8";
    public static string _098_end = "098end";

    public static string _099_0 = "099_0";

    public static string _109_0 = "109_0";
    public static string _110_0 = "110_0";
    public static string _111_0 = "111_0";

    public static string _115_start = "115_start";
    public static string _115_end = "115_end";

    public static string _119_0 = "119_0";
    public static string _120_0 = "120_0";

    public static string _126_0 = "126_0";
    public static string _127_0 = "127_0";
    public static string _128_0 = "128_0";

    public static string _131_0 = "131_0";

    public static string _132_1 = "132_1";
    public static string _132_2 = "132_2";
    public static string _132_4 = "132_4";
    public static string _132_8 = "132_8";

    public static string _133_1 = "133_1";
    public static string _133_2 = "133_2";
    public static string _133_4 = "133_4";
    public static string _133_8 = "133_8";
    /// <summary>
    /// Top and bottom variants sit beside the 1/2/4/8 set for 133; the stored bottom value is
    /// 133_buttom, and that exact text is what matches.
    /// </summary>
    public static string _133b = "133_buttom";
    public static string _133t = "133_top";

    public static string _134_1 = "134_1";
    public static string _134_2 = "134_2";
    public static string _134_4 = "134_4";
    public static string _134_8 = "134_8";

    public static string _135_0 = "135_0";
    public static string _136_0 = "136_0";
    public static string _137_0 = "137_0";
    public static string _138_0 = "138_0";
    public static string _139_0 = "139_0";

    public static string _141_0 = "141_0";
    public static string _142_0 = "142_0";
    public static string _143_0 = "143_0";
    public static string _144_0 = "144_0";
    public static string _145_0 = "145_0";
    public static string _146_0 = "146_0";
    public static string _147_0 = "147_0";

    /// <summary>
    /// This set adds a start entry to its 1/2/4/8 members and has no end entry.
    /// </summary>
    public static string _156_start = "156_start";
    public static string _156_1 = "156_1";
    public static string _156_2 = "156_2";
    public static string _156_4 = "156_4";
    public static string _156_8 = "156_8";

    public static string _159_0 = "159_0";
    public static string _160b = "160_top";
    public static string _160t = "160_b";
    public static string _161_0 = "161_0";
    public static string _162_start = "162_start";
    public static string _162_end = "162_end";
    public static string _158_start = "158_start";
    public static string _158_end = "158_end";

    /// <summary>
    /// XiaoShiSP, ChuXianSP, ReleaseSP, the hit_ set, SiWangSP and Release_JuJiao are word-based
    /// rather than numbered, so FightPackage has no numbered counterpart for them.
    /// </summary>
    public static string XiaoShiSP = "xiaoshiSp";
    public static string ChuXianSP = "chuxianSp";

    public static string ReleaseSP = "ReleaseSP"; //抖动
    public static string _170_0 = "170_0";

    public static string hit_1 = "hit_1";
    public static string hit_2 = "hit_2";
    public static string hit_4 = "hit_4";
    public static string hit_8 = "hit_8";
    /// <summary>
    /// The value ends in _0 like the numbered single effects, although the field name does not show
    /// it.
    /// </summary>
    public static string SiWangSP = "siwang_0";

    public static string Release_JuJiao = "Release_JuJiao";

}

/// <summary>
/// UI object names; the three box values start in lower case, for example bubingBox for the field
/// BuBingBox.
/// </summary>
public class FightUIName
{
    public static string BuBingBox = "bubingBox";
    public static string GongBinBox = "gongbingBox";
    public static string QiBingBox = "qibingBox";

    public static string FightRoot = "FightRoot";
    /// <summary>
    /// The stored value has a leading f that the field name does not.
    /// </summary>
    public static string TipFont = "fTipFont";

    public static string lab14Name = "lab14Name";
    public static string lab14Name2 = "lab14Name2";

}

/// <summary>
/// Five word-based names come first, then one entry for each effect number.
/// </summary>
public class FightPackage
{
    public static string Bubing = "Bubing";
    public static string Gongbing = "Gongbing";
    public static string Xiangbing = "Xiangbing";
    public static string FightBase = "FightBase";
    public static string EffectBase = "EffectBase";


    /// <summary>
    /// Numbers are stored without leading zeros, so _001 is 1 and _014 is 14, while FightEffectName
    /// entries such as 014_1 keep the zeros; text from one class will not match the other as it
    /// stands.
    /// </summary>
    public static string _001 = "1";
    public static string _002 = "2";
    public static string _003 = "3";
    public static string _004 = "4";
    public static string _005 = "5";
    public static string _006 = "6";
    public static string _007 = "7";
    public static string _008 = "8";
    public static string _009 = "9";

    public static string _013 = "13";

    public static string _014 = "14";
    public static string _015 = "15";
    public static string _016 = "16";
    public static string _017 = "17";

    public static string _019 = "19";
    public static string _020 = "20";
    public static string _021 = "21";
    public static string _022 = "22";

    public static string _024 = "24";
    public static string _025 = "25";

    public static string _028 = "28";
    public static string _029 = "29";
    public static string _030 = "30";
    public static string _031 = "31";

    public static string _037 = "37";
    public static string _038 = "38";
    public static string _039 = "39";
    public static string _040 = "40";
    public static string _041 = "41";
    public static string _042 = "42";
    public static string _043 = "43";
    public static string _044 = "44";
    public static string _046 = "46";
    public static string _061 = "61";
    public static string _062 = "62";

    public static string _068 = "68";

    public static string _070 = "70";

    public static string _076 = "76";
    public static string _077 = "77";
    public static string _078 = "78";

    public static string _084 = "84";
    public static string _094 = "94";

    public static string _097 = "97";
    public static string _098 = "98";
    public static string _099 = "99";

    public static string _109 = "109";
    public static string _110 = "110";
    public static string _111 = "111";

    public static string _115 = "115";

    /// <summary>
    /// 117 appears here in numeric order, whereas FightEffectName lists 117_0 next to 061_0 and
    /// 062_0.
    /// </summary>
    public static string _117 = "117";
    public static string _119 = "119";
    public static string _120 = "120";

    public static string _126 = "126";
    public static string _127 = "127";
    public static string _128 = "128";
    public static string _131 = "131";
    public static string _132 = "132";
    public static string _133 = "133";
    public static string _134 = "134";
    public static string _135 = "135";
    public static string _136 = "136";
    public static string _137 = "137";
    public static string _138 = "138";
    public static string _139 = "139";

    public static string _141 = "141";
    public static string _142 = "142";
    public static string _143 = "143";
    public static string _144 = "144";
    public static string _145 = "145";
    public static string _146 = "146";
    public static string _147 = "147";

    public static string _156 = "156";

    public static string _159 = "159";
    public static string _160 = "160";
    public static string _161 = "161";

    public static string _162 = "162";
    public static string _158 = "158";
    /// <summary>
    /// FightEffectName writes these as 065_start and 065_end, but here start and end follow the
    /// unpadded number directly with no underscore.
    /// </summary>
    public static string _065end = "65end";
    public static string _065start = "65start";
    /// <summary>
    /// Pairs with FightEffectName._170_0, which keeps the padding and the _0 suffix.
    /// </summary>
    public static string _170 = "170";

}
