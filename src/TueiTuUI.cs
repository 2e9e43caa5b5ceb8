/*
 * Chapter map with one child under Maps per config chapter, unlocked and clickable only when its
 * id is in the open list. The map is filled from TueiTuSE.me.curCityList at registration and
 * refilled from the server's list each time the cityOpen event fires. Clicking a chapter asks for
 * its stage progress. The reply stores the steps and the current city in shared singletons that
 * the stage windows read, then opens the stage-select window.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using pEntitys.xml;
using protoc;
using protoc.gameproto;

/// <summary>
/// 征战地图：每个章节（gs_tui_tu.xml 的 city）一个 Maps/城池id，TueiTuSE.me.curCityList 中的可点，
/// 点开后读取该章节的关卡进度再打开关卡选择界面
/// </summary>
public class TueiTuUI : BaseView
{
    /// <summary>
    /// Id of the last clicked chapter, parsed from the clicked object's name.
    /// </summary>
    private int _mCity_id;

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.ReadDareStepsAck, this.onReadDareStepsAck);
        reciveListener(ProtocType.ReadCurrentOpenCityAck, this.onReadCurrentOpenCityAck);
        addEventListener(TueiTuEvent.cityOpen, this.onCityOpen);
        // MainUI 打开本界面时不带参数，InitData 不会被调用
        FillMaps(TueiTuSE.me.curCityList);
    }

    /// <summary>
    /// Every config id must have a matching child under Maps, or FindChild returns null and the
    /// loop throws. Turning off the BoxCollider is what blocks clicks on locked chapters, since
    /// UI_OnClick checks only the parent's name.
    /// </summary>
    private void FillMaps(List<uint> openList)
    {
        Transform maps = this.transform.FindChild("Maps");
        foreach (TuituConfig.TuituItem item in ConfigController.me.LoadConfig<TuituConfig>().tuituDict.Values)
        {
            Transform city = maps.FindChild(item.id.ToString());
            bool open = openList.Contains((uint)item.id);
            city.FindChild("Label").GetComponent<UILabel>().text = item.name;
            city.FindChild("Lock").gameObject.SetActive(!open);
            city.GetComponent<BoxCollider>().enabled = open;
        }
    }

    //关卡模式被激活，刷新大地图
    private void onCityOpen(CEvent evt)
    {
        Send(ProtocType.ReadCurrentOpenCityReq, new ReadCurrentOpenCityReq());
    }

    private void onReadCurrentOpenCityAck(ReviceEvent evt)
    {
        // Only the map is redrawn; TueiTuSE.me.curCityList keeps its previous value.
        FillMaps(evt.GetMsg<ReadCurrentOpenCityAck>().city_id);
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (evt.Targert.name == "btnQuit")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            this.Close();
        }
        else if (evt.Targert.transform.parent.name == "Maps")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // FillMaps looks chapter objects up by config id, so each name parses as a city id; a
            // click on Maps/3 requests city 3.
            _mCity_id = int.Parse(evt.Targert.name);
            ReadDareStepsReq req = new ReadDareStepsReq();
            req.city_id = _mCity_id;
            Send(ProtocType.ReadDareStepsReq, req);
        }
    }

    private void onReadDareStepsAck(ReviceEvent evt)
    {
        ReadDareStepsAck ack = evt.GetMsg<ReadDareStepsAck>();
        // TueiTuLevelInfoWinT reads this cache to decide whether a stage can be swept.
        TueiTuSE.me.cachSteps = ack.steps;
        // 关卡界面与解锁请求都按当前城池读取配置
        PlayerSE.me.curcity = (uint)ack.city_id;
        Dictionary<int, TuituConfig.TuituItem> dict = ConfigController.me.LoadConfig<TuituConfig>().tuituDict;
        // Throws KeyNotFoundException if the reply names a city that the config lacks.
        TuituConfig.TuituItem city = dict[ack.city_id];
        // A chapter whose nextCity is not in the config, such as the last one, gets an empty name.
        // The name, not an id, is passed under the nextMapID key.
        string nextName = dict.ContainsKey(city.nextCity) ? dict[city.nextCity].name : string.Empty;
        UIShow(UI.TueiTuLevelSelectZyo).MiniLoader().
            Params("mapName", city.name).
            Params("mapId", city.id).
            Params("nextMapID", nextName).
            dEvent();
    }
}
