/*
 * Sequencer event that drives the global fog. FireEvent switches fog on or off; when on, it
 * applies distances, density and mode at once and records the current fog color. ProcessEvent then
 * blends from that recorded color to fogColor over the event's duration.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;

[USequencerFriendlyName("雾参数")]
[USequencerEvent("自定义事件/雾参数")]
public class RT_FogEvent:USEventBase
{
    public Color fogColor;
    public float fogDensity;
    public float startDitance;
    public float endDistance;
    public bool UseFog = true;
    public FogMode fogMode = FogMode.Linear;

    private Color TarColor = Color.clear;
    private Color LastColor = Color.clear;

    public override void FireEvent()
    {
        RenderSettings.fog = UseFog;
        if (UseFog)
        {
            LastColor = RenderSettings.fogColor;
            TarColor = fogColor;
            RenderSettings.fogEndDistance = endDistance;
            RenderSettings.fogStartDistance = startDitance;
            RenderSettings.fogDensity = fogDensity;
            RenderSettings.fogMode = fogMode;
        }
    }

    public override void ProcessEvent(float runningTime)
    {
        if (!UseFog)
            return;

        // This is normalized progress: 1.5 s into a 3 s event gives 0.5. Clamping holds the color
        // at fogColor once the event has run past its end.
        float Lerper = Mathf.Clamp01(runningTime / Duration);
        RenderSettings.fogColor = Color.Lerp(LastColor, TarColor, Lerper);
    }
}
