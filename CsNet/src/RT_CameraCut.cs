using RealTimeAnim;
using CheapUtil;
using WellFired;

/// <summary>
/// Cuts the camera to another position in the scene.
/// </summary>
[USequencerEvent("自定义事件/切镜头")]
[USequencerFriendlyName("切镜头")]
public class RT_CameraCut : USEventBase
{
    public int m_CameraIndex;

    public override void FireEvent()
    {
        var cameraController =
            AffectedObject.GetComponent<RT_CamerasController>();
        // Only the affected object itself is checked for the controller; without it the cut is
        // skipped.
        if (cameraController != null)
        {
            cameraController.CutCamera(m_CameraIndex);
        }
    }

    public override void ProcessEvent(float runningTime)
    {

    }
}
