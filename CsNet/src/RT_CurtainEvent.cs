/*
 * Sequencer event that holds the screen curtain over the event's span. FireEvent fades the curtain
 * in to m_FadeInAlpha over m_FadeInTime, and EndEvent fades it out to m_FadeOutAlpha over
 * m_FadeOutTime.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("黑屏")]
[USequencerEvent("自定义事件/黑屏")]
public class RT_CurtainEvent:USEventBase
{
    public float m_FadeOutAlpha = 0f;

    [Header("进入黑屏时渐变的时间")]
    public float m_FadeInTime = 0.1f;
    public float m_FadeInAlpha = 1f;

    [Header("退出黑屏时渐变的时间")]
    public float m_FadeOutTime = 0.1f;

    public override void FireEvent()
    {
        //开启黑屏
        RT_Assist.SetCurtainState(true, m_FadeInTime, m_FadeInAlpha);
    }

    public override void EndEvent()
    {
        // The base end handling runs before the curtain is switched off.
        base.EndEvent();

        //关闭黑屏
        RT_Assist.SetCurtainState(false, m_FadeOutTime, m_FadeOutAlpha);        
    }

    public override void ProcessEvent(float runningTime)
    {
    }
}
