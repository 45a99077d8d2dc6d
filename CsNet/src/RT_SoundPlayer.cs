/*
 * Sequencer event that plays sound m_ID once through RT_Assist.PlaySound when fired; it has no
 * per-frame work.
 */
using RealTimeAnim;
using WellFired;

/// <summary>
/// 播音效.
/// </summary>
[USequencerFriendlyName("音效")]
[USequencerEvent("自定义事件/音效")]
public class RT_SoundPlayer : USEventBase
{
    public int m_ID;

    public override void FireEvent()
    {
        RT_Assist.PlaySound(m_ID);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

}
