/*
 * Splits a flat list into pages of PageSize items (10 by default) and serves them by index;
 * nextPage and prevPage move the current PageIndex. A page stored with AddPage takes precedence
 * over a slice of the list. InitList drops stored pages and recomputes PageCount, and it must run
 * before any page not stored with AddPage is read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
 
public class PageData
{
	private List<object> _list ;
	public int PageSize = 10;
	public int PageIndex;
	public int PageCount;
    public Dictionary<int, List<object>> pageDict = new Dictionary<int, List<object>>();
   
   
   public PageData()
   {
       
   }

   /// <summary>
   /// The index moves without a bounds check; outside the valid range Data returns null.
   /// </summary>
   public List<object> nextPage()
   {
       PageIndex++;
       return Data();
   }
   public List<object> prevPage()
   {
       PageIndex--;
       return Data();
   }

   public object Get(int Index)
   {
       if (Index < 0 || Index >= _list.Count)
       {
           return null;
       }
       return _list[Index];
   }

   public List<object> Data()
   {
       return IndexData(PageIndex);
   }

   public List<object> IndexData(int index)
   {
       if (index < 0)
       {
           return null;
       }
       if (index >= PageCount)
       {
           return null;
       }

       if (pageDict.ContainsKey(index))
       {
           return pageDict[index];
       }

       List<object> ps = new List<object>();
       // Example: PageSize 10, 23 items, index 2 gives start 20 and end 30, clipped to 23, so the
       // page has 3 items.
       int start = index * PageSize;
       int end = (index+1) * PageSize;
       if (end > _list.Count)
       {
           end = _list.Count;
       }
       for (int i = start; i < end; i++)
       {
           ps.Add(_list[i]);
       }
       return ps;
   }

   public void AddPage(int index, List<object> page)
   {
        if (pageDict.ContainsKey(index))
        {
            pageDict[index] = page;
        }
        else
        {
            pageDict.Add(index, page);
        }
   }
   public void AddPage<T>(int index, List<T> page)
   {
       List<object> ps = new List<object>();
       foreach (var item in page)
       {
           ps.Add(item);
       }
       AddPage(index, ps);
    }
    public void InitList<T>(List<T> list)
    {
        List<object> ps = new List<object>();
        foreach (var item in list)
        {
            ps.Add(item);
        }
        InitList(ps);
    }


   public void InitList(List<object> list)
    {
       pageDict.Clear();
        _list = list;
        // Rounds up: 23 items make 2 full pages plus 1, giving 3; an empty list gives 0.
        PageCount = _list.Count / PageSize;
        if (_list.Count % PageSize != 0)
        {
            PageCount++;
        }
        // Pulls PageIndex back to the last page when the list has shrunk; with an empty list it
        // ends at -1.
        while (PageIndex >= PageCount)
        {
            PageIndex--;
        }
    }

    internal void ChangePage(int currentPage)
    {
        PageIndex = currentPage;
    }

    internal void clear()
    {
        _list = null;
        pageDict.Clear();
    }
}
