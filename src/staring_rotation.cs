using UnityEngine;

public class staring_rotation : MonoBehaviour {
	
	public Aircraft_Handle aH;
	
	Vector3 str;
	Vector3 stp;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Stick x turns the object about z and stick y moves it forward. Nothing in this class calls
	/// it.
	/// </summary>
	void staring_movement(){
		transform.Rotate(0f, 0f, - Aircraft_Handle.position.x);
		transform.Translate(0f, 0f, Aircraft_Handle.position.y);
	}
}
