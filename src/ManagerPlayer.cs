/*
 * Tracks money and end states. Money and Bonus objects add cash and are destroyed. Damage, or
 * falling to y -5, shows the dead panel, and Finish shows the win panel; both of those stop
 * MovementPlayer.
 */
using UnityEngine;

public class ManagerPlayer : MonoBehaviour {

	int moneyPlayer;

	int countMoneyPlayer = 20;

	public GameObject deadPanel;

	public GameObject winPanel;

	public UnityEngine.UI.Text outputMoney;

	void Start () {
		this.GetComponent<Rigidbody2D> ().isKinematic = false;
	}

	void Update () {
		outputMoney.text = "Money: " + moneyPlayer + "$";

		if (this.gameObject.transform.position.y <= -5) {
			deadPanel.SetActive(true);
		}
	}

	void OnCollisionEnter2D(Collision2D other) {

		if (other.gameObject.transform.tag == "Money") {
			moneyPlayer += countMoneyPlayer;

			Destroy (other.gameObject);
		}

		if (other.collider.tag == "Bonus") {
			// Bonus first raises countMoneyPlayer by 25 to 74 and then adds it, so later pickups
			// are worth more; for example, 20 + 30 pays 50 now and 50 per Money pickup afterwards.
			moneyPlayer += countMoneyPlayer += Random.Range(25,75);

			Destroy (other.gameObject);
		}

		if (other.collider.tag == "Damage") {
			deadPanel.SetActive(true);
			this.gameObject.GetComponent<MovementPlayer>().speed = 0;
		}

		if (other.collider.tag == "Finish") {
			winPanel.SetActive(true);
			this.gameObject.GetComponent<MovementPlayer>().speed = 0;
		}
	}
}
