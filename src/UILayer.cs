/*
 * Seven layer-name strings in public static fields that are not readonly; only NoFightLayer is a
 * path, under "Layer/".
 */
using UnityEngine;
public class UILayer
{
    public static string NoFightLayer = "Layer/NoFight";
    public static string top = "Top";
    public static string top0 = "Top0";
    public static string middle = "20Middle";
    public static string NoFightLayerBg = "30Bg";
    public static string Root = "Root";
    public static string GuidRoot = "GuidRoot";
    public static string LingLayer = "LingDiLayer";
}
