/// <summary>
/// Holds the settings for one step of a sequence. Each fluent method writes one or two fields and
/// returns the same instance, so calls chain on a single object. Several methods overwrite the same
/// field: end, waitTime, Text and gotoStep are each shared, and the last call that sets one decides
/// its value. Clone makes an independent copy so a shared template can be adjusted per use.
/// </summary>
public class GuidSetItem
{
    public GuidSetType type;
    public GuidEndCondition end;
    public string ui;
    public string Text;
    public string Path;
    public float waitTime;
    public int taskid;
    public bool isSave;//c存储
    public float fixx;
    public float fixy;
    /// <summary>
    /// Defaults to -100 rather than 0, unlike fixx and fixy; FixZ replaces it.
    /// </summary>
    public float fixz=-100;
    public string datachange=string.Empty;
    public int index;
    public float bascx;
    public float bascy;
	public string gotoCondition= string.Empty;
    public int gotoStep;
    public bool gotoMenubool;
    public string dlgHeadImgName = string.Empty;
    public bool dlPosFlag = true;//当显示小龙女以及其他头像时，图文框的位置
	public string gotoActiveCondition=string.Empty;
	public int gotoActiveStep;
    /// <summary>
    /// Starts as an empty, non-null list, so WaitTaskListEnd and Clone can use it without a null
    /// check.
    /// </summary>
    public System.Collections.Generic.List<int> tasks = new System.Collections.Generic.List<int>();

	public GuidSetItem(GuidSetType _type)
	{
		type = _type;
		// Only this type presets an end condition; for every other type, end keeps the enum's
		// default value until a chained method sets it.
		if (type == GuidSetType.FightSkipBegin)
		{
			this.end = GuidEndCondition.FightSkipBegin;
		}
	}

    /// <summary>
    /// Copies every field. The tasks list is rebuilt rather than shared, so adding task ids to the
    /// clone leaves the original's list unchanged.
    /// </summary>
    public GuidSetItem Clone()
    {
        GuidSetItem item = new GuidSetItem(type);
        item.end = end;
        item.ui = ui;
        item.Text = Text;
        item.Path = Path;
        item.waitTime = waitTime;
        item.taskid = taskid;
        item.isSave = isSave;
        item.fixx = fixx;
        item.fixy = fixy;
        item.fixz = fixz;
        item.datachange = datachange;
        item.index = index;
        item.bascx = bascx;
        item.bascy = bascy;
        item.gotoCondition = gotoCondition;
        item.gotoStep = gotoStep;
        item.gotoMenubool = gotoMenubool;
        item.dlgHeadImgName = dlgHeadImgName;
        item.dlPosFlag = dlPosFlag;
        item.gotoActiveStep = gotoActiveStep;
        item.gotoActiveCondition = gotoActiveCondition;
        item.tasks = new System.Collections.Generic.List<int>(tasks);
        return item;
    }

    public GuidSetItem SetText(string value)
    {
        this.Text=value;
        return this;
    }


    public GuidSetItem ViewLoaded(string value)
    {
        this.end = GuidEndCondition.WaitUI;
        this.ui = value;
        return this;
    }

    public GuidSetItem Save()
    {
        this.isSave = true;
        return this;
    }

    /// <summary>
    /// Sets both waitTime and end. A later call that sets end, such as ViewLoaded, replaces the
    /// condition but leaves waitTime in place. For example, WaitClick(2).ViewLoaded("x") ends with
    /// WaitUI and a waitTime of 2.
    /// </summary>
    internal GuidSetItem WaitClick(float WaitTime)
    {
        this.waitTime = WaitTime;
        this.end = GuidEndCondition.ClickTarget;
        return this;
    }

    internal GuidSetItem ViewClose(string value)
    {
        this.end = GuidEndCondition.WaitCloseUI;
        this.ui = value;
        return this;
    }

    internal GuidSetItem WaitTaskEnd(int _taskid)
    {
        this.end = GuidEndCondition.TaskEnd;
        this.taskid = _taskid;
        return this;
    }

    /// <summary>
    /// The int argument is stored in a float field, replacing the -100 default.
    /// </summary>
    internal GuidSetItem FixZ(int _fixz)
    {
        this.fixz = _fixz;
        return this;
    }

    internal GuidSetItem FixY(int _fixy)
    {
        this.fixy = _fixy;
        return this;
    }

    internal GuidSetItem FixX(int fixx)
    {
        this.fixx = fixx;
        return this;
    }

    internal GuidSetItem WaitSecond(float WaitTime)
    {
        this.waitTime = WaitTime;
        this.end = GuidEndCondition.WaitSecond;
        return this;
    }

    internal GuidSetItem WaitDataChange(string p)
    {
        this.end = GuidEndCondition.WaitDataChange;
        this.datachange = p;
        return this;
    }

    /// <summary>
    /// Changes only waitTime and keeps whatever end condition is already set.
    /// </summary>
    internal GuidSetItem SetWaitTime(float p)
    {
        this.waitTime = p;
        return this;
    }

    internal GuidSetItem WaitPageShow()
    {
        this.end = GuidEndCondition.WaitPageShow;
        return this;
    }

    internal GuidSetItem WaitFightResultBegin()
    {
        this.end = GuidEndCondition.WaitFightResultBegin;
        return this;
    }

    internal GuidSetItem WaitFightResultEnd()
    {
        this.end = GuidEndCondition.WaitFightResultEnd;
        return this;
    }

    /// <summary>
    /// Stores its fixed key in Text, overwriting any value from SetText. A SetText call chained
    /// afterwards would replace the key in turn.
    /// </summary>
    internal GuidSetItem WaitHaoYouTip()
    {
        this.end = GuidEndCondition.WaitSysTip;
        this.Text = "0hao";
        return this;
    }

    internal GuidSetItem WaitJiNengTip()
    {
        this.end = GuidEndCondition.WaitSysTip;
        this.Text = "9ji";
        return this;
    }

    internal GuidSetItem SetIndex(int p)
    {
        this.index = p;
        return this;
    }

    /// <summary>
    /// Appends to the existing list without clearing it, so repeated calls accumulate ids. Calling
    /// it with no arguments still sets end and leaves the list as it was.
    /// </summary>
    internal GuidSetItem WaitTaskListEnd(params int[] taskid)
    {
        this.end = GuidEndCondition.TaskListEnd;
        foreach (var task in taskid)
        {
            this.tasks.Add(task);
        }
        return this;
    }

    internal GuidSetItem SetPath(string p)
    {
        this.Path = p;
        return this;
    }

    /// <summary>
    /// Unlike the Wait tip methods, which write Text, this one puts its key in Path and so
    /// overwrites any SetPath value.
    /// </summary>
    internal GuidSetItem WhileJiNengTip()
    {
        this.end = GuidEndCondition.WhileSysTip;
        this.Path= "9ji";
        return this;
    }

	internal GuidSetItem JiangLiBegin()
	{
		this.end = GuidEndCondition.JiangLiBegin;
		return this;
	}

    internal GuidSetItem WaitMainScollPageEnd()
    {
        this.end = GuidEndCondition.WaitMainScollPageEnd;
        return this;
    }

    internal GuidSetItem JiangLiClose()
	{
		this.end = GuidEndCondition.JiangLiEnd;
		return this;
	}

	internal GuidSetItem FightSkipBegin()
	{
		this.end = GuidEndCondition.FightSkipBegin;
		return this;
	}

	internal GuidSetItem WaitBuildLevel(float WaitTime)
	{
		this.waitTime = WaitTime;
		this.end = GuidEndCondition.WaitBuildLevel;
		return this;
	}

    internal GuidSetItem ScaleBArrow(float p1, float p2)
    {
        this.bascx = p1;
        this.bascy = p2;
        return this;
    }

    internal GuidSetItem WaitBianDuiDrap()
    {
        this.end = GuidEndCondition.WaitBianDuiDrap;
        return this;
    }
	/// <summary>
	/// Shares gotoStep with MainMenuGoto, so whichever of the two runs last determines the step.
	/// </summary>
	internal GuidSetItem Goto(string gotoCondition, int gotoStep)
	{
		this.gotoCondition=gotoCondition;
		this.gotoStep=gotoStep;
		return this;
	}

    /// <summary>
    /// Writes its own pair of fields, independent of gotoCondition and gotoStep.
    /// </summary>
    internal GuidSetItem GotoWithActive(string _gotoActiveCondition, int _gotoSetp)
    {
        this.gotoActiveCondition = _gotoActiveCondition;
        this.gotoActiveStep = _gotoSetp;
        return this;
    }

    /// <summary>
    /// Raises gotoMenubool and replaces any gotoStep set earlier by Goto.
    /// </summary>
    internal GuidSetItem MainMenuGoto(int p)
    {
        this.gotoMenubool = true;
        this.gotoStep = p;
        return this;
    }

    /// <summary>
    /// Resets the head image name to its initial empty value.
    /// </summary>
    internal GuidSetItem SetDlgHeadImg()
    {
        this.dlgHeadImgName = string.Empty;
        return this;
    }

    internal GuidSetItem SetDlgHeadImg(string headname)
    {
        this.dlgHeadImgName = headname;
        return this;
    }

    /// <summary>
    /// Overrides dlPosFlag, which starts as true.
    /// </summary>
    internal GuidSetItem SetDlgHeadPos(bool b)
    {
        this.dlPosFlag = b;
        return this;
    }
}
