/*
 * Runs the VIP panel: a horizontally scrolled row of ten level cards, the player's level and
 * recharge progress, and a daily gift button. onRegister clamps the level to 10, fills the top and
 * bottom labels, registers for the gift reply, starts scrolling to the current level and then
 * builds the cards in Init. Each card's text comes from the VIP description config split into
 * lines, the next level's numbers with unit suffixes, and a gift item description.
 * AppContext.me.LingQuNumber tells whether the gift may be claimed, and curBiaoShi points at the
 * gift button that a successful reply restyles.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;

public class VipControlUI : BaseView {
    /// <summary>
    /// Player VIP level clamped to at most 10.
    /// </summary>
    private int currentLevel;

    private Transform grid;
    /// <summary>
    /// Level of the card in view, set by moveToTargetLevel and by each finished drag.
    /// </summary>
    private int currentSelectLevel;
    private GameObject centerObj;
    private MyCenterOnChild uiCenterOnChild;
    private UIPanel panel;
    private GameObject leftArrow;
    private GameObject rightArrow;

    /// <summary>
    /// Unit suffixes appended by position: entry i follows the number taken from description line
    /// i.
    /// </summary>
    private string[] strList = new string[] {"次", "次", "个", "条", "个", "%", "", "点"};

    /// <summary>
    /// Gift button of the current-level card, or of the last card dragged to the centre; it stays
    /// null until a drag ends when no card matches the level, as at level 0.
    /// </summary>
    private GameObject curBiaoShi;

    public override void onRegister() {
        base.onRegister();
        currentLevel = (int) PlayerSE.me.vipLevel;
        if (!(PlayerSE.me.vipLevel < 10)) {
            currentLevel = 10;
        }
        // Recharge still needed for the next level: its chongzhi threshold minus the accumulated
        // recharge, e.g. 500 - 320 = 180; at level 10 there is no next level and it stays 0.
        int dTimes = 0;
        if (currentLevel < 10)
            dTimes = ConfigController.me.LoadConfig<pEntitys.xml.VipdescConfig>().vipdescDict[currentLevel + 1].chongzhi -
                     (int) PlayerSE.me.LeiJiChongZhi;
        leftArrow = transform.FindChild("Win9Ultimate").FindChild("left").gameObject;
        rightArrow = transform.FindChild("Win9Ultimate").FindChild("right").gameObject;
        panel = transform.FindChild("panel").GetComponent<UIPanel>();
        grid = transform.FindChild("panel").FindChild("grid");
        uiCenterOnChild = grid.GetComponent<MyCenterOnChild>();
        uiCenterOnChild.onFinished2 = OnDragFinished;
        transform.FindChild("Top").FindChild("CurrentLevel").GetComponent<UILabel>().text = currentLevel.ToString();
        transform.FindChild("Top").FindChild("CurrentLevel2").GetComponent<UILabel>().text = currentLevel.ToString() + "/10";
        if (currentLevel == 10) {
            transform.FindChild("Bottom").FindChild("Info").FindChild("Leijichongzhi").GetComponent<UILabel>().text =
                "您已达到最高等级";
            transform.FindChild("Bottom").FindChild("Info").FindChild("Leijichongzhi2").GetComponent<UILabel>().text =
                "";
        }
        else {
            transform.FindChild("Bottom").FindChild("Info").FindChild("Leijichongzhi").GetComponent<UILabel>().text =
                "[fffec7]" + PlayerSE.me.LeiJiChongZhi.ToString() + "[-]元宝";
            transform.FindChild("Bottom").FindChild("Info").FindChild("Leijichongzhi2").GetComponent<UILabel>().text =
                "离VIP" + (currentLevel + 1) + "还需充值" + dTimes + "元宝。";
        }
        recivePyListener(PythonMsgType.PyVipActivityGiftAck, onPyVipActivityGiftAck);
        moveToTargetLevel(currentLevel);
        Init();
    }

    private void Init() {
        // Builds cards 1 to 10; each card's name is its level, which OnDragFinished parses back
        // into currentSelectLevel.
        for (int i = 1; i < 11; i++) {
            GameObject card = ObjPool.TransformOne(grid, UI.VipCard);
            card.name = i.ToString();
            Transform left = card.transform.FindChild("Mid").FindChild("LeftModel");
            Transform right = card.transform.FindChild("Mid").FindChild("RightModel");
            Transform center = card.transform.FindChild("Mid").FindChild("MidModel");

            Transform leftItem = left.FindChild("InfoListLeft");
            Transform rightItem = right.FindChild("InfoListRight");
            Transform centerItem = center.FindChild("InfoListCenter");

            Transform leftBtn = left.FindChild("BtnCurVIP");
            Transform centerBtn = center.FindChild("BtnNextVIP");
            Transform rightBtn = right.FindChild("BtnLibao");

            Transform iconLibao = rightBtn.FindChild("Icon");
            Transform getPic = iconLibao.FindChild("getPic");

            getPic.gameObject.SetActive(false);
            // The left button labels this card's level and the centre button the next level.
            leftBtn.FindChild("Label").GetComponent<UILabel>().text = "VIP  " + i;
            centerBtn.FindChild("Label").GetComponent<UILabel>().text = "VIP  " + (i + 1);
            Animation getAnim = iconLibao.GetComponent<Animation>();
            if (getAnim != null) {
                getAnim.enabled = false;
            }

            // The left list gets one config description line per child label; the right list gets
            // the gift item description split on full-width commas.
            printVipDesc(leftItem, converStrToList(getCurVipDesc(i)));
            printVipDesc(rightItem, converStrToList2(getCurVipLevelLiBao(i)));
            // Only the current level's card gets the marker and highlighted sprite, and its gift
            // button is made clickable with a looping animation only when isCanGet allows it.
            if (i == currentLevel) {
                curBiaoShi = rightBtn.gameObject;
                getPic.gameObject.SetActive(true);
                leftBtn.FindChild("Background").GetComponent<UISprite>().spriteName = "VIPBtnYellowMn";
                if (isCanGet()) {
                    GetPackAfterStyle(rightBtn.gameObject, true);
                    Animation anim = iconLibao.GetComponent<Animation>();
                    if (getAnim != null) {
                        anim.enabled = true;
                        anim.wrapMode = WrapMode.Loop;
                        anim.Play();
                    }
                }
                else {
                    GetPackAfterStyle(rightBtn.gameObject, false);
                    Animation anim = iconLibao.GetComponent<Animation>();
                    if (anim != null) {
                        anim.enabled = false;
                    }
                }
            }

            // Cards 1 to 9 show the next level's numbers in the centre; card 10 has no next level,
            // so its centre is hidden and the left and right parts are moved to fill the card.
            if (i < 10) {
                printVipNumberUp(centerItem, converStrToNumber(converStrToList(getCurVipDesc(i + 1))));
                centerItem.gameObject.SetActive(true);
            }
            else {
                printVipNumberUp(centerItem, converStrToNumber(converStrToList(getCurVipDesc(i))));
                center.gameObject.SetActive(false);
                left.localPosition = new Vector3(50f, 0f, 0f);
                right.localPosition = new Vector3(-100f, 0f, 0f);
            }
        }
    }

    /// <summary>
    /// Only state 0 means the gift can be claimed; -1, 1 to 10 and any other value all give false.
    /// </summary>
    private bool isCanGet() {
        int state = AppContext.me.LingQuNumber;
        if (state == -1) {
            return false;
        }
        if (state == 0) {
            return true;
        }
        if (state > 0 && state < 11) {
            return false;
        }
        return false;
    }

    // 移动到目标的vip等级并显示信息
    private void moveToTargetLevel(int _vipLevel) {
        currentSelectLevel = _vipLevel;
        float x = 0;
        // Scroll offsets for levels 2 to 10 are 800 units apart, e.g. level 3 at -1590.301 is 800
        // left of level 2; levels 0 and 1 share the first offset and any other value scrolls to 0.
        switch (_vipLevel) {
            case 0:
                x = 9.699158f;
                break;

            case 1:
                x = 9.699158f;
                break;

            case 2:
                x = -790.3001f;
                break;

            case 3:
                x = -1590.301f;
                break;

            case 4:
                x = -2390.3f;
                break;

            case 5:
                x = -3190.301f;
                break;

            case 6:
                x = -3990.3f;
                break;

            case 7:
                x = -4790.3f;
                break;

            case 8:
                x = -5590.3f;
                break;

            case 9:
                x = -6390.3f;
                break;

            case 10:
                x = -7190.3f;
                break;

            default:
                break;
        }
        Vector3 v = new Vector3(x, 0f, 0f);
        // SpringPanel moves the panel toward v over several frames with strength 8 instead of
        // jumping.
        SpringPanel.Begin(panel.gameObject, v, 8);
        Debug.Log("箭头变换");
        // Level 1 is the first card, so only the right arrow shows; level 10 is the last, so only
        // the left; every other level, including 0, shows both.
        if (_vipLevel == 1) {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(false);
                rightArrow.SetActive(true);
            }
        }
        else if (_vipLevel == 10) {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(true);
                rightArrow.SetActive(false);
            }
        }
        else {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(true);
                rightArrow.SetActive(true);
            }
        }
    }

    private void printVipDesc(Transform _root, string[] descList) {
        // A line whose index has no child label is skipped, so config lines beyond the labels are
        // ignored.
        if (descList.Length > 0) {
            for (int i = 0; i < descList.Length; i++) {
                if (_root.FindChild(i.ToString()) != null) {
                    _root.FindChild(i.ToString()).GetComponent<UILabel>().text = descList[i];
                }
            }
        }
    }

    private void printVipNumberUp(Transform _root, string[] numberList) {
        if (numberList.Length > 0) {
            for (int i = 0; i < numberList.Length; i++) {
                if (_root.FindChild(i.ToString()) != null) {
                    // Each number is wrapped in NGUI colour tags.
                    _root.FindChild(i.ToString()).GetComponent<UILabel>().text =
                     "[fffec7]" + numberList[i] + "[-]";
                }
            }
        }
    }

    private string[] converStrToList(string _desc) {
        string[] s = _desc.Split('\n');
        return s;
    }

    private string[] converStrToList2(string _desc) {
        string[] s = _desc.Split('，');
        return s;
    }

    private string[] converStrToNumber(string[] _list) {
        string[] s = new string[_list.Length];
        for (int i = 0; i < _list.Length; i++) {
            s[i] = StrHelper.GetNums(_list[i])[0];
            s[i] += strList[i];
        }
        return s;
    }

    #region 事件绑定

    private void OnDragFinished() {
        Debug.Log("拖动结束");
        // The centred card's name is its level, so card "7" gives 7; curBiaoShi moves to that card
        // so a later reply restyles the card in view.
        centerObj = uiCenterOnChild.centeredObject;
        currentSelectLevel = int.Parse(centerObj.name);
        curBiaoShi = centerObj.transform.FindChild("Mid").FindChild("RightModel").FindChild("BtnLibao").gameObject;
        if (centerObj.name == "1") {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(false);
                rightArrow.SetActive(true);
            }
        }
        else if (centerObj.name == "10") {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(true);
                rightArrow.SetActive(false);
            }
        }
        else {
            if (leftArrow != null && rightArrow != null) {
                leftArrow.SetActive(true);
                rightArrow.SetActive(true);
            }
        }
    }

    #endregion

    #region 从config中得到需要的数据

    private string getCurVipDesc(int _vipLevel) {
        var res = ConfigController.me.LoadConfig<pEntitys.xml.VipdescConfig>().vipdescDict[_vipLevel].desc;
        return res;
    }

    private string getCurVipLevelLiBao(int _vipLevel) {
        // Gift descriptions are item records keyed 120 + level - 1, so level 1 reads 120 and level
        // 10 reads 129.
        return ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[(uint) (120 + (_vipLevel - 1))].desc;
    }

    #endregion

    #region 发送请求

    private void sendPyVipActivityGiftReq() {
        PySend(PythonMsgType.PyVipActivityGiftReq, null);
    }

    #endregion

    #region 回复请求

    private void onPyVipActivityGiftAck(PyEvent evt) {
        var dataReq = evt.GetMsg<PyVipActivityGiftAck>();
        // On success the gift button is disabled, LingQuNumber becomes the VIP level, so for
        // levels 1 to 10 later clicks report the gift as taken, and a TipChange event is sent; the
        // wait indicator closes whatever the result.
        if (ErrorCode(dataReq.errorCode)) {
            Warn ("恭喜你,领取成功!");
            GetPackAfterStyle(curBiaoShi, false);
            AppContext.me.LingQuNumber = (int)PlayerSE.me.vipLevel;
            dEvent(new DataChangeEvent(DataChangeEvent.TipChange));
        }

        AppContext.me.CloseXiaoJuHua();
    }

    #endregion

    /// <summary>
    /// true enables the collider and shows the getPic marker; false disables both and stops the
    /// icon animation; a null object is left alone.
    /// </summary>
    private void GetPackAfterStyle(GameObject obj, bool flag) {
        if (obj != null) {
            if (flag) {
                obj.transform.GetComponent<BoxCollider>().enabled = true;
                obj.transform.FindChild("Icon").FindChild("getPic").gameObject.SetActive(true);
            }
            else {
                obj.transform.GetComponent<BoxCollider>().enabled = false;
                obj.transform.FindChild("Icon").FindChild("getPic").gameObject.SetActive(false);
                obj.transform.FindChild("Icon").GetComponent<Animation>().enabled = false;
            }
        }
    }

    #region UI响应事件

    // ui响应
    public override void UI_OnClick(NGUIEvent evt) {
        switch (evt.Targert.name) {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                dEvent(new DataChangeEvent(DataChangeEvent.TipChange));
                break;

            case "BtnLibao":
                Debug.Log("领奖");
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // -1 and 1 to 10 stop the request with a warning; 0 and any other value send it
                // and show the wait indicator until the reply.
                if (AppContext.me.LingQuNumber == -1) {
                    Warn("非法用户无法领取");
                    return;
                }
                else if (AppContext.me.LingQuNumber > 0 && AppContext.me.LingQuNumber <= 10) {
                    Warn("已领取今日礼包");
                    return;
                }
                sendPyVipActivityGiftReq();
                AppContext.me.ShowXiaoJuHua("数据请求中...");
                break;

            case "BtnChongzhi":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Debug.Log("充值");
                // Opens the recharge view, then closes this panel.
                UIShow(UI.ChongZhiUI).MiniLoader().OnlyOne().dEvent();
                Close();
                break;

            default:
                break;
        }
    }
    #endregion
}
