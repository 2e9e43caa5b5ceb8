/// <summary>
/// What a guide step shows (GuidSetItem.type): Dlg a dialog with Text and the dlgHeadImgName
/// portrait, Arrow an arrow with Text at the step's target, Wait nothing. FightSkipBegin shows
/// nothing and by default waits for the fight's skip.
/// </summary>
public enum GuidSetType
{
	Dlg,
	Arrow,
	Wait,
	FightSkipBegin
}
