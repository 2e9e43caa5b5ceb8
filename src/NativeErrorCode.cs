/*
 * Fixed table of three error codes mapped to text, filled by the constructor; me is one shared
 * instance, and each further new call builds its own copy.
 */
using System.Collections.Generic;
public class NativeErrorCode
{

    public static readonly NativeErrorCode me = new NativeErrorCode();
    /// <summary>
    /// error码
    /// </summary>
    public Dictionary<int, string> Err = new Dictionary<int, string>(); 

    public NativeErrorCode()
    {
        //1 "邮件标题不能为空"
        Err.Add(1, "邮件标题不能为空");
        //2 邮件主题不能为空
        Err.Add(2, "邮件主题不能为空");
        // 3"邮件内容不能为空"
        Err.Add(3, "邮件内容不能为空");
    }
}
