/*
 * Shows a paged list in a scrolling panel by keeping pooled page panels around the current page
 * and filling them with item objects built from a PageData store. ChangePage works out which page
 * indices lie within CacheLength of the current one. It returns panels outside that window,
 * creates the missing ones, fills the current page at once and queues the rest in waitPage, which
 * Update drains. ChangePage2 instead keeps one panel per page in allPages and fills the visible
 * ones through the refUI coroutines. onRegister must run before any page move.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using NbLab.U3D.Event;

public class PageHepler:BaseHelper {
	/// <summary>
	/// Callback shape shared by the hooks below: the data object of one item and the GameObject
	/// that shows it.
	/// </summary>
	public delegate void ChangeItem(object dataitem,UnityEngine.GameObject pageitem);

	/// <summary>
	/// 填充数据的委托方法
	/// </summary>
	public ChangeItem onFillItem;
	/// <summary>
	/// 当数据显示出来以后做什么事。修改委托的值
	/// </summary>
	public ChangeItem onShowItem;
	/// <summary>
	/// 当gameobject删除时做什么
	/// </summary>
	public ChangeItem onDel;
	/// <summary>
	/// 当游戏隐藏是做什么
	/// </summary>
	public ChangeItem onHide;
	/// <summary>
	/// 数据的UIName
	/// </summary>
	public string itemName;
	/// <summary>
	/// 是页面对像名字
	/// </summary>
	public string _name ="";
	/// <summary>
	/// 应用的分页面板名字
	/// </summary>
	public string pageName ="HPageGrid";
	/// <summary>
	/// 分页的面板
	/// </summary>
	public UIPanel pagePanel;
	/// <summary>
	/// 页面的根结点
	/// </summary>
	public UIGrid rootGrid;
	/// <summary>
	/// 每页最多个，如果要用UIGrid自动分页，要设为0，可以自己设计页面滚动页面大小。
	/// </summary>
	public int PageSize{
		get{return pageData.PageSize;}
		set{pageData.PageSize = value;}
	}
	/// <summary>
	/// The cast throws InvalidCastException when the stored object is not a T; a boxed value type
	/// must match T exactly.
	/// </summary>
	public T GetData<T>(int index)
	{
		return (T)pageData.Get(index);
	}
	public object GetData(int index)
	{
		return pageData.Get(index);
	}
	/// <summary>
	/// Number of neighbouring pages kept on each side of the current one; ChangePage2 sets it to 0,
	/// which also narrows every later ChangePage call.
	/// </summary>
	public int CacheLength = 2;
	/// <summary>
	/// A zero cell size leaves the page grid's own cellWidth or cellHeight unchanged.
	/// </summary>
	public int CellWidth;
	public int CellHeigth;
	/// <summary>
	/// Distance between adjacent page panels; the page-change methods multiply it by a page
	/// position to get the scroll offset.
	/// </summary>
	public int PageWidth;
	public int PageHeight;
	public int MaxPerLine;
	/// <summary>
	/// Size and centre given to the BoxCollider on each new panel's bg child.
	/// </summary>
	public UnityEngine.Vector3 BoxSize = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3 BoxCenter = UnityEngine.Vector3.zero;
	private UnityEngine.BoxCollider collider;
	public PageView CurrentPage;
	/// <summary>
	/// The setter goes through pageData.ChangePage rather than assigning a field, so whatever
	/// PageData does on a page change applies here.
	/// </summary>
	public int PageIndex{get{ return pageData.PageIndex;}
		set{ pageData.ChangePage(value);}}
	public int PageCount{get{ return pageData.PageCount;}
		set{ pageData.PageCount = value;}}
	/// <summary>
	/// 把现在列表的数据重置一下。
	/// </summary>
	/// <param name="_list">List.</param>
	public void InitList<T>(List<T> _list)
	{
		// Panels are cleared first so none still shows items from the old list once PageData holds
		// the new one.
		Clear();
		pageData.InitList<T>(_list);
	}
	/// <summary>
	/// 添加一个页面数据。
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="_list">List.</param>
	public void AddPage<T>(int index,List<T> _list)
	{
		pageData.AddPage<T>(index,_list);
	}
	public UnityEngine.Vector3 AniLocal=UnityEngine.Vector3.zero;
	/// <summary>
	/// 回收一个列表
	/// </summary>
	/// <param name="page">Page.</param>
	void onReturnPage1(PageView page)
	{
		// onDel sees every child that carries a PageItem, before those items go back to the pool.
		if(onDel != null)
		{
			for(int i =0;i<page.transform.childCount;i++)
			{
				UnityEngine.Transform child = page.transform.GetChild(i);
				PageItem pageitem = child.GetComponent<PageItem>();
				if(pageitem != null)
				{
					onDel(pageitem.Data,child.gameObject);
				}
			}
		}
		// Works like onReturnPage but keeps the panel itself: its items go back to the pool and
		// its Ani is reset to AniLocal and played again, because ChangePage2 keeps its panels in
		// allPages.
		foreach (PageItem item in page.items) {
			ObjPool.ReturnObj(item.ui,item.gameObject);
		}
		page.items.Clear();
		if(page.Ani != null){
			page.Ani.transform.localPosition = AniLocal;
			page.Ani.gameObject.SetActive(true);
			page.Ani.Play();
		}
	}
	void onReturnPage(PageView page)
	{
		if(onDel != null)
		{
			for(int i =0;i<page.transform.childCount;i++)
			{
				UnityEngine.Transform child = page.transform.GetChild(i);
				PageItem pageitem = child.GetComponent<PageItem>();
				if(pageitem != null)
				{
					onDel(pageitem.Data,child.gameObject);
				}
			}
		}
		// Only objects recorded in page.items are returned, each under its ui name, which FillPage
		// sets to itemName.
		foreach (PageItem item in page.items) {
			ObjPool.ReturnObj(item.ui,item.gameObject);
		}
		page.items.Clear();
		// The panel goes back under pageName, so a later ObjPool.TransformOne with that name can
		// reuse it.
		ObjPool.ReturnObj(pageName,page.gameObject);
	}
	/// <summary>
	/// 页面重新显示，不对列表页面数据做改变，只是重载一次。
	/// </summary>
	public void ReShow()
	{
		// Clear returns every panel, so the ChangePage that follows recreates the window and
		// refills the current page from PageData.
		Clear();
		ChangePage();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Only the bookkeeping lists are emptied; the page objects are not returned to the pool
		// here.
		allPages.Clear();
		filledPage.Clear();
		loadPage.Clear();
		waitPage.Clear();
	}
	IEnumerator refUI()
	{
		// Takes panels from the head of loadPage one at a time, records them in filledPage and
		// fills them, 0.6 seconds apart after a first 0.6 second wait; refUI3 does the same
		// without the first wait.
		yield return new UnityEngine.WaitForSeconds(0.6f);
		while(loadPage.Count > 0)
		{
			PageView page = loadPage[0];
			loadPage.RemoveAt(0);
			filledPage.Add(page);
			FillPage(page.PageIndex,page);
			yield return new UnityEngine.WaitForSeconds(0.6f);
		}
	}
	IEnumerator refUI3()
	{
		while(loadPage.Count > 0)
		{
			PageView page = loadPage[0];
			loadPage.RemoveAt(0);
			filledPage.Add(page);
			FillPage(page.PageIndex,page);
			yield return new UnityEngine.WaitForSeconds(0.6f);
		}
	}
	/// <summary>
	/// Page indices whose panels exist under rootGrid but are still waiting to be filled; Update
	/// takes one per frame.
	/// </summary>
	private List<int> waitPage = new List<int>();
	/// <summary>
	/// ChangePage2's panels, one per page, where list position equals PageIndex.
	/// </summary>
	private List<PageView> allPages = new List<PageView>();
	/// <summary>
	/// Panels ChangePage2 has already filled, checked against the visible indices to decide which
	/// to empty.
	/// </summary>
	private List<PageView> filledPage = new List<PageView>();
	private List<PageView> loadPage = new List<PageView>();
	public void ChangePage2()
	{
		lock(loadPage)
		{
			bool creatnew = false;
			// Coroutines started by name are stopped before loadPage is rebuilt, so no earlier run
			// keeps filling from the old queue.
			base.StopCoroutine("refUI");
			base.StopCoroutine("refUI3");
			// With CacheLength at 0 both neighbour loops add nothing, so only the current page is
			// loaded.
			CacheLength = 0;
			loadPage.Clear();
			PageIndex = pageData.PageIndex;
			int x = 0;
			int y = 0;
			// Every page has a panel here, so the offset is the page index itself: page 3 with
			// PageWidth 600 gives x = 1800.
			x = PageIndex * PageWidth;
			y = PageIndex* PageHeight;
			CurrentPage = null;
			//开始不考虑效率写
			//判断是否加载新页面
			if(PageCount > allPages.Count)
			{
				// Panels are only added here, from allPages.Count up to PageCount, so a larger
				// PageCount creates just the new ones and a smaller one removes none.
				creatnew = true;
				for(int i= allPages.Count;i<PageCount;i++)
				{
					UnityEngine.Debug.LogWarning("创建页面:"+i);
					UnityEngine.GameObject newpage = ObjPool.TransformOne(rootGrid.transform,pageName);
					PageView view = newpage.GetComponent<PageView>();
					if(view == null)
					{
						view = newpage.AddComponent<PageView>();
					}
					allPages.Add(view);
					view.itemName = itemName;
					if(i == PageIndex) CurrentPage = view;
					view.ui = pageName;
					view.PageIndex = i;
					newpage.name = i.ToString();
					UIGrid grid = view.GetComponent<UIGrid>();
					grid.noSort.Add("Progress Bar");
					if(CellWidth != 0) grid.cellWidth = CellWidth;
					if(CellHeigth != 0) grid.cellHeight = CellHeigth;
					collider = view.transform.FindChild("bg").GetComponent<UnityEngine.BoxCollider>();
					if(collider!= null)
					{
						collider.size = BoxSize;
						collider.center = BoxCenter;
					}
					view.GetComponent<UIGrid>().maxPerLine = MaxPerLine;
					if(view.Ani != null){
						view.Ani.transform.localPosition = AniLocal;
						view.Ani.gameObject.SetActive(true);
						view.Ani.Play();
					}
					// The label shows the page number counted from 1.
					view.label.text = "第"+(view.PageIndex+1)+"页";
					view.transform.FindChild("bg").GetComponent<NBDragPanelContents>().draggablePanel = pagePanel.GetComponent<NBDraggablePanel>();
				}
			}
			rootGrid.Reposition( new Comparison<UnityEngine.Transform>((a,b)=>{
				// Panels are named by page index, so sorting parses the names: "2" comes before
				// "10", which ordinal string order would reverse; a child whose name is not an
				// integer makes int.Parse throw.
				return int.Parse(a.name) - int.Parse(b.name);
			}) );
			//加载可见的页面
			List<int> pages = new List<int>();
			pages.Add(PageIndex);
			for(int i=1;i <= CacheLength;i++)
			{
				int w = PageIndex - i;
				if(w >= 0 && w<pageData.PageCount)
					pages.Add(w);
			}
			for(int i=1;i <= CacheLength;i++)
			{
				int w = PageIndex + i;
				if(w >0 && w<pageData.PageCount)
					pages.Add(w);
			}
			//删除掉不可见的页面。在已填充的页面里也将它移除。
			List<PageView> endpage = new List<PageView>();
			// Visible indices that are already filled are struck from pages so they are not loaded
			// twice; endpage is separate because filledPage cannot change while foreach walks it.
			foreach(PageView view in filledPage)
			{
				if(pages.Contains(view.PageIndex))
				{
					pages.Remove(view.PageIndex);
				}else
				{
					endpage.Add(view);
				}
			}
			//从已填充的页面里删除不在可见范围的页面
			foreach(PageView view in endpage)
			{
				filledPage.Remove(view);
				onReturnPage1(view);
			}
			//把待加载的页面放到队列里从内到外一格格加载
			foreach(int i in pages)
			{
				// Indices outside allPages (past it, or -1 for an empty list) have no panel and are skipped.
				if(i >= 0 && i < allPages.Count)
				{
					PageView page = allPages[i];
					loadPage.Add(page);
				}
			}
			PagePostion(x,y);
			// refUI3 starts loading at once after new panels were made; otherwise refUI waits 0.6
			// seconds first.
			if(creatnew)
				base.StartCoroutine("refUI3");
			else
				base.StartCoroutine("refUI");
		}
	}
	/// <summary>
	/// 换页
	/// </summary>
	public void ChangePage()
	{
		// Reads the stored index and writes it back through the PageIndex setter, so
		// pageData.ChangePage runs with the current value.
		PageIndex = pageData.PageIndex;
		int x = 0;
		int y = 0;
		List<int> pages = new List<int>();
		// Earlier pages are listed counting down, then the current page, then later pages:
		// PageIndex 5, CacheLength 2 and 10 pages give [4, 3, 5, 6, 7]; PageIndex 0 gives [0, 1,
		// 2].
		for(int i=1;i <= CacheLength;i++)
		{
			int w = PageIndex - i;
			if(w >= 0 && w<pageData.PageCount)
				pages.Add(w);
		}
		pages.Add(PageIndex);
		for(int i=1;i <= CacheLength;i++)
		{
			int w = PageIndex + i;
			if(w >0 && w<pageData.PageCount)
				pages.Add(w);
		}
		// th is the count of kept pages before the current one, which is its slot in the
		// numerically sorted grid; in the example above th = 2, so x = 2 * PageWidth.
		int th = pages.IndexOf(pageData.PageIndex);
		x = th * PageWidth;
		y = th* PageHeight;
		CurrentPage = null;
		List<PageView> endpages = new List<PageView>();
		// Panels inside the window stay and are struck from pages, which leaves only indices still
		// to create; panels outside are collected and handed back to the pool only after this loop
		// over children ends.
		for(int i =0;i<rootGrid.transform.childCount;i++)
		{
			PageView child = rootGrid.transform.GetChild(i).gameObject.GetComponent<PageView>();
			//如果是在需要显示范围内。继续留着及删除队列
			if(pages.Contains(child.PageIndex)){
				//是本页则置顶，要现实的。
				if(child.PageIndex == PageIndex) CurrentPage = child;
				pages.Remove(child.PageIndex);
			}else{//不在范围内，记为回收
				endpages.Add(child);
				// A panel leaving the window is also dropped from waitPage, so Update will not
				// fill it.
				if(waitPage.Contains(child.PageIndex)){
					lock(waitPage){
						waitPage.Remove(child.PageIndex);
					}
				}
			}
		}
		foreach(PageView endpage in endpages)
		{
			onReturnPage(endpage);
		}
		foreach(int i in pages)
		{
			UnityEngine.Debug.Log("创建页面:"+i);
			// Each new panel comes from the pool and is named by its page index, which the sort
			// below relies on.
			UnityEngine.GameObject newpage = ObjPool.TransformOne(rootGrid.transform,pageName);
			PageView view = newpage.GetComponent<PageView>();
			if(view == null)
			{
				view = newpage.AddComponent<PageView>();
			}
			view.itemName = itemName;
			if(i == PageIndex) CurrentPage = view;
			view.ui = pageName;
			view.PageIndex = i;
			newpage.name = i.ToString();
			if(CellWidth != 0) view.GetComponent<UIGrid>().cellWidth = CellWidth;
			if(CellHeigth != 0) view.GetComponent<UIGrid>().cellHeight = CellHeigth;
			collider = view.transform.FindChild("bg").GetComponent<UnityEngine.BoxCollider>();
			if(collider!= null)
			{
				collider.size = BoxSize;
				collider.center = BoxCenter;

			}
			view.GetComponent<UIGrid>().maxPerLine = MaxPerLine;
			if(view.Ani != null){
				view.Ani.transform.localPosition = AniLocal;
				view.Ani.gameObject.SetActive(true);
				view.Ani.Start();
			}
			view.transform.FindChild("bg").GetComponent<NBDragPanelContents>().draggablePanel = pagePanel.GetComponent<NBDraggablePanel>();
		}
		rootGrid.Reposition( new Comparison<UnityEngine.Transform>((a,b)=>{
			return int.Parse(a.name) - int.Parse(b.name);
		}) );
		// Only newly created panels reach this loop: the current page is filled now and the others
		// are queued for Update, while a current page that was already present keeps its items.
		for(int i =0;i<pages.Count;i++){
			if(pages[i] == PageIndex)
			{
				FillPage(PageIndex,CurrentPage);
			}else{
				if(!waitPage.Contains(pages[i])){
					lock(waitPage){
						waitPage.Add(pages[i]);
					}
				}
			}
		}
		ShowPage(CurrentPage);
		// Scrolls straight to the target; ChangePage1 animates the same move through PagePostion1.
		PagePostion(x,y);

	}
	/// <summary>
	/// 清除所有页面，只使用在改变了数据的情况下，是从零开始显示的。
	/// </summary>
	public void ClearPage()
	{
		// Only panels in allPages, ChangePage2's list, are returned here; Clear also returns the
		// panels ChangePage placed under rootGrid.
		loadPage.Clear();
		foreach(PageView page in allPages){
			onReturnPage(page);
		}
		allPages.Clear();
		filledPage.Clear();
	}
	public override void Update()
	{
		base.Update();
		// Takes the head of waitPage each frame and looks it up among the PageView components
		// under rootGrid; the index stays queued until a panel with it exists.
		if(waitPage.Count>0){
			lock(waitPage){
				int index = waitPage[0];
				PageView[] pages = rootGrid.transform.GetComponentsInChildren<PageView>();
				foreach(PageView page in pages){
					if(page.PageIndex == index){
						waitPage.RemoveAt(0);
						FillPage(index,page);
					}
				}
			}
		}
	}
	/// <summary>
	/// 换页
	/// </summary>
	public void ChangePage1()
	{
		// Same window logic as ChangePage, except that the bg collider's object is switched off
		// while it is resized and the move to the current page is animated.
		PageIndex = pageData.PageIndex;
		int x = 0;
		int y = 0;
		List<int> pages = new List<int>();
		for(int i=1;i <= CacheLength;i++)
		{
			int w = PageIndex - i;
			if(w >= 0 && w<pageData.PageCount)
				pages.Add(w);
		}
		pages.Add(PageIndex);
		for(int i=1;i <= CacheLength;i++)
		{
			int w = PageIndex + i;
			if(w >0 && w<pageData.PageCount)
				pages.Add(w);
		}
		int th = pages.IndexOf(pageData.PageIndex);
		x = th * PageWidth;
		y = th* PageHeight;
		CurrentPage = null;
		List<PageView> endpages = new List<PageView>();
		for(int i =0;i<rootGrid.transform.childCount;i++)
		{
			PageView child = rootGrid.transform.GetChild(i).gameObject.GetComponent<PageView>();
			//如果是在需要显示范围内。继续留着及删除队列
			if(pages.Contains(child.PageIndex)){
				//是本页则置顶，要现实的。
				if(child.PageIndex == PageIndex) CurrentPage = child;
				pages.Remove(child.PageIndex);
			}else{//不在范围内，记为回收
				endpages.Add(child);
				if(waitPage.Contains(child.PageIndex)){
					lock(waitPage){
						waitPage.Remove(child.PageIndex);
					}
				}
			}
		}
		foreach(PageView endpage in endpages)
		{
			onReturnPage(endpage);
		}
		foreach(int i in pages)
		{
			UnityEngine.Debug.Log("创建页面:"+i);
			UnityEngine.GameObject newpage = ObjPool.TransformOne(rootGrid.transform,pageName);
			PageView view = newpage.GetComponent<PageView>();
			if(view == null)
			{
				view = newpage.AddComponent<PageView>();
			}
			view.itemName = itemName;
			if(i == PageIndex) CurrentPage = view;
			view.ui = pageName;
			view.PageIndex = i;
			newpage.name = i.ToString();
			if(CellWidth != 0) view.GetComponent<UIGrid>().cellWidth = CellWidth;
			if(CellHeigth != 0) view.GetComponent<UIGrid>().cellHeight = CellHeigth;
			collider = view.transform.FindChild("bg").GetComponent<UnityEngine.BoxCollider>();
			collider.gameObject.SetActive(false);
			if(collider!= null)
			{
				collider.size = BoxSize;
				collider.center = BoxCenter;

			}
			collider.gameObject.SetActive(true);
			view.GetComponent<UIGrid>().maxPerLine = MaxPerLine;
			if(view.Ani != null){
				view.Ani.transform.localPosition = AniLocal;
				view.Ani.gameObject.SetActive(true);
				view.Ani.Start();
			}
			view.transform.FindChild("bg").GetComponent<NBDragPanelContents>().draggablePanel = pagePanel.GetComponent<NBDraggablePanel>();
		}
		rootGrid.Reposition( new Comparison<UnityEngine.Transform>((a,b)=>{
			return int.Parse(a.name) - int.Parse(b.name);
		}) );
		for(int i =0;i<pages.Count;i++){
			if(pages[i] == PageIndex)
			{
				FillPage(PageIndex,CurrentPage);
			}else{
				if(!waitPage.Contains(pages[i])){
					lock(waitPage){
						waitPage.Add(pages[i]);
					}
				}
			}
		}
		ShowPage(CurrentPage);
		PagePostion1(x,y);
		
	}
	private void ShowPage(PageView page)
	{
		// onShowItem gets each child that carries a PageItem, and PageShow is dispatched whether
		// or not a callback is set.
		if(onShowItem != null)
		{
			for(int i =0;i<page.transform.childCount;i++)
			{
				UnityEngine.Transform child = page.transform.GetChild(i);
				PageItem pageitem = child.GetComponent<PageItem>();
				if(pageitem != null)
				{
					onShowItem(pageitem.Data,child.gameObject);
				}
			}
		}
		EventDispatcher.me.dispatchEvent(new HelpEvent(HelpEvent.PageShow,page.gameObject));
	}
	/// <summary>
	/// 清除页面及数据
	/// </summary>
	public void DataClear()
	{
		// Only the data store is cleared; panels already on screen are not touched.
		pageData.clear();
	}
	/// <summary>
	/// 清除所有页面，使用在没有改数据的情况下，仅仅是采弃使用当前列表页面显示。
	/// </summary>
	public void Clear()
	{
		// Stops the refUI coroutine started by name, empties ChangePage2's lists and the wait
		// queue, then returns every panel still under rootGrid.
		base.StopCoroutine("refUI");
		ClearPage();
		lock(waitPage){
			waitPage.Clear();
		}
		// Panels are gathered first and returned after the loop, as in ChangePage.
		List<PageView> endpages = new List<PageView>();
		for(int i =0;i<rootGrid.transform.childCount;i++)
		{
			PageView child = rootGrid.transform.GetChild(i).gameObject.GetComponent<PageView>();
			endpages.Add(child);
		}
		foreach(PageView endpage in endpages)
		{
			onReturnPage(endpage);
		}
	}
	/// <summary>
	/// 填充列表UI
	/// </summary>
	/// <param name="PageIndex">Page index.</param>
	/// <param name="page">Page.</param>
	void FillPage(int PageIndex,PageView page)
	{
		// Only the list is emptied here; putting earlier item objects back in the pool is left to
		// onReturnPage and onReturnPage1.
		page.items.Clear();
		//先关闭pagecollider，防止上下两页相互粘合在一起。
		UnityEngine.BoxCollider collider = page.transform.FindChild("bg").GetComponent<UnityEngine.BoxCollider>();
		collider.gameObject.SetActive(false);
		// The page's Ani is stopped and hidden while items are filled.
		if(page.Ani != null){
			page.Ani.Stop();
			page.Ani.gameObject.SetActive(false);
		}
		// A null result leaves the page empty, but the collider is still re-enabled and PageShow
		// still dispatched.
		List<object> pagedata = pageData.IndexData(PageIndex);
		if(pagedata != null){
			for(int j =0;j<pagedata.Count;j++)
			{
				UnityEngine.GameObject item = ObjPool.TransformOne(page.transform,itemName);
				object data = pagedata[j];
				PageItem view = item.GetComponent<PageItem>();
				// A pooled item keeps its PageItem; its Data and IndexinPage are set again here.
				if(view == null)
				{
					view = item.AddComponent<PageItem>();
					view.ui = itemName;
				}
				view.Data = data;
				view.IndexinPage = j;
				// Names carry the item's index in the whole list: page 2, PageSize 10 and j 3 give
				// "23_" followed by itemName, and Items finds them by that ending.
				item.name = PageIndex*pageData.PageSize + j+"_"+itemName;
				// onFillItem is called without a null check, so it must be set before any page
				// with data is filled.
				onFillItem(data,item);
				page.items.Add(view);
			}
		}
		UIGrid grid = page.GetComponent<UIGrid>();
		if(grid != null)
		{
			grid.sorted = true;
			page.Reposition_NoSort("bg");
		}
		collider.gameObject.SetActive(true);
		EventDispatcher.me.dispatchEvent(new HelpEvent(HelpEvent.PageShow,page.gameObject));
	}

	public void PagePostion(int x,int y)
	{
		UnityEngine.Debug.Log("move:"+x+","+y);
		// Both values start from those saved in onRegister, so offsets never add up across calls;
		// the clip range moves by (x, y) and the panel by the opposite amount, for example x =
		// 1200 moves the clip centre right 1200 and the panel left 1200.
		UnityEngine.Vector4 clipRange = oldclipRange;
		clipRange.x = oldclipRange.x+x;
		clipRange.y = oldclipRange.y+y;
		pagePanel.clipRange = clipRange;
		UnityEngine.Vector3 vec = localPostion;
		vec.x -= x;
		vec.y -= y;
		pagePanel.transform.localPosition = vec;
	}
	public void PagePostion1(int x,int y)
	{
		// Computes the same panel target as PagePostion but leaves the clip range alone and lets
		// SpringPanel carry the panel there with strength 8, raising PageMoveEnd through
		// onPageMoveEnd when it finishes.
		UnityEngine.Vector3 vec = localPostion;
		vec.x -= x;
		vec.y -= y;
		UnityEngine.Vector2 vec2 = new UnityEngine.Vector2(vec.x,vec.y);
		SpringPanel.Begin(pagePanel.gameObject,vec2,8).onFinished += onPageMoveEnd;
	}
	void onPageMoveEnd()
	{
		dEvent( new DataChangeEvent(DataChangeEvent.PageMoveEnd,null,null) );
	}
	/// <summary>
	/// 取所有数据
	/// </summary>
	/// <returns></returns>
	public List<object> Data()
	{
		return pageData.Data();
	}
	private PageData pageData = new PageData();
	UnityEngine.Vector3 localPostion;
	private UnityEngine.Vector4 oldclipRange;
	public override void onRegister ()
	{
		base.onRegister ();
		// The base panel position and clip range are recorded here, and every page move offsets
		// from them.
		localPostion = pagePanel.transform.localPosition;
		oldclipRange = pagePanel.clipRange;
		rootGrid.sorted = true;
	}
	/// <summary>
	/// 拿到当前页面的所有UI
	/// </summary>
	/// <returns>The items.</returns>
	public IEnumerable<UnityEngine.GameObject> Items()
	{
		// Walks every panel under rootGrid, cached neighbours included, and yields children whose
		// names end with itemName as FillPage names them; bg and other parts are skipped unless
		// their names share that ending.
		for(int i =0;i<rootGrid.transform.childCount;i++)
		{
			PageView child = rootGrid.transform.GetChild(i).gameObject.GetComponent<PageView>();
			for(int j = 0;j<child.transform.childCount;j++)
			{
				UnityEngine.GameObject pageitem = child.transform.GetChild(j).gameObject;
				if(pageitem.name.EndsWith(itemName))
				{
					yield return pageitem;
				}
			}
		}
	}
	System.DateTime ChangeTime = DateTime.Now;
}
