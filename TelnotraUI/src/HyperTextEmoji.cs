/*
 * Plays a list of sprites as a looping animation on a UI Image, for use as an inline emoji.
 * Setting IsUsing to true shows the image and starts playback. Setting it to false, or disabling
 * the component, hides the image and stops playback. Update moves one frame per 1/m_Fps seconds,
 * but only while the component is active, in use, playing and shown, and while its nearest parent
 * Canvas, if one was found, is enabled. The image starts fully transparent and turns white only
 * once the first non-null frame is assigned.
 */
namespace Telnotra.UI
{
    using UnityEngine;
    using UnityEngine.Serialization;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    [RequireComponent(typeof(CanvasRenderer))]
    [RequireComponent(typeof(Image))]
    [ExecuteInEditMode]
    public class HyperTextEmoji : UIBehaviour
    {
        /// <summary>
        /// Frames per second. With zero or a negative value, Update never advances a frame.
        /// </summary>
        public int m_Fps = 5;

        private Image m_Image;
        private bool m_IsPlay = false;
        private bool m_IsShow = false;
        private int m_CurIndex = 0;
        private float m_Delta = 0;
        private bool m_IsTransparent = false;
        private float m_Width = 10;
        private float m_Height = 10;

        private Canvas m_Canvas;

        [SerializeField]
        private Sprite[] m_SpriteList;

        [SerializeField]
        private bool m_IsUsing = false;

#region properties

        public Sprite[] SpriteList
        {
            set
            {
                m_SpriteList = value;
                if (m_SpriteList != null && m_SpriteList.Length > 0)
                {
                    if (m_SpriteList[0] != null)
                    {
                        // Width and Height come from the first sprite only. They keep their
                        // default of 10 if the list is empty or its first entry is null.
                        m_Width = m_SpriteList[0].rect.width;
                        m_Height = m_SpriteList[0].rect.height;
                    }
                }
            }
            get { return m_SpriteList; }
        }

        public float Width
        {
            get { return m_Width; }
        }

        public float Height
        {
            get { return m_Height; }
        }

        public bool IsUsing
        {
            get { return m_IsUsing; }
            set
            {
                // Assigning the same value again returns here, so Show/Play or Hide/Stop are not
                // rerun.
                if (m_IsUsing == value)
                {
                    return;
                }

                m_IsUsing = value;

                // m_IsUsing must already be set at this point, because Show and Play return early
                // when it is false.
                if (m_IsUsing == false)
                {
                    Hide();
                    Stop();
                }
                else
                {
                    Show();
                    Play();
                }
            }
        }

#endregion

#region life cycle

        protected override void Awake()
        {
            this.m_Image = GetComponent<Image>();
            this.m_Image.raycastTarget = false;
            this.m_Image.color = Color.clear;
            this.m_IsTransparent = true;
            this.m_Image.enabled = m_IsShow;
        }

        protected void Start()
        {
            // includeInactive is true, and the first result is the nearest Canvas going up from
            // this object.
            var canvases = GetComponentsInParent(typeof(Canvas), true);
            if (canvases != null && canvases.Length > 0)
            {
                this.m_Canvas = canvases[0] as Canvas;
            }
        }

        protected void OnDisable()
        {
            IsUsing = false;
        }

        private void Update()
        {
            if (!IsActive() || !m_IsUsing || !m_IsPlay || !m_IsShow || (m_Canvas != null && !m_Canvas.enabled))
            {
                return;
            }

            if (m_SpriteList != null && m_SpriteList.Length > 0 && m_Image != null && m_Fps > 0)
            {
                m_Delta += Time.deltaTime;
                var period = 1f / m_Fps;
                // For example, with m_Fps 5 the period is 0.2; at an accumulated 0.25 one frame
                // advances and 0.05 carries over. Only one frame advances per Update, however many
                // periods have passed.
                if (period < m_Delta)
                {
                    m_Delta = period > 0 ? m_Delta - period : 0;
                    // The index starts at 0, so the first frame drawn is sprite 1; sprite 0 is
                    // drawn only after wrapping. With a single sprite the index stays 0.
                    if (++m_CurIndex >= m_SpriteList.Length)
                    {
                        m_CurIndex = 0;
                    }

                    // A null entry keeps the previous sprite on screen, but the index still moves
                    // past it.
                    if (m_SpriteList[m_CurIndex])
                    {
                        m_Image.sprite = m_SpriteList[m_CurIndex];
                        if (m_IsTransparent)
                        {
                            m_IsTransparent = false;
                            m_Image.color = Color.white;
                        }
                    }
                }
            }
        }

#endregion

#region display method

        public void Play()
        {
            if (!m_IsUsing)
            {
                return;
            }

            m_IsPlay = true;
        }

        public void Stop()
        {
            m_IsPlay = false;
        }

        public void Show()
        {
            if (!m_IsUsing)
            {
                return;
            }

            if (m_IsShow)
            {
                return;
            }

            // Neither Show nor Stop resets m_CurIndex or m_Delta, so playback resumes from the
            // frame where it stopped.
            m_Image.enabled = m_IsShow = true;
        }

        public void Hide()
        {
            if (!m_IsShow)
            {
                return;
            }

            // Unlike Show, Hide works even when the component is not in use.
            m_Image.enabled = m_IsShow = false;
        }

#endregion
    }
}
