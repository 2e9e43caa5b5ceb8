/// <summary>
/// Feature-unlock keys (FunctionConfig).
/// </summary>
public enum FunctionType
{
	None,
	dt稻田,
	lc粮仓,
	by兵营,
	mb募兵,
	gn功能,
	xl修炼所,
	zz征战,
	hy好友,
	wj武将,
	bd编队,
	xj星级,
	gz官职,
	hd活动,
	zs征收,
	rh融魂,
	sl试炼,
	lm联盟,
	wt委托,
	qh强化,
	jy交易,
	dj道具,
	hz会战,
	bw功能,
	hj黄巾连破
}
