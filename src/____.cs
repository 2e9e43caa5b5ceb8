/*
 * FunctionConfig keeps one FunctionSet per FunctionType in Sets, and Packs can also index sets by
 * protocol type. The shared instance me is built when the type is first used, and its constructor
 * fills the table through Demo. Each entry gets a label through Readme and an unlock condition,
 * either a taskid or an exp value. The last entry reads its exp from ConfigController at that
 * time, so that config must be loadable when me is first touched.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// 功能配置
/// </summary>
[Serializable]
public class FunctionConfig
{
	/// <summary>
	/// 按类型分类的设置组
	/// </summary>
	public SerializableDictionary<FunctionType, FunctionSet> Sets 
		= new SerializableDictionary<FunctionType, FunctionSet>();
	public SerializableDictionary<protoc.ProtocType, FunctionSet> Packs
		= new SerializableDictionary<protoc.ProtocType, FunctionSet>();
	public static readonly FunctionConfig me = new FunctionConfig();
	public FunctionConfig()
	{
		Demo();
	}
	/// <summary>
	/// The same set object is registered in both Sets and Packs.
	/// </summary>
	public FunctionSet Add(FunctionType _type,protoc.ProtocType _type2)
	{
		FunctionSet set = new FunctionSet(_type);
		set.ProtocType = _type2;
		this.Sets.Add(set.type, set);
		this.Packs.Add(_type2, set);
		return set;
	}
	/// <summary>
	/// Registers only in Sets. Demo uses only this overload, so Demo leaves Packs empty.
	/// </summary>
	public FunctionSet Add(FunctionType _type)
	{
		FunctionSet set = new FunctionSet(_type);
		this.Sets.Add(set.type,set);
		return set;
	}
	public void Demo()
	{
		Add(FunctionType.dt稻田).Readme("稻田").taskid=657;
		Add(FunctionType.lc粮仓).Readme("粮仓").taskid=657;
		Add(FunctionType.by兵营).Readme("兵营").taskid=657;
		Add(FunctionType.mb募兵).Readme("募兵").taskid=657;
		Add(FunctionType.gn功能).Readme("功能").taskid=620;
		Add(FunctionType.xl修炼所).Readme("修炼所").taskid=650;
		Add(FunctionType.zz征战).Readme("征战").taskid=620;
		Add(FunctionType.hy好友).Readme("好友").taskid=659;
		Add(FunctionType.wj武将).Readme("武将").taskid=657;
		Add(FunctionType.bd编队).Readme("编队").taskid=657;
		Add(FunctionType.xj星级).Readme("升星").taskid=661;
		Add(FunctionType.gz官职).Readme("封官").taskid=666;
		Add(FunctionType.hd活动).Readme("活动").taskid=620;
		Add(FunctionType.zs征收).Readme("征收").taskid=664;
		Add(FunctionType.rh融魂).Readme("融魂").exp = 0;
		Add(FunctionType.sl试炼).Readme("试炼").exp=300;
		Add(FunctionType.lm联盟).Readme("联盟").exp=500;
		Add(FunctionType.wt委托).Readme("委托").exp=500;
		Add(FunctionType.qh强化).Readme("强化").exp=2500;
		Add(FunctionType.jy交易).Readme("交易").exp=4000;
		Add(FunctionType.dj道具).Readme("道具").exp = 4000;
		Add(FunctionType.hz会战).Readme("会战").exp=6000;
		Add(FunctionType.bw功能).Readme("bossWar").exp = 500;
		// The configured openExp is cast to int, which truncates any fraction.
		Add(FunctionType.hj黄巾连破).Readme("黄巾连破").exp=(int)ConfigController.me.LoadConfig<pEntitys.xml.HuangJinConfig>().openExp;
	}
}

[Serializable]
public class FunctionSet
{
	/// <summary>
	/// 功能名称
	/// </summary>
	public FunctionType type;
	public int exp;//开启的权限经验
	public int taskid;//开启所需任务
	public protoc.ProtocType ProtocType;
	public String label;
	public FunctionSet(FunctionType _type)
	{
		this.type = _type;
	}
	public String _Readme;
	/// <summary>
	/// Sets only ProtocType, and it does not add the set to Packs.
	/// </summary>
	public FunctionSet SetProtoc(protoc.ProtocType _type)
	{
		ProtocType = _type;
		return this;
	}

	/// <summary>
	/// Returns the same set so that Demo can chain a field assignment.
	/// </summary>
	internal FunctionSet Readme(string p)
	{
		this._Readme = p;
		return this;
	}
}
