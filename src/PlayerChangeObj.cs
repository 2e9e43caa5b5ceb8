/// <summary>
/// What a DataChangeEvent.PlayerChange changed, named after PlayerBaseData's fields.
/// </summary>
public enum PlayerChangeObj
{
	all,
	food,
	gold,
	np,
	exp,
	yuan_bao,
	binglizhi,
	curcity,
	lianmeng,
	jingPo,
	yaoHun,
	war,
	chenjiudiansum,
	head_pic_id,
	vip_level,
	title_id
}
