/*
 * Loads error texts into errorcodeDict when the shared instance me is created. The constructor
 * opens error_code.proto from the persistent data folder, and readErrorcode parses it line by
 * line, taking the number between '=' and ';' as the key and the text after the first '//' as the
 * value.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
/// <summary>
/// 从 error_code.proto 读取错误码文本
/// </summary>
public class ReadNativeErrorCode : BaseCommand
{
    public static readonly ReadNativeErrorCode me = new ReadNativeErrorCode();
    public Dictionary<int, string> errorcodeDict = new Dictionary<int, string>();
    /// <summary>
    /// Field initializers run before the constructor body, so this path is ready when the file is
    /// opened; because of the extra leading slash there, the full path contains
    /// "assets//error_code.proto".
    /// </summary>
    private string _FileLocation = Application.persistentDataPath + "/assets/";

    public ReadNativeErrorCode()
    {
        // If the file cannot be opened the constructor throws, and because me is created in a
        // static initializer, the first use of this class fails with TypeInitializationException.
        StreamReader sr = new StreamReader(_FileLocation+"/error_code.proto", Encoding.Default);

        readErrorcode(sr);

    }

    void readErrorcode(StreamReader sr)
    {
        string line = null;

        // Matches the text between '=' and ';' that contains no square brackets. Lines where that
        // text does not parse as an int are skipped.
        Regex rgx1 = new Regex(@"(?<=\=)[^\[\]]+(?=\;)");
        Regex rgx = new Regex(@"(?<=\/\/).*$");
        while ((line = sr.ReadLine()) != null)
        {

            // Lines without '=' are skipped before either regex runs.
            if (line.Contains("="))
            {
                int key;
                // Example: "ERR = 1001; // text" gives key 1001 and value "text". The match is
                // greedy and ends at the last ';', so a comment containing ';' makes the key fail
                // to parse.
                if (!int.TryParse(rgx1.Match(line).Value.Trim(), out key))
                {
                    continue;
                }
                // A line with a key but no '//' stores an empty string as its value.
                string value = rgx.Match(line).Value.Trim();
                try
                {
                    // A repeated key makes Add throw ArgumentException, which is passed to Error;
                    // the first text for that key is kept and reading continues.
                    errorcodeDict.Add(key, value);
                }
                catch (Exception e)
                {
                    Error(e);
                }

            }
        }
    }
}
