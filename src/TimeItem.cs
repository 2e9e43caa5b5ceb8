/*
 * Counts a number of seconds down on each TimeChangeEvt.Change event once Start subscribes. It
 * writes the remaining time to a label through a custom formatter or StrHelper.SecondTohms, and
 * dispatches TimeChangeEvt.End when it reaches zero, then unsubscribes. The runing flag gates the
 * countdown and the unsubscribing in Stop, the handler and OnDestroy.
 */
using UnityEngine;
using NbLab.U3D.Event;

public class TimeItem:BaseView{
    public object Data;
	public delegate void TimeToString(UILabel label, double Sencond, TimeItem item);
	
	public TimeToString dTimeToString;
	
	/**总秒数*/
	public double leftTimes;//总时间
	
	/// <summary>
	/// Scales each tick: with ChangeTime 0.5 and TimeScale 2, leftTimes drops by 1.
	/// </summary>
	public float TimeScale=1f;
	
	/*时间格式化*/
	public UILabel label;
	
	public bool runing;
	
	public override void onRegister(){
		base.onRegister();
	}
	
	
	
	public void Start(){
		runing=true;
		this.addEventListener(TimeChangeEvt.Change,new EventDispatcher.EventCallback(onTimeChange));
	}
	
	internal void Stop(){
		if(runing){
			runing=false;
			this.removeEvent(TimeChangeEvt.Change,new EventDispatcher.EventCallback(this.onTimeChange));
		}
	}

    void onTimeChange(CEvent evt)
    {
        TimeChangeEvt e = evt.toEvent<TimeChangeEvt>();
        if (runing)
        {
            if (leftTimes >= 0)
            {
                leftTimes -= e.ChangeTime * TimeScale;
                if (label != null)
                {
                    if (dTimeToString != null)
                    {
                        dTimeToString(label, leftTimes, this);
                    }
                    else
                    {
                        label.text = StrHelper.SecondTohms(leftTimes);
                    }
                }
            }
            // Checked after the decrement, so an overshoot ends the timer on the same tick. With 1
            // second left and ChangeTime 1.5, the label shows -0.5 and End follows. The formatter
            // then runs once more, even if label is null.
            if (leftTimes<= 0)
            {
                vEvent(new TimeChangeEvt(TimeChangeEvt.End, 0));
                runing = false;
                this.removeEvent(TimeChangeEvt.Change, new EventDispatcher.EventCallback(this.onTimeChange));
                if (dTimeToString != null)
                {
                    dTimeToString(label, leftTimes, this);
                }
            }
        }
        else
        {
            this.removeEvent(TimeChangeEvt.Change, new EventDispatcher.EventCallback(this.onTimeChange));
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (runing)
        {
            runing = false;
            this.removeEvent(TimeChangeEvt.Change, new EventDispatcher.EventCallback(this.onTimeChange));
            dTimeToString = null;
            Data = null;
            label = null;
        }
    }
}
