/*
 * Sequencer event that, when fired, shows or hides the model shadow of character m_CharID
 * according to m_Show. The empty EndEvent override leaves that state in place after the event
 * ends.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

/// <summary>
/// 角色阴影.
/// </summary>
[USequencerFriendlyName("角色脚底阴影")]
[USequencerEvent("自定义事件/角色脚底阴影")]
public class RT_ShadowEvent : USEventBase
{
    [Header("角色ID")]
    public string m_CharID;
    [Header("角色脚底阴影显示状态")]
    public bool m_Show;

    public override void FireEvent()
    {
        RT_Assist.SetModelShadowActive(m_CharID, m_Show);
    }

    public override void ProcessEvent(float runningTime)
    {
    }

    public override void EndEvent()
    {
    }
}
