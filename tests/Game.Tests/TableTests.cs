/*
 * Checks two config loaders directly, with no client or server: the dirty-word table read from its
 * XML asset, and the city tables read from protobuf streams built in the test.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ProtoBuf;
using pEntitys.Config;
using pEntitys.xml;
using protoc.tableconfig;
using Xunit;

public class TableTests
{
	[Fact]
	public void DirtywordTableLoadsFromItsFileWithoutCommentsOrRepeats()
	{
		// ConfigController strips comments before handing the text to LoadXml.
		string text = File.ReadAllText(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_dirtywords.xml"));
		// (?s) lets . cross line ends, and the lazy .*? stops at the first -->. So each comment is
		// removed on its own and the text between comments stays.
		text = Regex.Replace(text, @"(?s)<!--.*?-->", string.Empty);
		DirtywordConfig config = new DirtywordConfig();
		config.LoadXml(new List<string> { text });
		Assert.Equal(new[] { "傻瓜", "混蛋", "管理员" }, config.dirtywordList);
	}

	/// <summary>
	/// Serializes a table with protobuf-net into memory and rewinds to 0 so the loader reads from
	/// the start. The caller receives the open stream.
	/// </summary>
	static Stream Write<T>(T table)
	{
		MemoryStream stream = new MemoryStream();
		Serializer.Serialize(stream, table);
		stream.Position = 0;
		return stream;
	}

	[Fact]
	public void CityTablesAreReadFromTheirStreamsInOrder()
	{
		CampIDNameList camps = new CampIDNameList();
		camps.record.Add(new CampIDNameRecord { id = 1, name = "Wei", cheng_zhu_id = 7 });
		camps.record.Add(new CampIDNameRecord { id = -1, name = "None" });
		CityList cities = new CityList();
		cities.record.Add(new CityRecord { id = 12, name = "Xuchang", campid = 1 });

		CityListConfig config = new CityListConfig();
		// The loader is handed the camp list first and the city list second.
		config.LoadData(new List<Stream> { Write(camps), Write(cities) });

		Assert.Equal(7u, config.CampDict[1].cheng_zhu_id);
		// Camp id -1 comes back under uint.MaxValue, the same bits read as unsigned.
		Assert.Equal("None", config.CampDict[uint.MaxValue].name);
		Assert.Equal("Xuchang", config.CityRecords[12].name);
		Assert.Equal(1, config.CityRecords[12].campid);
	}
}
