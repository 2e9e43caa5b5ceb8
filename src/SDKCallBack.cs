/*
 * Parses a JSON string from the native side and redispatches it as an SDKEvent, using its
 * callbackType field as the event type; a message with an empty callbackType is only logged.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// SDK被调回
/// </summary>
public class SDKCallBack : BaseView
{

    public SDKCallBack() : base() { }

    public void OnSDKCallback(string jsonstr)
    {
        log("SDKCallback - OnSDKCallback message: jsonstr=" + jsonstr);

        JsonData json = JsonMapper.ToObject(jsonstr);
        string callbackType = (string)json["callbackType"];

        if (string.IsNullOrEmpty(callbackType))
        {
            UnityEngine.Debug.LogWarning("CallBackError:" + jsonstr);
        }
        else
        {
            dEvent(new SDKEvent(callbackType, json));
        }
    }

    private void log(string msg)
    {
        UnityEngine.Debug.LogWarning(msg);
    }
}
