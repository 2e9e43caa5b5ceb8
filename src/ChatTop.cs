/*
 * Mirrors the cached chat lines in ChatSE.me.allCachStr into a text list whenever a ChatNtf chat
 * change or a SystemMessage packet arrives, replacing the list contents each time. At registration
 * it stays visible unless AppContext.me.isGuid is set and EndTasks lacks 620.
 */
using UnityEngine;
using NbLab.U3D.Event;
public class ChatTop : BaseView { 
	public override void onRegister ()
	{ 
		textList = transform.FindChild("Text List").GetComponent<UITextList>();    
		addEventListener(ChatEvent.ChatChange,onChatChange); 
		reciveListener(protoc.ProtocType.SystemMessage,onSystem);
		if (AppContext.me.isGuid == false) 
		{  
			gameObject.SetActive(true);
		}  
		else if(AppContext.me.EndTasks.Contains(620) ==true)
		{ 
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}

	} 

	private void onChatChange(CEvent evt)
	{
		ChatEvent e = evt.toEvent<ChatEvent>();
		// An empty cache leaves the current lines in place.
		if (e.ChangeObj == "ChatNtf" && ChatSE.me.allCachStr.Count > 0)
		{
			textList.Clear();
			foreach(string temp in ChatSE.me.allCachStr)
			{
				textList.Add(temp);					
			}
		}   
	} 

	private void onSystem(ReviceEvent evt)
	{
			if (ChatSE.me.allCachStr.Count > 0)
			{
				textList.Clear();
   		 		foreach(string temp in ChatSE.me.allCachStr)
   		 		{
   		 				textList.Add(temp);					
				}	
			}
	} 
	  
	private UITextList textList;
	private UILabel text;
	Transform panel;
}
