/*
 * Sequencer event that fades the skinned meshes under the affected object. FireEvent swaps every
 * material's shader for one loaded from a fixed path and remembers the old shaders. ProcessEvent
 * drives each material's _Alpha from the curve, and EndEvent, when IsRestore is set, restores the
 * old shaders and sets _Alpha to 1. FireEvent must run first, because it fills meshs and
 * shaderMap.
 */
using UnityEngine;
using System.Collections.Generic;
using RealTimeAnim;
using WellFired;

[USequencerEvent("自定义事件/模型虚化")]
[USequencerFriendlyName("模型虚化")]
public class RT_ReplaceShader : USEventBase
{
    public enum CurtainType
    {
        Enter,
        Exit,
    }
    SkinnedMeshRenderer[] meshs;

    Dictionary<string, Shader> shaderMap = new Dictionary<string, Shader>();

    public AnimationCurve curve;

    [Header("是否还原")]
    public bool IsRestore = true;

	public override void FireEvent()
	{
		if (AffectedObject==null)
        {
			return;
		}
		meshs= AffectedObject.GetComponentsInChildren<SkinnedMeshRenderer>();
		if (meshs==null)
        {
			return;
		}
        for (int m = 0; m < meshs.Length; m++)
        {
            // Renderer.materials returns per-renderer material instances, so the shader swap
            // affects only this object and leaves the shared assets alone.
            Material[] materials = meshs[m].materials;
            for (int i = 0; i < materials.Length; i++)
            {
                // Old shaders are keyed by the material's ToString text, so EndEvent can find them
                // again from a freshly fetched material list.
                shaderMap[materials[i].ToString()] = materials[i].shader;
                materials[i].shader = CheapUtil.Proxy.ResourcesProxy.SynLoadShader("shader/particle/particlezwriteon");
            }
        }
    }

    public override void EndEvent()
    {
        if (!IsRestore || AffectedObject == null)
            return;

        SkinnedMeshRenderer[] meshs = AffectedObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (meshs == null)
        {
            return;
        }
        for (int m = 0; m < meshs.Length; m++)
        {
            Material[] materials = meshs[m].materials;
            for (int i = 0; i < materials.Length; i++)
            {
                materials[i].shader = shaderMap[materials[i].ToString()];
                if (materials[i].HasProperty("_Alpha"))
                {
                    materials[i].SetFloat("_Alpha", 1);
                }
            }
        }
    }

    public override void ProcessEvent(float runningTime)
	{
        if (meshs == null)
        {
            return;
        }
        // The curve is sampled at normalized time, for example 0.5 at the midpoint, and results
        // outside 0–1 are clamped.
        float alpha = curve.Evaluate(runningTime / Duration);
        if (alpha > 1)
        {
            alpha = 1;
        }
        if (alpha < 0)
        {
            alpha = 0;
        }
        for (int m = 0; m < meshs.Length; m++)
        {
            Material[] materials = meshs[m].materials;
            for (int i = 0; i < materials.Length; i++)
            {
                if (materials[i].HasProperty("_Alpha"))
                {
                    materials[i].SetFloat("_Alpha", alpha);
                }
            }
        }
    }
}
