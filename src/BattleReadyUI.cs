/*
 * Shows the two sides of a coming battle, with our own lineup on the left ("BRL" objects) and the
 * enemy's on the right ("BRR" objects), built from a ShowWarArmQueue message, and asks the server
 * to start the war. onRegister caches the panel objects and subscribes to ShowWarArmQueue and
 * StartWarAck, and OnDestroy unsubscribes them. InitData passes the message it was opened with
 * through the same handler that later network messages use. That handler replaces all stored state
 * and redraws the general slots, the formation and the item labels. The return values and war type
 * of the latest message are echoed back in StartWarReq when the start button is clicked.
 */
using UnityEngine;
using System.Collections.Generic;
using pEntitys.Config;
using pEntitys.xml;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;

public class BattleReadyUI:BaseView {


    /// <summary>
    /// Objects whose names end in L sit under "BRL" and belong to our side; the R ones sit under
    /// "BRR" and belong to the enemy. commonFunc and initDaoJuNameAndShuai need all of them, so
    /// onRegister must have found them before any message is drawn.
    /// </summary>
    GameObject BRDjsL, BRDjsR, BRWJLList, BBRWJRList, BRZxl, BRZxR, BRNiChenL, BRNiChenR;

    /// <summary>
    /// Copied from each ShowWarArmQueue and sent back unchanged in StartWarReq, so a start request
    /// always carries the values of the last message received.
    /// </summary>
    uint return_1, return_2;
    E_WAR_TYPE warType;

    uint enemyZhenXing, myZhenXing;
    string enemyName, myName;
    ulong enemyMainArm, myMainArm;
    uint myQueueIndex;
    List<ArmData> enemyTeam=new List<ArmData>();
    List<ArmData> myTeam = new List<ArmData>();

    /// <summary>
    /// zxName is indexed by the formation config id minus one (id 1 gives the first entry), so ids
    /// must be 1 to 8; bzName is indexed by a card's bingZhong minus one, so values must be 1 to 3.
    /// </summary>
    string[] zxName = { "ic_zx_zhuixing", "ic_zx_fengshi", "ic_zx_yanxing", "ic_zx_fangyuan", "ic_zx_changshe", "ic_zx_heyi", "ic_zx_bagua", "ic_zx_beishui" };
    string[] bzName = { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" };

    override public void OnDestroy() {
        removeRecive(ProtocType.ShowWarArmQueue, onShowWarArmQueue);
        removeRecive(ProtocType.StartWarAck, onStartWarAck);
    }

    override public    void onRegister() {

        BRDjsL = transform.FindChild("BRL").FindChild("BRDjsL").gameObject;
        BRDjsR = transform.FindChild("BRR").FindChild("BRDjsR").gameObject;
        BRWJLList = transform.FindChild("BRL").FindChild("BRWJLList").gameObject;
        BBRWJRList = transform.FindChild("BRR").FindChild("BBRWJRList").gameObject;
        BRZxl = transform.FindChild("BRL").FindChild("BRZxL").gameObject;
        BRZxR = transform.FindChild("BRR").FindChild("BRZxR").gameObject;
        BRNiChenL = transform.FindChild("BRL").FindChild("BRNiChenL").gameObject;
        BRNiChenR = transform.FindChild("BRR").FindChild("BRNiChenR").gameObject;

        reciveListener(ProtocType.ShowWarArmQueue, onShowWarArmQueue);
        reciveListener(ProtocType.StartWarAck, onStartWarAck);
    }

    /// <summary>
    /// Opened by AppContext with the ShowWarArmQueue that asked for it.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects) {
        base.InitData(objects);
        // objects must hold a ReviceEvent under "queue"; a missing key throws before anything is
        // drawn.
        onShowWarArmQueue((ReviceEvent)objects["queue"]);
    }

    /// <summary>
    /// Every call overwrites both sides' formation, name, main arm and arm list, so a later message
    /// fully replaces the lineups drawn earlier.
    /// </summary>
    void onShowWarArmQueue(ReviceEvent evt) {
        protoc.gameproto.ShowWarArmQueue msg= evt.GetMsg<protoc.gameproto.ShowWarArmQueue>();
        protoc.gameproto.ArmQueueData Enemy=msg.enemy;
        enemyZhenXing = Enemy.zhen_xing;
        enemyTeam = Enemy.arms;
        enemyName = Enemy.owner_name;
        enemyMainArm = Enemy.main_arm;

        protoc.gameproto.ArmQueueData Our = msg.our;
        myTeam = Our.arms;
        myZhenXing = Our.zhen_xing;
        myName = Our.owner_name;
        myMainArm = Our.main_arm;
        myQueueIndex = Our.queue_index;

        return_1 = msg.return_1;
        return_2 = msg.return_2;
        warType = msg.war_type;
        E_WEATHER service = msg.weather;

        //更新自己队和敌人队

         initTeamCard(myTeam,enemyTeam);

    }

    //得到数据刷新王
     void initTeamCard(List<ArmData> MyTeam,List<ArmData> EnemyTeam)
    {

        // num 0 draws our side and 1 draws the enemy's; a null list skips that side's slots, but
        // the item labels below are still refreshed.
        if (MyTeam != null)
        {
            commonFunc(0);
        }
        if (EnemyTeam != null)
        {
            commonFunc(1);
        }
        initDaoJuNameAndShuai();


    }
    //道具相关
    void initDaoJuNameAndShuai()
    {
        if (myTeam != null)
        {
            for (int i = 0; i < myTeam.Count; i++)
            {
                // A general with no item is skipped; its label stays as it was.
                if (myTeam[i].item_id == 0)
                {
                    continue;
                }
                // The item is looked up by item_id in the item config. The label name is one-based
                // while the slot name is zero-based, so the general at index 0 writes label "LJ1"
                // and marks slot "Wujiangitem0".
                NormalItemRecord nitem = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[myTeam[i].item_id];
                BRDjsL.transform.FindChild("LJ" + (i + 1)).GetComponent<UILabel>().text = nitem.name;
                if (myTeam[i].id == myMainArm)
                {
                    // Shows the commander marker on the slot of the general whose id matches
                    // main_arm; this runs only for generals that carry an item.
                    BRWJLList.transform.FindChild("Wujiangitem" + i).FindChild("Tongshuai").GetComponent<UISprite>().alpha = 255;//显示主将在哪个
                }

            }


        }

        if (enemyTeam != null)
        {
            for (int j = 0; j < enemyTeam.Count; j++)
            {
                if (enemyTeam[j].item_id == 0)
                {
                    continue;
                }
                NormalItemRecord nitem = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[enemyTeam[j].item_id];
                BRDjsR.transform.FindChild("LJL" + (j + 1)).GetComponent<UILabel>().text = nitem.name;
                if (enemyTeam[j].id == enemyMainArm)
                {
                    BBRWJRList.transform.FindChild("Wujiangitem" + j).FindChild("Tongshuai").GetComponent<UISprite>().alpha = 255;//显示主将在哪个
                }

            }


        }
    }


    /// <summary>
    /// Any num other than 0 selects the enemy's list, objects, name and formation.
    /// </summary>
    void commonFunc(int num)
    {
        List<ArmData> team = (num == 0) ? myTeam : enemyTeam;
        GameObject ArmsList = (num == 0) ? BRWJLList : BBRWJRList;
        GameObject BrChenText = (num == 0) ? BRNiChenL : BRNiChenR;
        string TeamName = (num == 0) ? myName : enemyName;
        GameObject ZhenxingBg = (num == 0) ? BRZxl : BRZxR;
        uint zhenxing = (num == 0) ? myZhenXing : enemyZhenXing;

        if (team != null)
        {
            int TeamNumber = team.Count;
            int WujiangLiebiaoNumber = ArmsList.transform.childCount;
            BrChenText.GetComponent<UILabel>().text = TeamName;            //玩家名字
            // The team's zhen_xing is used as the key into the formation table; the record's id
            // picks the icon and its name fills the label.
            int zhenxingID = ConfigController.me.LoadConfig<ZhenxingConfig>().zhenxingDict[(int)zhenxing].id;        //玩家阵型  
            string zhenxingName = ConfigController.me.LoadConfig<ZhenxingConfig>().zhenxingDict[(int)zhenxing].name;     //玩家阵型名字        
            ZhenxingBg.transform.FindChild("icon").GetComponent<UISprite>().spriteName = zxName[zhenxingID - 1];		//阵型类型图片
            ZhenxingBg.transform.FindChild("label").GetComponent<UILabel>().text = zhenxingName;				//阵型类型名字

            // With equal counts, slots are taken by child order. With fewer generals, slots are
            // found by name. For example, 3 generals and 5 slots hide Wujiangitem3 and
            // Wujiangitem4 and fill 0 to 2. With more generals than slots, neither branch runs and
            // the slots keep their previous contents.
            if (TeamNumber == WujiangLiebiaoNumber)
            {
                for (int i = 0; i < TeamNumber; i++)
                {
                    Transform WuJiangTra = ArmsList.transform.GetChild(i);
                    WuJiangTra.gameObject.SetActive(true);
                    updateCardData(WuJiangTra, team[i]);

                }

            }
            else if (TeamNumber < WujiangLiebiaoNumber)
            {
                for (int k = TeamNumber; k < WujiangLiebiaoNumber; k++)
                {
                    // Spare slots are hidden here; slots in use are shown again below.
                    ArmsList.transform.FindChild("Wujiangitem" + k).gameObject.SetActive(false);
                }
                for (int j = 0; j < TeamNumber; j++)
                {
                    Transform WuJiangTra = ArmsList.transform.FindChild("Wujiangitem" + j).transform;
                    WuJiangTra.gameObject.SetActive(true);
                    updateCardData(WuJiangTra, team[j]);
                }



            }



        }

    }


   
    //更新玩家武将属性
    void updateCardData(Transform tra, ArmData arm)
    {
        // card_id must exist in MyCardConfig's card table. The picture is always set to the same
        // sprite, while the text and the troop icon come from the card record.
        uint CardID = arm.card_id;
        CardRecordObject cro = MyCardConfig.me.Cards[CardID];
        tra.FindChild("Label").GetComponent<UILabel>().text = arm.binglizhi.ToString();      //兵力值
        tra.FindChild("Pic").GetComponent<UISprite>().spriteName = "ic_NPC";			//武将图片
        tra.FindChild("Zhiye").GetComponent<UILabel>().text = cro.zhiYe; 				//职业类型
        tra.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[(cro.bingZhong) - 1];	        //兵种类型            

    }


    /// <summary>
    /// war_type and the return values are taken from the last ShowWarArmQueue, so this is
    /// meaningful only after one has been handled.
    /// </summary>
    void sendStartWarReq() {
        StartWarReq req = new StartWarReq();
        req.return_1 = return_1;
        req.return_2 = return_2;
        req.war_type = warType;
        this.Send(ProtocType.StartWarReq, req);
    }

    /// <summary>
    /// Only err_no is acted on, by passing it to ErrorCode; the view stays open here.
    /// </summary>
    void onStartWarAck(ReviceEvent evt) {
        StartWarAck msg = evt.GetMsg<StartWarAck>();
        ErrorCode(msg.err_no);
    }

    /// <summary>
    /// Dispatches on the clicked object's name. "BRAddBlood" only plays the button sound, and
    /// "BRBianDuBt" opens "Mid_biandui" on the top layer with this lineup's queue index.
    /// </summary>
    override public void UI_OnClick(NGUIEvent evt)
	{

		switch (evt.Targert.name)
		{
		case "Close":
            PlaySoundEff(MusicManagerUI.me.MusicButton);
			Close();
			break;
        case "BRAddBlood":
            PlaySoundEff(MusicManagerUI.me.MusicButton);
			break;
		case "BRBianDuBt":
            PlaySoundEff(MusicManagerUI.me.MusicButton);//编队
            UIShow("Mid_biandui").SetParent(UILayer.top).Params("myQueueIndex", myQueueIndex).dEvent();
            break;
		case "BRStartBt":
            PlaySoundEff(MusicManagerUI.me.MusicButton);
			//进入城池战斗啦
			Debug.Log("进入战斗啦");
            sendStartWarReq();
			break;
		}
	}

}
