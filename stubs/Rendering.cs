// Stand-in for Unity's rendering, animation and sound components. It compiles no shaders and
// draws nothing: state stays where Unity keeps it, and an Animator's or AudioSource's call is
// written as a line. Not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FogMode
    {
        Linear = 1,
        Exponential,
        ExponentialSquared
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Vector4> globalVectors = new Dictionary<string, Vector4>();

        public static void SetGlobalVector(string name, Vector4 value)
        {
            globalVectors[name] = value;
        }

        public static Vector4 GetGlobalVector(string name)
        {
            Vector4 value;
            globalVectors.TryGetValue(name, out value);
            return value;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public Vector2 mainTextureOffset { get; set; }

        /// <summary>No shader is compiled here, so a material with a shader has every property.</summary>
        public bool HasProperty(string name)
        {
            return shader != null;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            floats.TryGetValue(name, out value);
            return value;
        }
    }

    public class Renderer : Component
    {
        public Material[] materials { get; set; }

        /// <summary>
        /// Unlike Unity, where reading material gives the renderer its own copy of the shared
        /// material, this stub returns the first entry of materials itself. A change made through
        /// it is therefore seen through materials too.
        /// </summary>
        public Material material
        {
            get { return materials[0]; }
            set { materials = new[] { value }; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    /// <summary>Draws nothing; main is the first enabled camera of the scene.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// This stub takes the first enabled Camera on any scene object and ignores tags. Unity's
        /// main is the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.SceneObjects())
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class Animator : Behaviour
    {
        public void CrossFade(string stateName, float transitionDuration, int layer)
        {
            OutsideCall.Write("animator", "CrossFade", new object[] { stateName, transitionDuration, layer });
        }

        public void Play(string stateName, int layer)
        {
            OutsideCall.Write("animator", "Play", new object[] { stateName, layer });
        }

        public void SetTrigger(string name)
        {
            OutsideCall.Write("animator", "SetTrigger", new object[] { name });
        }
    }

    /// <summary>A straight line between two keys, clamped at both ends.</summary>
    public class AnimationCurve
    {
        private float timeStart;
        private float valueStart;
        private float timeEnd;
        private float valueEnd;

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve { timeStart = timeStart, valueStart = valueStart, timeEnd = timeEnd, valueEnd = valueEnd };
        }

        public float Evaluate(float time)
        {
            return Mathf.Lerp(valueStart, valueEnd, (time - timeStart) / (timeEnd - timeStart));
        }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }

        public static Color fogColor { get; set; }

        public static float fogStartDistance { get; set; }

        public static float fogEndDistance { get; set; }

        public static float fogDensity { get; set; }

        public static FogMode fogMode { get; set; }
    }

    public class Sprite : Object
    {
        /// <summary>The host's way to make a sprite of a given size.</summary>
        public Sprite(Rect rect)
        {
            this.rect = rect;
        }

        public Rect rect { get; private set; }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasRenderer : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1;

        public bool loop { get; set; }

        public void Play()
        {
            OutsideCall.Write("audio", "Play", new object[] { clip ? clip.name : null, loop });
        }
    }
}
