/*
 * Maps numeric SDK result codes to Chinese descriptions. The static constructor fills the map
 * once, before errDict is first used. Codes 100–104 cover cancelled or failed login and payment,
 * the 2xx codes cover bad or missing request values and order states, and 300 means no interface
 * access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class DLCode
{
	public static Dictionary<int,String> errDict = new Dictionary<int, String>();
	/// <summary>
	/// Dictionary.Add throws on a repeated key, which would make the type initializer fail and
	/// leave DLCode unusable.
	/// </summary>
	static DLCode()
	{
		errDict.Add(100, "用户取消登录");
		errDict.Add(101, "系统错误");
		errDict.Add(103, "用户取消支付");
		errDict.Add(104, "支付失败");
		errDict.Add(201, "app_id 错误");
		errDict.Add(210, "sig 为空");
		errDict.Add(211, "app_key 错误");
		errDict.Add(220, "token 为空");
		errDict.Add(221, "token 错误");
		errDict.Add(222, "token 超时，表示用户登录授权已超时，需引导用户重新登录，并更新接口访问令牌。（注：访问令牌的有效时长是 7 天）");
		errDict.Add(223, "mid 错误");
		errDict.Add(230, "money 错误");
		errDict.Add(231, "最小支付金额为 0.01 元");
		errDict.Add(232, "time 错误");
		errDict.Add(233, "time 已超时");
		errDict.Add(234, "order_no 错误");
		errDict.Add(235, "order_no 为空");
		errDict.Add(236, "payment_key 错误");
		errDict.Add(237, "订单已被支付");
		errDict.Add(238, "不存在相关支付记录");
		errDict.Add(239, "订单未支付成功");
		errDict.Add(240, "不可重复退款");
		errDict.Add(300, "没有接口访问权限（注：出现时可联系当乐技术人员确认权限是否开通）");
	}
}
