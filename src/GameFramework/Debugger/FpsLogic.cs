using UnityEngine;

namespace GameFramework.Debugger
{
    /// <summary>Counts frames per second of real time for the debug overlay.</summary>
    public class FpsLogic : MonoBehaviour
    {
        public float fps;
        private int m_Frames;
        private float m_Elapsed;

        private void Update()
        {
            m_Frames++;
            m_Elapsed += Time.unscaledDeltaTime;
            if (m_Elapsed >= 1f)
            {
                fps = m_Frames / m_Elapsed;
                m_Frames = 0;
                m_Elapsed = 0f;
            }
        }
    }
}
