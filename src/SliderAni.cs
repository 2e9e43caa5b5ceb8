/*
 * Steps a UISlider by step every speed seconds while isPlay is set; once the value reaches 1, the
 * next tick resets it to 0 and counts one loop in EndTimes.
 */
using UnityEngine;
using System;

public class SliderAni : BaseView {

    public UISlider Slider;
    public int EndTimes = 0;
    public bool isPlay;
    public float step = 0.1f;
    public float speed = 0.1f;

    DateTime lasttime=DateTime.Now;


    public override void onRegister()
    {
        base.onRegister();

    }

    public void Stop() {
        isPlay = false;
    }

    public void Play()
    {
        isPlay = true;
    }

    void onJump() {

        if (Slider.value >= 1f) {
            Slider.value = 0;
            EndTimes++;
        }else{
            Slider.value += step;
        }
    }

    public override void Update()
    {
        base.Update();
        if (isPlay && DateTime.Now>=lasttime)
        {
            onJump();
            // The next step waits speed seconds of wall-clock time.
            lasttime = DateTime.Now.AddSeconds(speed);
        }
    }
}
