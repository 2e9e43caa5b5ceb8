/// <summary>
/// The kind of one step of a skill's script (SkillSet).
/// </summary>
public enum SetItemType
{
	ChangeAction,
	ChangeState,
	RemoveState,
	ChangeWether,
	WaitSecond,
	UIShakeWait,
	ActionHeadTip,
	TargetsHeadTip,
	TargetsPostion,
	ActionShangHaiTimeOut,
	TargetsShangHaiTimeOut,
	ActionHuiFuTimeOut,
	TargetsHuiFuTimeOut,
	TActionWaitEff,
	TTargetsWaitEff,
	BActionWaitEff,
	BTargetsWaitEff
}
