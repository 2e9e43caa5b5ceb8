using System.Collections.Generic;
using NbLab.U3D.Event;
using UnityEngine;

/// <summary>
/// The new-player guide, on the scene object GuidRoot. Once the game is entered, while
/// AppContext.isGuid holds and SkipGuid does not, it runs the GuidSetConfig set of the lowest
/// task id that the server has given as an advancement task (TaskSE.JinJieDict), that is not in
/// EndTasks and that has not run yet in this session. While idle, isRunging is false and
/// CurrentSet null. Each step shows its dialog or arrow on the GuidPreb overlay and waits for its
/// end condition; the step's waitTime then delays the next one. PasueGuid holds the step and
/// hides the overlay. Begin and end are raised as HelpEvent.GuidBegin and GuidEnd with
/// TabIndex = the task id.
/// </summary>
public class GuidView : BaseView
{
	public bool isRunging;
	public GuidSet CurrentSet;
	private GuidSetItem currentItem;

	private bool inGame;
	private List<int> finished = new List<int>();
	private List<int> removedTasks = new List<int>();
	private List<string> shownTips = new List<string>();
	private Dictionary<string, GuidEndCondition> eventEnds = new Dictionary<string, GuidEndCondition>();

	private bool ownTaskGone;
	private bool stepDone;
	private float delay;
	private string stepEvent;
	private GameObject target;
	private GuidClickWatch watch;

	private GameObject panel;
	private bool panelAsked;

	public override void onRegister()
	{
		base.onRegister();
		addEventListener(DataChangeEvent.EnterGame, onEnterGame);
		addEventListener(DataChangeEvent.JinJieChange, onTaskChange);
		addEventListener(DataChangeEvent.TaskList, onTaskChange);
		addEventListener(DataChangeEvent.JinJieRemoved, onJinJieRemoved);
		addEventListener(HelpEvent.NoGuid, onNoGuid);
		addEventListener(ViewEvent.Loaded, onViewLoaded);
		addEventListener(ViewEvent.Closed, onViewClosed);
		addEventListener(TipEvent.SysTip, onSysTip);

		// End conditions that are one event each.
		eventEnds[HelpEvent.PageShow] = GuidEndCondition.WaitPageShow;
		eventEnds[HelpEvent.MainScollPageEnd] = GuidEndCondition.WaitMainScollPageEnd;
		eventEnds[FightEvent.ResultBegin] = GuidEndCondition.WaitFightResultBegin;
		eventEnds[FightEvent.ResultEnd] = GuidEndCondition.WaitFightResultEnd;
		eventEnds[FightEvent.SkipBegin] = GuidEndCondition.FightSkipBegin;
		eventEnds[TipEvent.JiangLiBegin] = GuidEndCondition.JiangLiBegin;
		eventEnds[TipEvent.JiangLiEnd] = GuidEndCondition.JiangLiEnd;
		eventEnds[DataChangeEvent.BuildUpgradeChange] = GuidEndCondition.WaitBuildLevel;
		eventEnds[DataChangeEvent.BianDuiDrag] = GuidEndCondition.WaitBianDuiDrap;
		foreach (string type in eventEnds.Keys)
		{
			addEventListener(type, onStepEvent);
		}
	}

	#region start and end

	private void onEnterGame(CEvent e)
	{
		inGame = true;
		TryBegin();
	}

	private void onTaskChange(CEvent e)
	{
		TryBegin();
	}

	private void onJinJieRemoved(CEvent e)
	{
		DataChangeEvent evt = e.toEvent<DataChangeEvent>();
		int id = int.Parse(evt.Data.ToString());
		if (!removedTasks.Contains(id))
		{
			removedTasks.Add(id);
		}
		// A guide whose own task is gone has nothing left to lead to; it ends on the next frame,
		// after every listener has seen the removal (AppContext records it in EndTasks).
		if (isRunging && CurrentSet.Taskid == id)
		{
			ownTaskGone = true;
		}
	}

	private void onNoGuid(CEvent e)
	{
		if (isRunging)
		{
			ClearStep();
			CurrentSet = null;
			currentItem = null;
			isRunging = false;
			ShowPanel(false);
		}
	}

	/// <summary>
	/// Only the GuidView that AppContext uses runs guides.
	/// </summary>
	private void TryBegin()
	{
		if (isRunging || !inGame)
		{
			return;
		}
		AppContext app = AppContext.me;
		if (app.GuidUI != this || !app.isGuid || app.SkipGuid)
		{
			return;
		}
		GuidSet found = null;
		foreach (GuidSet set in GuidSetConfig.me.Sets.Values)
		{
			if (finished.Contains(set.Taskid) || TaskDone(set.Taskid))
			{
				continue;
			}
			if (!TaskSE.me.JinJieDict.ContainsKey(set.Taskid))
			{
				continue;
			}
			if (found == null || set.Taskid < found.Taskid)
			{
				found = set;
			}
		}
		if (found != null)
		{
			Begin(found);
		}
	}

	/// <summary>
	/// A set saved part way (a step with isSave) goes on from the key step at or after the saved
	/// index.
	/// </summary>
	private void Begin(GuidSet set)
	{
		CurrentSet = set.Clone();
		ownTaskGone = false;
		string key = SaveKey(set.Taskid);
		if (PlayerPrefs.HasKey(key))
		{
			CurrentSet.Index = PlayerPrefs.GetInt(key);
		}
		isRunging = true;
		HelpEvent begin = new HelpEvent(HelpEvent.GuidBegin);
		begin.TabIndex = set.Taskid;
		dEvent(begin);
		NextStep();
	}

	private void End()
	{
		int taskid = CurrentSet.Taskid;
		ClearStep();
		PlayerPrefs.DeleteKey(SaveKey(taskid));
		finished.Add(taskid);
		CurrentSet = null;
		currentItem = null;
		isRunging = false;
		ShowPanel(false);
		HelpEvent end = new HelpEvent(HelpEvent.GuidEnd);
		end.TabIndex = taskid;
		dEvent(end);
		TryBegin();
	}

	private string SaveKey(int taskid)
	{
		return "Guid_" + PlayerSE.me.PlayerID + "_" + taskid;
	}

	private bool TaskDone(int taskid)
	{
		return removedTasks.Contains(taskid) || AppContext.me.EndTasks.Contains((uint)taskid);
	}

	#endregion

	#region steps

	private void NextStep()
	{
		GuidSetItem item = CurrentSet.Next();
		if (item == null)
		{
			End();
			return;
		}
		StartStep(Branch(item));
	}

	/// <summary>
	/// A step jumps by gotoStep (relative, so 1 skips the step itself) when the main menu is open
	/// (MainMenuGoto) or the view named by gotoCondition is open, and by gotoActiveStep when the
	/// object at the path gotoActiveCondition is active. A jump out of the set is ignored.
	/// </summary>
	private GuidSetItem Branch(GuidSetItem item)
	{
		for (int n = 0; n < CurrentSet.Items.Count; n++)
		{
			int step = 0;
			if (item.gotoMenubool && AppContext.me.MainIsOpen)
			{
				step = item.gotoStep;
			}
			else if (!string.IsNullOrEmpty(item.gotoCondition) && IsOpen(item.gotoCondition))
			{
				step = item.gotoStep;
			}
			else if (!string.IsNullOrEmpty(item.gotoActiveCondition) && GameObject.Find(item.gotoActiveCondition) != null)
			{
				step = item.gotoActiveStep;
			}
			int to = CurrentSet.Index + step;
			if (step == 0 || to < 0 || to >= CurrentSet.Items.Count)
			{
				return item;
			}
			item = CurrentSet.Goto(step);
		}
		return item;
	}

	private void StartStep(GuidSetItem item)
	{
		ClearStep();
		currentItem = item;
		if (item.isSave)
		{
			PlayerPrefs.SetInt(SaveKey(CurrentSet.Taskid), CurrentSet.Index);
		}
		switch (item.end)
		{
			case GuidEndCondition.WaitUI:
				if (string.IsNullOrEmpty(item.ui) || IsOpen(item.ui))
				{
					Done();
				}
				break;
			case GuidEndCondition.WaitCloseUI:
				if (!IsOpen(item.ui))
				{
					Done();
				}
				break;
			case GuidEndCondition.WaitSecond:
				Done();
				break;
			case GuidEndCondition.WaitDataChange:
				if (string.IsNullOrEmpty(item.datachange))
				{
					Done();
				}
				else
				{
					stepEvent = item.datachange;
					addEventListener(stepEvent, onDataChange);
				}
				break;
		}
		ApplyStep();
	}

	/// <summary>
	/// The end condition is met; the next step comes waitTime seconds later.
	/// </summary>
	private void Done()
	{
		if (!stepDone)
		{
			stepDone = true;
			delay = currentItem.waitTime;
		}
	}

	private void ClearStep()
	{
		if (watch != null)
		{
			Destroy(watch);
		}
		watch = null;
		target = null;
		if (stepEvent != null)
		{
			removeEvent(stepEvent, onDataChange);
			stepEvent = null;
		}
		stepDone = false;
		delay = 0;
	}

	public override void Update()
	{
		base.Update();
		if (!isRunging || currentItem == null)
		{
			return;
		}
		if (ownTaskGone)
		{
			End();
			return;
		}
		if (AppContext.me.PasueGuid)
		{
			ShowPanel(false);
			return;
		}
		ShowPanel(true);
		GuidSetItem item = currentItem;
		if (target == null && (item.end == GuidEndCondition.ClickTarget || !string.IsNullOrEmpty(item.Path)))
		{
			target = FindTarget(item);
		}
		if (!stepDone)
		{
			switch (item.end)
			{
				case GuidEndCondition.ClickTarget:
					if (target != null && (watch == null || watch.gameObject != target))
					{
						watch = target.AddComponent<GuidClickWatch>();
						watch.view = this;
					}
					break;
				case GuidEndCondition.TaskEnd:
					if (TaskDone(item.taskid))
					{
						Done();
					}
					break;
				case GuidEndCondition.TaskListEnd:
					if (item.tasks.TrueForAll(TaskDone))
					{
						Done();
					}
					break;
				case GuidEndCondition.WhileSysTip:
					if (shownTips.Contains(item.Path))
					{
						Done();
					}
					break;
			}
		}
		PlaceArrow();
		if (stepDone)
		{
			delay -= Time.deltaTime;
			if (delay <= 0)
			{
				NextStep();
			}
		}
	}

	public void OnTargetClick(GuidClickWatch source)
	{
		if (isRunging && source == watch && currentItem.end == GuidEndCondition.ClickTarget)
		{
			Done();
		}
	}

	private void onStepEvent(CEvent e)
	{
		if (isRunging && currentItem != null && eventEnds[e.type] == currentItem.end)
		{
			Done();
		}
	}

	private void onDataChange(CEvent e)
	{
		if (isRunging && currentItem != null && currentItem.end == GuidEndCondition.WaitDataChange)
		{
			Done();
		}
	}

	/// <summary>
	/// WaitSysTip waits for its notice (key in Text) from the step on; WhileSysTip (key in Path)
	/// also counts a notice raised earlier.
	/// </summary>
	private void onSysTip(CEvent e)
	{
		string key = e.toEvent<TipEvent>().msg;
		if (!shownTips.Contains(key))
		{
			shownTips.Add(key);
		}
		if (isRunging && currentItem != null && currentItem.end == GuidEndCondition.WaitSysTip && currentItem.Text == key)
		{
			Done();
		}
	}

	private void onViewLoaded(CEvent e)
	{
		ViewEvent ve = e.toEvent<ViewEvent>();
		if (ve.UI == UI.GuidPreb)
		{
			panel = ve.GameObject;
			ShowPanel(isRunging);
			ApplyStep();
		}
		if (isRunging && currentItem != null && currentItem.end == GuidEndCondition.WaitUI && currentItem.ui == ve.UI)
		{
			Done();
		}
	}

	private void onViewClosed(CEvent e)
	{
		ViewEvent ve = e.toEvent<ViewEvent>();
		if (ve.UI == UI.GuidPreb)
		{
			panel = null;
			panelAsked = false;
		}
		if (isRunging && currentItem != null && currentItem.end == GuidEndCondition.WaitCloseUI && currentItem.ui == ve.UI)
		{
			Done();
		}
	}

	private bool IsOpen(string ui)
	{
		return AppContext.me.ViewController.GetUI(ui) != null;
	}

	/// <summary>
	/// Path is looked up inside the step's view when ui is set, else from a scene root. A step
	/// without Path clicks the overlay's dialog.
	/// </summary>
	private GameObject FindTarget(GuidSetItem item)
	{
		Transform found = null;
		if (string.IsNullOrEmpty(item.Path))
		{
			if (panel != null)
			{
				found = panel.transform.FindChild("Dialog");
			}
		}
		else if (!string.IsNullOrEmpty(item.ui))
		{
			UIRecord rec = AppContext.me.ViewController.GetUI(item.ui);
			if (rec != null)
			{
				found = rec.transform.FindChild(item.Path);
			}
		}
		else
		{
			GameObject obj = GameObject.Find(item.Path);
			if (obj != null)
			{
				found = obj.transform;
			}
		}
		return found == null ? null : found.gameObject;
	}

	#endregion

	#region overlay

	/// <summary>
	/// The overlay is the GuidPreb view under GuidRoot, loaded the first time it is needed and
	/// then kept, hidden while no step shows.
	/// </summary>
	private void ShowPanel(bool show)
	{
		if (panel == null)
		{
			if (show && !panelAsked)
			{
				panelAsked = true;
				UIShow(UI.GuidPreb).SetParent(UILayer.GuidRoot).NoLoader().dEvent();
			}
			return;
		}
		if (panel.activeSelf != show)
		{
			panel.SetActive(show);
		}
	}

	private void ApplyStep()
	{
		if (panel == null || currentItem == null)
		{
			return;
		}
		GuidSetItem item = currentItem;
		string text = item.Text == null ? string.Empty : item.Text;
		Transform dialog = panel.transform.FindChild("Dialog");
		if (dialog != null)
		{
			bool show = item.type == GuidSetType.Dlg;
			dialog.gameObject.SetActive(show);
			if (show)
			{
				// dlPosFlag puts the dialog low on the screen, otherwise high.
				dialog.localPosition = new Vector3(0, item.dlPosFlag ? -220 : 220, 0);
				SetText(dialog, text);
				Transform head = dialog.FindChild("Head");
				if (head != null)
				{
					head.gameObject.SetActive(item.dlgHeadImgName != string.Empty);
					if (item.dlgHeadImgName != string.Empty)
					{
						head.GetComponent<UISprite>().spriteName = item.dlgHeadImgName;
					}
				}
			}
		}
		Transform arrow = panel.transform.FindChild("Arrow");
		if (arrow != null)
		{
			// Shown by PlaceArrow once the target is found.
			arrow.gameObject.SetActive(false);
			SetText(arrow, text);
			bool scaled = item.bascx != 0 || item.bascy != 0;
			arrow.localScale = scaled ? new Vector3(item.bascx, item.bascy, 1) : Vector3.one;
		}
	}

	/// <summary>
	/// The arrow sits on the target, moved by the step's offset; an offset saved with GuidTools
	/// under "taskid_index" (ConfigController.fixRecord) replaces fixx and fixy.
	/// </summary>
	private void PlaceArrow()
	{
		if (panel == null || currentItem.type != GuidSetType.Arrow)
		{
			return;
		}
		Transform arrow = panel.transform.FindChild("Arrow");
		if (arrow == null)
		{
			return;
		}
		if (target == null)
		{
			arrow.gameObject.SetActive(false);
			return;
		}
		float x = currentItem.fixx;
		float y = currentItem.fixy;
		FixRecord record = ConfigController.me.fixRecord;
		string key = CurrentSet.Taskid + "_" + CurrentSet.Index;
		if (record != null && record.FixArray.ContainsKey(key))
		{
			x = record.FixArray[key].X;
			y = record.FixArray[key].Y;
		}
		Vector3 at = panel.transform.InverseTransformPoint(target.transform.position);
		arrow.localPosition = new Vector3(at.x + x, at.y + y, currentItem.fixz);
		arrow.gameObject.SetActive(true);
	}

	private void SetText(Transform parent, string text)
	{
		Transform label = parent.FindChild("Label");
		if (label != null)
		{
			label.GetComponent<UILabel>().text = text;
		}
	}

	#endregion
}

/// <summary>
/// Put by GuidView on a step's click target: NGUI's OnClick message reaches it along with the
/// target's own handling, and ends the step.
/// </summary>
public class GuidClickWatch : MonoBehaviour
{
	public GuidView view;

	void OnClick()
	{
		if (view != null)
		{
			view.OnTargetClick(this);
		}
	}
}
