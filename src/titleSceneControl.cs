using UnityEngine;

public class titleSceneControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
		
		//touch controls
		if(Input.touchCount == 1){
			
			// A single-finger touch anywhere on screen starts the game scene.
			Application.LoadLevel("game");
		}
	}
}
