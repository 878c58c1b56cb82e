using UnityEngine;

public class Work : MonoBehaviour {
	public GameObject target;

	void Update () {
		// Each frame turns the rotation a further 4 times deltaTime radians, so it spins.
		target.transform.rotation *= Quaternion.AxisAngle(new Vector3(0f, 90f, 0f), 4f * Time.deltaTime);
	}
}
