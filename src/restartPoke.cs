using UnityEngine;

public class restartPoke : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
			//touch controls
			Touch localtouch;
			if(Input.touchCount == 1)
			{
				localtouch = Input.GetTouch(0);
		      Vector2 touchPos = Camera.main.ScreenToWorldPoint(localtouch.position);
			  //if this pokebutton is being hit by touch
			  if(collider2D == Physics2D.OverlapPoint(touchPos))
			  {
				// This hides the banner shown on the score screen; if no AdMobPlugin object
				// exists, Find returns null and this call throws.
				GameObject.Find("AdMobPlugin").SendMessage("Hide");
				Application.LoadLevel("game");
			  }
			}
	}
}
