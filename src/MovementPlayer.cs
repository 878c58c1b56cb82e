/*
 * Sets horizontal velocity while A or D is held; W adds an upward push of speed only while
 * touching a Ground-tagged collider.
 */
using UnityEngine;

public class MovementPlayer : MonoBehaviour {
	public float speed;

	bool isGround;

	void Update () {

		if (Input.GetKey (KeyCode.D)) {
			this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 0) * speed;
		}

		// Checked after D, so A wins when both keys are held.
		if (Input.GetKey (KeyCode.A)) {
			this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-1, 0) * speed;
		}

		if (Input.GetKeyDown (KeyCode.W) && isGround) {
			this.gameObject.GetComponent<Rigidbody2D>().velocity += new Vector2(0, 1) * speed;
		}
	}

	void OnCollisionStay2D (Collision2D ground) {
		if (ground.gameObject.tag == "Ground") {
			isGround = true;
		}
	}

	void OnCollisionExit2D (Collision2D ground) {
		if (ground.gameObject.tag == "Ground") {
			isGround = false;
		}
	}
}
