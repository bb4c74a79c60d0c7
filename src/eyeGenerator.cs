/*
 * Spawns eyes from a looping coroutine started in Start, giving each a random x position and
 * rotation, then waits a delay chosen from the saved current score, so spawns speed up as the
 * score rises; stopGenerating ends the loop.
 */
using UnityEngine;
using System.Collections;

public class eyeGenerator : MonoBehaviour {
	public Transform eyeObject;
	private float timeInterval = 1.5f;
	
	// Use this for initialization
	void Start () {
		//RUN THE COROUTINE
        StartCoroutine("generateEye"); 
	}
    
	//LOOPING COROUTINE
    IEnumerator generateEye() {
        while (true) {
		
			// The score is read again on each pass, so a score of 25 gives a 1.3 second wait; a
			// score in no band keeps the previous interval.
			int score = PlayerPrefs.GetInt("currScore");
			if (score>=10 && score <20 ){
				timeInterval = 1.4f;
			}
			if (score>=20 && score <30 ){
				timeInterval = 1.3f;
			}
			if (score>=30 && score <40 ){
				timeInterval = 1.2f;
			}
			if (score>=40 && score <50 ){
				timeInterval = 1.1f;
			}
			if (score>=50 && score <60 ){
				timeInterval = 1.0f;
			}
			if (score>=60 && score <70 ){
				timeInterval = 0.9f;
			}
			if (score>=70 && score <80 ){
				timeInterval = 0.8f;
			}
			if (score>=90 && score <100 ){
				timeInterval = 0.7f;
			}
			if (score>=100 && score <110 ){
				timeInterval = 0.6f;
			}
			if (score>=110 && score <120 ){
				timeInterval = 0.5f;
			}
			
			Instantiate(eyeObject, new Vector2(Random.Range(-0.94f, 0.94f), 10), Quaternion.Euler(0,0,Random.Range(0f,360f)));
			yield return new WaitForSeconds(timeInterval);
        }
    }
	
	
	// Update is called once per frame
	void Update () {
	
	}
    
	//CALL THIS IF THE GAME IS OVER
    void stopGenerating() {
        // The string form of StopCoroutine only stops a coroutine started with the same name
        // string.
        StopCoroutine("generateEye");
    }
    
	
}
