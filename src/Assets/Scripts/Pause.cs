/*
 * Escape toggles isPaused, and Update shows PauseCanvas with time frozen while the flag holds.
 * Resume clears the flag, and Quit reloads the scene.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

	public bool isPaused;
	public GameObject PauseCanvas;
	

	// Update is called once per frame
	void Update () {
		if (isPaused == true) {
			PauseCanvas.SetActive (true);
			Time.timeScale=0;
		} else {
			PauseCanvas.SetActive(false);
			Time.timeScale=1;
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			isPaused= !isPaused;
		}

	}

	public void Resume(){
		isPaused = false;
	}

	public void Quit(){
		Application.LoadLevel (Application.loadedLevel);
	}


}
