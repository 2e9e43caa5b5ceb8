/*
 * Holds an ordered list of items with a cursor that starts before the first item (-1). Next and
 * Goto move the cursor, and ReSet rewinds it. Items added through Key also record their positions
 * in keys, and setting Index uses those positions to place the cursor just before a key item.
 */
using System.Collections.Generic;
using System;

public class GuidSet
{
	public List<GuidSetItem> Items = new List<GuidSetItem>();
    public List<int> keys = new List<int>();
	public GuidSet()
	{
		
	}
    private int index = -1;
    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            index = 0;
            // The setter places the cursor one before the first key position not below value, so
            // the next Next returns that key item. For example, keys [0,3,7] and value 4 give
            // index 6, and Next then returns item 7. If no key qualifies, the cursor stays at 0.
            for (int a = 0; a < keys.Count;a++ )
            {
                if (value <= keys[a])
                {
                    index = keys[a] - 1;
                    break;
                }
            }
        }
    }
	public bool EOF
	{
		get
		{
            // This is true once the cursor sits on the last item. With no items it is also true at
            // the start, because -1 >= -1.
            return index >= Items.Count-1;
        }
	}
    public int Taskid;
    public void ReSet()
    {
        index = -1;
    }
	public GuidSetItem Goto(int step)
	{
		// Step may be negative. The cursor is moved before the range check, so it is left out of
		// range when the exception is thrown.
		index += step;
		if (index<0)
		{
			throw new Exception("当前index="+index+"溢出");
		}
		if (index>=Items.Count)
		{
			throw new Exception("当前index="+index+"溢出");
		}
		return Items[index];

	}
	public GuidSetItem Next()
	{
		if (!this.EOF)
		{
			index++;
			return Items[index];
		}
		return null;
	}
	public  GuidSetItem Key(GuidSetType type)
	{
		GuidSetItem item = new GuidSetItem(type);
		Items.Add(item);
		keys.Add(Items.Count - 1);
		return item;
	}
	public GuidSetItem Add(GuidSetType type)
	{
		GuidSetItem item = new GuidSetItem(type);
		Items.Add(item);
		return item;
	}
	public GuidSet Clone()
	{
		var set = new GuidSet();
		foreach (var item in Items)
		{
			set.Items.Add(item.Clone());
		}
        for (int b = 0; b < this.keys.Count; b++)
        {
            set.keys.Add(this.keys[b]);
        }
        set.Taskid = Taskid;
		return set;
	}
}
