/*
 * Keeps task state sent by the server and passes each change on to the UI as an event. onRegister
 * connects the network and Python-message handlers; the accepted tasks, the WeiTuo count and the
 * JinJie dictionary are replaced or patched as messages arrive, and each change fires a RenWuEvent
 * or a DataChangeEvent. WeiTuo lists come back through onPyTalkDialog after npcSelect sends the
 * request, and OpenWeiTuo sets waitOpen so the WeiTuo window opens once the first left-hand list
 * arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protoc.gameproto;
using protoc;
public class TaskSE : BaseCommand
{
	/// <summary>
	/// A task's state as the server reports it (TaskItem.state): 1 is done, its award not yet taken.
	/// </summary>
	public enum TASKSTATE
	{
		UNFINISH = 0,
		FINISH = 1
	}


	/// <summary>
	/// Shared instance holding all of this state; other code reads the fields through me.
	/// </summary>
	public static TaskSE me=new TaskSE();
	/// <summary>
	/// Null until an AcceptTaskList or UpdateAcceptTask message arrives, and replaced as a whole by
	/// each AcceptTaskList.
	/// </summary>
	public List<CurAcceptTask> acceptTasks;
	//委托
	public int curWeiTuoCount;
	public int weiTuoTotal;
	private bool waitFight;
	/// <summary>
	/// Set by OpenWeiTuo and cleared by the next left-list dialog, so the window is shown once per
	/// open request and later refreshes only update the data.
	/// </summary>
	private bool waitOpen;
	/// <summary>
	/// JinJie tasks keyed by task id; onJinJieTaskNtf rebuilds it and the update and remove
	/// handlers patch it.
	/// </summary>
	public Dictionary<int, JinJieObject> JinJieDict = new Dictionary<int, JinJieObject>();
	public override void onRegister ()
	{
		reciveListener(ProtocType.JinJieTaskNtf, onJinJieTaskNtf);
		reciveListener(ProtocType.UpdateJinJieTaskNtf, onUpdateJinJieTaskNtf);
		reciveListener(ProtocType.RemoveEndJinJieTaskNtf, onRemoveEndJinJieTaskNtf);
		reciveListener(ProtocType.UpdateAcceptTask, onUpdateAcceptTask);
		reciveListener(ProtocType.AcceptTaskList, onAcceptTaskList);

		reciveListener(ProtocType.UpdateWeiTuoCount, onUpdateWeiTuoCount);
		
		recivePyListener(PythonMsgType.PyTalkDialog,onPyTalkDialog);

		reciveListener(ProtocType.ReoprtWarLog, onViewWar);

	}
	/// <summary>
	/// Refreshes only when the WeiTuo view is open on the middle layer; otherwise this handler does
	/// nothing with the war log message.
	/// </summary>
	private void onViewWar(ReviceEvent evt) {
		if(AppContext.me.ViewController.CheckView(UI.weiTuoUI,UILayer.middle)){//在委托界面
			Debug.Log("进入战斗了，刷新委拖");
			npcSelect(0,98,"0");
		}
	}
	/// <summary>
	/// 打开委拖界面
	/// </summary>
	public void OpenWeiTuo() {
		if (AppContext.me.CheckFunc(FunctionType.wt委托)) {
			waitOpen = true;
			waitFight = true;
			npcSelect(0, 98, "0");
		}
	}
	/// <summary>
	/// 刷新委拖
	/// </summary>
	public void RefWeiTuo() {
		npcSelect(0, 98, "0");
	}
	/// <summary>
	/// Sends the selection and, unless BossWarSE.me.isGJ is set, shows a loading indicator. The
	/// current-list and top-list dialog replies close it, but the left-list reply does not. Every
	/// WeiTuo refresh in this class calls with id 0, r1 98 and r2 "0".
	/// </summary>
	public void npcSelect(int id,int r1,string r2){
		ChoseNPCSelection ns = new ChoseNPCSelection ();
		ns.id = id;
		ns.return_1 = r1;
		ns.return_2 = r2;
		Send (ProtocType.ChoseNPCSelection,ns);
		if(!BossWarSE.me.isGJ){
			AppContext.me.ShowXiaoJuHua("数据读取中，请稍等...");
		}
	}
	/// <summary>
	/// 委拖列表（左边）
	/// </summary>
	[HideInInspector]
	public List<TaskItem> LeftItems;
	/// <summary>
	/// 当前委拖列表（上边）
	/// </summary>
	[HideInInspector]
	public List<TaskItem> SelectItems;
	/// <summary>
	/// 明信物列表（下边）
	/// </summary>
	[HideInInspector]
	public List<TaskItem> MinXinItems;

	
	/// <summary>
	/// Routes on the dialog type: each WeiTuo list type replaces its own list and fires
	/// _weiTuoChange with a tag naming that list; all other types are ignored.
	/// </summary>
	public void onPyTalkDialog(PyEvent evt)
	{
		PyTalkDialog msg = evt.GetMsg<PyTalkDialog>();
		PyDialogType type = msg.dlg_type;
		switch (type)
		{
		case PyDialogType.e_not_show_dlg:
			break;
		case PyDialogType.e_wei_tuo_dlg:
			LeftItems = msg.items;
			dEvent(new RenWuEvent(RenWuEvent._weiTuoChange,"left"));
			if (waitOpen) {
				waitOpen = false;
				UIShow (UI.weiTuoUI).MiniLoader ().dEvent ();
			}
			break;
		case PyDialogType.e_cur_wei_tuo_dlg:
			SelectItems = msg.items;
			dEvent(new RenWuEvent(RenWuEvent._weiTuoChange,"select"));
			AppContext.me.CloseXiaoJuHua();
			break;
		case PyDialogType.e_wei_tuo_top_dlg:
			MinXinItems = msg.items;
			dEvent(new RenWuEvent(RenWuEvent._weiTuoChange,"minxin"));
			AppContext.me.CloseXiaoJuHua();
			break;
		case PyDialogType.e_zhen_ji_dlg:
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 接任务列表
	/// </summary>
	private void onAcceptTaskList(ReviceEvent evt) {
		AcceptTaskList msg = evt.GetMsg<AcceptTaskList>();
		acceptTasks = msg.tasks;
		dEvent (new RenWuEvent (RenWuEvent._updateTask));
	}
	/// <summary>
	/// 刷新任务
	/// </summary>
	private void onUpdateAcceptTask(ReviceEvent evt) {
		UpdateAcceptTask msg = evt.GetMsg<UpdateAcceptTask>();
		// The empty list lets the loop run and the event fire even before a full list has arrived;
		// a task whose id is not already in the list is dropped, not added.
		if (acceptTasks == null) {
			acceptTasks = new List<CurAcceptTask> ();
		}
		for (int i = 0; i < acceptTasks.Count; i++) {
			CurAcceptTask thisAcceptTask = acceptTasks[i];
			if (thisAcceptTask.id == msg.task.id) {
				acceptTasks [i] = msg.task;
			}
		}
		dEvent (new RenWuEvent (RenWuEvent._updateAcceptTask));
	}
	/// <summary>
	/// 刷新委拖数量
	/// </summary>
	private void onUpdateWeiTuoCount(ReviceEvent evt) {
		UpdateWeiTuoCount msg = evt.GetMsg<UpdateWeiTuoCount>();
		curWeiTuoCount = msg.curCount;
		weiTuoTotal = msg.total;
		dEvent (new RenWuEvent (RenWuEvent._countChange));
	}
	public void onRemoveEndJinJieTaskNtf(ReviceEvent evt)
	{
		RemoveEndJinJieTaskNtf msg = evt.GetMsg<RemoveEndJinJieTaskNtf>();
		// An unknown id is ignored, but both events still fire, and JinJieRemoved carries the id.
		if ( JinJieDict.ContainsKey(msg.id) )
		{
			JinJieDict.Remove(msg.id);
		}
		dEvent(new DataChangeEvent(  DataChangeEvent.JinJieChange ));

		dEvent(new DataChangeEvent(  DataChangeEvent.JinJieRemoved,msg.id ));
	}

	/// <summary>
	/// Returns true at the first JinJie task whose State is 1; returns false when none has it or
	/// the dictionary is empty.
	/// </summary>
	public bool CheckState()
	{
		foreach ( var item in JinJieDict )
		{
			if ( item.Value.State == 1 )
			{
				return true;
			}

		}
		return false;
	}

	public void onUpdateJinJieTaskNtf(ReviceEvent evt)
	{
		UpdateJinJieTaskNtf msg = evt.GetMsg<UpdateJinJieTaskNtf>();
		JinJieObject temp = new JinJieObject(msg.task);
		// An existing id is overwritten with a fresh object, so isNew is not carried over. Only an
		// id seen for the first time gets isNew and a JinJieAdded event, which fires before
		// JinJieChange.
		if ( JinJieDict.ContainsKey(msg.task.id) ) 
		{
			JinJieDict[msg.task.id] = temp;
		}
		else
		{
			JinJieDict.Add(msg.task.id,temp);

			temp.isNew = true;

			dEvent(new DataChangeEvent(  DataChangeEvent.JinJieAdded ));
		}
		dEvent(new DataChangeEvent(  DataChangeEvent.JinJieChange ));
	}

	public void onJinJieTaskNtf(ReviceEvent evt)
	{
		// Clearing first makes the dictionary match the message exactly; Dictionary.Add throws if
		// the message repeats an id.
		JinJieDict.Clear();

		JinJieTaskNtf msg = evt.GetMsg<JinJieTaskNtf>();
		foreach (var item in msg.tasks) 
		{
			JinJieObject jinjieObj = new JinJieObject(item);
			JinJieDict.Add(item.id , jinjieObj);
		}

		dEvent(new DataChangeEvent(  DataChangeEvent.JinJieChange ));

		// Marks that the first full JinJie list has arrived; later lists leave the flag unchanged.
		if ( !AppContext.me.JinJieTaskInit )
		{
			AppContext.me.JinJieTaskInit = true;
		}
	}



}
