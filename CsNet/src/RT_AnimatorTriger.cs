/*
 * Sequencer event that, when fired, sets the trigger TrigerName on the first Animator found on the
 * affected object or its children. An empty name or a missing Animator makes it do nothing.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerEvent("Animation (Mecanim)/Animator/Set Triger")]
[USequencerFriendlyName("Set Mecanim Triger")]
public class RT_AnimatorTriger : USEventBase
{
    public string TrigerName;

    public override void FireEvent()
    {
        if (string.IsNullOrEmpty(TrigerName))
            return;

        Animator anim = AffectedObject.GetComponentInChildren<Animator>();
        if (anim != null)
        {
            anim.SetTrigger(TrigerName);
        }
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
