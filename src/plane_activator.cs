using UnityEngine;

/// <summary>
/// The brake button: buttonHold is true while it is held down.
/// </summary>
public class plane_activator : MonoBehaviour
{
	public static plane_activator instance;
	public bool buttonHold;

	void Awake ()
	{
		instance = this;
	}

	public void OnPointerDown ()
	{
		buttonHold = true;
	}

	public void OnPointerUp ()
	{
		buttonHold = false;
	}
}
