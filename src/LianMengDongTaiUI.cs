/*
 * Shows a list of alliance activity entries. onRegister sends an empty ShowDongTaiReq and listens
 * for ShowDongTaiAck. The ack stores the askdata list and the gengao entries, then showGengGao
 * builds one row per entry under the table and highlights the first row. Clicking a row clears
 * every row's highlight and highlights the clicked one. BtnRuMeng opens another screen with the
 * stored askdata, and btnQuit runs the opener's callback with "close".
 */
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;

public class LianMengDongTaiUI : BaseView
{

    TipOption option = null;
    /// <summary>
    /// Set only by the ack; until the ack arrives, BtnRuMeng passes null.
    /// </summary>
    private List<AskLianMengData> _askdata;
    private List<GengGaoData> _gengao;
    Transform table;
    int _gengaoNumber;
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
      
        }
    }
    public override void onRegister()
    {
        base.onRegister();
        sendShowDongTaiReq();
        // Cached here because both showGengGao and ResertBar work on this transform's children.
        table = transform.FindChild("Panel").FindChild("Table");
        reciveListener(ProtocType.ShowDongTaiAck, onShowDongTaiAck);
    }
    /// <summary>
    /// 发送联盟动态请求
    /// </summary>
    private void sendShowDongTaiReq()
    {
        Debug.Log("显示联盟动态请求");
        ShowDongTaiReq _vo = new ShowDongTaiReq();
        Send(ProtocType.ShowDongTaiReq, _vo);
    }
    private void onShowDongTaiAck(ReviceEvent evt)
    {
        Debug.Log("收到联盟动态请求返回");
        ShowDongTaiAck _vo=evt.GetMsg<ShowDongTaiAck>();
        _askdata = _vo.askdata;
        _gengao = _vo.gengao;
        // These values are read only for the debug log below.
        uint _flag = _vo.askaction;
        uint _titled = _vo.asktitled;
        uint _viplevel = _vo.askviplevel;
        uint _gg = _vo.gengao_flag;
        string _str = _vo.strgengao;

        showGengGao();

        Debug.Log("联盟动态数据打印手动或自动" + _flag + "官爵"+_titled+"vip要求"+_viplevel+"战事标识"+_gg+"联盟公告"+_str);
    }
    private void showGengGao()
    {
        // An empty list shows a warning instead of building rows.
        if (_gengao.Count > 0)
        {
            for (int i = 0; i < _gengao.Count; i++)
            {
                GameObject _obj = ObjPool.TransformOne(table, UI.LiangMengDongTaItem);
                // Appending the zero-padded index makes each row name unique, for example the third
                // row gets the suffix 2 (or 02 with ten or more rows); the click handler still
                // matches rows by the name prefix.
                _obj.name = _obj.name + i.ToString().PadLeft(_gengao.Count.ToString().Length, '0');
                _obj.transform.FindChild("Label").GetComponent<UILabel>().text = StrHelper.GetTime(_gengao[i].genggaotime) + " : " + _gengao[i].str;
                // Every row starts with its Bg hidden and only the first one is shown, matching
                // the single highlight that the click handler keeps.
                _obj.transform.FindChild("Bg").GetComponent<UISprite>().alpha = 0;
                if (i == 0)
                {
                    _obj.transform.FindChild("Bg").GetComponent<UISprite>().alpha = 255;
                }

            }
            // Sorted mode orders the grid by child name; the padded suffixes keep rows in index
            // order.
            table.GetComponent<UIGrid>().sorted = true;
            table.GetComponent<UIGrid>().Reposition();
        }
        else
        {
            Warn("没有联盟动态");
        }
    }
	
    public override void UI_OnClick(NGUIEvent evt)
	{
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam("close");
                option.Run();
                Close();
                break;

            case "BtnRuMeng":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.LianMengShengQin)
                    .MiniLoader()
                    .Params("_askdata", _askdata)//请求入盟数据传给请求入盟界面
                    .dEvent();

                break;
        }
        if (evt.Targert.name.StartsWith("LiangMengDongTaItem"))
        {
            // Row clicks are handled after the switch: ResertBar hides every child's Bg first, so
            // only the clicked row stays highlighted.
            ResertBar();
            evt.Targert.transform.FindChild("Bg").GetComponent<UISprite>().alpha = 255;
        }


    }
    private void ResertBar()
    {
        // The guard only skips the loop when the table has no children. Each child must have a Bg
        // child with a UISprite, or the lookup fails.
        if (table.childCount > 0)
        {
            for (int i = 0; i < table.childCount; i++)
            {
                table.GetChild(i).FindChild("Bg").GetComponent<UISprite>().alpha = 0;
            }
        }

    }
}
