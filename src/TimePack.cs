/// <summary>
/// Countdown with two untyped payloads; GetData casts Data to T, throwing on a wrong type.
/// </summary>
public class TimePack
{
    public double leftTime;
    public object Data;
    public object Data2;
    public T GetData<T>()
    {
        return (T)this.Data;
    }

}
