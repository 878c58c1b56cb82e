/*
 * Moves the enemy left at 1.8 or right at 1.3 units per second each frame; touching the object
 * named Player shows black and loads GameWhite.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	GameObject enemy;

	public bool isRight;

	public GameObject black;

	bool active;

	void Start () {
		enemy = this.gameObject;
	}
	
	void Update () {
		
		if (!isRight) {
			enemy.GetComponent<Rigidbody2D>().velocity = new Vector2 (-1, 0) * 1.8f;
		}
		else
			enemy.GetComponent<Rigidbody2D>().velocity = new Vector2 (1, 0) * 1.3f;
	}

	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.name == "Player") {
			black.SetActive (true);
			Application.LoadLevel ("GameWhite");
		}
	}
	
}
