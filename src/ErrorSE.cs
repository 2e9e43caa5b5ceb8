/*
 * Holds a fixed lookup from numeric error codes to display text, filled with three entries when
 * the singleton is built.
 */
using System.Collections.Generic;

public class ErrorSE
{

    public static readonly ErrorSE me = new ErrorSE();
    /// <summary>
    /// 错误码
    /// </summary>
    public Dictionary<int, string> Err = new Dictionary<int, string>();

    public ErrorSE()
    {
        Err.Add(1, "邮件标题不能为空");
        Err.Add(2, "邮件主题不能为空");
        Err.Add(3, "邮件内容不能为空");
    }
}
