using UnityEngine;

public class shadow_check : MonoBehaviour {

	public GameObject shadow;
	public GameObject shadow31;

	public float delay = 0.4f;

	// Use this for initialization
	void Start () {
		shadow.SetActive (false);
		shadow31.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The placeholder shadow shows first, and the real shadow replaces it after delay seconds on
	/// every enable.
	/// </summary>
	void OnEnable(){
		shadow31.SetActive (true);
		Invoke ("active",delay);
	}
	/// <summary>
	/// Hides the real shadow so the next enable starts from the placeholder again.
	/// </summary>
	void OnDisable(){
		shadow.SetActive (false);
	}

	void active(){
		shadow31.SetActive (false);
		shadow.SetActive (true);
	}
}
