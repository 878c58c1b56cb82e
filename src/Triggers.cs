/*
 * A 3D trigger that reacts only to Player-tagged colliders. On enter it activates ObjectA when
 * GameObjectActive or ActionA is set, and enables the AudioSource when SoundAction is set; on exit
 * it reverses each of these.
 */
using UnityEngine;

public class Triggers : MonoBehaviour
{
	public Color ColorSphere;
	
		[Header("Select Action")]
		public bool GameObjectActive;

		public bool SoundAction;
		public bool ActionA;

		[Header("ActionActive")]
		public GameObject ObjectA;

		/// <summary>
		/// Draws the SphereCollider's raw radius at the object's position, ignoring transform
		/// scale, so on a scaled object the drawn sphere can differ from the real trigger.
		/// </summary>
		void OnDrawGizmos() {
		Gizmos.color = ColorSphere;
		Gizmos.DrawSphere (this.gameObject.transform.position, this.gameObject.GetComponent<SphereCollider> ().radius);
	}

		void OnTriggerEnter (Collider player)
		{
				if (player.gameObject.tag == "Player" && GameObjectActive) {
						ObjectA.SetActive (true);
				}
				
				if (player.gameObject.tag == "Player" && SoundAction) {
						this.gameObject.GetComponent<AudioSource> ().enabled = true;
				}

				if (player.gameObject.tag == "Player" && ActionA) {
						ObjectA.SetActive (true);
				}
		}

		void OnTriggerExit  (Collider player)
		{
				if (player.gameObject.tag == "Player" && GameObjectActive) {
						ObjectA.SetActive (false);
				}
				
				if (player.gameObject.tag == "Player" && SoundAction) {
						this.gameObject.GetComponent<AudioSource> ().enabled = false;
				}

				if (player.gameObject.tag == "Player" && ActionA) {
						ObjectA.SetActive (false);
				}
		}
}
