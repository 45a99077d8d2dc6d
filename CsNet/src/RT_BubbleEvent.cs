/*
 * Sequencer event that, when fired, shows the bubble for dialog line m_DialogID on character
 * m_CharID, offset by m_Offset. When the event ends, it hides the bubble for that same character
 * and line.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

/// <summary>
/// 对话泡.
/// </summary>
[USequencerEvent("自定义事件/对话泡")]
[USequencerFriendlyName("对话泡")]
public class RT_BubbleEvent : USEventBase
{
    [Header("台词ID")]
    public int m_DialogID;
    [Header("角色ID")]
    public string m_CharID;
    [Header("泡泡显示的偏移")]
    public Vector3 m_Offset;

    public override void FireEvent()
    {
        RT_Assist.ShowBubble(m_CharID, m_DialogID, m_Offset);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

    public override void EndEvent()
    {
        RT_Assist.HideBubble(m_CharID, m_DialogID);
    }
}
