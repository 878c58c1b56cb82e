/*
 * Moves the player left or right, with Left Shift raising speed from 1.6 to 2.4. Escape or Quit
 * toggles the pause object, and the footstep AudioSource plays every 1.2 seconds of walking.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public bool isWalking;
	public bool isRunning;

	public GameObject pause;
	public GameObject camera;

	public bool isQuit;

	float coldown = 1.2f;
	float speed = 1.6f;

	void Update() {

		#region Player Movement

		// Velocity is set only while A or D is held; releasing the last one held clears isWalking.
		if (Input.GetKey (KeyCode.D)) {
			isWalking = true;

			this.gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.right * speed;
		}
		
		if (Input.GetKeyUp (KeyCode.D)) {
			isWalking = false;
		}
		
		if (Input.GetKey (KeyCode.A)) {
			isWalking = true;

			this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-1, 0) * speed;
		}
		
		if (Input.GetKeyUp (KeyCode.A) && !Input.GetKey (KeyCode.D)) {
			isWalking = false;
		}

		if (Input.GetKey (KeyCode.LeftShift)) {
			isRunning = true;
		}
		
		if (Input.GetKeyUp (KeyCode.LeftShift)) {
			isRunning = false;
		}
		
		// Speed is set after the velocity lines, so a Shift change takes effect on the next frame.
		if (isRunning)
			speed = 2.4f;
		else
			speed = 1.6f;

		#endregion

		#region Pause

		if (Input.GetKeyDown (KeyCode.Escape)) {
			isQuit = !isQuit;
		}
		
		if (isQuit)
			pause.SetActive (true);
		else
			pause.SetActive (false);

		#endregion

		// The step timer keeps its remainder when walking stops, so after resuming the next step
		// plays sooner.
		if (isWalking) {

			coldown -= 1 * Time.deltaTime;

			if (coldown <= 0.0f) {
				this.gameObject.GetComponent<AudioSource>().Play();
				coldown = 1.2f;
			}
		}
	}
	
	public void Quit(bool q) {
		isQuit = q;
	}
}
