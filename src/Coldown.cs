/*
 * Counts down seven seconds of frame time, then loads the Menu scene.
 */
using UnityEngine;

public class Coldown : MonoBehaviour {
	
	float coldown = 7;
	
	void Update() {
	
		coldown -= 1 * Time.deltaTime;
	
		if (coldown <= 0.0f) {
			coldown = 0;
			Application.LoadLevel ("Menu");
		}
	}
}
