using UnityEngine;

/// <summary>
/// isWater is true while the first collider straight below the plane is tagged water.
/// </summary>
public class rayCast : MonoBehaviour
{
	public static bool isWater;

	void Update ()
	{
		RaycastHit hit;
		isWater = Physics.Raycast (transform.position, Vector3.down, out hit) && hit.collider.gameObject.tag == "water";
	}
}
