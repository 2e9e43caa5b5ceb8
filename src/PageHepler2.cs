/*
 * Shows a paged list of data items as a row of page objects under rootGrid, keeping the current
 * page plus up to CacheLength pages on each side. The data and page numbers live in a PageData
 * object. ChangePage or ChangePage1 works out which pages should exist, returns the others through
 * onReturnPage and creates the missing ones. It fills the current page at once and queues the rest
 * in waitPage, which Update fills one per call. Each filled item raises onFillItem, and showing a
 * page raises onShowItem and a PageShow event. The panel is then moved relative to the position
 * and clip range recorded in onRegister, so onRegister must run before any page change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class PageHepler2: BaseHelper {

    //ITEM改变一个
    public delegate void ChangeItem(object dataitem,GameObject pageitem);
    /// <summary>
    /// Called for every item FillPage creates, with its data and object; it is invoked without a
    /// null check, so it must be set before any page is filled.
    /// </summary>
    public ChangeItem onFillItem;
    /// <summary>
    /// Optional; ShowPage runs it for each item of the page being shown.
    /// </summary>
    public ChangeItem onShowItem;
    /// <summary>
    /// Optional; run for each item of a page just before onReturnPage gives it back.
    /// </summary>
    public ChangeItem onDel;
    public ChangeItem onHide;
    public string _name=string.Empty;
    /// <summary>
    /// 单个页面预制的名称
    /// </summary>
    public string pageName = "HPageGrid";
    /// <summary>
    /// 实际页签下的item预制名
    /// </summary>
    public string itemName;

    /// <summary>
    /// 内容主体
    /// </summary>
    public UIPanel pagePanel;
    public UIGrid rootGrid;
    /// <summary>
    /// 缓存长度
    /// </summary>
    public int CacheLength=2;

    /// <summary>
    /// Zero keeps the page grid's own cell width; CellHeigth works the same way for height.
    /// </summary>
    public int CellWidth;
    public int CellHeigth;
    /// <summary>
    /// 父容器大小
    /// </summary>
	public int PageWidth;
    public int PageHeight;

    //页签box属性
    public int MaxPerLine;
    /// <summary>
    /// Size and center given to the BoxCollider on the bg child of each newly created page.
    /// </summary>
    public Vector3 BoxSize=Vector3.zero;
    public Vector3 BoxCenter=Vector3.zero;
    /// <summary>
    /// Local position given to a new page's Ani object before it starts.
    /// </summary>
    public Vector3 AniLocal=Vector3.zero;
    private BoxCollider collider;


    public PageView CurrentPage;

    /// <summary>
    /// Panel position and clip range recorded in onRegister; PagePostion and PagePostion1 offset
    /// from these values, not from the panel's current state.
    /// </summary>
    Vector3 localPostion;
    Vector4 oldclipRange;

    /// <summary>
    /// Page indices created but not yet filled, which Update fills in order, one per call.
    /// </summary>
    List<int> waitPage = new List<int>();

    /// <summary>
    /// 数据集
    /// </summary>
    PageData pageData = new PageData();

    public int PageSize
    {
        get { return pageData.PageSize; }
        set { pageData.PageSize = value; }
    }

    /// <summary>
    /// Casts the stored item, so a wrong T throws InvalidCastException.
    /// </summary>
    public T GetData<T>(int index) {
        return (T)pageData.Get(index);
    }

    public object GetData(int index)
    {
        return pageData.Get(index);
    }

    public int PageIndex {
        get {
            return pageData.PageIndex;
        }
        set {
            pageData.ChangePage(value);
        }
    }

    public int PageCount {
        get {
            return pageData.PageCount;
        }
        set {
            pageData.PageCount = value;
        }
    }


    /// <summary>
    /// Replaces the data and returns every page; nothing is drawn again until ChangePage,
    /// ChangePage1 or ReShow is called.
    /// </summary>
    public void InitList<T>(List<T> _list) {
        pageData.InitList<T>(_list);
        Clear();
    }

    public void AddPage<T>(int index,List<T> _list) {
        pageData.AddPage<T>(index, _list);
    }

    /// <summary>
    /// onDel sees each item before any object is given back; items go back under their own ui name
    /// and the page under pageName.
    /// </summary>
    void onReturnPage(PageView page) {
        if (onDel != null) {
            for (int i = 0; i < page.transform.childCount; i++) {
                Transform t = page.transform.GetChild(i);
                PageItem pi = t.GetComponent<PageItem>();
                if (pi != null) onDel(pi.Data, t.gameObject);
            }
        }
        foreach (PageItem pi in page.items) {
            ObjPool.ReturnObj(pi.ui, pi.gameObject);
        }
        page.items.Clear();
        ObjPool.ReturnObj(pageName, page.gameObject);

	}

    /// <summary>
    /// Because Clear removes every page, ChangePage rebuilds and refills all of them, whereas a
    /// plain ChangePage keeps pages that are still in range.
    /// </summary>
    public void ReShow()
    {
        Clear();
        ChangePage();
    }

    /// <summary>
    /// 绘制
    /// </summary>
    public void ChangePage()
    {
        PageIndex = pageData.PageIndex;
        int currentx = 0;
        int currenty=0;
        List<int> showlist = new List<int>();
        // Builds the list of wanted pages: with CacheLength 2, PageIndex 3 and PageCount 5 it is
        // [2, 1, 3, 4], with earlier pages listed nearest first.
        for (int i = 1; i <= CacheLength; i++)
        {
            int pindex = PageIndex - i;
            if (pindex >= 0 && pindex < pageData.PageCount)
            {
                showlist.Add(pindex);
            }
        }
        showlist.Add(PageIndex);
        for (int i = 1; i <= CacheLength; i++)
        {
            int pindex = PageIndex+ i;
            if (pindex > 0 && pindex < pageData.PageCount)
            {
                showlist.Add(pindex);
            }
        }
      
        // indx is the number of wanted pages before the current one (2 in that example), so the
        // offset is 2 * PageWidth and 2 * PageHeight; a size of zero leaves that axis unmoved.
        int indx = showlist.IndexOf(pageData.PageIndex);
        currentx = indx * PageWidth;
        currenty = indx * PageHeight;

	  
        CurrentPage = null;
        List<PageView> toDelete = new List<PageView>();
        for (int i = 0; i < rootGrid.transform.childCount; i++)
        {
            var t = rootGrid.transform.GetChild(i);
            PageView page = t.gameObject.GetComponent<PageView>();
            // An existing page in range is kept as it is and removed from showlist, so from here
            // on showlist holds only pages still to create; a kept current page is not refilled.
            if (showlist.Contains(page.PageIndex))
            {
                if (page.PageIndex == PageIndex) CurrentPage = page;
                showlist.Remove(page.PageIndex);
            }

            else
            {
                // Dropped pages also leave the fill queue so Update does not look for them.
                toDelete.Add(page);
                if (waitPage.Contains(page.PageIndex))
                {
                    lock (waitPage)
                    {
                        waitPage.Remove(page.PageIndex);
                    }
                }
                
              
            }
        }

        foreach (PageView page in toDelete)
        {
            onReturnPage(page);
        }

        foreach (int i in showlist)
        {
		
            Debug.Log("创建页面:"+i);
            // Each new page is set up from this helper's settings; its prefab needs a bg child
            // with a BoxCollider and NBDragPanelContents, because a null result from FindChild
            // throws NullReferenceException.
            var obj = ObjPool.TransformOne(rootGrid.transform, pageName);
            PageView page = obj.GetComponent<PageView>();
            if (page == null)
                page = obj.AddComponent<PageView>();
            page.itemName = itemName;
            if (i == this.PageIndex) {
                this.CurrentPage = page;
            }
            page.ui = pageName;
            page.PageIndex = i;
            // The name must be the page number: the Reposition comparison parses child names as
            // int, so any other child name under rootGrid throws FormatException.
            obj.name = i.ToString();
            if (CellWidth != 0)
            {
                page.GetComponent<UIGrid>().cellWidth = CellWidth;
            }
            if(CellHeigth!=0)
            {
                page.GetComponent<UIGrid>().cellHeight = CellHeigth;
            }

            //暂时硬编码第一个为页签主体
            collider = page.transform.FindChild("bg").GetComponent<BoxCollider>();
            if (collider != null) {
                collider.size = BoxSize;
                collider.center = BoxCenter;
            }
            page.GetComponent<UIGrid>().maxPerLine = MaxPerLine;

            // The animation shows while the page waits to be filled, and FillPage stops and hides
            // it.
            if (page.Ani != null) {
                page.Ani.transform.localPosition = AniLocal;
                page.Ani.gameObject.SetActive(true);
                page.Ani.Start();
            }


            page.transform.FindChild("bg").GetComponent<NBDragPanelContents>().draggablePanel = pagePanel.GetComponent<NBDraggablePanel>();
        }
       
        rootGrid.Reposition((a, b) => { return int.Parse(a.name) - int.Parse(b.name); });
        // Only newly created pages are handled: the current one is filled now and each other one
        // is queued once.
        for (int i = 0; i < showlist.Count; i++)
        {
            if (showlist[i] == PageIndex)
            {
                FillPage(PageIndex, CurrentPage);
            }
            else
            {
                if (!waitPage.Contains(showlist[i]))
                {
                    lock (waitPage)
                    {
                        waitPage.Add(showlist[i]);
                    }
                    
                }
            }
        }
        // CurrentPage is set by now because showlist always held PageIndex, either as a kept page
        // or as a new one.
        ShowPage(CurrentPage);
        PagePostion( currentx,currenty);
    }

    /// <summary>
    /// Same steps as ChangePage, but the panel is moved by PagePostion1, which animates and then
    /// raises PageMoveEnd.
    /// </summary>
    public void ChangePage1()
    {
        PageIndex = pageData.PageIndex;
        int currentx = 0;
        int currenty = 0;
        List<int> showlist = new List<int>();
        for (int i = 1; i <= CacheLength; i++)
        {
            int pindex = PageIndex - i;
            if (pindex >= 0 && pindex < pageData.PageCount)
            {
                showlist.Add(pindex);
            }
        }
        showlist.Add(PageIndex);
        for (int i = 1; i <= CacheLength; i++)
        {
            int pindex = PageIndex + i;
            if (pindex > 0 && pindex < pageData.PageCount)
            {
                showlist.Add(pindex);
            }
        }

        int indx = showlist.IndexOf(pageData.PageIndex);
        currentx = indx * PageWidth;
        currenty = indx * PageHeight;


        CurrentPage = null;
        List<PageView> toDelete = new List<PageView>();
        for (int i = 0; i < rootGrid.transform.childCount; i++)
        {
            var t = rootGrid.transform.GetChild(i);
            PageView page = t.gameObject.GetComponent<PageView>();
            if (showlist.Contains(page.PageIndex))
            {
                if (page.PageIndex == PageIndex) CurrentPage = page;
                showlist.Remove(page.PageIndex);
            }

            else
            {
                toDelete.Add(page);
                if (waitPage.Contains(page.PageIndex))
                {
                    lock (waitPage)
                    {
                        waitPage.Remove(page.PageIndex);
                    }
                }


            }
        }

        foreach (PageView page in toDelete)
        {
            onReturnPage(page);
        }

        foreach (int i in showlist)
        {

            Debug.Log("创建页面:" + i);
            var obj = ObjPool.TransformOne(rootGrid.transform, pageName);
            PageView page = obj.GetComponent<PageView>();
            if (page == null)
                page = obj.AddComponent<PageView>();
            page.itemName = itemName;
            if (i == this.PageIndex)
            {
                this.CurrentPage = page;
            }
            page.ui = pageName;
            page.PageIndex = i;
            obj.name = i.ToString();
            if (CellWidth != 0)
            {
                page.GetComponent<UIGrid>().cellWidth = CellWidth;
            }
            if (CellHeigth != 0)
            {
                page.GetComponent<UIGrid>().cellHeight = CellHeigth;
            }

            //暂时硬编码第一个为页签主体
            collider = page.transform.FindChild("bg").GetComponent<BoxCollider>();
            if (collider != null)
            {
                collider.size = BoxSize;
                collider.center = BoxCenter;
            }
            page.GetComponent<UIGrid>().maxPerLine = MaxPerLine;

            if (page.Ani != null)
            {
                page.Ani.transform.localPosition = AniLocal;
                page.Ani.gameObject.SetActive(true);
                page.Ani.Start();
            }


            page.transform.FindChild("bg").GetComponent<NBDragPanelContents>().draggablePanel = pagePanel.GetComponent<NBDraggablePanel>();
        }

        rootGrid.Reposition((a, b) => { return int.Parse(a.name) - int.Parse(b.name); });
        for (int i = 0; i < showlist.Count; i++)
        {
            if (showlist[i] == PageIndex)
            {
                FillPage(PageIndex, CurrentPage);
            }
            else
            {
                if (!waitPage.Contains(showlist[i]))
                {
                    lock (waitPage)
                    {
                        waitPage.Add(showlist[i]);
                    }

                }
            }
        }
        ShowPage(CurrentPage);
        PagePostion1(currentx, currenty);
    }

    /// <summary>
    /// Children without a PageItem are skipped, so only data items reach onShowItem.
    /// </summary>
    void ShowPage(PageView page) {
        if (onShowItem!=null) {
            for (int i = 0; i < page.transform.childCount; i++) {
                Transform t = page.transform.GetChild(i);
                PageItem pi = t.GetComponent<PageItem>();
                if (pi != null) onShowItem(pi.Data,t.gameObject);
            }
        }
        EventDispatcher.me.dispatchEvent(new HelpEvent(HelpEvent.PageShow,page.gameObject));
    }


    /// <summary>
    /// 根据MONO
    /// </summary>
    public override void Update()
    {
        base.Update();
        // Fills at most one queued page per call; the head entry leaves the queue only when a page
        // with that index is found under rootGrid.
        lock (waitPage)
        {
            if (waitPage.Count > 0)
            {
                int index = waitPage[0];
                PageView[] pages = rootGrid.transform.GetComponentsInChildren<PageView>();
                foreach (PageView p in pages)
                {
                    if (p.PageIndex == index)
                    {
                        waitPage.RemoveAt(0);
                        FillPage(index, p);
                        return;
                    }
                }
            }
        }
	}

    public void DataClear()
    {
        pageData.clear();
    }

///已经分配的对象全部都还回去
public void Clear() {
        lock (waitPage)
        {
            waitPage.Clear();
        }

        // Pages are collected first and returned afterwards, so the walk over rootGrid's children
        // is not mixed with giving them back.
        List<PageView> toDelete = new List<PageView>();
        for (int i = 0; i < rootGrid.transform.childCount; i++)
        {
            var t = rootGrid.transform.GetChild(i);
            PageView page = t.gameObject.GetComponent<PageView>();
            toDelete.Add(page);
        }

        foreach (PageView page in toDelete)
        {
            onReturnPage(page);
        }
    }

    /// <summary>
    /// The PageIndex parameter hides the property of the same name, so the page is filled for the
    /// index passed in.
    /// </summary>
    void FillPage(int PageIndex, PageView page) {
        
        page.items.Clear();
        
        // The bg object is hidden while items are added and shown again at the end; a page without
        // a bg child throws here.
        BoxCollider bc = page.transform.FindChild("bg").GetComponent<BoxCollider>();
        bc.gameObject.SetActive(false);

        if (page.Ani != null)
        {
            page.Ani.Stop();
            page.Ani.gameObject.SetActive(false);
        }

        // A null data list leaves the page empty, but the page is still repositioned and bg shown.
        List<object> data = pageData.IndexData(PageIndex);
        if (data != null)
        for (int i = 0; i < data.Count; i++) {
            GameObject item = ObjPool.TransformOne(page.transform, itemName);
            object pi = data[i];
                PageItem pItem = item.GetComponent<PageItem>();
                if (pItem == null)
                {
                    pItem = item.AddComponent<PageItem>();
                    pItem.ui = itemName;
                }
                pItem.Data = pi;
                pItem.IndexinPage = i;
            // Items are named by their overall index: page 2 with PageSize 6 and i 1 gives "13_"
            // followed by itemName, and Items relies on that ending.
            item.name = PageIndex * pageData.PageSize + i + "_" + itemName;
            onFillItem(pi, item);
            page.items.Add(pItem);
		   
        }
        UIGrid _grid = page.GetComponent<UIGrid>();
        if (_grid != null)
        {
            _grid.sorted = true;
            page.Reposition_NoSort(new string[]{"bg"});
        }

        bc.gameObject.SetActive(true);

    }

    /// <summary>
    /// Moves the clip range by +x,+y and the panel by -x,-y from the recorded baseline, so the
    /// visible window stays put while the content shifts; for example, PageWidth 640 and indx 2
    /// give x 1280 and a panel x of baseline minus 1280.
    /// </summary>
    public void PagePostion(int x,int y)
    {
        Debug.Log("move:"+x+","+y);

        Vector4 nextclipRange = oldclipRange;
        nextclipRange.x = oldclipRange.x + x;
        nextclipRange.y = oldclipRange.y + y;
        pagePanel.clipRange = nextclipRange;
        Vector3 localPostion = this.localPostion;
        localPostion.x-=x;
        localPostion.y -= y;
        pagePanel.transform.localPosition = localPostion;
    }

    /// <summary>
    /// Springs the panel toward the same target as PagePostion with strength 8 but does not set
    /// clipRange itself; each call adds onPageMoveEnd to the returned SpringPanel's onFinished.
    /// </summary>
    public void PagePostion1(int x, int y)
    {
        Vector3 localPostion = this.localPostion;
        localPostion.x -= x;
        localPostion.y -= y;
        Vector2 spring = new Vector2(localPostion.x, localPostion.y);
    
        SpringPanel.Begin(pagePanel.gameObject, spring, 8f).onFinished += new SpringPanel.OnFinished(onPageMoveEnd);
        
    }

    void onPageMoveEnd(){
        dEvent(new DataChangeEvent(DataChangeEvent.PageMoveEnd, null, null));
    }

    public List<object> Data() {
        return pageData.Data();
    }

    /// <summary>
    /// Records the baseline that PagePostion and PagePostion1 offset from, so it must run before
    /// any page change.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        localPostion = pagePanel.transform.localPosition;
        oldclipRange = pagePanel.clipRange;
        rootGrid.sorted = true;
    }

    /// <summary>
    /// Walks pages and their children only while being iterated, yielding objects whose names end
    /// with itemName as FillPage sets them.
    /// </summary>
    public IEnumerable<GameObject> Items() {
        for(int i=0;i<rootGrid.transform.childCount;i++){
            PageView view = rootGrid.transform.GetChild(i).gameObject.GetComponent<PageView>();
            for (int j = 0; j < view.transform.childCount; j++)
            {
                GameObject pageitem = view.transform.GetChild(j).gameObject;
                if(pageitem.name.EndsWith(itemName))
                yield return pageitem;
            }
        }
    }
}
