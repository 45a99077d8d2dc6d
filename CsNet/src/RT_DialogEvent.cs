/*
 * Sequencer event that, when fired, opens dialog m_DialogID through RT_Assist.ShowDialog. It
 * always passes true as the second argument, together with the shape, orientation, user and
 * click-to-advance settings.
 */
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("对话框")]
[USequencerEvent("自定义事件/对话框")]
public class RT_DialogEvent : USEventBase
{
    public int m_DialogID;
    public bool m_IsUser;
    public bool m_IsClickNext;
    public int m_ShapeID = 1;
	public int m_Orientation = 1;

	public override void FireEvent()
    {
        RT_Assist.ShowDialog(m_DialogID, true, m_ShapeID, m_Orientation, m_IsUser, m_IsClickNext);
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
