/*
 * Holds a sweep status and a countdown seeded from its leftSecond.
 */
using protoc.gameproto;

public class SaoDangData
{
    public NotifyZhengZhanStatus Status;
    public double LeftTime;
    public SaoDangData(NotifyZhengZhanStatus status)
    {
        this.Status = status;
        LeftTime = status.leftSecond;
    }
    /// <summary>
    /// Whole rounds left, truncated: 250 seconds at 60 per round gives 4.
    /// </summary>
    public int Times
    {
        get
        {
            return (int)(LeftTime / this.Status.secondPerOne);
        }
    }
}
