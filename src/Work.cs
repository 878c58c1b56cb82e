using UnityEngine;

public class Work : MonoBehaviour {
	public GameObject target;

	void Update () {
		// Rotation is replaced each frame by 4 times deltaTime radians, so it does not accumulate.
		target.transform.rotation = Quaternion.AxisAngle(new Vector3(0f, 90f, 0f), 4f * (Time.deltaTime));
	}
}
