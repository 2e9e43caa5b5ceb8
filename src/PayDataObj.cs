/*
 * Serializable payment reply holding errorcode, result, money, yuanbao, orderid, Title and Sign.
 */
using System;

[Serializable]
public class PayDataObj
{

	public PayDataObj()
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

	public double money
	{
		get;
		set;
	}

	public int yuanbao
	{
		get;
		set;
	}

	public string orderid
	{
		get;
		set;
	}

	public string Title
	{
		get;
		set;
	}

	public string Sign
	{
		get;
		set;
	}

}
