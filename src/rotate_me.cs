using UnityEngine;

public class rotate_me : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// Turns by 5 degrees every frame, so speed depends on frame rate.
	transform.Rotate(0f,0f,-5f);
	}
}
