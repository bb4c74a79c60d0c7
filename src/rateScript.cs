using UnityEngine;

public class rateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
			//touch controls
			Touch localtouch;
			// This runs on every frame that the single touch overlaps this collider, not just once
			// per tap.
			if(Input.touchCount == 1)
			{
				localtouch = Input.GetTouch(0);
		      Vector2 touchPos = Camera.main.ScreenToWorldPoint(localtouch.position);
			  //if this rate button is being hit by touch
			  if(collider2D == Physics2D.OverlapPoint(touchPos))
			  {
				Application.OpenURL("market://details?id=com.nordedex.eyes");
			  }
			}
	}
}
