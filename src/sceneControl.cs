using UnityEngine;

public class sceneControl : MonoBehaviour {	

	private int score;
	
	public AudioClip popClip;
	
	// Use this for initialization
	void Start () {
		//reset score at global
		PlayerPrefs.SetInt("currScore", 0);
		score = PlayerPrefs.GetInt("currScore");	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
		
	}
	
	/// <summary>
	/// It is called by name through SendMessage when two eyes collide, so renaming it breaks
	/// scoring.
	/// </summary>
	void AddScore(){
		score++;
		GameObject.Find("ScoreText").guiText.text = score.ToString();
		PlayerPrefs.SetInt("currScore", score);
		audio.clip = popClip;
		audio.Play();
		print (score);
	}
	

}
