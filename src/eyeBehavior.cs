using UnityEngine;


public class eyeBehavior : MonoBehaviour {

	private float h;
    private float v;
	private int score;	
    private float rotateSpeed = 2f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Touch localtouch;
		// Only a single-finger touch rotates the eye; with two or more fingers it stays still.
		if(Input.touchCount == 1)
		{
			localtouch = Input.GetTouch(0);
	      Vector2 touchPos = Camera.main.ScreenToWorldPoint(localtouch.position);
		  //if this eye collider is being hit by touch
		  if(collider2D == Physics2D.OverlapPoint(touchPos))
		  {
			//while the touch moves, rotate the eye by the touch movement
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				// Both drag axes spin around z, e.g. a delta of (3, 4) at speed 2 rotates by -6
				// then -8 degrees, so -14 in total.
				this.h = (localtouch.deltaPosition.x)*this.rotateSpeed;
				this.transform.Rotate( 0, 0, -h, Space.World );
                this.v = (localtouch.deltaPosition.y)*this.rotateSpeed;
                this.transform.Rotate(0, 0, -v, Space.World);
        	}
		  }
		}
		
	}
	
	/// <summary>
	/// Both shapes are destroyed through their parents, so each eye collider must sit under the
	/// object that holds its whole shape.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if(other.transform.tag == "eye"){
			Camera.main.GetComponent("sceneControl").SendMessage("AddScore");
			Destroy(other.transform.parent.gameObject);
			Destroy(transform.parent.gameObject);
		}
    }
 	
}
