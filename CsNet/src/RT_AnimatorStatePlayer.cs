/*
 * Sequencer event that, when fired, moves the Animator on the affected object to the state m_State
 * on layer m_Layer. It blends there with CrossFade when m_TransationDuation is above zero, and
 * otherwise jumps there with Play.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

/// <summary>
/// Changes the animator state of the targeted gameobject when fired.
/// </summary>
[USequencerEvent("自定义事件/播放动画（直接）")]
[USequencerFriendlyName("播放动画（直接）")]
public class RT_AnimatorStatePlayer : USEventBase
{
	public int m_Layer = 0;
	public string m_State;
    public float m_TransationDuation = 0.02f;

    public override void FireEvent()
	{
		// An empty state name makes the event do nothing.
		if (string.IsNullOrEmpty(m_State)) return;

		// GetComponent searches only the affected object itself, not its children.
		Animator anim = AffectedObject.GetComponent<Animator>();
		if (anim != null)
        {
            if (m_TransationDuation > 0)
            {
                anim.CrossFade(m_State, m_TransationDuation, m_Layer);

            }else
            {
                anim.Play(m_State, m_Layer);
            }
		}	
	}

    public override void ProcessEvent(float runningTime)
    {

    }
}
