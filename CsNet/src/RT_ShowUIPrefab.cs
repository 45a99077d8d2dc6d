/*
 * Sequencer event that shows a UI prefab when fired and calls ShowUIPrefab again with false when
 * the event ends. Both calls pass the absolute instance ID as the same key, along with this
 * event's type and the matching fade-in or fade-out time.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("UIPrefab")]
[USequencerEvent("自定义事件/UIPrefab")]
public class RT_ShowUIPrefab : USEventBase
{
	/// <summary>
	/// Each value is cast to int and passed as the type argument. The values are not contiguous,
	/// since 3 is skipped.
	/// </summary>
	public enum PrefabType
    {
        Partical = 1,
        Animation = 2,  //UIAnimInfo
        WithBalckMask = 4,
        BigImage = 5,//大图文件
        BossImage = 6,//boss形象
    }

    public int m_PrefabID = 0;
    public Vector3 m_Posiion;
    public PrefabType m_Type;

    [Header("渐隐时间(s)")]
    public float m_FadeoutDuration = 1f;

    [Header("渐现时间(s)")]
    public float m_FadeinDuration = 1f;

    public override void FireEvent()
    {
        RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), true, m_Posiion, (int)m_Type, m_FadeinDuration);
    }

    public override void ProcessEvent(float runningTime)
    {

    }

    public override void EndEvent()
    {
        RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), false, Vector3.zero, (int)m_Type, m_FadeoutDuration);
    }
}
