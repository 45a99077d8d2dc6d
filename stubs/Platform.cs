// Stand-in for Unity's player: Application, Screen, Time, Debug, Resources, the script
// attributes and WaitForSeconds. The host (the example, a test) sets what a device would report.
// Not Unity's own code.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        private static string dataPath = Path.Combine(AppContext.BaseDirectory, "persistent");

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>A folder of the run, made when first asked for, as the device's is always there.</summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            set { dataPath = value; }
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }

    public static class Time
    {
        public static float deltaTime { get; set; }

        public static float time { get; set; }

        public static float timeSinceLevelLoad { get; set; }
    }

    public static class Debug
    {
        public static bool isDebugBuild
        {
            get { return true; }
        }

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Reads the Resources folder that the build copies beside the program.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
            {
                return null;
            }
            switch (Path.GetExtension(file))
            {
                case ".prefab":
                    return GameObject.LoadPrefab(file);
                case ".shader":
                    return new Shader { name = path };
                default:
                    return new AudioClip { name = path };
            }
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    /// <summary>A call that leaves the process (to Java, to Lua, to the animator or the speakers) is written as one line.</summary>
    internal static class OutsideCall
    {
        public static void Write(string side, string name, object[] args)
        {
            string[] texts = (args ?? new object[0]).Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)).ToArray();
            Console.WriteLine(side + " " + name + "(" + string.Join(", ", texts) + ")");
        }
    }
}
