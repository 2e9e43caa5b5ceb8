/*
 * Shows the pending requests to join the alliance and lets the player select one and approve or
 * reject it. On registration the view finds its widgets, subscribes to three server replies and
 * one local event, then asks the server for the request list. That reply fills a cache on
 * LiangMenSE.me and builds one UIGrid row per request, selecting the first. Clicking a row stores
 * its askid in _curAskid and fills the detail panel, and the approve and reject buttons send that
 * id. A successful reply removes the request from the cache and the selected row from the table,
 * while a local UpdateLianMengAsk event appends a row unless its askid is already shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class LianMengShengQin : BaseView {

    /// <summary>
    /// Set only by InitData from the "callback" entry; when present, btnQuit adds "close" to it and
    /// runs it.
    /// </summary>
    private TipOption option;

    /// <summary>
    /// Request list from the last ShowDongTaiAck; the same list reference is also stored as
    /// LiangMenSE.me._askList, so after that reply both names refer to one list.
    /// </summary>
    private List<protoc.gameproto.AskLianMengData> _askdata;

    /// <summary>
    /// Parent with a UIGrid; each row carries a LianMengShenQinObj holding its request data, which
    /// the update, reply and click handlers use to map rows to askids.
    /// </summary>
    private Transform table;

    /// <summary>
    /// Holds the selected request's askid cast to long, with -1 meaning no request is selected. The
    /// approve and reject buttons test for -1 before sending, and row matching on reply compares
    /// against this long form of askid.
    /// </summary>
    private long _curAskid=-1;//当前申请联盟成为的id

    /// <summary>
    /// Detail panel widgets filled or cleared by showAsk; _shenWan shows the request's exp value.
    /// </summary>
    private UISprite _icon;

    private UILabel _name;

    private UILabel _shenWan;

    private UILabel _vipLevel;

    public override void onRegister()
    {
        base.onRegister();
        // The child paths are fixed, so if a name in the hierarchy differs, FindChild returns null
        // and the chained call throws.
        table = transform.FindChild("Panel").FindChild("Table").transform;
        _icon = transform.FindChild("Use").FindChild("ArmHead").FindChild("fix").FindChild("icon").GetComponent<UISprite>();
        _name = transform.FindChild("Use").FindChild("ArmHead").FindChild("fix").FindChild("Name").GetComponent<UILabel>();
        _shenWan = transform.FindChild("Use").FindChild("ShengWang").GetComponent<UILabel>();
        _vipLevel = transform.FindChild("Use").FindChild("vipLevel").GetComponent<UILabel>();
        
        reciveListener(protoc.ProtocType.ShowDongTaiAck, this.onShowDongTaiAck);
        reciveListener(protoc.ProtocType.ReplyAskLianMengAck, this.onReplyAskLianMengAck);
        reciveListener(protoc.ProtocType.ShowOneAskLianMengAck, this.onShowOneAskLianMengAck);
        addEventListener(LiangMenEvent.UpdateLianMengAsk, onUpdateLianMengAsk);
        // Listeners are registered before the request is sent, so the ShowDongTaiAck is handled
        // whenever it arrives.
        sendShowDongTaiReq();
    }

    /// <summary>
    /// 显示联盟动态请求
    /// </summary>
    private void sendShowDongTaiReq() {
        Debug.Log("显示联盟动态请求");
        protoc.gameproto.ShowDongTaiReq msg = new protoc.gameproto.ShowDongTaiReq();
        base.Send(protoc.ProtocType.ShowDongTaiReq, msg);
    }



    /// <summary>
    /// 收到所有申请联盟请求
    /// </summary>
    /// <param name="evt"></param>
    private void onShowDongTaiAck(ReviceEvent evt) {
        Debug.Log("收到联盟动态请求返回");
        var msg = evt.GetMsg<protoc.gameproto.ShowDongTaiAck>();
        this._askdata = msg.askdata;
        LiangMenSE.me._askList = this._askdata;
        Debug.Log("请求的长度"+msg.askdata.Count);
        // Rows are appended to whatever the table already holds; existing children are not removed
        // first.
        init();
    }



    /// <summary>
    /// 这里需要更新申请列表 关于申请列表一直没有时间相关信息
    /// </summary>
    /// <param name="evt"></param>
    private void onUpdateLianMengAsk(NbLab.U3D.Event.CEvent evt) {
        Debug.Log("增加联盟申请");
        var evnt = evt.toEvent<LiangMenEvent>();
        // The payload is cast directly, so a payload of another type throws, while a null payload
        // is skipped below.
        protoc.gameproto.AskLianMengData data = (protoc.gameproto.AskLianMengData)evnt.Data;
        if (data != null) {
            ulong id = data.askid;
            bool exists = false;
            // When the table is empty the new request is added without searching.
            if (table.childCount > 0) {
                for (int i = 0; i < table.childCount;i++ ) {
                    LianMengShenQinObj comp = table.GetChild(i).GetComponent<LianMengShenQinObj>();
                    if (comp != null) {
                        //循环列表判定有没有相同的id，有相同的说明列表中已经有了，就不更新数据了
                        if (comp._askData.askid == id) {
                            Debug.Log("列表中已经存在，不需要更新列表");
                            exists = true;
                            break;
                        }
                    }
                }
            }
            if (!exists) {
                Debug.Log("增加一条新的申请记录");
                // New rows start unselected with a hidden background and change neither _curAskid
                // nor the detail panel.
                GameObject obj = ObjPool.TransformOne(this.table, UI.PlayerShenQingItem);
                LianMengShenQinObj newComp = obj.AddComponent<LianMengShenQinObj>();
                newComp._askData = data;
                UILabel laber = obj.transform.FindChild("Label").GetComponent<UILabel>();
                laber.text = data.strname;
                UISprite sprite = obj.transform.FindChild("Bg").GetComponent<UISprite>();
                sprite.alpha = 0;
            }
            // Reposition runs even when the request already existed.
            table.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// 联盟申请操作请求
    /// </summary>
    private void sendReplyAskLianMengReq(ulong _askid, bool _replay) {
        // True approves (BtnPiZhuen) and false rejects (BtnJuJue).
        protoc.gameproto.ReplyAskLianMengReq msg = new protoc.gameproto.ReplyAskLianMengReq();
        msg.askid = _askid;
        msg.reply = _replay;
        base.Send(protoc.ProtocType.ReplyAskLianMengReq, msg);
    }

    /// <summary>
    /// 进行玩家申请联盟操作返回
    /// </summary>
    /// <param name="evt"></param>
    private void onReplyAskLianMengAck(ReviceEvent evt) {
        var msg = evt.GetMsg<protoc.gameproto.ReplyAskLianMengAck>();
        ulong id = msg.askid;
        // Nothing changes locally when ErrorCode reports failure for err_no.
        if (this.ErrorCode(msg.err_no)) {
            protoc.gameproto.AskLianMengData data = null;
            // The loop keeps the last entry with the replied askid and removes it only after the
            // loop, because removing inside a foreach would break the enumerator.
            foreach (protoc.gameproto.AskLianMengData _data in LiangMenSE.me._askList) {
                if (_data.askid == id) {
                    Debug.Log("在缓存中查找到申请记录,清除一条");
                    data = _data;
                }
            }
            if (data != null) {
                LiangMenSE.me._askList.Remove(data);
            }
            // Other listeners learn of the success with no payload.
            this.dEvent(new LiangMenEvent(LiangMenEvent.ReplyAskChengGong, null, null));
            if (table!=null&&table.childCount>0) {
                for (int i = 0; i < table.childCount; i++) {
                    LianMengShenQinObj comp = table.GetChild(i).GetComponent<LianMengShenQinObj>();
                    // Rows are compared with _curAskid, the selected request, with askid cast to
                    // long for the comparison.
                    if (comp != null && (long)comp._askData.askid == this._curAskid) {
                        Debug.Log("执行到这里，删除该成员");
                        // The row is destroyed immediately, so childCount and Reposition in this
                        // pass no longer include it.
                        GameObject.DestroyImmediate(table.GetChild(i).gameObject);
                        // Stepping i back keeps the row that shifted into index i from being
                        // skipped.
                        i--;
                        // With _curAskid back at -1, no further row matches and both buttons warn
                        // until another row is clicked.
                        this._curAskid = -1;
                        if (table.childCount == 0)
                        {
                            showAsk(null); 
                        }
                          
                    }
                    table.GetComponent<UIGrid>().Reposition();
                }
                table.GetComponent<UIGrid>().Reposition();
            }
            // Clears the detail panel if the table is now empty, including when it had no rows to
            // begin with.
            if (table.childCount == 0)
            {
                showAsk(null); 
            }
        }
    }

    /// <summary>
    /// 查看申请人信息返回
    /// </summary>
    /// <param name="evt"></param>
    private void onShowOneAskLianMengAck(ReviceEvent evt) {
        var msg = evt.GetMsg<protoc.gameproto.ShowOneAskLianMengAck>();
        ulong askid = msg.askid;
        uint exp = msg.exp;
        uint headid = msg.headid;
        string name = msg.strname;
        uint viplevel=msg.viplevel;
    }

    /// <summary>
    /// 显示一个申请联盟的人相关信息请求
    /// </summary>
    private void sendShowOneAskLianMengReq(ulong _askid) {
        this.Error("显示一个申请联盟人相关信息");
        protoc.gameproto.ShowOneAskLianMengReq msg = new protoc.gameproto.ShowOneAskLianMengReq();
        msg.askid = _askid;
        base.Send(protoc.ProtocType.ShowOneAskLianMengReq, msg);
    }


    public override void InitData(Dictionary<string, System.Object> objects)
    {
        base.InitData(objects);

        // Without a "callback" key, option stays null and closing runs no callback.
        if (objects.ContainsKey("callback"))
        {
            this.option = (TipOption)objects["callback"];
        }
    }

    private void init() {
        showAskDataList();
    }

    /// <summary>
    /// 显示查询列表
    /// </summary>
    private void showAskDataList() {
        // _askdata must already be set by onShowDongTaiAck; an empty list only clears the detail
        // panel.
        if (this._askdata.Count > 0)
        {
            for (int i = 0; i < this._askdata.Count; i++)
            {
                GameObject obj = ObjPool.TransformOne(this.table, UI.PlayerShenQingItem);
                LianMengShenQinObj comp = obj.AddComponent<LianMengShenQinObj>();
                comp._askData = this._askdata[i];
                UILabel laber = obj.transform.FindChild("Label").GetComponent<UILabel>();
                laber.text = this._askdata[i].strname;
                UISprite sprite = obj.transform.FindChild("Bg").GetComponent<UISprite>();
                sprite.alpha = 0;
                // The first row starts selected: its background shows, _curAskid takes its askid
                // and the panel shows it. For example, with three requests, rows 1 and 2 keep
                // hidden backgrounds and the approve button acts on row 0.
                if (i == 0)
                {
                    sprite.alpha = 255;
                    this._curAskid = (long)this._askdata[i].askid;
                    showAsk(this._askdata[i]);
                }
                table.GetComponent<UIGrid>().Reposition();
            }
            table.GetComponent<UIGrid>().Reposition();
        } else {
            showAsk(null);
        }
    }


    private void showAsk(protoc.gameproto.AskLianMengData _data)
    {
        if (_data != null)
        {
            _icon.alpha = 255;
            // The head sprite is chosen by the decimal text of headid, so headid 12 selects the
            // sprite named "12".
            _icon.spriteName = _data.headid.ToString();
            _name.text = _data.strname;
            _vipLevel.text = _data.viplevel.ToString();
            _shenWan.text = _data.exp.ToString();
        }
        else {
            // The icon is hidden and every field is emptied when no request is shown.
            _icon.alpha = 0;
            _icon.spriteName = string.Empty;
            _name.text = string.Empty;
            _vipLevel.text = string.Empty;
            _shenWan.text = string.Empty;
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                this.PlaySoundEff(MusicManagerUI.me.MusicButton);
                // PopObj runs before the callback and before Close.
                AppContext.me.PopObj();
                if (option != null)
                {
                    option.AddParam("close");
                    option.Run();
                }
               
                this.Close();
                break;
            case "BtnPiZhuen":
                // -1 means no request is selected, as after a successful reply or when the list
                // was empty.
                if (this._curAskid != -1)
                {
                    this.sendReplyAskLianMengReq((ulong)this._curAskid,true);
                }
                else {
                    this.Warn("找不到申请玩家");
                }
                break;
            case "BtnJuJue":
                if (this._curAskid != -1)
                {
                    this.sendReplyAskLianMengReq((ulong)this._curAskid,false);
                }
                else
                {
                    this.Warn("找不到申请玩家");
                }
                break;
        }

        // Rows are recognised by their name prefix; this check runs after the switch for every
        // click.
        if (evt.Targert.name.StartsWith("PlayerShenQingItemP"))
        {
            // Every background is hidden first, so only the clicked row shows as selected.
            this.ResertBar();
            UISprite sprite = evt.Targert.transform.FindChild("Bg").GetComponent<UISprite>();
            // A row without a LianMengShenQinObj is highlighted but leaves _curAskid and the panel
            // unchanged.
            sprite.alpha = 255;
            //从游戏对象上获取脚本可以拿到数据信息
            if (evt.Targert.GetComponent<LianMengShenQinObj>())
            {
                protoc.gameproto.AskLianMengData data = evt.Targert.GetComponent<LianMengShenQinObj>()._askData;
                this._curAskid = (long)data.askid;
                showAsk(data);
            }
        }
    }


    private void ResertBar() {
        // Every child is expected to have a Bg child with a UISprite, as rows built from
        // UI.PlayerShenQingItem do.
        if (table.childCount > 0) {
            for (int i = 0; i < table.childCount; i++) {
                table.GetChild(i).FindChild("Bg").GetComponent<UISprite>().alpha = 0;
            }
        }
    }

}
