/*
 * Clicking a Key hides the door and itself. Clicking a Letter fills the letter panel with
 * letterDescription and shows it; Tab then hides both the panel and this object.
 */
using UnityEngine;

public class InteractivesObject : MonoBehaviour {
	
	public enum TypeObject  {Key, Letter}
	public TypeObject typeObject;

	public GameObject door;
	
	public GameObject letter;

	[Multiline(4)]
	public string letterDescription;

	bool isOpen = false;
	
	void OnMouseUp() {
		switch(typeObject) {
		case TypeObject.Key:
			door.SetActive(false);
			this.gameObject.SetActive(false);
			break;

		case TypeObject.Letter:
			letter.GetComponent<UnityEngine.UI.Text>().text = letterDescription;
			isOpen = true;
			letter.SetActive(isOpen);
			break;
		}
	}

	void Update() {

		if (isOpen) {
			if(Input.GetKeyDown (KeyCode.Tab)) {
				isOpen = false;
				letter.SetActive(isOpen);
				this.gameObject.SetActive(isOpen);
			}
		}
	}
}
