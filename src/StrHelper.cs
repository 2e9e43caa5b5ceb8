/*
 * Provides static helpers that turn numbers, durations and Unix timestamps into display text and
 * pull digits out of strings.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class StrHelper
{
    //大数字转文本
    public static string ToNumber(double number)
    {
        // Shortens large numbers by truncation. For example, 250,000,000 gives "2亿", 123,456 gives
        // "12万", and exactly 100,000 stays "100000".
        if (number > 100000000)
        {
            return ((int)(number / 100000000)).ToString() + "亿";
        }
        else if (number > 100000)
        {
            return ((int)(number / 10000)).ToString() + "万";
        }
        return ((int)number).ToString();
    }

    //秒转换为 时分
    public static string SecondTohms(double seconds)
    {
        // Durations of a day or more show days and hours, otherwise hh:mm:ss. For example, 90061
        // gives "1天1小时", and 3725 gives "01:02:05".
        int d = (int)(seconds / (24 * 3600));
        double sub = (seconds - d * 3600 * 24) % (24 * 3600);
        int h = (int)(sub / 3600);
        sub -= h * 3600;
        int m = (int)(sub / 60);
        sub -= m * 60;
        if (d > 0)
        {
            return d.ToString() + "天" + h.ToString() + "小时";
        }
        else
        {
            return string.Format("{0:00}:{1:00}:{2:00}", h, m,(int)sub);
        }
    }

    public static string GetTime(long timeStamp)
    {
        System.DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Appending seven zeros multiplies the seconds by 10^7, turning them into 100-nanosecond
        // ticks that are added to the local 1970 start.
        long lTime = long.Parse(timeStamp + "0000000");
        System.TimeSpan toNow = new System.TimeSpan(lTime);
        return dtStart.Add(toNow).ToString("M.d HH:mm");
    }

    /// <summary>
    /// 将c# DateTime时间格式转换为Unix时间戳格式 
    /// </summary>
    /// <param name="time">时间</param>
    /// <returns>int</returns>
    public static int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Whole seconds since the local 1970 start, truncated to int.
        return (int)(time - startTime).TotalSeconds;
    }

    /// <summary>  
    /// 匹配字符串中数字  
    /// </summary>  
    /// <param name="str"></param>  
    /// <returns></returns>  
    public static decimal GetNumber(string str)
    {
        decimal result = new decimal(0);
        if (str != null && str != string.Empty)
        {
            // Every character except digits and '.' is removed, so signs are lost: "-1.5kg"
            // becomes "1.5". A result such as "1.2.3" fails the pattern and returns 0.
            str = Regex.Replace(str, @"[^\d.\d]", string.Empty);
            if (Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                decimal.TryParse(str, out result);
            }
        }
        return result;
    }
    public static int GetNumberInt(string str)
    {
        int result = 0;
        if (str != null && str != string.Empty)
        {
            str = Regex.Replace(str, @"[^\d.\d]", string.Empty);
            NGUIDebug.Log("函数中打印的"+str);
            if (Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                // Any decimal point remains, so for example "1.5" fails int.TryParse and returns
                // 0.
                int.TryParse(str, out result);
            }
        }
        return result;
    }

    /// <summary>  
    /// 匹配字符串中数字  
    /// </summary>  
    /// <param name="str"></param>  
    /// <returns></returns>  
    public static string[] GetNums(string str)
    {
        // NGUI color tags are removed first. Then each run of digits is returned as a separate
        // string, for example "a12b3" gives ["12","3"].
        str = str.Replace("[fffec7]", "").Replace("[-]", "");
        Regex reg = new Regex("[0-9]+");
        MatchCollection mc = reg.Matches(str);
        string[] strs = new string[mc.Count];
        for (int i = 0, len = strs.Length; i < len; i++)
        {
            strs[i] = mc[i].Value;
        }
        return strs;
    }
}
