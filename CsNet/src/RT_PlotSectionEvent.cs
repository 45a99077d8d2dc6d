/*
 * Sequencer event that starts section animation m_AnimID through RT_Assist.ShowPlotSection when
 * fired. EndEvent is overridden as empty, so the base end handling never runs.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

/// <summary>
/// 播放章节动画。
/// </summary>
[USequencerFriendlyName("章节动画")]
[USequencerEvent("自定义事件/章节动画")]
public class RT_PlotSectionEvent:USEventBase
{
    [Header("章节动画ID")]
    public int m_AnimID;

    public override void FireEvent()
    {
        //注 FireEvent方法只调用一次
        RT_Assist.ShowPlotSection(m_AnimID);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

    public override void EndEvent()
    {

    }

}
