/// <summary>
/// What ends a guide step (GuidSetItem.end); GuidView waits for it before the next step.
/// </summary>
public enum GuidEndCondition
{
	WaitUI,
	ClickTarget,
	WaitCloseUI,
	TaskEnd,
	WaitSecond,
	WaitDataChange,
	WaitPageShow,
	WaitFightResultBegin,
	WaitFightResultEnd,
	WaitSysTip,
	TaskListEnd,
	WhileSysTip,
	JiangLiBegin,
	WaitMainScollPageEnd,
	JiangLiEnd,
	FightSkipBegin,
	WaitBuildLevel,
	WaitBianDuiDrap
}
