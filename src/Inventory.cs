/*
 * Each call alternates the header animation: Hidden first, then Show, then Hidden again.
 */
using UnityEngine;

public class Inventory : MonoBehaviour {

	bool active;

	public GameObject Header;

	void Update() {

	}

	public void HiddenAndShowHeader() {
		active = !active;

		if (active) {
			Header.GetComponent<Animation>().CrossFade("Hidden");
		}
		else
			Header.GetComponent<Animation>().CrossFade("Show");
	}
}
