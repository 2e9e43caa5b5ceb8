/*
 * Ordered list of bundle names for one prefab, read through a forward cursor. Next advances the
 * cursor and EOF reports whether the last name has been reached.
 */
using System.Collections.Generic;

public class BundleRM
{
    public string PrefabName = string.Empty;
    public List<string> onlySelf = new List<string>();

    public List<string> BundleList = new List<string>();

    public string DefaultBundle;

    /// <summary>
    /// Starts at -1, so the first Next returns element 0.
    /// </summary>
    public int Postion = -1;

    public BundleRM(string _PrefabName)
    {
        this.PrefabName = _PrefabName;
    }

    public void Add(string m)
    {
        this.BundleList.Add(m);
    }

    public string Current
    {
        get
        {
            // Throws when Postion is outside the list, including before the first Next.
            return this.BundleList[this.Postion];
        }
    }

    public int Count
    {
        get
        {
            return this.BundleList.Count;
        }
    }

    /// <summary>
    /// With three bundles, three calls return elements 0, 1 and 2; a fourth call throws.
    /// </summary>
    public string Next()
    {
        this.Postion += 1;
        return Current;
    }

    public bool EOF
    {
        get
        {
            // True once the last element has been returned, and also true right away for an empty
            // list, since -1 >= -1.
            return this.Postion >= Count - 1;
        }
    }

    /// <summary>
    /// Copies the name, the bundle list and DefaultBundle; the cursor restarts at -1, and onlySelf
    /// is not copied.
    /// </summary>
    public BundleRM Clone()
    {
        BundleRM rm = new BundleRM(this.PrefabName);
        for (int index = 0; index < this.BundleList.Count; index++)
        {
            rm.Add(this.BundleList[index]);
        }
        rm.DefaultBundle = this.DefaultBundle;

        return rm;
    }
}
