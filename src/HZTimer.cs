/*
 * Blinks the "clip" child while isPlay is true: it is shown in the first second of each two-second
 * period and hidden in the second.
 */
using UnityEngine;

public class HZTimer : BaseView
{
    public bool isPlay = false;

    public override void onRegister()
    {
        base.onRegister(); 

        transform.FindChild("clip").gameObject.SetActive(true);

    }

    void Update()
    {
        if (isPlay)
        {
            // Time.time % 2 falls in [0, 2), so 3.4 gives 1.4 and the clip is hidden.
            if (Time.time%2 < 1)
            {
                transform.FindChild("clip").gameObject.SetActive(true);
            }
            else
            {
                transform.FindChild("clip").gameObject.SetActive(false);
            }
        }
    }
}
