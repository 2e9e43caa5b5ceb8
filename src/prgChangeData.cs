/// <summary>
/// Progress snapshot whose ratio bili is fixed at construction as current over max, e.g. 30 of 120
/// gives 0.25; ToString uses new, so it hides object.ToString and does not override it.
/// </summary>
public class prgChangeData
{
    public object Data;
    public float bili;
    public string name;
    public int current;
    public int max;
    public prgChangeData(string _name, int _current, int _max)
    {
        name = _name;
        current = _current;
        max = _max;
        bili = (float)_current / (float)_max;
    }
    public new string ToString()
    {
        return "name=" + name + ",current=" + current + ",max=" + max + ",bili=" + bili;
    }
}
