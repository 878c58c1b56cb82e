/*
 * Flickers the spot light by setting its cone angle to a new random value between 45 and 72 at
 * random intervals of 0.2 to 0.6 seconds.
 */
using UnityEngine;

public class Fire : MonoBehaviour {

	float timer, spot;
	
	void Update () {

		if (timer <= 0.0f) {
			timer = Random.Range(0.2f,0.6f);
		
			spot = Mathf.Lerp(Random.Range(45, 72), Random.Range(45, 72), Time.deltaTime);

			gameObject.GetComponent<Light> ().spotAngle = spot;
		}

		if (timer >= 0.0f) {
			timer -= 1 * Time.deltaTime;
		}
	}
}
