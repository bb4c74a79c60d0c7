/*
 * Opens a Facebook share link for the store page, quoting the saved high score, with both parts
 * URL-escaped.
 */
using UnityEngine;
using System;

public class FbControl : MonoBehaviour {

	void ShareFunction(){
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u="
			+ Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.nordedex.eyes")
			+ "&quote=" + Uri.EscapeDataString("High Score: " + PlayerPrefs.GetInt("highScore")));
	}
}
