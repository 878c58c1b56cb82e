/*
 * The logo fades in at start, the headline begins fading in after four seconds, and the Warning
 * scene loads after six and a half.
 */
using UnityEngine;

public class CrossFadeText : MonoBehaviour {
	public GameObject logo;
	public GameObject headline;

	float coldown = 4, timer = 6.5f;

	void Start () {
		logo.GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(250, 4, false);
	}

	void Update () {
		coldown -= 1 * Time.deltaTime;
		timer -= 1 * Time.deltaTime;
		
		if (timer <= 0.0f) {
			Application.LoadLevel("Warning");
		}

		if (coldown <= 0.0f) {
			coldown = 0;

			Headline();
		}
	}

	void Headline() {
		headline.GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(250, 2, false);
	}
}
