/*
 * Pretty-prints a JSON string in one pass. Outside string literals it breaks the line after
 * opening brackets and commas and before closing brackets, indents four spaces per level and adds
 * a space after each colon. Whitespace already in the input is kept.
 */
using System;
using System.Linq;
using System.Text;

public class JsonHelper
{
    private const string INDENT_STRING = "    ";

    public JsonHelper()
    {

    }
    public static string FormatJson(string str)
    {
        int indent = 0;
        bool quoted = false;
        StringBuilder sb = new StringBuilder();
        for (int i=0; i<str.Length; i++) {  
            char ch = str[i];  
            switch (ch) {  
                case '{':  
                case '[':  
                    sb.Append(ch);  
                    if (!quoted) {  
                        sb.AppendLine();  
                        // Indent grows before it is used, so a container's first member sits one
                        // level deeper; "{}" becomes "{", a line of four spaces, then "}".
                        Enumerable.Range(0,++indent).ForEach(item => sb.Append(INDENT_STRING));  
                    }  
                    break;  
                case '}':  
                case ']':  
                    if (!quoted) {  
                        sb.AppendLine();  
                        // More closing than opening brackets push indent below zero, and
                        // Enumerable.Range then throws ArgumentOutOfRangeException.
                        Enumerable.Range(0, --indent).ForEach(item => sb.Append(INDENT_STRING));  
                    }  
                    sb.Append(ch);  
                    break;  
                case '"':  
                    sb.Append(ch);  
                    bool escaped = false;  
                    // A quote counts as escaped only when an odd number of backslashes come right
                    // before it in the input, so \" stays inside the string while \\" ends it.
                    int index = i;  
                    while (index > 0 && str[--index] == '\\')  
                        escaped = !escaped;  
                    if (!escaped)  
                        quoted = !quoted;  
                    break;  
                case ',':  
                    sb.Append(ch);  
                    if (!quoted) {  
                        sb.AppendLine();  
                        Enumerable.Range(0, indent).ForEach(item => sb.Append(INDENT_STRING));  
                    }  
                    break;  
                case ':':  
                    sb.Append(ch);  
                    if (!quoted)  
                        sb.Append(" ");  
                    break;  
                default:  
                    sb.Append(ch);  
                    break;  
            }  
        }  
        return sb.ToString();  
    }
}
