using UnityEngine;
using RealTimeAnim;
using WellFired;


/// <summary>
/// QTE输入事件.
///
/// 使用方式：
///  1.在需要添加QTE的时间点创建该Event.
///  2.选择ID
///      要显示按钮的ID（ID为全局配置文件中配置的ID）.
///  3.按本地化拍摄的视频配置时间:
///      (1)拍摄的视频时间与事件区域时间一致(以秒为单位):
///          编辑时间与显示时间(当TimeScale为1时，可编辑时间 = 显示时间).
///
///      (2)拍摄的视频时间与事件区域时间不一致:
///          设定QTE Event区域时间为编辑事件(单位:秒).
///          设定TimeScale值(单位:倍数).
///          提示剩余时间 = 编辑时间 /TimeScale.
///  
///           eg:  编辑器所见为30秒. 拍摄时间为15秒.
///                 设定TimeScale为2倍. 提示剩余时间 = 30 / 2 = 15(秒).
/// </summary>
[USequencerEvent("自定义事件/QTE")]
[USequencerFriendlyName("QTE")]
public class RT_QTEEvent : USEventBase
{
    public int m_ID;
    public Vector3 m_Pos = Vector3.one;
    public float m_TimeScale = 1f;

    public override void FireEvent()
    {
        RT_Assist.StartQTE(m_ID, m_Pos, m_TimeScale, GetRealDuration());
    }

    public override void ProcessEvent(float runningTime)
    {
    }

    /// <summary>
    /// 获取真实的拍摄时间.
    /// </summary>
    /// <returns> 真实拍摄时间.</returns>
    public float GetRealDuration()
    {
        // The floor keeps the division below from dividing by zero, and it is written back into
        // the field.
        if(m_TimeScale < 0.0001f)
        {
            m_TimeScale = 0.0001f;
        }

        // E.g. Duration 30 and scale 2 gives 15 seconds.
        return Duration / m_TimeScale;
    }

    public void SetRealDuration(float _Dura)
    {
        // Inverse of GetRealDuration: 15 real seconds at scale 2 sets Duration to 30.
        Duration = _Dura * m_TimeScale;
    }
}
