using UnityEngine;
using System;

[ExecuteInEditMode]
public class RenderingGlobalData : MonoBehaviour {
	
	/// <summary>
	/// IEEERemainder wraps to the nearest multiple, so each component stays within -5000..5000;
	/// e.g. 16000 gives -4000.
	/// </summary>
	void Update () {
		var t = Time.timeSinceLevelLoad / 20.0d;
		var t1 = Time.timeSinceLevelLoad;
		var t2 = Time.timeSinceLevelLoad * 2;
		var t3 = Time.timeSinceLevelLoad * 3;
		
		//_CTime (t/20, t, t*2, t*3), each wrapped to keep float precision.
		Vector4 _CTime = new Vector4(
			(float)Math.IEEERemainder(t, 10000),
			(float)Math.IEEERemainder(t1, 10000),
			(float)Math.IEEERemainder(t2, 10000),
			(float)Math.IEEERemainder(t3, 10000)
		);
		
		//set global shader variables
		Shader.SetGlobalVector("_CTime", _CTime);
	}
}
