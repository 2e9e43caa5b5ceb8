/*
 * Tracks frame rate and network traffic and reports them as a Speed log event. onUpdate sums
 * per-frame rates, and onTimeChange averages them once per second into fps, sFPS and FpsColor.
 * SetSendLength and SetReviceLength add byte counts. Each PyGuideStepAck reply builds a summary of
 * totals, rates, ping and fps from those fields.
 */
using System.Text;
using protoc;
using System;
using UnityEngine;
using NbLab.U3D.Event;

public class SpeedController : BaseCommand {
	private float accum = 0f;
	public float frequency = 0.5f;
	private int frames = 0;
	public float fps;
	private double lasttime = 0;
	private DateTime mTime = DateTime.Now;
	public int nbDecimal = 1;
	public DateTime PingReviceTime = DateTime.Now; // 用来计算服务器收到时间
	public DateTime PingSendTime = DateTime.Now; // 用来计算收到时间
	private double pingTimeout = 5.0f;
	public ulong ReviceLength;
	public double Second;
	public ulong SendLength;

	public string sFPS = string.Empty;
    public Color FpsColor = Color.white;

    public static SpeedController me = new SpeedController();

    /// <summary>
    /// The first send resets mTime, which is the start point for both rates.
    /// </summary>
    public void SetSendLength(int length) {
        if (SendLength == 0) {
            mTime = System.DateTime.Now;
        }
        this.SendLength += (ulong)length;
    }
    
	public void SetReviceLength(int length)
	{
		this.ReviceLength += (ulong)length;
	}

    public override void onRegister() {
        addEventListener(TimeChangeEvt.Change, onTimeChange);
        recivePyListener(PythonMsgType.PyGuideStepAck, onPyGuideStepAck);
    }

    void onPyGuideStepAck(PyEvent e) {
        //ack
        PingReviceTime = System.DateTime.Now;

        StringBuilder sb = new StringBuilder();
        double second = (System.DateTime.Now - mTime).TotalSeconds;
        string unit = "b";
        double length = SendLength;
        if (SendLength > 1024) {
            // This is integer division of a ulong, so 1500 bytes shows as 1kb.
            length = SendLength / 1024;
            unit = "kb";
        }
        sb.Append(" 发：总=" + (int)length + unit);
        unit = "bps";
        // Average rate since mTime. For example, 2048 bytes over 2 seconds gives 1024, which is
        // not above 1024 and so prints as 1024bps.
        length = (SendLength) / second;
        if (length > 1024) {
            length = length / 1024;
            unit = "kbps";
        }

        sb.Append(" 速度=" + (int)length + unit);

        unit = "b";
        length = ReviceLength;
        if (ReviceLength > 1024) {
            length = ReviceLength / 1024;
            unit = "kb";
        }
        sb.Append(" 收：总=" + (int)length + unit);
        unit = "bps";
        length = (ReviceLength) / second;
        if (length > 1024) {
            length = length / 1024;
            unit = "kbps";
        }
        sb.Append(" 速度=" + (int)length + unit);

        // Time from PingSendTime to the reply stamped at the top of this method.
        sb.Append(" ping:" + (ulong)(this.PingReviceTime - this.PingSendTime).TotalMilliseconds + "ms");
        sb.Append(" fps:" + this.sFPS);

        dEvent(new LogEvent(LogEvent.Speed, sb.ToString()));
    }

    void onTimeChange(CEvent evt) {
        double changeTime = evt.toEvent<TimeChangeEvt>().ChangeTime;
        // Once at least one second has built up, the counter resets to 0 and any excess is
        // dropped.
        lasttime += changeTime;
        if (lasttime >= 1) {
            lasttime = 0;
            //计算fps  
            this.fps = this.accum / this.frames;
            this.sFPS = this.fps.ToString("f" + Mathf.Clamp(this.nbDecimal, 0, 10));
            // 30 or more is green, above 10 is red, and 10 or less is yellow.
            FpsColor = (this.fps >= 30) ? Color.green : ((this.fps > 10) ? Color.red : Color.yellow);
            this.accum = 0;
            this.frames = 0;
        }
    }

    public override void onUpdate() {
        // Scaled by timeScale, so a paused game with scale 0 adds 0.
        this.accum += Time.timeScale / Time.deltaTime;
        ++this.frames;
    }
}
