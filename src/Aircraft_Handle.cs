using UnityEngine;

/// <summary>
/// The stick: a touch dragged from where it began gives position, -1..1 on each axis at radius
/// pixels; it springs back to zero when the touch ends.
/// </summary>
public class Aircraft_Handle : MonoBehaviour
{
	public static Vector2 position;
	public float radius = 100;
	Vector2 origin;

	void Update ()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				origin = touch.position;
			}
			else if (touch.phase == TouchPhase.Ended)
			{
				position = Vector2.zero;
			}
			else
			{
				position = new Vector2 (Mathf.Clamp ((touch.position.x - origin.x) / radius, -1, 1), Mathf.Clamp ((touch.position.y - origin.y) / radius, -1, 1));
			}
		}
	}
}
