/*
 * Read-only view over one activity entry from the server, exposing its title and description text.
 */
using protoc.gameproto;
public class ActivityObj
{
    private PyGoodActiveInfo _activtyinfo;

    public ActivityObj(PyGoodActiveInfo goodactivty)
    {
        _activtyinfo = goodactivty;
    }

    public string activtyTiltle
    {
        get
        {
            return _activtyinfo.title;
        }
    }

    public string activtyDesc
    {
        get
        {
            return _activtyinfo.desction;
        }
    }
}
