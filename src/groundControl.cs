/*
 * Any trigger contact stops eye generation, saves a beaten high score, then loads the score scene
 * at frame end.
 */
using UnityEngine;

public class groundControl : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other) {
		GameObject.Find("eyeGenerator").SendMessage("stopGenerating");
		if (PlayerPrefs.GetInt("currScore") > PlayerPrefs.GetInt("highScore")) {
			PlayerPrefs.SetInt("highScore", PlayerPrefs.GetInt("currScore"));
		}
		Application.LoadLevel("score");
	}
}
