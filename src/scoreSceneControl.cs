/*
 * Fills the score screen with the saved last and high scores, sets the replay prompt, and has the
 * ad object load and then show an ad; Escape quits the app.
 */
using UnityEngine;

public class scoreSceneControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		GameObject.Find("scoretext").guiText.text = "Last Attempt: \n"
				 + (PlayerPrefs.GetInt("currScore")).ToString()
				 + " \n\n High Score: \n"
				 + (PlayerPrefs.GetInt("highScore")).ToString();

		GameObject.Find("pokelabel").guiText.text = "Poke Me \n to play again.";
		
		GameObject.Find("AdMobPlugin").SendMessage("Load");
		GameObject.Find("AdMobPlugin").SendMessage("Show");

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
	}
}
