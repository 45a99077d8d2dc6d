/*
 * Holds one public boolean flag and has no behaviour of its own.
 */
using UnityEngine;

public class SceneOffsetEnable : MonoBehaviour {
	public bool enabled=true;
}
