using UnityEngine;

namespace RealTimeAnim
{
    /// <summary>
    /// The cutscene's camera rig: one of its cameras is on at a time.
    /// </summary>
    public class RT_CamerasController : MonoBehaviour
    {
        public Camera[] m_Cameras;

        public void CutCamera(int index)
        {
            for (int i = 0; i < m_Cameras.Length; i++)
            {
                m_Cameras[i].enabled = i == index;
            }
        }
    }
}
