/*
 * Sequencer event that, when fired, shows effect m_EffectID at m_Posiion through
 * RT_Assist.ShowCVEffect; it overrides no end handling.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("CV介绍")]
[USequencerEvent("自定义事件/CV介绍")]
public class RT_CVLable : USEventBase
{
    public int m_EffectID = 0;
    public Vector3 m_Posiion;

	public override void FireEvent()
    {
        RT_Assist.ShowCVEffect(m_EffectID, m_Posiion);
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
