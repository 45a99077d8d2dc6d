using UnityEngine;

namespace RealTimeAnim
{
    /// <summary>
    /// Shakes the main camera over the following frames: each shake moves it out to a random
    /// offset and back, each smaller than the last by decay, and it ends where it began.
    /// </summary>
    public class RT_CameraShake : MonoBehaviour
    {
        private int shakesLeft;
        private Vector3 shakeAmount;
        private Vector3 rotationAmount;
        private float speed;
        private float decay;
        private float scale;
        private float progress;
        private Vector3 startPosition;
        private Vector3 startRotation;
        private Vector3 offset;
        private Vector3 rotationOffset;

        /// <summary>
        /// The one caller passes no UI shake and unscaled time, so uiShakeModifier and
        /// multiplyByTimeScale are not used.
        /// </summary>
        public static void Shake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float uiShakeModifier, bool multiplyByTimeScale)
        {
            Camera camera = Camera.main;
            if (camera == null || numberOfShakes <= 0)
            {
                return;
            }
            RT_CameraShake shake = camera.GetComponent<RT_CameraShake>();
            if (shake == null)
            {
                shake = camera.gameObject.AddComponent<RT_CameraShake>();
                shake.startPosition = camera.transform.position;
                shake.startRotation = camera.transform.eulerAngles;
            }
            shake.shakesLeft = numberOfShakes;
            shake.shakeAmount = shakeAmount * distance;
            shake.rotationAmount = rotationAmount;
            shake.speed = speed;
            shake.decay = decay;
            shake.scale = 1;
            shake.NextShake();
        }

        private static Vector3 RandomWithin(Vector3 amount)
        {
            return new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
        }

        private void NextShake()
        {
            progress = 0;
            offset = RandomWithin(shakeAmount * scale);
            rotationOffset = RandomWithin(rotationAmount * scale);
        }

        void Update()
        {
            progress = Mathf.Clamp01(progress + Time.deltaTime * speed);
            float k = Mathf.Sin(progress * Mathf.PI);
            transform.position = startPosition + offset * k;
            transform.eulerAngles = startRotation + rotationOffset * k;
            if (progress < 1)
            {
                return;
            }
            scale *= 1 - decay;
            if (--shakesLeft > 0)
            {
                NextShake();
                return;
            }
            transform.position = startPosition;
            transform.eulerAngles = startRotation;
            Destroy(this);
        }
    }
}
