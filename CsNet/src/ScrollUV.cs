/*
 * Scrolls this object's main texture offset every frame by elapsed time times each axis speed.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {
	public float scrollSpeed_X=0.01f;
	public float scrollSpeed_Y;
	Renderer renderer;

	void Update () {
		// Looked up on the first frame, then cached.
		if(null == renderer){
			renderer = GetComponent<Renderer>();
		}
		float t1 = Time.time*scrollSpeed_X;
		float t2 = Time.time*scrollSpeed_Y;
		renderer.material.mainTextureOffset = new Vector2(t1,t2);
	}
}
