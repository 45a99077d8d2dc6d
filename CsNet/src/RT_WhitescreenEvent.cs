/*
 * Sequencer event that holds a white screen over the event's span. FireEvent fades it in to
 * m_FadeInAlpha over m_FadeInTime, and EndEvent fades it out to m_FadeOutAlpha over m_FadeOutTime.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerEvent("自定义事件/白屏")]
[USequencerFriendlyName("白屏")]
public class RT_WhitescreenEvent:USEventBase
{
    public float m_FadeOutAlpha = 0f;

    [Header("进入白屏时渐变的时间")]
    public float m_FadeInTime = 0.1f;
    public float m_FadeInAlpha = 1f;

    [Header("退出白屏时渐变的时间")]
    public float m_FadeOutTime = 0.1f;

    public override void FireEvent()
    {
        //开启白屏
        RT_Assist.SetWhitescreenState(true, m_FadeInTime, m_FadeInAlpha);
    }
     
    public override void EndEvent()
    {
        // The base end handling runs before the white screen is switched off.
        base.EndEvent();

        //关闭白屏
        RT_Assist.SetWhitescreenState(false, m_FadeOutTime, m_FadeOutAlpha);
    }

    public override void ProcessEvent(float runningTime)
    {
    }
}
