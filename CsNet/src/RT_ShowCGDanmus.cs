/*
 * Sequencer event that, when fired, passes segment m_Segmentid to RT_Assist.ShowCGDanmus. Its
 * per-frame and end steps are empty overrides.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("剧情弹幕")]
[USequencerEvent("自定义事件/剧情弹幕")]
public class RT_ShowCGDanmus : USEventBase
{
    public int m_Segmentid = 0;

    public override void FireEvent()
    {
        RT_Assist.ShowCGDanmus(
            m_Segmentid);
    }

    public override void ProcessEvent(float runningTime)
    {
    }

    public override void EndEvent()
    {
    }

}
