/*
 * Loads game configuration files by type and keeps one instance per type. The constructor maps
 * each config type to one or more file names. It then eagerly reads the error-code table, two text
 * files and two XML documents into shared fields. LoadConfig<T> looks up the type's files, reads
 * them through ReadStreamFile or ReadStreamFile2, hands the text or raw streams to the config
 * object, and caches the result in configPool so later calls skip the files. Every read prefers a
 * copy under AppContext.me._FileLocation and falls back to the streaming assets path.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using protoc;
using pEntitys.xml;
using pEntitys.Config;
using pEntitys.Base;

public class ConfigController : BaseCommand
{
	public Encoding DefaultEncoding = Encoding.UTF8;
	public string mNameStr = string.Empty;
	public string uesed = string.Empty;
	public FixRecord fixRecord = new FixRecord();
	/// <summary>
	/// Built when the class is first used, so the constructor's file reads run at that moment.
	/// </summary>
	public static readonly ConfigController me = new ConfigController();
	#region 配置映射
	//配置文件映射
	Dictionary<Type, List<string>> configFiles = new Dictionary<Type, List<string>>();
	//动态配置缓存池
	Dictionary<Type, object> configPool = new Dictionary<Type, object>();

	public ConfigController()
	{
		List<string> list = new List<string>();
		// The list is added before it is filled; the dictionary holds the same list object, so the
		// later Add still reaches it.
		configFiles.Add(typeof(BuildConfig), list);
		list.Add("gs_build_config.xml");

		list = new List<string>();
		list.Add("gs_jinjierenwu.xml");
		configFiles.Add(typeof(JinjierenwuConfig), list);

		list = new List<string>();
		list.Add("gs_vip_config.xml");
		configFiles.Add(typeof(VipConfig), list);

		list = new List<string>();
		list.Add("gs_vipDesc.xml");
		configFiles.Add(typeof(VipdescConfig), list);

		list = new List<string>();
		list.Add("gs_zhenxing.xml");
		configFiles.Add(typeof(ZhenxingConfig), list);

		list = new List<string>();
		list.Add("tableconfig.SPlayerLevelList");
		configFiles.Add(typeof(PlayerLevelConfig), list);

		list = new List<string>();
		list.Add("tableconfig.NormalItemList");
		configFiles.Add(typeof(ItemConfig), list);

		list = new List<string>();
		list.Add("gs_skill.xml");
		configFiles.Add(typeof(SkillConfig), list);

		list = new List<string>();
		list.Add("tableconfig.SOfficialList");
		configFiles.Add(typeof(OfficeConfig), list);

		list = new List<string>();
		list.Add("gs_gameshop.xml");
		configFiles.Add(typeof(GameShopConfig), list);

		list = new List<string>();
		// A type may own several files, and they are passed to its loader in this order.
		list.Add("tableconfig.CampIDNameList");
		list.Add("tableconfig.CityList");
		configFiles.Add(typeof(CityListConfig), list);

		list = new List<string>();
		list.Add("gs_shengxing.xml");
		configFiles.Add(typeof(ShengxingConfig), list);

		list = new List<string>();
		list.Add("gs_tui_tu.xml");
		configFiles.Add(typeof(TuituConfig), list);

		list = new List<string>();
		list.Add("gs_chenjiu.xml");
		configFiles.Add(typeof(ChenjiuConfig), list);

		list = new List<string>();
        list.Add("tableconfig.CardList");
        list.Add("tableconfig.CardQualityIDNameList");
		list.Add("tableconfig.XingGeIDNameList");
        // CampIDNameList is also registered for CityListConfig; each type reads its own copy of
        // the file.
        list.Add("tableconfig.CampIDNameList");
		list.Add("tableconfig.ZhiYeIDNameList");
		configFiles.Add(typeof(CardConfig), list);	

		list = new List<string>();
		list.Add("tableconfig.BaseLearnList");
		configFiles.Add(typeof(BaseLearnConfig), list);

		list = new List<string>();
		list.Add("gs_lianmeng.xml");
		configFiles.Add(typeof(LianMengConfig), list);

		list = new List<string>();
		list.Add("gs_dirtywords.xml");
		configFiles.Add(typeof(DirtywordConfig), list);


		list = new List<string>();
		list.Add("gs_battle.xml");
		configFiles.Add(typeof(BattleConfig), list);

		list = new List<string>();
		list.Add("gs_huangjin.xml");
		configFiles.Add(typeof(HuangJinConfig), list);

		// None of these reads is wrapped in a try, so an exception from any of them escapes the
		// constructor.
		readErrorcode(ReadStreamFile("error_code.proto", DefaultEncoding));
		uesed = ReadTextFile("gs_use.txt", DefaultEncoding);
		mNameStr = ReadTextFile("gs_randomname.txt", DefaultEncoding);
		XmlReaderSettings settings = new XmlReaderSettings();
		// A null resolver keeps the reader from fetching external DTDs or entities referenced by
		// the documents.
		settings.XmlResolver = null;
		XmlSerializer xs = new XmlSerializer(typeof(FixRecord));
		StreamReader sr = ReadStreamFile("1.txt", DefaultEncoding);
		fixRecord = (FixRecord)xs.Deserialize(XmlReader.Create(sr, settings));
		xs = new XmlSerializer(typeof(ReadmeConfig));
		sr = ReadStreamFile("gs_help.xml", DefaultEncoding);
		ReadmeConfig readme = (ReadmeConfig)xs.Deserialize(XmlReader.Create(sr, settings));
		// Publishes the help config through the static ReadmeConfig.me for use elsewhere.
		ReadmeConfig.me = readme;
	}
	#endregion

	#region 文本
	public string ReadTextFile(string filename, Encoding encode) {
		StreamReader reader = ReadStreamFile(filename, encode);
		string text = reader.ReadToEnd();
		return text;
	}
	#endregion

	#region IO
	/// <summary>
	/// Wraps the byte stream from ReadStreamFile2 in a reader with the given encoding; the caller
	/// owns the returned reader and must close it.
	/// </summary>
	public StreamReader ReadStreamFile(string filename, Encoding encode) {
        Stream stream = ReadStreamFile2(filename);
		StreamReader reader = new StreamReader(stream, encode);
        return reader;
    }

    /// <summary>
    /// Returns a readable stream for filename, trying the local cache path first. Otherwise it
    /// downloads the file from streaming assets with WWW and returns the bytes as a MemoryStream.
    /// </summary>
    public System.IO.Stream ReadStreamFile2(string filename) {
        string webpath = System.IO.Path.Combine(Application.streamingAssetsPath, filename);
        string localpath = System.IO.Path.Combine(AppContext.me._FileLocation, filename);
        FileInfo fileInfo = new FileInfo(localpath);
        Stream stream;
        if (fileInfo.Exists) {
            UnityEngine.Debug.Log("从缓存中读取配置:" + filename);
            stream = fileInfo.OpenRead();
        }
        else {
            WWW webFile = new WWW(webpath);
            // Spins without yielding, blocking the calling thread until the download finishes.
            while (!webFile.isDone) { }
            stream = new System.IO.MemoryStream(webFile.bytes);
            // Rewinds so that both the copy loop below and the caller read from the start.
            stream.Position = 0;
            // A cache copy is written only when the platform equals OSXDashboardPlayer; on any
            // other platform the file is fetched again on every call.
            if (Application.platform == RuntimePlatform.OSXDashboardPlayer) {
                if (!fileInfo.Directory.Exists) { fileInfo.Directory.Create(); }
                //生成文件在本地
                using (System.IO.FileStream fileStream = System.IO.File.Create(localpath)) {
                    int length = 2048;
                    byte[] buff = new byte[length];
                    while (true) {
                        length = stream.Read(buff, 0, buff.Length);
                        if (length > 0) {
                            fileStream.Write(buff, 0, length);
                        }
                        else {
                            break;
                        }
                    }
                }
                // The copy loop read the stream to its end, so rewinding hands the caller the full
                // content.
                stream.Position = 0;
            }
            webFile.Dispose();
            webFile = null;
        }
        return stream;
    }
	#endregion

	#region Error Code
	/// <summary>
	/// Parses lines such as NAME = 1001; // message into ErrorSE.me.Err, keyed by the number
	/// between = and ; with the text after // as the message. Lines without = are skipped. A line
	/// whose number does not parse, or whose code is already present, throws inside the try and is
	/// reported through Error, and reading then continues.
	/// </summary>
	void readErrorcode(StreamReader sr) {
		string strTemp = null;
		Regex RegNumber1 = new Regex(@"(?<=\=)[^\[\]]+(?=\;)");
		Regex RegNumber2 = new Regex(@"(?<=\/\/).*$");
		while ((strTemp = sr.ReadLine()) != null) {
			if (strTemp.Contains("=")) {
				try {
					int errorcode = int.Parse(RegNumber1.Match(strTemp).Value.Trim());
					string text = RegNumber2.Match(strTemp).Value.Trim();
					ErrorSE.me.Err.Add(errorcode, text);
				}
				catch (Exception ex) {
					Error(ex);
					UnityEngine.Debug.Log("reg1:" + RegNumber1.Match(strTemp).Value);
					UnityEngine.Debug.Log("reg2:" + RegNumber2.Match(strTemp).Value);
				}
			}
		}
	}

	/// <summary>
	/// Returns the cached instance for T, or builds one. T must be registered in the constructor,
	/// because configFiles[type] throws for unknown types. A BaseXmlConfig receives the text of
	/// each file with its comments removed; a BaseProtocConfig receives the raw streams.
	/// </summary>
	public T LoadConfig<T>() where T : class ,new()
	{
		{
			
			//加载本地
			//直接通过路径名
			Type type = typeof(T);
			dEvent(new LogEvent(LogEvent.Resource, "载入配置:" + type.ToString()));
			//缓存里面存在?
			if (configPool.ContainsKey(type))
			{
				return configPool[type] as T;
			}
			//配置文件路径
			T instance = new T();
			List<string> xmlFilePath = configFiles[type];
			if (instance is BaseXmlConfig)
			{
				List<string> xmlStrList = new List<string>();
				//遍历文件
				for (int i = 0; i < xmlFilePath.Count; i++)
				{
					string path = xmlFilePath[i];
					StreamReader sr = null;
					try
					{
						//读取所有内容
						sr = ReadStreamFile(path,DefaultEncoding);
						string temp = sr.ReadToEnd();
						//正则取出所有注释
						temp = Regex.Replace(temp, @"(?s)<!--.*?-->", string.Empty);
						xmlStrList.Add(temp);
					}
					catch (Exception e)
					{
						// A failed file is left out of the list, so LoadXml receives fewer strings
						// than there are paths.
						Error(e);
					}
					finally
					{
						if (sr != null)
						{
							sr.Close();
							sr.Dispose();
						}
					}
				}
				(instance as BaseXmlConfig).LoadXml(xmlStrList);
			}

			if (instance is BaseProtocConfig)
			{
				List<Stream> fsList = new List<Stream>();
				try
				{
					for (int i = 0; i < xmlFilePath.Count; i++)
					{
						string path = xmlFilePath[i];
						Stream fs = ReadStreamFile2(path);
						fsList.Add(fs);
					}
					(instance as BaseProtocConfig).LoadData(fsList);
				}
				catch (Exception e)
				{
					Error(e);
				}
				finally
				{
					// Closes every stream opened so far, including those opened before a failure.
					for (int i = 0; i < fsList.Count; i++)
					{
						if (fsList[i] != null)
						{
							fsList[i].Close();
							fsList[i].Dispose();
						}
					}
					fsList = null;
				}
			}
			//存入缓存
			configPool.Add(type, instance);
			return instance;
		}
	}
	#endregion
}
