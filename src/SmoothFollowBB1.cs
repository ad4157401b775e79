using UnityEngine;

public class SmoothFollowBB1 : MonoBehaviour {
    public Transform target;
    public int distance;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void LateUpdate () {

        if (!target)
            return;
        // The double minus puts the camera in front of the target, 7 units lower, facing back at
        // it.
        transform.position = target.position - -target.forward.normalized * distance + new Vector3(0,-7,0);
        transform.LookAt(target);
	}
}
