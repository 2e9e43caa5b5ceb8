/*
 * Replaces substrings by means of a prefix tree. Filtrate2 holds one node for each distinct first
 * character of the keys, and each CharNode holds the characters that follow. Adding a key walks or
 * builds one node per character and marks the last node as a word that carries the replacement.
 * Replace scans the text from left to right. At each position it asks the node for the current
 * character for the longest key that ends there, appends that key's replacement and skips the
 * key's length, or else copies one character. Adding the same key again overwrites its
 * replacement.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
public class Filtrate2
{
    /// <summary>
    /// Root level of the tree, one node per distinct first character, looked up by Replace with the
    /// lowercased text.
    /// </summary>
    public Dictionary<char, CharNode> dict = new Dictionary<char, CharNode>();
    public Filtrate2()
    {
    }

    public Filtrate2(IDictionary<string, string> ict)
    {
        Add(ict);
    }

    public void Add(IDictionary<string, string> ict)
    {
        foreach (var kp in ict)
        {
            Add(kp.Key, kp.Value);
        }
    }

    public void Add(string oldStr, string newStr)
    {
        // An empty key throws IndexOutOfRangeException here.
        var firstChar = oldStr[0];

        if (dict.ContainsKey(firstChar))
        {
            if (oldStr.Length == 1)
            {
                // A one-character key that already starts longer keys turns its existing node into
                // a word; the node's depth stays 1 and its children are kept.
                dict[firstChar].value = newStr;
                dict[firstChar].isWord = true;
            }
            else
            {
                oldStr = oldStr.Substring(1, oldStr.Length - 1);
                dict[firstChar].Add(oldStr, newStr);
            }
        }
        else
        {
            if (oldStr.Length == 1)
            {
                CharNode cn = new CharNode(newStr, 1);
                cn.isWord = true;
                dict.Add(firstChar, cn);
            }
            else
            {
                // A non-word node stores its prefix as value, which is appended only if a later
                // Add marks the node as a word.
                CharNode cn = new CharNode(firstChar.ToString(), 1);
                dict.Add(firstChar, cn);

                oldStr = oldStr.Substring(1, oldStr.Length - 1);
                cn.Add(oldStr, newStr);
            }
        }
    }

    /// <summary>
    /// Example with keys "ab"-&gt;"X" and "abc"-&gt;"Y": for "zabd", z is copied; at 'a' the tree
    /// follows a and b, finds no 'd' child, appends "X" and returns depth 2, so head jumps to 3;
    /// then 'd' is copied, giving "zXd".
    /// </summary>
    public string Replace(string s, out bool status)
    {
        status = false;
        int end = s.Length;
        int head = 0;

        StringBuilder sb = new StringBuilder(end);
        // Only the first character of a match is looked up in lowercase; CharNode.replace reads
        // the following characters from s as given, so they must match the key's case, and copied
        // characters keep their case.
        string one = s.ToLower();
        while (head < end)
        {
            char c = one[head];

            if (dict.ContainsKey(c))
            {
                int i = dict[c].replace(s, head, ref sb);
                // Depth 0 means no key ends on this path, so one character is copied and head
                // moves on by one; status is still set true because a key starts here.
                if (i == 0)
                    sb.Append(s[head++]);
                head += i;
                status = true;
            }
            else
            {
                sb.Append(s[head++]);
            }
        }

        string ss = sb.ToString();
        sb.Remove(0, sb.Length);
        return ss;
    }
}

public class CharNode
{
    /// <summary>
    /// Replacement text of a word node, or the text built so far for a node that is not a word.
    /// </summary>
    public string value;
    /// <summary>
    /// Depth of the node, equal to the length of the key that ends here; replace returns it so the
    /// caller skips that many characters.
    /// </summary>
    public int index;
    /// <summary>
    /// True once some added key ends at this node.
    /// </summary>
    public bool isWord;

    public Dictionary<char, CharNode> dict = new Dictionary<char, CharNode>();
    public CharNode(string _value, int _index)
    {
        value = _value;
        index = _index;
    }

    /// <summary>
    /// Follows the longest path in the tree from position i, appends the value of the deepest node on
    /// it that ends a word and returns that node's depth, or 0 when no word ends on the path.
    /// </summary>
    public int replace(string intpuntstring, int i, ref StringBuilder sb)
    {

        // At the end of the input there is no next character, so only this node itself can match.
        int j = i + 1;
        if (j >= intpuntstring.Length)
        {
        }

        else
        {
            char c = intpuntstring[j];
            if (dict.ContainsKey(c))
            {
                int n = dict[c].replace(intpuntstring, j, ref sb);
                // A deeper word has already appended its value, so this node must not append as
                // well.
                if (n > 0)
                    return n;
            }
        }
        if (!isWord)
            return 0;
        sb.Append(value);
        return index;
    }
    public void Add(string oldStr, string newStr)
    {
        char firstChar = oldStr[0];

        if (oldStr.Length == 1)
        {
            if (dict.ContainsKey(firstChar))
            {
                // The existing child becomes a word at depth index + 1 and keeps its own children.
                dict[firstChar].index = index + 1;
                dict[firstChar].value = newStr;
                dict[firstChar].isWord = true;
            }
            else
                dict.Add(firstChar, new CharNode(newStr, index + 1) { isWord = true });
        }
        else
        {
            if (dict.ContainsKey(firstChar))
            {
                oldStr = oldStr.Substring(1, oldStr.Length - 1);
                dict[firstChar].Add(oldStr, newStr);
            }
            else
            {
                // A new intermediate child takes this node's value plus the new character as its
                // value.
                CharNode cn = new CharNode(value + firstChar, index + 1);
                dict.Add(firstChar, cn);
                oldStr = oldStr.Substring(1, oldStr.Length - 1);
                cn.Add(oldStr, newStr);
            }
        }
    }

}
