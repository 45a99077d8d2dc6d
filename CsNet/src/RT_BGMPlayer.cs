/*
 * Sequencer event that, when fired, asks the shared audio manager to play the background music at
 * m_BGMPath; it has no per-frame work.
 */
using RealTimeAnim;
using WellFired;
using CheapUtil;

[USequencerFriendlyName("BGM")]
[USequencerEvent("自定义事件/BGM")]
[USequencerEventHideDuration]
public class RT_BGMPlayer : USEventBase
{
    public string m_BGMPath;

    public override void FireEvent()
    {
        CheapUtil.CheapAudioManager.Instance.PlayBg(m_BGMPath);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

}
