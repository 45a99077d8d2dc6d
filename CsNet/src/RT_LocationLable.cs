/*
 * Sequencer event that, when fired, shows UI prefab m_PrefabID at m_Posiion. It uses the absolute
 * instance ID as its key and passes 3 and 0f as the last arguments.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("UI地点名称")]
[USequencerEvent("自定义事件/UI地点名称")]
public class RT_LocationLable : USEventBase
{
    public int m_PrefabID = 0;
    public Vector3 m_Posiion;

    public override void FireEvent()
    {
        RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), true, m_Posiion, 3, 0f);
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
