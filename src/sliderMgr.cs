using UnityEngine;

/// <summary>
/// Shows one slider of the menu and hides the others.
/// </summary>
public class sliderMgr : MonoBehaviour
{
	public GameObject[] sliders;

	public void enableSlider (int index)
	{
		for (int i = 0; i < sliders.Length; i++)
		{
			sliders [i].SetActive (i == index);
		}
	}
}
