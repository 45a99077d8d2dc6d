using UnityEngine;

namespace CheapUtil.Proxy
{
    public static class ResourcesProxy
    {
        /// <summary>
        /// Loads the shader at that Resources path at once.
        /// </summary>
        public static Shader SynLoadShader(string path)
        {
            return Resources.Load<Shader>(path);
        }
    }
}
