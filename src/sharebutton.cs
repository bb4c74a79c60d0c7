using UnityEngine;

public class sharebutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// OnMouseUpAsButton needs a collider on this object, and FbControl on the main camera must
	/// handle the share.
	/// </summary>
	void OnMouseUpAsButton(){
		Camera.main.GetComponent("FbControl").SendMessage ("ShareFunction");
	}
}
