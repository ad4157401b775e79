using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's store: shows the saved cash and the chosen plane. plane_number is static so the level
/// scene flies the plane that was chosen here.
/// </summary>
public class Store_Manager : MonoBehaviour
{
	public static Store_Manager instance;
	public static int plane_number;
	public Text cash_text;
	public GameObject[] planes;

	void Awake ()
	{
		instance = this;
	}

	public void plane_price_refresh ()
	{
		cash_text.text = PlayerPrefs.GetInt ("p_Cash") + string.Empty;
	}

	public void Update_Cash (int cash)
	{
		PlayerPrefs.SetInt ("p_Cash", PlayerPrefs.GetInt ("p_Cash") + cash);
		PlayerPrefs.Save ();
		plane_price_refresh ();
	}

	public void active_plane_acessaries ()
	{
		for (int i = 0; i < planes.Length; i++)
		{
			planes [i].SetActive (i == plane_number);
		}
	}

	public void enable_plane_OnBack ()
	{
		active_plane_acessaries ();
	}
}
