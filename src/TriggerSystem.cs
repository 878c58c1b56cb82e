/*
 * A 2D trigger for the object named Player, acting on enter if isEnter and on exit if isExit.
 * Flags choose whether it starts a screamer, plays audio, or sets the screamer's active state to
 * enabledAndDisabled; entering can also load End. A started screamer stays shown for coldown
 * seconds, after which it and this trigger are disabled.
 */
using UnityEngine;

public class TriggerSystem: MonoBehaviour {

	public Color colorGizmo;

	public bool isEnter;
	public bool isExit;

	public bool isScreamer;
	public bool isAudio;

	public bool activateScream;

	public bool isKey;
	public bool enabledAndDisabled = true;

	public bool isLoading;

	public GameObject screamer;

	public float coldown = 2;

	void Update () {

		if (activateScream) {
			screamer.SetActive(true);

			coldown -= 1 * Time.deltaTime;
		}

		// This check sits outside the activateScream branch, so a coldown of zero or less set in
		// the inspector disables the trigger on its first frame.
		if (coldown <= 0f) {
			coldown = 0;

			screamer.SetActive(false);

			this.gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (isEnter && other.gameObject.name == "Player") {

			if(isScreamer) {
				activateScream = true;
			}

			if(isAudio) {
				gameObject.GetComponent<AudioSource>().Play();
			}

			if(isKey) {
				screamer.SetActive(enabledAndDisabled);
			}

			if(isLoading) {
				Application.LoadLevel("End");
			}
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		if (isExit && other.gameObject.name == "Player") {

			if(isScreamer) {
				activateScream = true;
			}

			if(isAudio) {
				gameObject.GetComponent<AudioSource>().Play();
			}

			if(isKey) {
				screamer.SetActive(enabledAndDisabled);
			}
		}
	}

	void OnDrawGizmos() {
		Gizmos.color = colorGizmo;
		Gizmos.DrawCube (new Vector3(this.transform.position.x, this.transform.position.y, 0), this.transform.localScale);
	}
}
