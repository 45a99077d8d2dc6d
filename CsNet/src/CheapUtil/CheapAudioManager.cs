using UnityEngine;

namespace CheapUtil
{
    /// <summary>
    /// The game's audio: made on first use, with an AudioSource for the background music.
    /// </summary>
    public class CheapAudioManager : MonoBehaviour
    {
        private static CheapAudioManager instance;
        private AudioSource bgSource;

        public static CheapAudioManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject("CheapAudioManager").AddComponent<CheapAudioManager>();
                }
                return instance;
            }
        }

        void Awake()
        {
            bgSource = gameObject.AddComponent<AudioSource>();
            bgSource.loop = true;
        }

        public void PlayBg(string path)
        {
            bgSource.clip = Resources.Load<AudioClip>(path);
            bgSource.Play();
        }

        public float GetBGVolume()
        {
            return bgSource.volume;
        }

        public void SetBGVolumn(float volume, bool flag)
        {
            bgSource.volume = volume;
        }
    }
}
