/// <summary>
/// Integer result codes compared against the login callback's code field.
/// </summary>
public class PPCodes
{
    public static int cancel = -1;
    public static int cg成功 = 0;
    public static int error = -2;
    public PPCodes()
    {
    }
}
