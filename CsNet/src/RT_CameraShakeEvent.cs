/*
 * Sequencer event that starts one camera shake when fired. It passes its shake count, position and
 * rotation amounts, distance, speed and decay to RT_CameraShake.Shake, with 0f and false as the
 * fixed final arguments.
 */
using UnityEngine;
using RealTimeAnim;
using WellFired;


[USequencerEvent("自定义事件/震屏")]
[USequencerFriendlyName("震屏")]
public class RT_CameraShakeEvent : USEventBase
{
	public int numShakes = 10;
    public Vector3 m_shakeAmount = Vector3.one;	
	public Vector3 rotationAmount = Vector3.one;
	public float distance = 0.1f;
	public float speed = 50.0f;
	public float decay = 0.2f;

	public override void FireEvent()
	{
		RT_CameraShake.Shake(numShakes, m_shakeAmount, rotationAmount, distance, speed, decay, 0f, false);
	}

    public override void ProcessEvent(float runningTime)
    {

    }
}
