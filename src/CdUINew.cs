  /*
   * Shows a panel of seven cooldown rows: four building-queue rows, then a move row, a shilian row
   * and a zhenshou row. ReDrawList lays the rows out and names them so that events and clicks can
   * find them. onQueueChange writes each row's countdown from a queue event and, under _lock,
   * keeps the latest prgChangeData for each row type; onCDClear resets one group of rows to idle.
   * A row's Bt click prices the clear with a cal* function, confirms through YesOrNo, and the
   * chosen callback sends the clear request. The Ack handlers only report success, and Update
   * redraws the rows when the VIP level changes.
   */
  using System;
  using System.Collections.Generic;

  using NbLab.U3D.Event;
  using UnityEngine;
  using System.Collections.Generic;
  using ProtoBuf;
  using protoc;
  using protoc.gameproto;
  /// <summary>
  /// Rows are looked up by name in both directions: ReDrawList sets the names, and UI_OnClick and
  /// the queue handlers depend on the index layout buidlength + 0/1/2.
  /// </summary>
  public class CdUINew : BaseView
  {
      /// <summary>
      /// Grid transform (Panel/Table) that holds every row; set in onRegister before the first
      /// ReDrawList, which needs it.
      /// </summary>
      private Transform ItemList;
      /// <summary>
      /// Row objects by index: 0..buidlength-1 are building rows, buidlength is move, buidlength+1
      /// is shilian and buidlength+2 is zhenshou. The list only grows, so later redraws reuse its
      /// entries.
      /// </summary>
      List<GameObject> ItemObjects = new List<GameObject>();
      /// <summary>
      /// Last VIP level the rows were drawn for; Update compares it with the live level to decide
      /// when to redraw.
      /// </summary>
      private uint localVip;
      bool isShow = true;
      /// <summary>
      /// Number of building rows. It starts at 2, but ReDrawList sets it to 4 before any listener
      /// is added, so every index computed from it assumes 4.
      /// </summary>
      int buidlength = 2;
      /// <summary>
      /// The list from the latest "queue" event, kept as is. The Bt click indexes it by the number
      /// in a "buildN" row name.
      /// </summary>
      List<prgChangeData> changes;
      /// <summary>
      /// Only the build entries of the latest queue event. Its Count marks where the trailing idle
      /// reset of building rows begins.
      /// </summary>
      private List<prgChangeData> buildChange = new List<prgChangeData>(); 
      /// <summary>
      /// Latest entry of each non-build type, or null when the last queue event had none. Bt clicks
      /// on those rows do nothing while the entry is null.
      /// </summary>
      private prgChangeData zhenshou, shilian, move;
      /// <summary>
      /// Building data chosen by the last Bt click on a building row. The clear-building callbacks
      /// read kind, level and position from it when the player confirms.
      /// </summary>
      private BuildCDObj BuildCDitem;
      private double remainingTime;
      private BuildingObj buildingObjF;
      /// <summary>
      /// Shared by onQueueChange and the Bt click, so a click never reads changes or the stored
      /// entries while a queue event is replacing them.
      /// </summary>
      private object _lock = new object();
      private string ptype = string.Empty;
      /// <summary>
      /// Order matters: the grid and the rows must exist before the event listeners are added,
      /// because the CD handlers index ItemObjects directly.
      /// </summary>
      public override void onRegister()
      {
          ItemList = transform.FindChild("Panel").FindChild("Table");
          localVip = PlayerSE.me.vipLevel;
          ReDrawList();
   
          addEventListener(DataChangeEvent.CDChange, onQueueChange);
          addEventListener(DataChangeEvent.CDClear, onCDClear);
          reciveListener(ProtocType.UseYuanBaoClearExerciseCDAck, onUseYuanBaoClearExerciseCDAck);
          reciveListener(ProtocType.UseYuanBaoClearZhenShouCD, onUseYuanBaoClearZhenShouCD);
          reciveListener(ProtocType.UseYuanBaoClearBuildingCD, onUseYuanBaoClearBuildingCD);
          reciveListener(ProtocType.GetExerciseRankAck, onGetExerciseRankAck);
          
      }

      /// <summary>
      /// Server reply to a shilian CD clear. It only shows a success notice when ErrorCode accepts
      /// err_no; the rows are updated by the CDClear/CDChange events.
      /// </summary>
      private void onUseYuanBaoClearExerciseCDAck(ReviceEvent evt)
      {
          var msg = evt.GetMsg<UseYuanBaoClearExerciseCDAck>();
          if (ErrorCode(msg.err_no))
          {
              Warn("清除试炼CD成功");
          }
      }


      /// <summary>
      /// Server reply to a zhenshou CD clear; it shows a notice only when ErrorCode accepts
      /// error_no.
      /// </summary>
      private void onUseYuanBaoClearZhenShouCD(ReviceEvent evt)
      {
          var msg = evt.GetMsg<UseYuanBaoClearZhenShouCD>();
          if (ErrorCode(msg.error_no ))
          { 
              Warn("清除征收CD成功");
          }
      }


      /// <summary>
      /// Server reply to a building CD clear, handled the same way as the other two Acks.
      /// </summary>
      private void onUseYuanBaoClearBuildingCD(ReviceEvent evt)
      {
          var msg = evt.GetMsg<UseYuanBaoClearBuildingCD>();
          if (ErrorCode(msg.error_no))
          {
              Warn("清除建筑CD成功");
          }
      }
     
      /// <summary>
      /// Builds or resets all buidlength + 3 rows to the idle state and gives each row its name,
      /// icon and queue label. With buidlength 4 that is seven rows: build0..build3, WeiTuo,
      /// ShiLian, ZhengShou.
      /// </summary>
      private void ReDrawList()
      {
          ObjPool.ReturnCollect("ColdItem", ItemList);
          // Fixed at 4 here, so the loop below makes 4 + 3 = 7 rows.
          buidlength = 4;
          for (int i = 0; i < (buidlength + 3); i++)
          {
              // Takes a row from the pool only while the list is short, so a redraw caused by a
              // VIP change reuses the existing row objects.
              if (ItemObjects.Count <= i)
              {
                  GameObject item = ObjPool.TransformOne(ItemList, UI.CdItem);
                  ItemObjects.Add(item);
              }
          }
          // Every row first gets the shared idle state (Bt hidden, idle name, 00:00:00 in white);
          // the branches below then add the per-row look.
          for (int i = 0; i < ItemObjects.Count; i++)
          {
              ItemObjects[i].transform.FindChild("Bt").gameObject.SetActive(false);
              ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
              ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
              ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
              if (i < buidlength)
              {
                  // The "build" prefix plus index is parsed back in UI_OnClick to find the row's
                  // entry in changes.
                  ItemObjects[i].transform.name = "build" + i;
                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "ColdBuild";
                  ItemObjects[i].transform.FindChild("Array").GetComponent<UILabel>().text = "建筑队列";
                  // Row 2 (the third building queue) shows a VIP3 notice in place of the idle text
                  // while vipLevel is below 3; row 3 below follows the same rule with 5.
                  if (i == 2 && PlayerSE.me.vipLevel < 3)
                  {
                      ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().color = new Color32(0xcf, 0x94, 0xf0, 0xff);
                      ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "VIP3开启";
                  }
                  if (i == 3 && PlayerSE.me.vipLevel < 5)
                  {
                    
                      ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().color = new Color32(0xcf, 0x94, 0xf0, 0xff);
                      ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "VIP5开启";
                  }
              }
              // The move row is drawn but set inactive, so the grid lays out only six visible
              // rows.
              if (i == buidlength)
              {
                  ItemObjects[i].transform.gameObject.SetActive(false);
                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "ColdMove";
                  ItemObjects[i].transform.FindChild("Array").GetComponent<UILabel>().text = "移动列队";
                  // "WeiTuo" is the name UI_OnClick matches for the move row's Bt click.
                  ItemObjects[i].transform.name = "WeiTuo";
              }
              if (i == buidlength + 1)
              {

                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "ColdShiYan";
                  ItemObjects[i].transform.FindChild("Array").GetComponent<UILabel>().text = "试炼列队";
                  ItemObjects[i].transform.name = "ShiLian";
                  // Bt2 on this row carries a label that UI_OnClick compares exactly, so the text
                  // and the compared string must stay the same.
                  ItemObjects[i].transform.FindChild("Bt2").gameObject.SetActive(true);
                  ItemObjects[i].transform.FindChild("Bt2").FindChild("Label").GetComponent<UILabel>().text = "试 炼";
              }
              if (i == buidlength + 2)
              {
                  // This row's icon gets its own scale, width and x position, unlike the other
                  // rows.
                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "ic_jinbi";
                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().transform.localScale = Vector3.one;
                  ItemObjects[i].transform.FindChild("Icon").GetComponent<UISprite>().width = 33;
                  ItemObjects[i].transform.FindChild("Icon").localPosition = new Vector3(-310f, ItemObjects[i].transform.FindChild("Icon").localPosition.y, ItemObjects[i].transform.FindChild("Icon").localPosition.z);
                  ItemObjects[i].transform.FindChild("Array").GetComponent<UILabel>().text = "征收列队";
                  ItemObjects[i].transform.name = "ZhengShou";
                  ItemObjects[i].transform.FindChild("Bt2").gameObject.SetActive(true);
                  ItemObjects[i].transform.FindChild("Bt2").FindChild("Label").GetComponent<UILabel>().text = "征 收";

              }
          }

          // Reposition after the rows are set so the inactive move row leaves no gap in the
          // 75-unit grid.
          ItemList.GetComponent<UIGrid>().cellHeight = 75;
          ItemList.GetComponent<UIGrid>().Reposition();
      }

      /// <summary>
      /// Resets one group of rows to idle by the ChangeObj string: "shilian", "build" (all building
      /// rows), "zhengshou" or "move". Any other value changes nothing. This handler does not null
      /// out the stored entries; the next queue event does that.
      /// </summary>
      private void onCDClear(CEvent evt)
      {
          var dev = evt.toEvent<DataChangeEvent>();
          if (dev.ChangeObj == "shilian")
          {
              ItemObjects[buidlength + 1].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
              ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
              ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
              ItemObjects[buidlength + 1].transform.FindChild("Bt").gameObject.SetActive(false);
              // The shilian and zhenshou rows bring their Bt2 entry button back when idle;
              // onQueueChange hides it while a countdown runs.
              ItemObjects[buidlength + 1].transform.FindChild("Bt2").gameObject.SetActive(true);
          }
          if (dev.ChangeObj == "build")
          {
              for (int i = 0; i < buidlength; i++)
              {
                  ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                  ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                  ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                  ItemObjects[i].transform.FindChild("Bt").gameObject.SetActive(false);
              }
          }
          if (dev.ChangeObj == "zhengshou")
          {
              ItemObjects[buidlength + 2].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
              ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
              ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
              ItemObjects[buidlength + 2].transform.FindChild("Bt").gameObject.SetActive(false);
              ItemObjects[buidlength + 2].transform.FindChild("Bt2").gameObject.SetActive(true);
          }
          if (dev.ChangeObj == "move")
          {
              ItemObjects[buidlength].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
              ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
              ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
              ItemObjects[buidlength].transform.FindChild("Bt").gameObject.SetActive(false);
          }
      }

      /// <summary>
      /// Rewrites every row from a "queue" event whose Data is a List&lt;prgChangeData&gt;. Each
      /// entry's current value (seconds) is shown through StrHelper.SecondTohms in red with Bt
      /// shown, and a value of 0 or less switches the row straight back to idle. Rows with no entry
      /// in the list are then reset to idle.
      /// </summary>
      private void onQueueChange(CEvent evt)
      {
          lock (_lock)
          {
              var de = evt.toEvent<DataChangeEvent>();
              int i = 0;
              if (de.ChangeObj.ToString() == "queue")
              {
                  buildChange.Clear();
                  // Clears the previous event's entries first so that the null checks after the
                  // loop mean "absent from this event".
                  zhenshou = shilian = move = null;
                  changes = (List<prgChangeData>)de.Data;
                  // i counts every entry whatever its name, so a build entry is drawn on the row
                  // whose index is its position in the list. For the list [build, build, move],
                  // the builds go to rows 0 and 1 and i ends at 3.
                  for (int k = 0; k < changes.Count; k++)
                  {
                      switch (changes[k].name)
                      {
                          case "build":
                              // A build entry at position buidlength (4) or later would address a
                              // non-building row, so the handler throws at that point.
                              if (i >= buidlength)
                              {
                                  throw new Exception("更新建筑队列异常");
                              }
                              {
                                  prgChangeData change = changes[k];
                                  buildChange.Add(change);
                                  var data = (BuildCDObj)change.Data;
                                  ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[k].current);
                                  ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.red;
                                  ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "建筑中";
                                  ItemObjects[i].transform.FindChild("Bt").gameObject.SetActive(true);
                                  // An entry that has reached 0 or less is still added to
                                  // buildChange, but its row shows idle with no Bt.
                                  if (changes[k].current <= 0)
                                  {
                                      ItemObjects[i].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                                      ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                                      ItemObjects[i].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                                      ItemObjects[i].transform.FindChild("Bt").gameObject.SetActive(false);
                                  }
                              }
                              break;
                          case "zhenshou":
                              ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[k].current);
                              ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.red;
                              ItemObjects[buidlength + 2].transform.FindChild("name").GetComponent<UILabel>().text = "征收中";
                              ItemObjects[buidlength + 2].transform.FindChild("Bt").gameObject.SetActive(true);
                              ItemObjects[buidlength + 2].transform.FindChild("Bt2").gameObject.SetActive(false);
                              if (changes[k].current <= 0)
                              {
                                  ItemObjects[buidlength + 2].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                                  ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                                  ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                                  ItemObjects[buidlength + 2].transform.FindChild("Bt").gameObject.SetActive(false);
                                  ItemObjects[buidlength + 2].transform.FindChild("Bt2").gameObject.SetActive(true);

                              }
                              // Stored after the row is drawn, so the Bt click can price the clear
                              // from this entry's current value.
                              zhenshou = changes[k];
                              break;
                          case "shilian":
                              ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[k].current);
                              ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.red;
                              ItemObjects[buidlength + 1].transform.FindChild("name").GetComponent<UILabel>().text = "试炼中";
                              ItemObjects[buidlength + 1].transform.FindChild("Bt").gameObject.SetActive(true);
                              ItemObjects[buidlength + 1].transform.FindChild("Bt2").gameObject.SetActive(false);
                              if (changes[k].current <= 0)
                              {
                                  ItemObjects[buidlength + 1].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                                  ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                                  ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                                  ItemObjects[buidlength + 1].transform.FindChild("Bt").gameObject.SetActive(false);
                                  ItemObjects[buidlength + 1].transform.FindChild("Bt2").gameObject.SetActive(true);

                              }
                              shilian = changes[k];
                              break;
                          case "move":
                              ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[k].current);
                              ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.red;
                              ItemObjects[buidlength].transform.FindChild("name").GetComponent<UILabel>().text = "移动中";
                              ItemObjects[buidlength].transform.FindChild("Bt").gameObject.SetActive(true);
                              if (changes[k].current <= 0)
                              {
                                  ItemObjects[buidlength].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                                  ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                                  ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                                  ItemObjects[buidlength].transform.FindChild("Bt").gameObject.SetActive(false);
                              }
                              move = changes[k];
                              break;
                      }
                      i++;
                  }

                  // Resets building rows from buildChange.Count up to buidlength - 1. With two
                  // build entries, rows 2 and 3 go back to idle.
                  for (int j = buildChange.Count; j < buidlength; j++)
                  {
                      ItemObjects[j].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                      ItemObjects[j].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                      ItemObjects[j].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                      ItemObjects[j].transform.FindChild("Bt").gameObject.SetActive(false);
                  }
                  // If the zhenshou row had no entry in this event it is reset to idle. Otherwise
                  // Bt is shown again, even when the entry's current value was 0 or less.
                  if (zhenshou == null)
                  {
                      ItemObjects[buidlength + 2].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                      ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                      ItemObjects[buidlength + 2].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                      ItemObjects[buidlength + 2].transform.FindChild("Bt").gameObject.SetActive(false);
                  }
                  else
                  {
                      ItemObjects[buidlength + 2].transform.FindChild("Bt").gameObject.SetActive(true);
                  }
                  if (shilian == null)
                  {
                      ItemObjects[buidlength + 1].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                      ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                      ItemObjects[buidlength + 1].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                      ItemObjects[buidlength + 1].transform.FindChild("Bt").gameObject.SetActive(false);
                  }
                  else
                  {
                      ItemObjects[buidlength + 1].transform.FindChild("Bt").gameObject.SetActive(true);
                  }
                  if (move == null)
                  {
                      ItemObjects[buidlength].transform.FindChild("name").GetComponent<UILabel>().text = "空闲";
                      ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().text = "00:00:00";
                      ItemObjects[buidlength].transform.FindChild("LastTime").GetComponent<UILabel>().color = Color.white;
                      ItemObjects[buidlength].transform.FindChild("Bt").gameObject.SetActive(false);
                  }
                  else
                  {
                      ItemObjects[buidlength].transform.FindChild("Bt").gameObject.SetActive(true);
                  }
              }
          }
      }
      /// <summary>
      /// Checked every frame; a VIP change redraws all rows, which also resets the countdown text
      /// until the next queue event.
      /// </summary>
      void Update()
      {
          if (localVip != PlayerSE.me.vipLevel)
          {
              localVip = PlayerSE.me.vipLevel;
              ReDrawList();
          }
          

      }
      /// <summary>
      /// Confirm callback: sends a building CD clear with currency_kind 1 and cost 10. It uses the
      /// BuildCDitem stored by the last Bt click, so that click must come first.
      /// </summary>
      private void onYuanBaoClearBuildingCD(List<object> Params)
      {
          Debug.Log("使用元宝清除CD");
          var ret = new UseYuanBaoClearBuildingCD();
          ret.bd = (BUILDING_KIND)BuildCDitem.building_kind;
          ret.bd_level = BuildCDitem.building_level;
          ret.cost = 10;
          ret.currency_kind = 1;
          ret.pos = BuildCDitem.building_pos;
          Send(ProtocType.UseYuanBaoClearBuildingCD, ret);

      }
      /// <summary>
      /// Same request as the one above with currency_kind 2; the confirm dialog in onClearBuildCD
      /// picks between the two callbacks.
      /// </summary>
      private void onLiJuanClearBuildingCD(List<object> Params)
      {
          Debug.Log("使用礼券清除CD");
          var ret = new UseYuanBaoClearBuildingCD();
          ret.bd = (BUILDING_KIND)BuildCDitem.building_kind;
          ret.bd_level = BuildCDitem.building_level;
          ret.cost = 10;
          ret.currency_kind = 2;
          ret.pos = BuildCDitem.building_pos;
          Send(ProtocType.UseYuanBaoClearBuildingCD, ret);
      }
        //道具清除
      private void onDaoJuClearBuildingCD(List<object> Params)
      {
          Debug.Log("使用道具清除CD");
          var ret = new UseItemClearBuildingCD();
          ret.bd = (BUILDING_KIND)BuildCDitem.building_kind;
          ret.bd_level = BuildCDitem.building_level;
          ret.item_id = 118;
          ret.pos = BuildCDitem.building_pos;
          Send(ProtocType.UseItemClearBuildingCD, ret);
          ErrorCode(ret.error_no);
      }
      /// <summary>
      /// Shilian CD clear request with currency_kind 1. It carries no cost field; only the currency
      /// kind differs from the next method.
      /// </summary>
      private void sendUseYuanBaoClearExerciseCDReq(List<object> Params)
      {
          var ret = new UseYuanBaoClearExerciseCDReq();
          ret.currency_kind = 1;
          Send(ProtocType.UseYuanBaoClearExerciseCDReq, ret);

      }
      private void sendUseLiJuanClearExerciseCDReq(List<object> Params)
      {
          var ret = new UseYuanBaoClearExerciseCDReq();
          ret.currency_kind = 2;
          Send(ProtocType.UseYuanBaoClearExerciseCDReq, ret);

      }
      /// <summary>
      /// Move CD clear request with currency_kind 1; the one after it sends 2.
      /// </summary>
      private void sendUseYuanBaoClearMoveCDReq(List<object> Params)
      {
          var ret = new UseYuanBaoClearMoveCDReq();
          ret.currency_kind = 1;
          Send(ProtocType.UseYuanBaoClearMoveCDReq, ret);
      }
      private void sendUseLiJuanClearMoveCDReq(List<object> Params)
      {
          var ret = new UseYuanBaoClearMoveCDReq();
          ret.currency_kind = 2;
          Send(ProtocType.UseYuanBaoClearMoveCDReq, ret);
      }

      /// <summary>
      /// Zhenshou CD clear with cost 10 and currency_kind 1; the next method sends currency_kind 2.
      /// </summary>
      private void sendUseYuanBaoClearZhenShouCD(List<object> Params)
      {
          var ret = new UseYuanBaoClearZhenShouCD();
          ret.cost = 10;
          ret.currency_kind = 1;
          Send(ProtocType.UseYuanBaoClearZhenShouCD, ret);
      }
      private void sendUseLiJuanClearZhenShouCD(List<object> Params)
      {
          var ret = new UseYuanBaoClearZhenShouCD();
          ret.cost = 10;
          ret.currency_kind = 2;
          Send(ProtocType.UseYuanBaoClearZhenShouCD, ret);
      }
      /// <summary>
      /// Chooses the confirm dialog from the player's yuanbao and qYuanBao against the price, then
      /// hands YesOrNo the callback to run. The three conditions are exclusive. With price 25,
      /// yuanbao 30 gives the currency_kind 2 callback; yuanbao 10 with qYuanBao 40 gives the
      /// currency_kind 1 callback; 10 and 10 gives the dialog with no callback.
      /// </summary>
      private void onClearBuildCD(uint _price)
      {
          uint needPrice = _price;
          uint yuanBao = PlayerSE.me.yuanbao;
          uint liJuan = PlayerSE.me.qYuanBao;
          if (yuanBao >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", onLiJuanClearBuildingCD);
          }
          if (yuanBao < needPrice && liJuan >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", onYuanBaoClearBuildingCD);
          }
          if (yuanBao < needPrice && liJuan < needPrice)
          {
              YesOrNo("清除CD", "礼券和元宝不足,请充值");
          }
      }
      /// <summary>
      /// Same three-way choice for the shilian CD, pairing the yuanbao-covers-price case with the
      /// currency_kind 2 request.
      /// </summary>
      private void onClearExerciseCD(uint _price)
      {
          uint needPrice = _price;
          uint yuanBao = PlayerSE.me.yuanbao;
          uint liJuan = PlayerSE.me.qYuanBao;
          if (yuanBao >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseLiJuanClearExerciseCDReq);
          }
          if (yuanBao < needPrice && liJuan >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseYuanBaoClearExerciseCDReq);
          }
          if (yuanBao < needPrice && liJuan < needPrice)
          {
              YesOrNo("清除CD", "礼券和元宝不足,请充值");
          }
      }
      /// <summary>
      /// Same three-way choice for the move CD. A price of 0 (under 60 seconds left, see calMoveCD)
      /// always matches the first case, because a uint is never below 0.
      /// </summary>
      private void onClearMoveCD(uint _price)
      {
          uint needPrice = _price;
          uint yuanBao = PlayerSE.me.yuanbao;
          uint liJuan = PlayerSE.me.qYuanBao;
          if (yuanBao >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseLiJuanClearMoveCDReq);
          }
          if (yuanBao < needPrice && liJuan >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseYuanBaoClearMoveCDReq);
          }
          if (yuanBao < needPrice && liJuan < needPrice)
          {
              YesOrNo("清除CD", "礼券和元宝不足,请充值");
          }
      }
      /// <summary>
      /// Same three-way choice for the zhenshou CD.
      /// </summary>
      private void onClearZhenShouCD(uint _price)
      {
          uint needPrice = _price;
          uint yuanBao = PlayerSE.me.yuanbao;
          uint liJuan = PlayerSE.me.qYuanBao;
          if (yuanBao >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseLiJuanClearZhenShouCD);
          }
          if (yuanBao < needPrice && liJuan >= needPrice)
          {
              YesOrNo("清除CD", "使用" + needPrice + "礼券或元宝清除CD(优先使用礼券)", sendUseYuanBaoClearZhenShouCD);
          }
          if (yuanBao < needPrice && liJuan < needPrice)
          {
              YesOrNo("清除CD", "礼券和元宝不足,请充值");
          }
      }
      /// <summary>
      /// Routes clicks by the clicked object's name: btnQuit, the Bt clear button or the Bt2 entry
      /// button. For Bt and Bt2 the row is found through the parent's name or the button's label
      /// text.
      /// </summary>
      public override void UI_OnClick(NGUIEvent evt)
      {           
          switch (evt.Targert.name)
          {
              case "btnQuit":
                  PlaySoundEff(MusicManagerUI.me.MusicButton);
                  Close();
                  // Sent after Close with coldPanelIsShow and null data, so listeners learn the
                  // panel has closed.
                  dEvent(new DataChangeEvent(DataChangeEvent.coldPanelIsShow, null, null));
                  break;
              case "Bt":
                  {
                      PlaySoundEff(MusicManagerUI.me.MusicButton);
                      lock (_lock)
                      {
                          GameObject itemP = evt.Targert.transform.parent.gameObject;
                          // Only building rows can make the name parse below succeed; "build2"
                          // yields index 2, which then reads changes[2].
                          if (itemP.name.StartsWith("build")) //如果点击建筑队列加速按钮
                          {
                              int index = int.Parse(itemP.name.Replace("build", string.Empty));
                              prgChangeData change = changes[index];
                              BuildCDitem = (BuildCDObj)change.Data;
                              remainingTime = BuildCDitem.remaining_time;
                              buildingObjF = BuildSE.me.FindBuildByPos((uint)BuildCDitem.building_pos);
                              // The confirm dialog is shown only when BuildSE finds a building at
                              // the stored position; otherwise the click does nothing.
                              if (buildingObjF != null)
                              {
                                  // The price comes from calBuildCD2, which returns 25 for any
                                  // remaining time.
                                  onClearBuildCD (( uint)calBuildCD2((int)BuildCDitem.remaining_time));
                              }

                          }
                          // Each non-build row needs its stored entry; with no entry from the last
                          // queue event the click does nothing.
                          if (itemP.name == "ShiLian" && shilian != null) {

                              onClearExerciseCD((uint)calShiLianCD2(shilian.current));
                          }
                          if (itemP.name == "WeiTuo" && move != null)
                          {
                              onClearMoveCD((uint)calMoveCD(move.current));
                          }
                          if (itemP.name == "ZhengShou" && zhenshou != null)
                          {
                              onClearZhenShouCD((uint)calZhengShouCD(zhenshou.current));
                          }
                      }
                  }
                  break;
              case "Bt2":
                  // Which Bt2 was pressed is decided by its label text, which ReDrawList set on
                  // the ShiLian and ZhengShou rows.
                  if (evt.Targert.transform.FindChild("Label").GetComponent<UILabel>().text == "试 炼")
                  {
                      // Each branch acts only when CheckFunc allows that function; otherwise the
                      // click is ignored with no sound.
                      if (AppContext.me.CheckFunc (FunctionType.sl试炼)) {
                          PlaySoundEff (MusicManagerUI.me.MusicButton);
                          sendGetExerciseRankReq ();
                      }
                  }
                  else
                  {
                      if (AppContext.me.CheckFunc(FunctionType.zs征收))
                      {
                          PlaySoundEff(MusicManagerUI.me.MusicButton);
                          UIShow(UI.ZhenShouUI).MiniLoader().dEvent();
                          Close();
                      }
                  }
                  break;
          }     
      }
     
     

      /// <summary>
      /// Asks for the shilian rank data and shows a loading indicator; onGetExerciseRankAck closes
      /// the indicator and opens the next view.
      /// </summary>
      private void sendGetExerciseRankReq()
      {
          var ack = new GetExerciseRankReq();
          Send(ProtocType.GetExerciseRankReq, ack);
          AppContext.me.ShowXiaoJuHua("数据加载中，请稍等...");
      }
      /// <summary>
      /// Saves the records into ShiLianSE and closes the indicator. The shilian view opens only
      /// when NoFightRoot is active, but this panel closes either way.
      /// </summary>
      private void onGetExerciseRankAck(ReviceEvent evt)
      {
          var msg = evt.GetMsg<GetExerciseRankAck>();
          ShiLianSE.me.records = msg.record;
          AppContext.me.CloseXiaoJuHua();
          if (AppContext.me.NoFightRoot.gameObject.activeSelf) {
              UIShow(UI.ShiLianUI).MiniLoader().OnlyOne().dEvent();

          }
          Close();
      }
      /// <summary>
      /// Flat building-clear price of 25, whatever the time; this is the version the Bt click uses.
      /// </summary>
      private int calBuildCD2(int time)
      {
          return 25;
      }
      /// <summary>
      /// Stepped price for a remaining time in seconds; each band includes its lower bound and
      /// excludes its upper one. 700 falls in 600..1199 and gives 8; 86400 and above gives 240; a
      /// negative time matches no band and returns 0.
      /// </summary>
      private int calBuildCD(int time)
      {

          if (time >= 0 && time < 60)
          {
              return 2;
          }
          else if (time >= 60 && time < 180)
          {
              return 3;
          }
          else if (time >= 180 && time < 600)
          {
              return 5;
          }
          else if (time >= 600 && time < 1200)
          {
              return 8;
          }
          else if (time >= 1200 && time < 1620)
          {
              return 10;
          }
          else if (time >= 1620 && time < 3480)
          {
              return 20;
          }
          else if (time >= 3480 && time < 7200)
          {
              return 30;
          }
          else if (time >= 7200 && time < 10800)
          {
              return 40;
          }
          else if (time >= 10800 && time < 14400)
          {
              return 50;
          }
          else if (time >= 14400 && time < 18000)
          {
              return 60;
          }
          else if (time >= 18000 && time < 21600)
          {
              return 70;
          }
          else if (time >= 21600 && time < 25200)
          {
              return 80;
          }
          else if (time >= 25200 && time < 28800)
          {
              return 100;
          }
          else if (time >= 28800 && time < 32400)
          {
              return 120;
          }
          else if (time >= 32400 && time < 36000)
          {
              return 150;
          }
          else if (time >= 36000 && time < 57600)
          {
              return 180;
          }
          else if (time >= 57600 && time < 86400)
          {
              return 200;
          }
          else if (time >= 86400)
          {
              return 240;
          }

          return 0;
      }
      /// <summary>
      /// Flat shilian-clear price of 5; the Bt click for the shilian row uses this one.
      /// </summary>
      private int calShiLianCD2(int time)
      {
          return 5;
      }
      /// <summary>
      /// Stepped shilian price, 10 to 20 in steps of 2 per full minute up to 300 seconds: 130
      /// seconds gives 14, and 300 or more gives 20. A negative time returns 0.
      /// </summary>
      private int calShiLianCD(int time)
      {

          if (time >= 0 && time < 60)
          {
              return 10;
          }
          else if (time >= 60 && time < 120)
          {
              return 12;
          }
          else if (time >= 120 && time < 180)
          {
              return 14;
          }
          else if (time >= 180 && time < 240)
          {
              return 16;
          }
          else if (time >= 240 && time < 300)
          {
              return 18;
          }
          else if (time >= 300)
          {
              return 20;
          }

          return 0;
      }
      /// <summary>
      /// One unit per whole minute, using integer division: 150 seconds gives 2, and anything under
      /// 60 gives 0.
      /// </summary>
      private int calMoveCD(int time)
      {
          return time / 60;
      }
      /// <summary>
      /// Three units per whole minute: 150 seconds gives (150 / 60) * 3 = 2 * 3 = 6.
      /// </summary>
      private int calZhengShouCD(int time)
      {
          return (time / 60 ) * 3;

      }
      /// <summary>
      /// Flat price of 40, whatever the time.
      /// </summary>
      private int calXuLianCD2(int time)
      {
          return 40;
      }
      /// <summary>
      /// Stepped price from 5 to 280 by remaining seconds: 1000 falls in 900..1799 and gives 40,
      /// and 39600 or more gives 280. A negative time returns 0.
      /// </summary>
      private int calXuLianCD(int time)
      {
          if (time >= 0 && time < 60)
          {
              return 5;
          }
          else if (time >= 60 && time < 300)
          {
              return 10;
          }
          else if (time >= 300 && time < 900)
          {
              return 20;
          }
          else if (time >= 900 && time < 1800)
          {
              return 40;
          }
          else if (time >= 1800 && time < 3600)
          {
              return 60;
          }
          else if (time >= 3600 && time < 7200)
          {
              return 80;
          }
          else if (time >= 7200 && time < 10800)
          {
              return 100;
          }
          else if (time >= 10800 && time < 14400)
          {
              return 120;
          }
          else if (time >= 14400 && time < 18000)
          {
              return 140;
          }
          else if (time >= 18000 && time < 21600)
          {
              return 160;
          }
          else if (time >= 21600 && time < 25200)
          {
              return 180;
          }
          else if (time >= 25200 && time < 28800)
          {
              return 200;
          }
          else if (time >= 28800 && time < 32400)
          {
              return 220;
          }
          else if (time >= 32400 && time < 36000)
          {
              return 240;
          }
          else if (time >= 36000 && time < 39600)
          {
              return 260;
          }
          else if (time >= 39600)
          {
              return 280;
          }
          return 0;
      }
      /// <summary>
      /// Flat price of 10, whatever the time.
      /// </summary>
      private int calTreatCD2(int time)
      {
          return 10;
      }
      /// <summary>
      /// Stepped price that rises by 5 per band: under 1800 seconds gives 20, 5000 (3600..7199)
      /// gives 30, and 39600 or more gives 80. A negative time returns 0.
      /// </summary>
      private int calTreatCD(int time)
      {

          if (time >= 0 && time < 1800)
          {
              return 20;
          }
          else if (time >= 1800 && time < 3600)
          {
              return 25;
          }
          else if (time >= 3600 && time < 7200)
          {
              return 30;
          }
          else if (time >= 7200 && time < 10800)
          {
              return 35;
          }
          else if (time >= 10800 && time < 14400)
          {
              return 40;
          }
          else if (time >= 14400 && time < 18000)
          {
              return 45;
          }
          else if (time >= 18000 && time < 21600)
          {
              return 50;
          }
          else if (time >= 21600 && time < 25200)
          {
              return 55;
          }
          else if (time >= 25200 && time < 28800)
          {
              return 60;
          }
          else if (time >= 28800 && time < 32400)
          {
              return 65;
          }
          else if (time >= 32400 && time < 36000)
          {
              return 70;
          }
          else if (time >= 36000 && time < 39600)
          {
              return 75;
          }
          else if (time >= 39600)
          {
              return 80;
          }

          return 0;
      }
  }
