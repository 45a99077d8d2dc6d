/*
 * Sequencer event that, when fired, calls RT_Assist.ShowCurtain with true only for
 * CurtainType.Enter. It passes AnimDuration seconds as the animation length.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("UI幕布")]
[USequencerEvent("自定义事件/UI幕布")]
public class RT_UICurtain : USEventBase
{
    public enum CurtainType
    {
        Enter,
        Exit,
    }

    [Header("出入状态")]
    public CurtainType CurtainState;

    [Header("持续时间(s)")]
    public float AnimDuration;

    public override void FireEvent()
    {
        RT_Assist.ShowCurtain(CurtainState == CurtainType.Enter,AnimDuration);
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
