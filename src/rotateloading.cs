using UnityEngine;

public class rotateloading : MonoBehaviour {

	public GameObject loadingtitle_img;
	// Use this for initialization
	void Start () {
		off ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0f,0f,1f);
	}

	/// <summary>
	/// off and on call each other every 0.3 s, so the title blinks as long as the object is active.
	/// </summary>
	void off(){
		loadingtitle_img.SetActive (false);
		Invoke ("on", 0.3f);
	}
	void on(){
		loadingtitle_img.SetActive (true);
		Invoke ("off", 0.3f);
	}
}
