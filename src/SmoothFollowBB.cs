using UnityEngine;

public class SmoothFollowBB : MonoBehaviour {
    public Transform target;
    public int distance;

    public float RotationX=0;
    public float RotationY=0;
    public float RotationZ=0;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void LateUpdate () {

        if (!target)
            return;
        // Sits distance units behind the target along its forward axis, moved by the fixed offset
        // vector.
        transform.position = target.position - (target.forward.normalized * distance+new Vector3(RotationX,RotationY,RotationZ));
        transform.LookAt(target);
	}
}
