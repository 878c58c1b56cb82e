/*
 * Button handlers that quit, start LevelGame1, reload the current scene, load nameLevel, or toggle
 * an object; OptionShow shares one flag across every object passed to it.
 */
using UnityEngine;

public class Menus : MonoBehaviour {

	public string nameLevel;

	bool active;

	public void Exit() {
		Application.Quit ();
		print ("Quit");
	}

	public void NewGame() {
		Application.LoadLevel ("LevelGame1");
	}

	public void Restart() {
		Application.LoadLevel (Application.loadedLevel);
	}

	public void NextLevel() {
		Application.LoadLevel (nameLevel);
	}

	public void OptionShow(GameObject other) {
		active = !active;		
		other.SetActive (active);
	}
}
