using UnityEngine;

/// <summary>
/// Passes calls on to a Java object.
/// </summary>
public class AndroidJavaObjectProxy
{
    private AndroidJavaObject javaObject;

    public AndroidJavaObjectProxy(AndroidJavaObject javaObject)
    {
        this.javaObject = javaObject;
    }

    public void Call(string methodName, params object[] args)
    {
        javaObject.Call(methodName, args);
    }

    public T Call<T>(string methodName, params object[] args)
    {
        return javaObject.Call<T>(methodName, args);
    }
}
