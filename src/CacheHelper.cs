/*
 * Persists any XML-serializable value in Unity's PlayerPrefs: SaveData serializes it to an XML
 * string under the key, LoadData deserializes it back, and ClearData removes the key.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class CacheHelper
{
    public static T LoadData<T>(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            var xmlS = new XmlSerializer(typeof(T));
            var target = new StringReader(PlayerPrefs.GetString(key));
            return (T)xmlS.Deserialize(target);
        }
        // A missing key yields default(T), such as null for reference types.
        return default(T);
    }

    public static void SaveData<T>(string key, T source)
    {
        var xmlS = new XmlSerializer(typeof(T));
        var target = new StringWriter();
        xmlS.Serialize(target, source);
        PlayerPrefs.SetString(key, target.ToString());
    }

    public static void ClearData(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }
}
