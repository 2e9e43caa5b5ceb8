/*
 * Checks the global event dispatcher through the engine host in two ways. A view's listener added
 * in onRegister must stop hearing events once its GameObject is destroyed. A listener that removes
 * itself during a dispatch must not keep the other listeners of that same event from running.
 */
using NbLab.U3D.Event;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class EventTests
{
	class ListeningView : BaseView
	{
		public int heard;

		public override void onRegister()
		{
			base.onRegister();
			addEventListener("EventTests.Ping", e => heard++);
		}
	}

	[Fact]
	public void ViewListenersAreRemovedWhenTheViewIsDestroyed()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("view");
		ListeningView view = go.AddComponent<ListeningView>();
		// One frame starts the component, so onRegister runs and the listener exists before the
		// first dispatch.
		EngineHost.Frame(0.1f);
		EventDispatcher.me.dispatchEvent(new CEvent("EventTests.Ping"));
		Assert.Equal(1, view.heard);

		Object.Destroy(go);
		// The destroy takes effect at this frame, so the frame must come before the second
		// dispatch; heard staying at 1 proves the listener was removed.
		EngineHost.Frame(0.1f);
		EventDispatcher.me.dispatchEvent(new CEvent("EventTests.Ping"));
		Assert.Equal(1, view.heard);
	}

	[Fact]
	public void ACountdownThatEndsDuringADispatchDoesNotStopTheOthers()
	{
		EngineHost.Reset();
		TimeItem shortOne = new GameObject("short").AddComponent<TimeItem>();
		shortOne.leftTimes = 1;
		TimeItem longOne = new GameObject("long").AddComponent<TimeItem>();
		longOne.leftTimes = 5;
		EngineHost.Frame(0.1f);

		// The first countdown reaches zero and removes its listener while the tick is dispatched.
		EventDispatcher.me.dispatchEvent(new TimeChangeEvt(TimeChangeEvt.Change, 1));
		// shortOne went from 1 to 0 and stopped, while longOne went from 5 to 4 on the same tick,
		// so removing a listener mid-dispatch skipped no one.
		Assert.False(shortOne.runing);
		Assert.Equal(4, longOne.leftTimes);

		EventDispatcher.me.dispatchEvent(new TimeChangeEvt(TimeChangeEvt.Change, 1));
		// On the second tick shortOne no longer listens and stays at 0, while longOne goes from 4
		// to 3.
		Assert.Equal(0, shortOne.leftTimes);
		Assert.Equal(3, longOne.leftTimes);
	}
}
