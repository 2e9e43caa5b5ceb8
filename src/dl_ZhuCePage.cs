/*
 * Registers a new account by posting the account, password and phone fields to CreateUser.aspx at
 * the app's web gate, then checks the pending request once per frame in Update. onRegister must
 * run first to bind the three input fields. A JSON reply with errorcode 0 copies the credentials
 * into MainUserInfo's login inputs and switches back to that page; otherwise the error is shown.
 * The busy indicator opened on click is closed however the request ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class dl_ZhuCePage : BaseView
{
	public DengLuUI DengLu;
	
	UIInput AccountInfo;
	
	UIInput Password1;
	
	UIInput Phone;
	
	public dl_MainUserInfo MainUserInfo;
	
	
	public dl_ZhuCePage()
	{
		
	}
	
	public override void onRegister()
	{
		base.onRegister();
		AccountInfo = this.transform.FindChild("AccountInfo").FindChild ("Input").GetComponent<UIInput>();
		Password1 = this.transform.FindChild("Password1").FindChild("Input").GetComponent<UIInput>();

		Phone = this.transform.FindChild("Phone").FindChild("Input").GetComponent<UIInput>();

	}

	/// <summary>
	/// Non-null only while a registration request is in flight; Update nulls it after handling so
	/// each reply is processed once.
	/// </summary>
	UnityEngine.WWW www;

	
	public override void Update ()
	{
		base.Update ();

		if (www != null && www.isDone)
		{
			if (!string.IsNullOrEmpty(www.error))//出错了
			{
				//显示错误信息
				if (www.error.Contains("connect failed"))
				{
					Error("注册失败:无法连接注册服务器");
				}
				else
				{
					Error("注册失败:"+www.error);
				}
			}
			else
			{
				try
				{
					// Malformed replies throw here and are reported as a registration failure by
					// the catch.
					JsonDataObj result=JsonMapper.ToObject<JsonDataObj>(www.text);
					if (result.errorcode==0)
					{
						Warn("注册成功");
						MainUserInfo.InputName.value=AccountInfo.value;
						MainUserInfo.InputPwd.value=Password1.value;
						
						DengLu.ChangeUI("MainUserInfo");
					}
					else
					{
						Error(result.result);
					}
				}
				catch (Exception ex)
				{
					Error("注册失败:"+ex.Message);
				}
			}
			AppContext.me.CloseXiaoJuHua();
			www = null;
		}
	}
	
	public override void UI_OnClick (NGUIEvent evt)
	{
		base.UI_OnClick (evt);
		switch (evt.Targert.name)
		{
		case "btnReg":
			AppContext.me.ShowXiaoJuHua("创建角色中");
			
			UnityEngine.WWWForm form = new UnityEngine.WWWForm();
			form.AddField("UserName", AccountInfo.value);//获取输入账号
			form.AddField("PassWord", Password1.value);//获取输入密码
			// Only one password input is bound, so its value also fills the confirmation field.
			form.AddField("SecondPassWord", Password1.value);
			form.AddField("Phone", Phone.value);
			www = new UnityEngine.WWW(AppContext.me.WebGate+"/CreateUser.aspx",form);
			break;
		case "btnBack":
			
			DengLu.ChangeUI("MainUserInfo");
			break;
		}
	}
	static System.Collections.Generic.Dictionary<string, int> jy;
}
