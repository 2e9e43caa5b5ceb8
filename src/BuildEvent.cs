/*
 * Building event; the two-argument constructor casts its object argument to BuildingInSpaceReq, so
 * any other type throws InvalidCastException, while the one-argument form leaves mBuildSpace null.
 */
using NbLab.U3D.Event;
using protoc.gameproto;
public class  BuildEvent:CEvent
{
	public static readonly string AddBuiling="BuildEvent.AddBuiling";
    public BuildingInSpaceReq mBuildSpace;
	public BuildEvent (string type):base(type)
	{
		
	}
    public BuildEvent(string type, object buildinfo)
        : base(type)
    {
        mBuildSpace = (BuildingInSpaceReq)buildinfo;
	}
	
	
}
