using UnityEngine;

public class SpawningObjects : MonoBehaviour {
	public GameObject circleTouch;
	GameObject spawn;
	public GameObject circleDontTouch;
	public int count;
	public float radius;

	/// <summary>
	/// An object named Spawn must exist when this starts.
	/// </summary>
	void Start () {
		spawn = GameObject.Find("Spawn");
	
		CreateCicrle (count, radius);
	}

	/// <summary>
	/// Spawns c pairs of circles, each offset 0 to r right and 0 to 1.5 up from Spawn.
	/// </summary>
	public void CreateCicrle (int c, float r) {

		for (int i = 0; i < c; i++) {
			Instantiate (circleTouch, new Vector2 (spawn.transform.position.x,spawn.transform.position.y) + new Vector2 (Random.Range (0f, r), Random.Range (0f, 1.5f)), Quaternion.identity);
			Instantiate (circleDontTouch, new Vector2 (spawn.transform.position.x,spawn.transform.position.y) + new Vector2 (Random.Range (0f, r), Random.Range (0f, 1.5f)), Quaternion.identity);
		}
	}
}
