/*
 * Shows a choice panel before auto-battle against the boss, with a toggle for isAutoFuHuo and a
 * label counting the remaining 280 items in the warehouse. Turning the toggle on needs at least
 * one such item; turning it off always works. Confirming passes the choice to a BossGJ panel,
 * reusing the existing one where BossWarSE.me holds it, and then closes this view. A
 * RemoveCurBossBattleCDAck that ErrorCode accepts makes the view re-read the item count.
 */
using UnityEngine;

public class BossFuHuoTip:BaseView {
    private Transform btnFuHuo;
    private Transform btnAutoFuHuo;
    private bool isAutoFuHuo=false;
    private bool isAutoFight=true;
    private UILabel info1;

    public override void onRegister() {
        base.onRegister();
        btnFuHuo=transform.FindChild("BtnFuHuo");
        btnAutoFuHuo=transform.FindChild("BtnAutoFuHuo");
        // The BtnFuHuo sprite is lit at start to match isAutoFight, which starts true and is never
        // changed here.
        btnFuHuo.FindChild("Sprite").GetComponent<UISprite>().spriteName="BSLightSelect";
        info1=transform.FindChild("info1").GetComponent<UILabel>();
        // getDaoJuShiZiJia reads the warehouse on every call, so this label only shows fresh
        // counts when it is rewritten, as in the ack handler.
        info1.text="每次消耗:十字架x1(剩余"+getDaoJuShiZiJia()+")";
        reciveListener(protoc.ProtocType.RemoveCurBossBattleCDAck,onRemoveCurBossBattleCDAck);
    }

    private void sendRemoveCurBossBattleCDReq(int _type) {
        protoc.gameproto.RemoveCurBossBattleCDReq req=new protoc.gameproto.RemoveCurBossBattleCDReq();
        req.type=_type;
        Send(protoc.ProtocType.RemoveCurBossBattleCDReq,req);
    }

    private void onRemoveCurBossBattleCDAck(ReviceEvent evt) {
        protoc.gameproto.RemoveCurBossBattleCDAck back=evt.GetMsg<protoc.gameproto.RemoveCurBossBattleCDAck>();
        // The count label is only re-read when ErrorCode accepts the returned error_code;
        // otherwise the old count stays.
        if(ErrorCode(back.error_code)) {
            Warn("清除CD成功，玩家成功复活");
            info1.text="每次消耗:十字架x1(剩余"+getDaoJuShiZiJia()+")";
        }
    }

    public override void UI_OnClick(NGUIEvent evt) {
        base.UI_OnClick(evt);
        switch(evt.Targert.name) {
            case "btnQuit":
                Close();
                break;
            case "BtnAutoFuHuo":
                // The toggle is one-way gated: switching off needs nothing, but switching on needs
                // a count above zero, so with 0 items the warning shows and isAutoFuHuo stays
                // false.
                if(isAutoFuHuo) {
                    changeState2(evt.Targert.transform);
                    isAutoFuHuo=false;
                } else {
                    if(getDaoJuShiZiJia()>0) {
                        changeState(evt.Targert.transform);
                        isAutoFuHuo=true;
                    } else {
                        Warn("缺少十字架x1，请去商城购买");
                    }
                }
                break;
            case "btnSure":
                onSure();
                break;
        }
    }

    /// <summary>
    /// Because isAutoFight is always true here, confirming always opens or reuses BossGJ and closes
    /// this tip.
    /// </summary>
    private void onSure() {
        if(isAutoFight) {
            // An existing panel is reshown instead of a second one being created, and is handed the
            // auto-revive choice as a new one would be; BossGJ sets BossGJPanel when it registers
            // and clears it when auto-battle is cancelled.
            if(BossWarSE.me.BossGJPanel==null) {
                UIShow(UI.BSBossGJs)
                         .SetParent(UILayer.top)
                         .MiniLoader()
                         .Params("isAutoFuHuo",isAutoFuHuo)
                         .dEvent();
            } else {
                BossWarSE.me.BossGJPanel.SetActive(true);
                BossWarSE.me.BossGJPanel.GetComponent<BossGJ>().InitData(new System.Collections.Generic.Dictionary<string,object> { { "isAutoFuHuo",isAutoFuHuo } });
            }
            Close();
        }
    }

    /// <summary>
    /// changeState2 shows the unselected look on the button's "Sprite" child, and changeState below
    /// shows the selected look.
    /// </summary>
    private void changeState2(Transform tra) {
        tra.FindChild("Sprite").GetComponent<UISprite>().spriteName="BSBlackSelect";
    }

    private void changeState(Transform tra) {
        tra.FindChild("Sprite").GetComponent<UISprite>().spriteName="BSLightSelect";
    }

    private int getDaoJuShiZiJia() {
        return CangKuSE.me.GetDaojuCount(280);
    }
}
