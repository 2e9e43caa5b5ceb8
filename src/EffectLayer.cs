/*
 * Keeps this layer's GameObject active while a counter stays above zero. An effect-start event
 * raises the counter and shows the layer. Effect-end events, position events and the closing of
 * any view named in views each lower the counter, and the layer is hidden when it reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class EffectLayer : BaseView
{
    private List<string> views = new List<string>();
    /// <summary>
    /// Starts at 1, so a start event followed by an end event moves it 1→2→1 and the layer stays
    /// visible; one more decrement is needed to hide it.
    /// </summary>
    public int count = 1;
    public EffectLayer()
    {
        views.Add(UI.BuildUI);
        views.Add(UI.RonghunUI);
        views.Add(UI.QiangHuaDia);
        views.Add(UI.ShowXingJiDia);
        views.Add(UI.LianMengUI);
        views.Add(UI.JiangLiFirework);
        views.Add(UI.xiuLianUI);
        views.Add(UI.LabaUI);
    }
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(ViewEvent.Closed, onViewClosed);
        addEventListener(DataChangeEvent.ChuXianEff, onLingDiChuXianEff);
        addEventListener(DataChangeEvent.ChuXianEffEnd, onLingDiChuXianEffEnd);
        addEventListener(DataChangeEvent.LingDiEffPostion, onLingDiEffPostion);
    }

    //在接到灵地出现开始事件的数据改变事件打开特效层
    //接到特效结束事件的数据改变事件时代表灵地已经归位则关闭特效层
  
    //一下方法均是处理这两种事件
    void onLingDiEffPostion(CEvent evt)
    {//灵地归位
        Dec();
    }

    private void Add()
    {
        count++;
        this.gameObject.SetActive(true);
    }
    private void Dec()
    {
        count--;
        // Clamped so that extra decrements cannot go below zero; the next Add then gives 1 and
        // shows the layer.
        if (count <= 0)
        {
            count = 0;
            this.gameObject.SetActive(false);
        }
    }
    void onLingDiChuXianEffEnd(CEvent evt)
    {
        Dec();
    }
    void onLingDiChuXianEff(CEvent evt)
    {
        Add();
    }
    
    public void onViewClosed (CEvent evt)
    {
        ViewEvent e = evt.toEvent<ViewEvent>();
        if (views.Contains(e.UI))
        {
            Dec();
        }
    }
}
