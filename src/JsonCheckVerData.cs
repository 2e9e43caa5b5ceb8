/// <summary>
/// Holds a version-check reply: an open flag, the minimum and current client versions, and a URL
/// string.
/// </summary>
public class JsonCheckVerData
{
    
	public JsonCheckVerData()
	{
	    
	}
    
	public uint isOpen
	{
		get;
		set;
	}

	public uint minClientVer
	{
		get;
		set;
	}

	public uint clientVer
	{
		get;
		set;
	}

    public string Urls
    {
        get;
        set;
    }

}
