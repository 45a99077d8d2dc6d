using System.Collections.Generic;
using UnityEngine;

namespace RealTimeAnim
{
    /// <summary>
    /// Fades the _Alpha of the materials under its object to a target, frame by frame, and
    /// removes itself when done.
    /// </summary>
    public class RTATools_ModifyMaterialsAlpha : MonoBehaviour
    {
        private List<Material> materials;
        private List<float> startAlphas;
        private float targetAlpha;
        private float duration;
        private float elapsed;

        public void DoModify(float targetAlpha, float duration)
        {
            materials = new List<Material>();
            startAlphas = new List<float>();
            foreach (Renderer renderer in gameObject.GetComponentsInChildren<Renderer>())
            {
                foreach (Material material in renderer.materials)
                {
                    if (material.HasProperty("_Alpha"))
                    {
                        materials.Add(material);
                        startAlphas.Add(material.GetFloat("_Alpha"));
                    }
                }
            }
            this.targetAlpha = targetAlpha;
            this.duration = duration;
            elapsed = 0;
        }

        void Update()
        {
            if (materials == null)
            {
                return;
            }
            elapsed += Time.deltaTime;
            float k = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
            for (int i = 0; i < materials.Count; i++)
            {
                materials[i].SetFloat("_Alpha", Mathf.Lerp(startAlphas[i], targetAlpha, k));
            }
            if (k >= 1)
            {
                Destroy(this);
            }
        }
    }
}
