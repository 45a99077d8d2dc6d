/*
 * A sequencer event that, when fired, hands a fade of the affected object to TargetAlpha over
 * AlphaDuration seconds to a component it adds; the sequencer's per-frame processing does nothing.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("更改Alpha")]
[USequencerEvent("自定义事件/更改Alpha")]
public class RT_ChangeTargetAlpha : USEventBase
{
    [Header("改变到的Alpha值")]
    public float TargetAlpha = 0f;

    [Header("Alpha变化时间")]
    public float AlphaDuration = 0.1f;

    public override void FireEvent()
    {
        GameObject affectedObj = AffectedObject;
        // With no affected object, firing has no effect.
        if (affectedObj != null)
        {
            // Adds a new component on every fire; it starts the fade to TargetAlpha over
            // AlphaDuration seconds.
            RTATools_ModifyMaterialsAlpha modifier = affectedObj.AddComponent<RTATools_ModifyMaterialsAlpha>();
            if (modifier != null)
            {
                modifier.DoModify(TargetAlpha, AlphaDuration);
            }
        }
    }

    /// <summary>
    /// Empty on purpose of the code shown: the fade is left to the added component, not driven by
    /// running time.
    /// </summary>
    public override void ProcessEvent(float runningTime)
    {
    }
}
