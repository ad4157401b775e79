/*
 * Turns a camera by playing one of four named rotation clips in response to touch swipes. Update
 * tracks where a touch started and last moved and, on release, picks one direction. Four shared
 * flags decide which direction calls act. While a clip plays, every flag is cleared, so swipes are
 * ignored. If another rotation is already applied, its clip is first played backwards, and the new
 * clip starts 2.5 seconds later through Invoke.
 */
using UnityEngine;

public class rotate_cam : MonoBehaviour {
	
	Vector3 camera_rot;

	public GameObject camera_obj;

	private Animation anim;

	public GameObject target;

	/// <summary>
	/// Screen-pixel positions of the swipe being tracked, written by every touch in Update.
	/// </summary>
	private Vector2 posF;
	private Vector2 posL;
	
	public float speed = 2f;

	/// <summary>
	/// A true flag lets that direction's swipe act. A single false flag marks the rotation
	/// currently applied, and all four false means a clip is playing.
	/// </summary>
	bool left = true;
	bool right = true;
	bool up = true;
	bool down = true;

	// Use this for initialization
	void Start()
	{
		anim = camera_obj.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update()
	{
		foreach (Touch touch in Input.touches) {
			if(touch.phase==TouchPhase.Began){
				posF = touch.position;
				posL = touch.position;
			}

			if(touch.phase==TouchPhase.Moved){
				posL = touch.position;
			}

			// Only the swipe's start and last moved positions count. Swipes shorter than 80 pixels
			// either way turn nothing.
			if(touch.phase==TouchPhase.Ended){
				// Horizontal swipes are tested first. For example, a swipe from (300,100) to
				// (150,300) has a horizontal change of 150, which exceeds 80, so it turns left
				// even though the vertical change of 200 is larger.
				if(posF.x - posL.x>80f){
					call_left();
				}else if(posF.x - posL.x<-80f){
					call_right();
				}else if(posF.y - posL.y<-80f){
					call_up();
				}else if(posF.y - posL.y>80f){
					call_down();
				}
			}
		}

	}

	/// <summary>
	/// Disables every call_ method until a set_true_other_ method runs.
	/// </summary>
	void set_false(){
		left=false;
		right=false;
		up=false;
		down=false;
	}

	/// <summary>
	/// Clears only left to record the left rotation as applied, so a later swipe knows which clip
	/// to undo first.
	/// </summary>
	void set_true_other_l(){
		left=false;
		right=true;
		up=true;
		down=true;
	}
	void set_true_other_u(){
		left=true;
		right=true;
		up=false;
		down=true;
	}
	void set_true_other_d(){
		left=true;
		right=true;
		up=true;
		down=false;
	}
	void set_true_other_r(){
		left=true;
		right=false;
		up=true;
		down=true;
	}

	void left_anim(){
		set_false ();
		anim.Play ("camera_rot_left");
	}
	void up_anim(){
		set_false ();
		anim.Play ("camera_rot_up");
	}
	void right_anim(){
		set_false ();
		anim.Play ("camera_rot_right");
	}
	void down_anim(){
		set_false ();
		anim.Play ("camera_rot_down");
	}

	/// <summary>
	/// Restores forward speed on the chosen clips, because the reverse methods leave a clip at
	/// speed -1. Without this, the next Play of that clip would run backwards.
	/// </summary>
	void resetAll_anim(bool l,bool r,bool u,bool d){
		if (l) {
			anim ["camera_rot_left"].speed = 1f;
				}
		if (r) {
			anim ["camera_rot_right"].speed = 1f;
		}
		if (u) {
			anim ["camera_rot_up"].speed = 1f;
		}
		if (d) {
			anim ["camera_rot_down"].speed = 1f;
		}
	}

	/// <summary>
	/// Speed -1 with the time set to the clip's length plays the clip from its end back to its
	/// start, undoing that rotation.
	/// </summary>
	void reverse_left(){
		anim ["camera_rot_left"].speed = -1f;
		anim ["camera_rot_left"].time = anim ["camera_rot_left"].length;
		anim.Play ("camera_rot_left");
	}
	void reverse_right(){
		anim ["camera_rot_right"].speed = -1f;
		anim ["camera_rot_right"].time = anim ["camera_rot_right"].length;
		anim.Play ("camera_rot_right");
	}
	void reverse_down(){
		anim ["camera_rot_down"].speed = -1f;
		anim ["camera_rot_down"].time = anim ["camera_rot_down"].length;
		anim.Play ("camera_rot_down");
	}
	void reverse_up(){
		anim ["camera_rot_up"].speed = -1f;
		anim ["camera_rot_up"].time = anim ["camera_rot_up"].length;
		anim.Play ("camera_rot_up");
	}

	void call_left(){
		if (left) {
			// Outside playback, at most one other flag is false, because each set_true_other_
			// method clears exactly one. At most one branch therefore undoes a rotation.
			if (!up) {
				reverse_up ();
				set_false ();
				resetAll_anim (true, false, false, false);
				// The new clip waits 2.5 seconds behind the reversing clip, and the flags reopen
				// at 5.1 seconds, after both clips.
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			} else if (!right) {
				reverse_right ();
				set_false ();
				resetAll_anim (true, false, false, false);
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			} else if (!down) {
				reverse_down ();
				set_false ();
				resetAll_anim (true, false, false, false);
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			} else {
				// With no rotation applied, every clip is set back to forward and the flags reopen
				// after 2.51 seconds.
				resetAll_anim (true, true, true, true);
				set_false ();
				anim.Play ("camera_rot_left");
				Invoke ("set_true_other_l", 2.51f);
			}
		}
	}

	void call_right(){
		if (right) {
			// Same scheme as call_left with right as the target. The applied rotation is checked
			// in the order left, up, then down.
			if (!left) {
				reverse_left ();
				set_false ();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			} else if (!up) {
				reverse_up ();
				set_false ();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			} else if (!down) {
				reverse_down ();
				set_false ();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			} else {
				resetAll_anim (true, true, true, true);
				set_false ();
				Invoke ("set_true_other_r", 2.51f);
				anim.Play ("camera_rot_right");
			}
		}
	}
	void call_up(){
		if (up) {
			if (!left) {
				reverse_left ();
				set_false ();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			} else if (!right) {
				reverse_right ();
				set_false ();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			} else if (!down) {
				reverse_down ();
				set_false ();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			} else {
				resetAll_anim (true, true, true, true);
				set_false ();
				Invoke ("set_true_other_u", 2.51f);
				anim.Play ("camera_rot_up");
			}
		}
	}
	void call_down(){
		if (down) {
			// Here the checks run left, up, then right.
			if (!left) {
				reverse_left ();
				set_false ();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			} else if (!up) {
				reverse_up ();
				set_false ();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			} else if (!right) {
				reverse_right ();
				set_false ();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			} else {
				resetAll_anim (true, true, true, true);
				set_false ();
				Invoke ("set_true_other_d", 2.51f);
				anim.Play ("camera_rot_down");
			}
		}
	}
}
