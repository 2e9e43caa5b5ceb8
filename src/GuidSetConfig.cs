using System.Collections.Generic;

/// <summary>
/// The guide script: one GuidSet per guide task id. GuidView runs a set while its task is one the
/// server has given and not yet finished. The steps are kept few; each set ends when its last
/// step does.
/// </summary>
public class GuidSetConfig
{
	public static readonly GuidSetConfig me = new GuidSetConfig();

	public Dictionary<int, GuidSet> Sets = new Dictionary<int, GuidSet>();

	public GuidSetConfig()
	{
		Demo();
	}

	/// <summary>
	/// Adding the same task id twice throws.
	/// </summary>
	public GuidSet Create(int taskid)
	{
		GuidSet set = new GuidSet();
		set.Taskid = taskid;
		Sets.Add(taskid, set);
		return set;
	}

	public void Demo()
	{
		// 620: the function menu on the main screen, then the task's reward. The click steps wait
		// until their view is open; the menu step is skipped when the menu is open already.
		GuidSet set = Create(620);
		set.Key(GuidSetType.Dlg)
			.SetDlgHeadImg("xiaolongnv")
			.SetText("主公，欢迎来到您的领地！先来看看功能菜单吧。")
			.WaitClick(0);
		set.Add(GuidSetType.Arrow)
			.ViewLoaded(UI.MainUI)
			.SetPath("MainButton/ButtomMenu")
			.SetText("点击这里打开菜单")
			.MainMenuGoto(1)
			.WaitClick(0.5f);
		set.Key(GuidSetType.Dlg)
			.Save()
			.SetDlgHeadImg("xiaolongnv")
			.SetText("征战、活动等功能都在菜单里。完成任务还能领取奖励。")
			.WaitClick(0);
		// The task screen's advancement tab, then its claim button until this set's own task is
		// claimed (the server then removes it, and the features it gates open).
		set.Add(GuidSetType.Arrow)
			.ViewLoaded(UI.MainUI)
			.SetPath("Left/btnTask")
			.SetText("点击任务")
			.WaitClick(0.5f);
		set.Add(GuidSetType.Arrow)
			.ViewLoaded(UI.RenWuUI)
			.SetPath("Table/Btn_renwu")
			.SetText("查看进阶任务")
			.WaitClick(0.5f);
		set.Add(GuidSetType.Arrow)
			.ViewLoaded(UI.RenWuUI)
			.SetPath("Renwu/btnGetaward")
			.SetText("领取奖励")
			.WaitTaskEnd(620);

		// 646: dragging the territory map, then the task's reward on the task screen; LingDiUI unlocks
		// the drag on this set's GuidEnd.
		set = Create(646);
		set.Key(GuidSetType.Dlg)
			.SetDlgHeadImg("xiaolongnv")
			.SetDlgHeadPos(false)
			.SetText("按住领地拖动，就能看到整座城池。")
			.WaitClick(0);
		set.Add(GuidSetType.Arrow)
			.ViewLoaded(UI.RenWuUI)
			.SetPath("Renwu/btnGetaward")
			.SetText("领取奖励")
			.WaitTaskEnd(646);
	}
}
