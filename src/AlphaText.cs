/*
 * Fades the text out over five seconds once a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class AlphaText : MonoBehaviour {
	public UnityEngine.UI.Text text;

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.transform.tag == "Player") {
			text.CrossFadeAlpha(0, 5, false);
		}
	}
}
