using UnityEngine;

/// <summary>
/// Spins each frame by a fixed step, so the turn rate depends on frame rate; it stops once Failed
/// is not 0.
/// </summary>
public class RotateProperller : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("Failed", 0);
	
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("Failed") == 0)
        {
            transform.Rotate(0, 0, speed);
        }
	}
}
