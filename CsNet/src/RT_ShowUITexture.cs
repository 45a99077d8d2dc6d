/*
 * Sequencer event that, when fired, shows texture m_TexID at m_Position with the origin and target
 * colors. On end, it calls the same method with the show flag false, white colors and a zero
 * position.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("UI图片")]
[USequencerEvent("自定义事件/UI图片")]
public class RT_ShowUITexture : USEventBase
{
    public int m_TexID = 0;
    public Vector3 m_Position;

    public Color originColor;
    public Color targetColor;

    public override void FireEvent()
    {
        RT_Assist.ShowUITexture(m_TexID, originColor, targetColor, true, m_Position);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

    public override void EndEvent()
    {
        RT_Assist.ShowUITexture(m_TexID, Color.white, Color.white, false, Vector3.zero);
    }
}
