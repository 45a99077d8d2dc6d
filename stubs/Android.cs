// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass) and the Java side of
// the Android app behind it. A call into Java is written as one line, "java Method(args)"; what
// Java answers comes from Answers, which the host (the example, a test) fills, keyed by the Java
// method's name. Nothing here answers a purchase as paid. Not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>The Java side's answers by method or field name; a missing one answers default.</summary>
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public void Call(string methodName, params object[] args)
        {
            OutsideCall.Write("java", methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            OutsideCall.Write("java", methodName, args);
            return Answer<T>(methodName);
        }

        protected static T Answer<T>(string name)
        {
            object value;
            Answers.TryGetValue(name, out value);
            return value is T ? (T)value : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        /// <summary>A static field; an object field with no answer set is a new Java object (such as UnityPlayer's currentActivity).</summary>
        public T GetStatic<T>(string fieldName)
        {
            if (!Answers.ContainsKey(fieldName) && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject();
            }
            return Answer<T>(fieldName);
        }
    }
}
