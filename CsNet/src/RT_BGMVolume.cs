/*
 * Sequencer event that changes background music volume for the length of the event. FireEvent
 * saves the current volume and applies the new one, and EndEvent puts the saved volume back.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("BGM音量")]
[USequencerEvent("自定义事件/BGM音量")]
[ExecuteInEditMode]
public class RT_BGMVolume : USEventBase
{
	[Header("BGM音量(0~100)")]
	public float m_Volume = 0;
    private float m_OldVolume = 1.0f;

    public void OnEnable()
    {
        // Each time the component is enabled, the event's duration is forced to at least one
        // second.
        if (Duration < 1)
            Duration = 1;
    }

    public override void FireEvent()
    {
        m_Volume = Mathf.Clamp(m_Volume, 0, 100);
        m_OldVolume = CheapUtil.CheapAudioManager.Instance.GetBGVolume();

        // m_Volume is on a 0–100 scale and is divided by 100 here, so 40 becomes 0.4.
        CheapUtil.CheapAudioManager.Instance.SetBGVolumn(m_Volume/100, true);
    }

    public override void EndEvent()
    {
        base.EndEvent();
        CheapUtil.CheapAudioManager.Instance.SetBGVolumn(m_OldVolume, true);
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
