/// <summary>
/// A unit's animation state; each name is the clip BaseBing.ChangeAction plays.
/// </summary>
public enum BingActions
{
	daiji,
	pao,
	gongji,
	shouji,
	shanbi,
	shifang,
	hengsao,
	jianta
}
