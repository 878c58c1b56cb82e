using UnityEngine;

public class Manager : MonoBehaviour
{
	public GameObject deadPanel;

	public GameObject wonPanel;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			Debug.Log ("Pressed left click, casting ray.");
			CastRay ();
		}

		// Each touch that begins also casts a ray, which CastRay aims from Input.mousePosition.
		if (Input.touchCount > 0) { //if there is any touch
			for (int i =0; i < Input.touchCount; i++) //Run a loop on every touch count 
			{
				Touch touch = Input.GetTouch (i); //this is a touch class
                			TouchPhase touchphase = touch.phase; //touchphase is enum, gets the phase of the touch
				switch (touchphase) {
				case TouchPhase.Began:  
					CastRay ();
                        					break;
				}
			}
		}
	}

	/// <summary>
	/// Hits match by instance name, so only clones of prefabs named CircleTouch or CircleDontTouch
	/// count.
	/// </summary>
	void CastRay ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition) ;
		RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction, Mathf.Infinity);
		
		if (hit) {
			if (hit.collider.gameObject.name == "CircleTouch(Clone)") {
				Destroy (hit.collider.gameObject);
			}

			if (hit.collider.gameObject.name == "CircleDontTouch(Clone)") {
				deadPanel.SetActive (true);
			}
		}
	}
}
