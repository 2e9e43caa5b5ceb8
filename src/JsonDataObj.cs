/*
 * Serializable reply holding an error code and a result string.
 */
using System;

[Serializable]
public class JsonDataObj
{

	public JsonDataObj()
	{

	}
	public int errorcode
	{
		get;
		set;
	}

	public string result
	{
		get;
		set;
	}
}
