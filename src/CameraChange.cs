/*
 * Flips the attached camera between orthographic and perspective projection on each ChangeCamera
 * call.
 */
using UnityEngine;

public class CameraChange : MonoBehaviour {
	public void ChangeCamera () {
		GetComponent<Camera>().orthographic = !GetComponent<Camera>().orthographic;
	}
}
